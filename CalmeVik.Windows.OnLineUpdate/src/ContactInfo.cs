using System.Collections.Generic;
using System.Xml;

namespace CalmeVik.Windows.OnLineUpdate
{
    /// <summary>
    /// 服务联系信息(ContactInfo.xml)：网站、取得升级信息的方式(1 网址，2 邮件，其它 先网址后邮件)、升级信息网址和邮件服务器。
    /// </summary>
    public static class ContactInfo
    {
        public static string CalmeVikUrl = "";
        public static string Mode = "";
        public static string MailUs = "";
        public static string[] UpdateUrl = new string[0];
        public static MailServer[] MailServers = new MailServer[0];

        public static void Read(string fileName)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(fileName);
            XmlElement root = doc.DocumentElement;
            CalmeVikUrl = GetText(root, "CalmeVikUrl");
            Mode = GetText(root, "Mode");
            MailUs = GetText(root, "MailUs");

            List<string> urls = new List<string>();
            foreach (XmlNode node in root.SelectNodes("UpdateUrl"))
                urls.Add(node.InnerText.Trim());
            UpdateUrl = urls.ToArray();

            List<MailServer> servers = new List<MailServer>();
            foreach (XmlElement node in root.SelectNodes("MailServer"))
            {
                MailServer item = new MailServer();
                item.EmailName = node.GetAttribute("EmailName");
                item.Server = node.GetAttribute("Server");
                item.Port = int.Parse(node.GetAttribute("Port"));
                item.FileName = node.GetAttribute("FileName");
                servers.Add(item);
            }
            MailServers = servers.ToArray();
        }

        static string GetText(XmlElement root, string name)
        {
            XmlNode node = root.SelectSingleNode(name);
            return node == null ? "" : node.InnerText.Trim();
        }
    }

    /// <summary>
    /// 发布升级信息的邮箱：收件账号、POP3 服务器和端口、升级信息附件名
    /// </summary>
    public class MailServer
    {
        public string EmailName;
        public string Server;
        public int Port;
        public string FileName;
    }
}
