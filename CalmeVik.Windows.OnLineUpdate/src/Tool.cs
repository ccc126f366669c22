using System;
using System.IO;
using System.Net;
using System.Windows.Forms;
using CalmeVik.BRIMETEC.Common;
using Microsoft.Win32;

namespace CalmeVik.Windows.OnLineUpdate
{
    /// <summary>
    /// 在线升级用的路径、注册表版本信息和下载。
    /// </summary>
    public static class Tool
    {
        private const string SETUP_KEY = "Software\\CalmeVik\\BRIMETEC\\Setup";

        public static float CurVerson = 0;
        public static string VerType = "";

        public static string AppPath()
        {
            return DataBaseInfo.AppPath();
        }

        public static string GetSysPath()
        {
            return DataBaseInfo.GetSysPath();
        }

        public static bool IsNewSetup()
        {
            return DataBaseInfo.IsNewSetup();
        }

        /// <summary>
        /// 读取安装程序写入的当前版本和版本类型
        /// </summary>
        public static void GetRegeditValue()
        {
            RegistryKey regKey = Registry.CurrentUser.OpenSubKey(SETUP_KEY);
            if (regKey == null)
                throw new Exception("未安装[龙脑通]系统，请安装后升级！");
            CurVerson = float.Parse(regKey.GetValue("Version", "0").ToString());
            VerType = regKey.GetValue("VersionType", "").ToString();
            regKey.Close();
        }

        public static string GetVerType()
        {
            return VerType;
        }

        /// <summary>
        /// 下载目录不存在就创建，存在就清除上次下载的补丁
        /// </summary>
        public static void CheckUpdateFile(string path)
        {
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
                return;
            }
            foreach (string file in Directory.GetFiles(path))
                File.Delete(file);
        }

        /// <summary>
        /// 下载文件到本地，进度显示在进度条上；失败返回 false
        /// </summary>
        public static bool DownLoadFile(string url, string fileName, ProgressBar prgBar)
        {
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                using (Stream stream = response.GetResponseStream())
                using (FileStream fs = new FileStream(fileName, FileMode.Create))
                {
                    long total = response.ContentLength;
                    prgBar.Maximum = total > 0 ? (int)total : 100;
                    prgBar.Value = 0;
                    byte[] buffer = new byte[4096];
                    int size;
                    while ((size = stream.Read(buffer, 0, buffer.Length)) > 0)
                    {
                        fs.Write(buffer, 0, size);
                        if (prgBar.Value + size <= prgBar.Maximum)
                            prgBar.Value += size;
                        Application.DoEvents();
                    }
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        public static bool RemoteFileExists(string url)
        {
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                request.Method = "HEAD";
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                    return response.StatusCode == HttpStatusCode.OK;
            }
            catch
            {
                return false;
            }
        }
    }
}
