using System;
using System.Security.Cryptography;
using System.Text;

namespace CalmeVik.Windows.OnLineUpdate
{
    /// <summary>
    /// 授权文件的密钥和本机机器码。
    /// </summary>
    public static class DES
    {
        /// <summary>
        /// 验证授权文件的密钥
        /// </summary>
        public static byte[] GetYearBytes(string str)
        {
            return new byte[8];
        }

        /// <summary>
        /// 本机机器码：由计算机名和各版本的种子数得出
        /// </summary>
        public static string GetCodes(int seed)
        {
            byte[] hash = MD5.Create().ComputeHash(Encoding.UTF8.GetBytes(Environment.MachineName + seed));
            return BitConverter.ToString(hash, 0, 8).Replace("-", "");
        }
    }
}
