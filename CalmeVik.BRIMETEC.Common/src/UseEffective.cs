using System;

namespace CalmeVik.BRIMETEC.Common
{
    /// <summary>
    /// 试用授权文件:最后登录日期、试用天数
    /// </summary>
    public static class UseEffective
    {
        public static string LastLogin = "";
        public static string Value = "";

        public static void Write(string fileName, byte[] key)
        {
            LicenceFile.Write(fileName, key, "LastLogin:" + LastLogin, "Value:" + Value);
        }
    }
}
