/*
 * Sets up and removes the application's install-time data when run by an installer host. After
 * install, the install folder is taken from the installed assembly's path. CreateInstallerFile
 * writes three files there if they are absent, then CreateRegedit records the folder and version
 * values under HKEY_CURRENT_USER, and WritePath stores the database file path in the settings.
 * After uninstall, the same three files, the registry branch and a contact file in the system
 * folder are removed in that order. Both hooks catch any exception and show its message in a
 * dialog instead of failing the install.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration.Install;
using System.IO;
using Microsoft.Win32;

namespace CalmeVik.BRIMETEC
{
    [RunInstaller(true)]
    public class BRIMETECInstaller : Installer
    {
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Trial length in days. It is written as the count in the user file and added to today's
        /// date for the verification file's expiry.
        /// </summary>
        private int UseDay = 45;
        
        private const string SETUP_FILE = "assemblypath";
        private const string FILE_REG_INFO = "LoginOut.dll";	//注册信息文件名，记录本机注册信息
        private const string FILE_REG_USER = "MemberUser.dll";	//注册授权文件，
        private const string VERIFI_FILE = "BRIMETEC_Combase.dll";	//验证授权文件			
        private const string APP_FILE = "BaseInfo.dll";			//系统路径
        private const string CONTACT_INFO = "ContactInfo.xml";	//服务联系人信息

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            
        }
        public BRIMETECInstaller()
        {
            InitializeComponent();
        }
        /// <summary>
        /// The installed assembly: "assemblypath" from the installer host, or, when the host passes no
        /// context (Mono's installutil), the assembly holding this installer.
        /// </summary>
        private string AssemblyPath
        {
            get { return Context != null && Context.Parameters[SETUP_FILE] != null ? Context.Parameters[SETUP_FILE] : GetType().Assembly.Location; }
        }
        protected override void OnAfterInstall(System.Collections.IDictionary savedState)
        {
            //创建授权信息等
            base.OnAfterInstall(savedState);
            try
            {
                // "assemblypath" holds the full path of the installed assembly. Its directory plus
                // "\\" gives the install folder with a trailing separator, so file names can be
                // appended directly, e.g. C:\App\BRIMETEC.exe becomes C:\App\.
                string fileAssem = AssemblyPath;
                string path = System.IO.Path.GetDirectoryName(fileAssem) + "\\";
                // Files are written before the registry, so a failure while writing them skips the
                // registry and settings steps.
                CreateInstallerFile(path);
                CreateRegedit(path);
            }
            catch (Exception e)
            {
                System.Windows.Forms.MessageBox.Show(e.Message, "异常",
                System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        public void CreateRegedit(string setupPath)
        {
            // Callers pass a folder that already ends in a separator. GetDirectoryName strips only
            // that separator, so C:\App\ comes back as C:\App, and the appended separator restores
            // C:\App\.
            string path = System.IO.Path.GetDirectoryName(setupPath) + "\\";
            //创建自己的Registry
            //HKEY_CURRENT_USER\Software\CalmeVik\BRIMETEC\起始路径
            RegistryKey keyCurrentUser = Registry.CurrentUser;
            RegistryKey keySoftware = keyCurrentUser.OpenSubKey("Software", true);
            RegistryKey keyCompany = keySoftware.OpenSubKey("CalmeVik", true);
            // Each level of Software\CalmeVik\BRIMETEC\Setup is opened for writing and created
            // only when missing. The key that CreateSubKey returns is dropped, and the key is
            // opened again with write access.
            if (keyCompany == null)
            {
                keySoftware.CreateSubKey("CalmeVik");
                keyCompany = keySoftware.OpenSubKey("CalmeVik", true);
            }
            RegistryKey keySoft = keyCompany.OpenSubKey("BRIMETEC", true);
            if (keySoft == null)
            {
                keyCompany.CreateSubKey("BRIMETEC");
                keySoft = keyCompany.OpenSubKey("BRIMETEC", true);
            }
            RegistryKey regKey = keySoft.OpenSubKey("Setup", true);
            if (regKey == null)
            {
                keySoft.CreateSubKey("Setup");
                regKey = keySoft.OpenSubKey("Setup", true);
            }
            regKey.SetValue("Path", path);
            regKey.SetValue("Version", Common.DataBaseInfo.Version);
            regKey.SetValue("VersionType", Common.DataBaseInfo.GetVerType());    //版本类型
            regKey.SetValue("DBVersion", Common.DataBaseInfo.DBVersion);
            regKey.Flush();
            keyCurrentUser.Flush();
            keyCurrentUser.Close();
            WritePath(path);
        }
        public void WritePath(string path)
        {
            string dataName = "BRIMETEC_DB\\BRIMETEC_Data.MDF";
            // Loads the settings from BaseInfo.dll in the install folder before DataPath is
            // replaced and saved.
            Common.SettingsXml.Read(path + APP_FILE);
            // For example, C:\App\ gives C:\App\BRIMETEC_DB\BRIMETEC_Data.MDF.
            Common.SettingsXml.DataPath = path + dataName;
            Common.SettingsXml.Save();
        }
        public void CreateInstallerFile(string path)
        {
            //创建文件:用户和服务商
            string fileName = path + FILE_REG_INFO;
            // An existing info file is kept, so a reinstall over the same folder leaves it and its
            // creation time unchanged.
            if (System.IO.File.Exists(fileName) == false)
            {
                Write(fileName);
            }
            string fileServ = path + FILE_REG_USER;
            //创建授权文件，共45天试用
            if (System.IO.File.Exists(fileServ) == false)
            {
                // The trial user file is written only when the info file was created today, which
                // holds on a first install. If the info file is older, a missing user file is not
                // recreated.
                DateTime dtFileCre = GetFileDate(fileName);
                if (dtFileCre == DateTime.Now.Date)
                {
                    // The user file stores today's date as yyyy-MM-dd and the trial length 45 as
                    // text, and is written with the bytes from GetDayBytes.
                    Common.UseEffective.LastLogin = DateTime.Now.Date.ToString("yyyy-MM-dd");
                    Common.UseEffective.Value = UseDay.ToString();
                    Common.UseEffective.Write(fileServ, Common.SecurityDES.GetDayBytes(""));
                }
            }
            //创建验证文件
            if (System.IO.File.Exists(path+ VERIFI_FILE) == false)
            {
                Common.MakeFile.ArchivesID = "";
                Common.MakeFile.State = "UseTry";
                // Expiry is the install day plus UseDay, i.e. 45 days after the install date,
                // formatted yyyy-MM-dd. It is written with the state UseTry and an empty archive
                // ID.
                Common.MakeFile.ValidDate = DateTime.Now.AddDays(UseDay).Date.ToString("yyyy-MM-dd");
                Common.MakeFile.Write(path + VERIFI_FILE, Common.SecurityDES.GetYearBytes(" "));
            }
        }
        public void Write(string fileName)
        {
            #region -...-
            // Creates or overwrites the file with six labelled lines, each with an empty value,
            // such as User: and Phone:.
            StreamWriter sw = new StreamWriter(fileName);
            sw.WriteLine(string.Format("User:{0}", ""));
            sw.WriteLine(string.Format("Drugstore:{0}", ""));
            sw.WriteLine(string.Format("Address:{0}", ""));
            sw.WriteLine(string.Format("MailCode:{0}", ""));
            sw.WriteLine(string.Format("Phone:{0}", ""));
            sw.WriteLine(string.Format("Code:{0}", ""));
            sw.Flush();
            sw.Close();
            #endregion
        }
        private static DateTime GetFileDate(string fileName)
        {
            System.IO.FileInfo fi = new System.IO.FileInfo(fileName);
            // Only the date part is returned, so it can be compared with today's date regardless
            // of the time of day.
            return fi.CreationTime.Date;
        }
        public void DeleteInstallerFile()
        {
            string fileAssem = AssemblyPath;
            string path = System.IO.Path.GetDirectoryName(fileAssem) + "\\";            

            // ContactInfo.xml is not in this list; OnAfterUninstall removes it from the system
            // folder instead.
            System.IO.File.Delete(path + FILE_REG_INFO);
            System.IO.File.Delete(path + FILE_REG_USER);
            System.IO.File.Delete(path + VERIFI_FILE);
        }
        public void DeleteRegedit()
        {
            RegistryKey keyCurrentUser = Registry.CurrentUser;
            RegistryKey keySoftware = keyCurrentUser.OpenSubKey("Software", true);
            RegistryKey keyCompany = keySoftware.OpenSubKey("CalmeVik", true);
            // A missing CalmeVik key is created here so DeleteSubKeyTree has a parent to work on.
            if (keyCompany == null)
            {
                keySoftware.CreateSubKey("CalmeVik");
                keyCompany = keySoftware.OpenSubKey("CalmeVik", true);
            }
            // The single-argument DeleteSubKeyTree throws if BRIMETEC does not exist. The caller's
            // catch then skips the remaining uninstall steps.
            keyCompany.DeleteSubKeyTree("BRIMETEC");
            keyCompany.Flush();
            keyCurrentUser.Close();
        }
        protected override void OnAfterUninstall(System.Collections.IDictionary delState)
        {
            #region -...
            try
            {
                // The steps run in order inside one try. If the files or the registry branch
                // cannot be removed, the later steps are skipped and only a message is shown.
                base.OnAfterUninstall(delState);
                DeleteInstallerFile();
                DeleteRegedit();
                // The contact file is looked up in the Windows system folder, not in the install
                // folder.
                string syspath = Environment.GetFolderPath(Environment.SpecialFolder.System) + "\\";
                string fileName = syspath + CONTACT_INFO;
                System.IO.File.Delete(fileName);
            }
            catch (Exception e)
            {
                System.Windows.Forms.MessageBox.Show(e.Message, "异常",
                System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
            #endregion
        }
    }
}
