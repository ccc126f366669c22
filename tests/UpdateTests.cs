using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using CalmeVik.Windows.OnLineUpdate;
using Microsoft.Win32;
using UpdateBRIMETEC;
using Xunit;

namespace BRIMETEC.Tests
{
    /// <summary>
    /// The patch program (UpdateBRIMETEC) and the online update (OnLineUpdate) over the installer's registry key.
    /// </summary>
    public class UpdateTests : IDisposable
    {
        const string SetupKey = "Software\\CalmeVik\\BRIMETEC\\Setup";
        readonly Dictionary<string, object> saved = new Dictionary<string, object>();
        readonly string install = Path.Combine(Path.GetTempPath(), "brimetec-update-test") + "/";
        readonly string patch = Application.StartupPath + "/";

        public UpdateTests()
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(SetupKey))
                foreach (string name in new[] { "Path", "Version", "VersionType", "DBVersion" })
                    saved[name] = key.GetValue(name);
            Directory.CreateDirectory(install);
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "BaseInfo.dll"), install + "BaseInfo.dll", true);
            SetInstalled("1.00", "Computers");
        }

        public void Dispose()
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(SetupKey))
                foreach (KeyValuePair<string, object> item in saved)
                    if (item.Value == null) key.DeleteValue(item.Key, false); else key.SetValue(item.Key, item.Value);
            Directory.Delete(install, true);
            foreach (string dir in new[] { "UpdateDB", "UpdateFile", "Update" })
                if (Directory.Exists(patch + dir)) Directory.Delete(patch + dir, true);
            Thread.CurrentThread.IsBackground = true;
        }

        void SetInstalled(string version, string type)
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(SetupKey))
            {
                key.SetValue("Path", install);
                key.SetValue("Version", version);
                key.SetValue("VersionType", type);
            }
        }

        static string InstalledVersion()
        {
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(SetupKey))
                return key.GetValue("Version").ToString();
        }

        /// <summary>Runs the action while closing each message box it shows; returns their texts.</summary>
        static List<string> CloseMessages(Action action)
        {
            List<string> texts = new List<string>();
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 200;
            timer.Tick += delegate
            {
                List<Form> forms = new List<Form>();
                foreach (Form form in Application.OpenForms) forms.Add(form);
                foreach (Form form in forms)
                {
                    if (!form.Modal) continue;
                    FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    texts.Add(form.Text + ":" + (text == null ? "" : text.GetValue(form)));
                    form.Close();
                }
            };
            timer.Start();
            try { action(); }
            finally { timer.Dispose(); }
            return texts;
        }

        static void WriteFile(string file, string text)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            File.WriteAllText(file, text);
        }

        object Sql(string sql, params SqlParameter[] parameters)
        {
            using (SqlConnection conn = new SqlConnection(UpdateBRIMETEC.Tool.GetDBConnect(install)))
            {
                conn.Open();
                SqlCommand cmd = new SqlCommand(sql, conn);
                cmd.Parameters.AddRange(parameters);
                return cmd.ExecuteScalar();
            }
        }

        [Fact]
        public void PatchRefusesInstallationNewerThanPatch()
        {
            SetInstalled("1.20", "Computers");
            List<string> texts = CloseMessages(() => typeof(UpdateFrm).Assembly.EntryPoint.Invoke(null, new object[0]));
            Assert.Contains(texts, t => t.Contains("该补丁版本较低"));
            Assert.Equal("1.20", InstalledVersion());
        }

        [Fact]
        public void PatchRefusesOtherEdition()
        {
            SetInstalled("1.00", "WS_Person");
            List<string> texts = CloseMessages(() => typeof(UpdateFrm).Assembly.EntryPoint.Invoke(null, new object[0]));
            Assert.Contains(texts, t => t.Contains("本补丁为   [Computers]"));
        }

        [Fact]
        public void InstallButtonStopsWhenLicenceServerRefuses()
        {
            WriteFile(patch + "UpdateFile/BRIMETEC.txt", "new");
            SetupInfo.GetRegeditValue();
            using (UpdateFrm frm = new UpdateFrm())
            {
                MethodInfo click = typeof(UpdateFrm).GetMethod("btnUpdate_Click", BindingFlags.NonPublic | BindingFlags.Instance);
                List<string> texts = CloseMessages(() => click.Invoke(frm, new object[] { null, EventArgs.Empty }));
                Assert.Contains(texts, t => t.Contains("授权服务器验证未通过"));
                Thread.CurrentThread.IsBackground = true;
            }
            Assert.Equal("1.00", InstalledVersion());
            Assert.False(File.Exists(install + "BRIMETEC.txt"));
        }

        [Fact]
        public void PatchUpdatesDatabaseFilesAndVersion()
        {
            const string SetValue = "update SysDisposition set [Value]=@Value where KeyCode=@KeyCode";
            object rhps = Sql("select [Value] from SysDisposition where KeyCode='RHPS_MinVer'");
            Sql(SetValue, new SqlParameter("@Value", "1.00"), new SqlParameter("@KeyCode", "DBVersion"));
            WriteFile(patch + "UpdateDB/01.sql", "update SysDisposition set [Value]=[Value] where KeyCode='IsSysDB'\nGO\n");
            WriteFile(patch + "UpdateFile/Report/New.rpt", "new");
            SetupInfo.GetRegeditValue();
            try
            {
                using (UpdateFrm frm = new UpdateFrm())
                    CloseMessages(frm.StartUpdate);
                Assert.Equal("1.10", InstalledVersion());
                Assert.Equal("new", File.ReadAllText(install + "Report/New.rpt"));
                Assert.Equal("1.10", Sql("select [Value] from SysDisposition where KeyCode='DBVersion'"));
            }
            finally
            {
                Sql(SetValue, new SqlParameter("@Value", "1.00"), new SqlParameter("@KeyCode", "DBVersion"));
                Sql(SetValue, new SqlParameter("@Value", rhps), new SqlParameter("@KeyCode", "RHPS_MinVer"));
            }
        }

        /// <summary>Opens the online update, checks the version against the update server and returns the form.</summary>
        static OnUpdateFrm CheckOnline()
        {
            OnUpdateFrm frm = new OnUpdateFrm(false);
            frm.Show();
            Application.DoEvents();
            typeof(OnUpdateFrm).GetMethod("btnUpdate_Click", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(frm, new object[] { null, EventArgs.Empty });
            return frm;
        }

        static string Text(Form frm, string name)
        {
            return frm.Controls.Find(name, true)[0].Text;
        }

        static Process StartUpdateServer()
        {
            string folder = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../stubs/UpdateServer"));
            Process server = Process.Start(new ProcessStartInfo("python3", "-m http.server 8090 --bind 127.0.0.1 --directory " + folder) { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true });
            for (int i = 0; i < 100; i++)
            {
                try { using (new System.Net.Sockets.TcpClient("127.0.0.1", 8090)) break; }
                catch (System.Net.Sockets.SocketException) { Thread.Sleep(100); }
            }
            return server;
        }

        [Fact]
        public void OnlineCheckListsNewerPatch()
        {
            using (Process server = StartUpdateServer())
            using (OnUpdateFrm frm = CheckOnline())
            {
                try
                {
                    Assert.Equal("检测到：升级包共 1 个。", Text(frm, "lblCheckVer"));
                    Assert.Contains("UpdateBRIMETEC_110.exe Ver.1.10", Text(frm, "rchUpdateInfo"));
                    Assert.Equal("开始升级", Text(frm, "btnUpdate"));
                }
                finally { if (!server.HasExited) server.Kill(); Thread.CurrentThread.IsBackground = true; }
            }
        }

        [Fact]
        public void OnlineCheckListsNoneWhenCurrent()
        {
            SetInstalled("1.10", "Computers");
            using (Process server = StartUpdateServer())
            using (OnUpdateFrm frm = CheckOnline())
            {
                try
                {
                    Assert.Equal("检测到：升级包共 0 个。", Text(frm, "lblCheckVer"));
                    Assert.Equal("目前版本已经最新，不用升级！", Text(frm, "rchUpdateInfo"));
                }
                finally { if (!server.HasExited) server.Kill(); Thread.CurrentThread.IsBackground = true; }
            }
        }
    }
}
