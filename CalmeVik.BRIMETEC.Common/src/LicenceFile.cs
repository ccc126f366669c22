using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace CalmeVik.BRIMETEC.Common
{
    /// <summary>
    /// 加密的"名称:值"信息文件:4字节原文长度 + DES加密的8字节分组(Unicode原文)
    /// </summary>
    internal static class LicenceFile
    {
        public static void Write(string fileName, byte[] key, params string[] lines)
        {
            byte[] text = Encoding.Unicode.GetBytes(string.Join("\r\n", lines));
            DESInternal des = new DESInternal();
            des.SetKey(key);
            using (FileStream fs = new FileStream(fileName, FileMode.Create, FileAccess.Write))
            {
                fs.Write(IntAndBytesConverter.ConvertInttoBytes(text.Length), 0, 4);
                byte[] data = des.Encrypt(text, 0, text.Length);
                fs.Write(data, 0, data.Length);
            }
        }

        public static Dictionary<string, string> Read(string fileName, params byte[][] keys)
        {
            byte[] b = File.ReadAllBytes(fileName);
            int len = IntAndBytesConverter.ConvertBytestoInt(b);
            byte[] data = new byte[b.Length - 4];
            Array.Copy(b, 4, data, 0, data.Length);
            DESInternal des = new DESInternal();
            foreach (byte[] key in keys)
            {
                des.SetKey(key);
                data = des.Decrypt(data);
            }
            Dictionary<string, string> values = new Dictionary<string, string>();
            foreach (string line in Encoding.Unicode.GetString(data, 0, len).Split(new string[] { "\r\n" }, StringSplitOptions.None))
            {
                int i = line.IndexOf(':');
                if (i > 0) values[line.Substring(0, i)] = line.Substring(i + 1);
            }
            return values;
        }

        public static string Get(Dictionary<string, string> values, string name)
        {
            string value;
            return values.TryGetValue(name, out value) ? value : "";
        }
    }
}
