using System.IO;

namespace CalmeVik.Windows.OnLineUpdate
{
    /// <summary>
    /// 本机注册信息文件，每行 "键:值"。
    /// </summary>
    public static class RegisterLocalInfo
    {
        public static string User = "";
        public static string Drugstore = "";
        public static string Address = "";
        public static string MailCode = "";
        public static string Phone = "";
        public static string IdentityNo = "";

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
                }
            }
        }
    }
}
