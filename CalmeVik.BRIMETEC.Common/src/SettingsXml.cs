using System;
using System.IO;
using System.Xml;

namespace CalmeVik.BRIMETEC.Common
{
    /// <summary>
    /// 系统设置文件(BaseInfo.dll, XML格式):数据文件路径及数据库连接信息
    /// </summary>
    public static class SettingsXml
    {
        private static string fileName;
        public static string DataPath = "";
        public static string Server = "";
        public static string Database = "";
        public static string User = "";
        public static string Password = "";

        /// <summary>
        /// 读取设置文件;文件不存在时保留当前值
        /// </summary>
        public static void Read(string file)
        {
            fileName = file;
            if (!File.Exists(file)) return;
            XmlDocument doc = new XmlDocument();
            doc.Load(file);
            DataPath = GetValue(doc, "DataPath", DataPath);
            Server = GetValue(doc, "Server", Server);
            Database = GetValue(doc, "Database", Database);
            User = GetValue(doc, "User", User);
            Password = GetValue(doc, "Password", Password);
        }

        /// <summary>
        /// 保存到最近读取的设置文件
        /// </summary>
        public static void Save()
        {
            XmlDocument doc = new XmlDocument();
            XmlElement root = doc.CreateElement("Settings");
            doc.AppendChild(root);
            SetValue(doc, "DataPath", DataPath);
            SetValue(doc, "Server", Server);
            SetValue(doc, "Database", Database);
            SetValue(doc, "User", User);
            SetValue(doc, "Password", Password);
            doc.Save(fileName);
        }

        private static string GetValue(XmlDocument doc, string name, string value)
        {
            XmlNode node = doc.DocumentElement.SelectSingleNode(name);
            return node == null ? value : node.InnerText;
        }

        private static void SetValue(XmlDocument doc, string name, string value)
        {
            XmlElement node = doc.CreateElement(name);
            node.InnerText = value;
            doc.DocumentElement.AppendChild(node);
        }
    }
}
