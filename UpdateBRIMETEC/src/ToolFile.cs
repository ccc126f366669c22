using System;
using System.IO;
using CalmeVik.BRIMETEC.Common;
using UpdateBRIMETEC.CalmeVikClient;

namespace UpdateBRIMETEC
{
    /// <summary>
    /// 升级前向授权服务器核对已安装系统的注册信息。
    /// </summary>
    public static class ToolFile
    {
        private const string FILE_REG_INFO = "LoginOut.dll";    //注册信息文件，在安装目录下

        /// <summary>
        /// 服务器核对未通过时抛出异常，升级终止。
        /// </summary>
        public static void CheckServerCode(string setupPath)
        {
            CertificationInfo info = new CertificationInfo();
            info.SoftType = SetupInfo.CurVerType;
            info.IdentityNo = "";
            if (File.Exists(setupPath + FILE_REG_INFO))
            {
                RegisterInfo.Read(setupPath + FILE_REG_INFO);
                info.IdentityNo = RegisterInfo.IdentityNo;
            }
            VerificationInfo verInfo = null;
            try
            {
                verInfo = new CalmeVikServer().Update(info);
            }
            catch { }
            if (verInfo == null)
                throw new Exception("无法连接授权服务器，请确定本地计算机能连接到Internet后再升级！");
            if (verInfo.Alike == -2 || verInfo.State == VerifiState.Stop || verInfo.State == VerifiState.Overdue)
                throw new Exception("授权服务器验证未通过，不能升级！");
        }
    }
}
