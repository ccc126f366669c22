using System;
using System.IO;

namespace CalmeVik.BRIMETEC.Common
{
    /// <summary>
    /// 注册信息文件("名称:值"每行一项)
    /// </summary>
    public static class RegisterInfo
    {
        public static string User = "";
        public static string Drugstore = "";
        public static string Address = "";
        public static string MailCode = "";
        public static string Phone = "";
        public static string IdentityNo = "";
        public static string Code = "";

        public static void Read(string fileName)
        {
            foreach (string line in File.ReadAllLines(fileName))
            {
                int i = line.IndexOf(':');
                if (i < 0) continue;
                string value = line.Substring(i + 1);
                switch (line.Substring(0, i))
                {
                    case "User": User = value; break;
                    case "Drugstore": Drugstore = value; break;
                    case "Address": Address = value; break;
                    case "MailCode": MailCode = value; break;
                    case "Phone": Phone = value; break;
                    case "IdentityNo": IdentityNo = value; break;
                    case "Code": Code = value; break;
                }
            }
        }

        public static void Write(string fileName)
        {
            StreamWriter sw = new StreamWriter(fileName);
            sw.WriteLine(string.Format("User:{0}", User));
            sw.WriteLine(string.Format("Drugstore:{0}", Drugstore));
            sw.WriteLine(string.Format("Address:{0}", Address));
            sw.WriteLine(string.Format("MailCode:{0}", MailCode));
            sw.WriteLine(string.Format("Phone:{0}", Phone));
            sw.WriteLine(string.Format("IdentityNo:{0}", IdentityNo));
            sw.WriteLine(string.Format("Code:{0}", Code));
            sw.Flush();
            sw.Close();
        }
    }
}
