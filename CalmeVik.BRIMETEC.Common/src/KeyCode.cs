using System;
using System.Security.Cryptography;
using System.Text;

namespace CalmeVik.BRIMETEC.Common
{
    /// <summary>
    /// 机器码及注册码校验
    /// </summary>
    public class KeyCode
    {
        private const int SOFT_CODE = 0x15f90;

        /// <summary>
        /// 本机机器码(按软件编号区分),格式 XXXX-XXXX-XXXX-XXXX
        /// </summary>
        public static string GetCodes(int softCode)
        {
            string info = Environment.MachineName + "|" + Environment.ProcessorCount + "|" + Environment.OSVersion.Platform + "|" + softCode;
            byte[] hash = new MD5CryptoServiceProvider().ComputeHash(Encoding.UTF8.GetBytes(info));
            return ToCode(hash);
        }

        /// <summary>
        /// 注册码是否为本机有效注册码
        /// </summary>
        public bool IsRegisterCode(string code)
        {
            if (string.IsNullOrEmpty(code)) return false;
            DESInternal des = new DESInternal();
            des.SetKey(SecurityDES.GetHourBytes(""));
            byte[] machine = Encoding.ASCII.GetBytes(GetCodes(SOFT_CODE).Replace("-", ""));
            return ToCode(des.Encrypt(machine, 0, 8)).Equals(code.Trim(), StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// 读取激活文件
        /// </summary>
        public static object ConvertFile(string fileName, byte[] key1, byte[] key2)
        {
            System.Collections.Generic.Dictionary<string, string> values = LicenceFile.Read(fileName, key1, key2);
            UserPK pk = new UserPK();
            pk.Code = LicenceFile.Get(values, "Code");
            pk.ArchivesID = LicenceFile.Get(values, "ArchivesID");
            pk.ValidDate = LicenceFile.Get(values, "ValidDate");
            pk.State = LicenceFile.Get(values, "State");
            pk.User = LicenceFile.Get(values, "User");
            pk.Drugstore = LicenceFile.Get(values, "Drugstore");
            pk.Address = LicenceFile.Get(values, "Address");
            pk.MailCode = LicenceFile.Get(values, "MailCode");
            pk.Phone = LicenceFile.Get(values, "Phone");
            pk.IdentityNo = LicenceFile.Get(values, "IdentityNo");
            return pk;
        }

        private static string ToCode(byte[] bytes)
        {
            string hex = BitConverter.ToString(bytes, 0, 8).Replace("-", "");
            return string.Format("{0}-{1}-{2}-{3}", hex.Substring(0, 4), hex.Substring(4, 4), hex.Substring(8, 4), hex.Substring(12, 4));
        }
    }
}
