using System;
using System.Collections.Generic;
using System.Xml;

namespace CalmeVik.Windows.OnLineUpdate
{
    /// <summary>
    /// 发布的升级信息(UpdateInfo.xml)：补丁下载地址、最新版本及各补丁文件。
    /// </summary>
    public static class UpdateInfoXML
    {
        private static List<DownLoadFile> files = new List<DownLoadFile>();

        public static class UpdateFileInfo
        {
            /// <summary>补丁文件所在地址，后接补丁文件名下载</summary>
            public static string URL = "";
            /// <summary>最新版本</summary>
            public static string Version = "0";
        }

        public static void Read(string fileName)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(fileName);
            XmlElement root = doc.DocumentElement;
            UpdateFileInfo.URL = root.GetAttribute("URL");
            UpdateFileInfo.Version = root.GetAttribute("Version");
            files.Clear();
            foreach (XmlElement node in root.SelectNodes("File"))
            {
                DownLoadFile item = new DownLoadFile();
                item.Name = node.GetAttribute("Name");
                item.UpdateName = node.GetAttribute("UpdateName");
                item.Ver = node.GetAttribute("Ver");
                item.UpdateInfo = node.InnerText.Trim();
                files.Add(item);
            }
        }

        /// <summary>
        /// 高于当前版本的补丁，按版本从低到高
        /// </summary>
        public static DownLoadFile[] GetDownLoadFiles(float curVer)
        {
            List<DownLoadFile> list = files.FindAll(delegate(DownLoadFile f) { return float.Parse(f.Ver) > curVer; });
            list.Sort(delegate(DownLoadFile a, DownLoadFile b) { return float.Parse(a.Ver).CompareTo(float.Parse(b.Ver)); });
            return list.ToArray();
        }
    }

    /// <summary>
    /// 一个补丁文件：服务器上的文件名、保存的文件名、升级到的版本、升级说明
    /// </summary>
    public class DownLoadFile
    {
        public string Name;
        public string UpdateName;
        public string Ver;
        public string UpdateInfo;
    }
}
