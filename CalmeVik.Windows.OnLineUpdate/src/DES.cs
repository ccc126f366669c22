using CalmeVik.BRIMETEC.Common;

namespace CalmeVik.Windows.OnLineUpdate
{
    /// <summary>
    /// 授权文件的密钥和本机机器码，与主程序共用 SecurityDES、KeyCode。
    /// </summary>
    public static class DES
    {
        public static byte[] GetYearBytes(string year)
        {
            return SecurityDES.GetYearBytes(year);
        }

        public static string GetCodes(int softCode)
        {
            return KeyCode.GetCodes(softCode);
        }
    }
}
