using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace CalmeVik.Windows.OnLineUpdate
{
    /// <summary>
    /// 验证授权文件：档案号、状态、有效期，按 "键:值" 行加密保存。
    /// </summary>
    public static class VerifiFile
    {
        public static string ArchivesID = "";
        public static string State = "";
        public static string ValidDate = "";

        public static void Read(string fileName, byte[] key)
        {
            string[] lines = Crypt(File.ReadAllBytes(fileName), key, false).Split('\n');
            foreach (string line in lines)
            {
                int i = line.IndexOf(':');
                if (i < 0) continue;
                string value = line.Substring(i + 1).Trim();
                switch (line.Substring(0, i))
                {
                    case "ArchivesID": ArchivesID = value; break;
                    case "State": State = value; break;
                    case "ValidDate": ValidDate = value; break;
                }
            }
        }

        public static void Write(string fileName, byte[] key)
        {
            string text = string.Format("ArchivesID:{0}\nState:{1}\nValidDate:{2}\n", ArchivesID, State, ValidDate);
            File.WriteAllBytes(fileName, Encoding.UTF8.GetBytes(Crypt(Encoding.UTF8.GetBytes(text), key, true)));
        }

        static string Crypt(byte[] data, byte[] key, bool encrypt)
        {
            System.Security.Cryptography.DES des = System.Security.Cryptography.DES.Create();
            des.Key = key;
            des.IV = key;
            if (encrypt)
                return Convert.ToBase64String(des.CreateEncryptor().TransformFinalBlock(data, 0, data.Length));
            byte[] bytes = Convert.FromBase64String(Encoding.UTF8.GetString(data));
            return Encoding.UTF8.GetString(des.CreateDecryptor().TransformFinalBlock(bytes, 0, bytes.Length));
        }
    }
}
