/*
 * Shows a fixed-size dialog that checks for update packages, downloads them and runs their
 * installers, all on the UI thread. The text of btnUpdate acts as the state: "检查版本" fetches
 * UpdateInfo.xml into the temp folder by URL or by mail and fills downFile; "开始升级" downloads and
 * installs each entry of downFile; "现在重启" relaunches the updater. The current thread's
 * IsBackground property is shared by every handler as a flag. While it is false an operation is
 * running, so closing asks for confirmation; once it is true the form closes freely and the
 * download and install loops return at their next check. VerificationCheck and Verification build
 * a CertificationInfo and query the web service proxy; nothing shown in this form calls them.
 */
using CalmeVik.Net.EMail;
using CalmeVik.Windows.OnLineUpdate.CalmeVikClient;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.IO;
using VerifiFile = CalmeVik.BRIMETEC.Common.MakeFile;
using RegisterLocalInfo = CalmeVik.BRIMETEC.Common.RegisterInfo;

namespace CalmeVik.Windows.OnLineUpdate
{
    public partial class OnUpdateFrm : Form
    {
        private const string UPDATE_VER = "Personal/";
        /// <summary>
        /// Folder under Application.StartupPath that receives the downloaded packages, from which
        /// they are later run. Tool.CheckUpdateFile is called on it before each check and after a
        /// finished install.
        /// </summary>
        private const string UPDATE_DIR = "Update/";
        private const string REL_UPDATE_INFO = "检测到：升级包共 {0} 个。";
        /// <summary>
        /// {0} is the package count and {1} is how many are already downloaded.
        /// </summary>
        private const string REL_DOWN_INFO = "检测到：升级包共 {0} 个，当前已下载 {1} 个。";
        /// <summary>
        /// {0} is the one-based package index, {1} its UpdateName and {2} its version padded to
        /// five characters.
        /// </summary>
        private const string TITLE = "   ==== <{0}>.文件补丁：{1} Ver.{2} ====";
        private const string PDW = "<MAIL_PASSWORD>";


        /// <summary>
        /// valiedFile and fileName are chosen once in the constructor. VerificationCheck reads
        /// both, and it writes valiedFile back when the server reports changes.
        /// </summary>
        private string valiedFile = "";
        private string fileName = "";
        /// <summary>
        /// When true, Shown skips the check step and builds the package list from the
        /// UpdateInfo.xml already in the temp folder.
        /// </summary>
        private bool IsRestart;

        const string verificationFile = "WinActive.dll";
        const string fileRegisterInfo = "DiskDrive.dll";
        /// <summary>
        /// Starts empty so that every Length test before a check sees zero packages. GetUpdateInfo
        /// replaces the whole array.
        /// </summary>
        DownLoadFile[] downFile = new DownLoadFile[0];

        public OnUpdateFrm(bool isReStart)
        {
            InitializeComponent();
            rchUpdateInfo.BackColor = Color.FromArgb(255, 255, 225);
            pgbUpdate.BackColor = Color.FromArgb(255, 255, 225);
            IsRestart = isReStart;

            // Tool.IsNewSetup picks where the local licence files live: the application folder or
            // the system path. Only the file names differ between the two branches.
            if (Tool.IsNewSetup())
            {
                valiedFile = Tool.AppPath() + "BRIMETEC_Combase.dll";
                fileName = Tool.AppPath() + "LoginOut.dll";
            }
            else
            {
                valiedFile = Tool.GetSysPath() + verificationFile;
                fileName = Tool.GetSysPath() + fileRegisterInfo;
            }
        }

        /// <summary>
        /// Sets up the first state of the dialog. The contact-file test runs after the network
        /// test, so a missing ContactInfo.xml overrides even the "network OK" message and leaves
        /// the button disabled. Each failure branch sets the flag to true so the user can close
        /// without a prompt.
        /// </summary>
        void Init()
        {
            string contactFile = Tool.AppPath() + "/ContactInfo.xml";

            rchUpdateInfo.Text = "";
            Microsoft.VisualBasic.Devices.Computer myComputer = new Microsoft.VisualBasic.Devices.Computer();
            rchUpdateInfo.ReadOnly = true;
            rchUpdateInfo.BackColor = SystemColors.Info;
            if (myComputer.Network.IsAvailable)
            {
                rchUpdateInfo.ForeColor = Color.Blue;
                rchUpdateInfo.Text = "网络连接正常。\n检查版本:获取发布的最新版本！";
                btnUpdate.Enabled = true;
                btnUpdate.Text = "检查版本";
            }
            else
            {
                rchUpdateInfo.ForeColor = Color.Red;
                rchUpdateInfo.Text = "网络未连接，请连接正常后升级！";
                btnUpdate.Enabled = false;
                Thread.CurrentThread.IsBackground = true;
            }



            // ContactInfo.Read fills the static update URLs, mail servers, Mode and site URL.
            // GetHeadUpdateInfo and the verification methods all depend on these values.
            if (File.Exists(contactFile))
            {
                ContactInfo.Read(contactFile);
                lnkCalmeVik.Text = ContactInfo.CalmeVikUrl;
            }
            else
            {
                rchUpdateInfo.ForeColor = Color.Red;
                rchUpdateInfo.Text = "升级所需文件丢失，请到网站手工下载补丁修复！";
                btnUpdate.Enabled = false;
                Thread.CurrentThread.IsBackground = true;
            }
        }

        /// <summary>
        /// Disables the button and clears the flag before any work. The flag is cleared so that
        /// closing the form mid-operation asks for confirmation.
        /// </summary>
        private void btnUpdate_Click(object sender, EventArgs e)
        {
            try
            {

                btnUpdate.Enabled = false;
                Thread.CurrentThread.IsBackground = false;
                rchUpdateInfo.ForeColor = Color.Blue;
                switch (btnUpdate.Text)
                {
                    case "现在重启":
                        // The flag is set first so the close triggered by Application.Exit does
                        // not prompt. The new process receives the argument "ReStart".
                        Thread.CurrentThread.IsBackground = true;
                        Application.Exit();
                        System.Diagnostics.Process.Start("OnLineUpdate.exe", "ReStart");
                        return;
                    case "检查版本":
                        rchUpdateInfo.Text = "";
                        Tool.CheckUpdateFile(Application.StartupPath + "\\" + UPDATE_DIR);
                        lblMsg.Text = "正在连接服务器...";
                        // All of the work runs on the UI thread, so DoEvents is called here to let
                        // the label repaint before the blocking network calls.
                        Application.DoEvents();

                        if (GetHeadUpdateInfo())
                        {
                            GetUpdateInfo();

                            // If more than one package is pending and the running product is not
                            // the updater itself, the button offers a restart instead of
                            // installing. For example, 3 packages in a host application lead to
                            // "现在重启", while 1 package leads to "开始升级". With 0 packages the text
                            // stays "检查版本".
                            if (downFile.Length > 1 && !Application.ProductName.Equals("OnLineUpdate"))
                            {
                                Thread.CurrentThread.IsBackground = true;
                                btnUpdate.Enabled = true;
                                btnUpdate.Text = "现在重启";
                                rchUpdateInfo.Text = string.Format("已经检测到最新版本文件。<在线升级>需要重新启动应用程序,然后直接升级！", Application.ProductName);
                            }
                            else if (downFile.Length > 0)
                            {
                                btnUpdate.Text = "开始升级";
                            }
                            pgbUpdate.Value = 0;
                            lblMsg.Text = "检测完毕！";
                        }
                        else
                        {
                            rchUpdateInfo.ForeColor = Color.Red;
                            lblMsg.Text = "检查版本失败。";
                            pgbUpdate.Value = 0;
                            rchUpdateInfo.Text = "检查版本失败。\n未获取到最新发布信息！\n请确定本地计算机能连接到Internet。";
                        }
                        // The button is re-enabled on every branch of the check, even when
                        // GetUpdateInfo has just disabled it.
                        btnUpdate.Enabled = true;
                        break;
                    case "开始升级":
                        // p advances only after a successful download. On failure the user chooses
                        // Retry, which fetches the same index again, or Cancel, which aborts the
                        // whole update. For example, with 2 files where the second fails and Retry
                        // is chosen, p stays 1 and that file is fetched again.
                        int p = 0;
                        while (p < downFile.Length)
                        {

                            lblCheckVer.Text = string.Format(REL_DOWN_INFO, downFile.Length, p);
                            lblMsg.Text = string.Format("正在下载升级文件 <{0}>，请稍后....", p + 1);
                            Application.DoEvents();
                            // The source is the base URL from the update XML followed by the
                            // package Name. The file is saved locally under its UpdateName, which
                            // is the name the install loop later runs.
                            if (!Tool.DownLoadFile(UpdateInfoXML.UpdateFileInfo.URL + downFile[p].Name, Application.StartupPath + "\\" + UPDATE_DIR + downFile[p].UpdateName, this.pgbUpdate))
                            {
                                // A set flag means the form is closing, so the loop exits quietly
                                // without asking about a retry.
                                if (Thread.CurrentThread.IsBackground)
                                    return;
                                if (MessageBox.Show(downFile[p].UpdateName + " 补丁下载失败！是否重试？", "提示", MessageBoxButtons.RetryCancel, MessageBoxIcon.Question) != DialogResult.Retry)
                                {
                                    lblMsg.Text = "升级操作已取消！";
                                    pgbUpdate.Value = 0;
                                    btnUpdate.Enabled = true;
                                    return;
                                }
                            }
                            else
                            {
                                p++;
                            }
                        }

                        lblCheckVer.Text = string.Format(REL_DOWN_INFO, downFile.Length, downFile.Length);
                        lblMsg.Text = "开始安装升级！";
                        // From here the same progress bar counts installed packages rather than
                        // download progress.
                        pgbUpdate.Maximum = downFile.Length;
                        Application.DoEvents();
                        btnUpdate.Enabled = false;
                        // Installs run strictly in list order. Each package must raise the version
                        // recorded in the registry before the next one starts.
                        for (int i = 0; i < downFile.Length; i++)
                        {
                            pgbUpdate.Value = i;
                            System.Diagnostics.Process pro_SetUpFile = new System.Diagnostics.Process();
                            pro_SetUpFile.StartInfo.FileName = Application.StartupPath + "\\" + UPDATE_DIR + downFile[i].UpdateName;
                            pro_SetUpFile.Start();

                            // The inner loop waits about 3 seconds (30 × 100 ms) before the outer
                            // condition is checked again. Tool.CurVerson is refreshed only when
                            // the installer has exited. For example, if CurVerson is 2.0 and Ver
                            // is "2.1", the code keeps waiting while the installer runs. Once it
                            // exits, a registry value of 2.1 ends the wait, and a value still
                            // below 2.1 throws.
                            while (Tool.CurVerson < float.Parse(downFile[i].Ver))
                            {
                                for (int j = 0; j < 30; j++)
                                {
                                    if (Thread.CurrentThread.IsBackground)
                                        return;
                                    Application.DoEvents();
                                    Thread.Sleep(100);
                                    if (pro_SetUpFile.HasExited)
                                    {
                                        Tool.GetRegeditValue();
                                        if (Tool.CurVerson < float.Parse(downFile[i].Ver))
                                        {
                                            // The catch block at the end of this method resets the
                                            // UI and shows this message.
                                            throw new Exception("安装过程中发生错误，升级程序终止！");
                                        }
                                        else
                                            break;
                                    }
                                    Application.DoEvents();
                                }
                            }
                        }
                        pgbUpdate.Value = downFile.Length;
                        Tool.CheckUpdateFile(Application.StartupPath + "\\" + UPDATE_DIR);
                        MessageBox.Show("升级安装完毕！", "在线升级", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        // The flag is set so that Close finishes without the confirmation prompt.
                        Thread.CurrentThread.IsBackground = true;
                        Close();
                        break;
                }
            }
            catch (Exception ex)
            {

                // Any failure in any state ends up here, including float.Parse on a malformed Ver
                // and a failed installer. The button is re-enabled with whatever text it had when
                // the error occurred.
                lblMsg.Text = "升级失败。";
                pgbUpdate.Value = 0;
                btnUpdate.Enabled = true;
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Reads the header XML written by one of the GetHeadUpdateInfo methods into the temp
        /// folder. It then asks UpdateInfoXML for the packages newer than Tool.CurVerson and builds
        /// the text shown to the user. It must run after Tool.GetRegeditValue so that CurVerson is
        /// current.
        /// </summary>
        void GetUpdateInfo()
        {
            UpdateInfoXML.Read(Path.GetTempPath() + "UpdateInfo.xml");
            downFile = UpdateInfoXML.GetDownLoadFiles(Tool.CurVerson);


            StringBuilder sb = new StringBuilder();
            sb.AppendLine("[升级信息]  最新版本V" + UpdateInfoXML.UpdateFileInfo.Version);
            for (int i = 0; i < downFile.Length; i++)
            {
                DownLoadFile item = downFile[i];
                sb.AppendLine(" ");
                // For example, i = 0 with Ver "2.1" gives index 1 and the version "2.1  ", padded
                // to five characters.
                sb.AppendLine(string.Format(TITLE, i + 1, item.UpdateName, item.Ver.PadRight(5)));
                sb.Append(item.UpdateInfo);
            }
            lblCheckVer.Text = string.Format(REL_UPDATE_INFO, downFile.Length);
            // Compares against the latest published Version rather than against the package list.
            // An up-to-date install therefore shows the "already latest" message, disables the
            // button and sets the flag.
            if (Tool.CurVerson >= float.Parse(UpdateInfoXML.UpdateFileInfo.Version))
            {
                rchUpdateInfo.Text = "目前版本已经最新，不用升级！";
                btnUpdate.Enabled = false;
                Thread.CurrentThread.IsBackground = true;
            }
            else
                rchUpdateInfo.Text = sb.ToString();
        }

        /// <summary>
        /// A version type containing "Free" always uses mail. Otherwise Mode "1" uses only the URLs
        /// and "2" uses only mail. Any other Mode tries the URLs first and falls back to mail only
        /// if every URL fails, because || short-circuits.
        /// </summary>
        bool GetHeadUpdateInfo()
        {
            if (Tool.GetVerType().IndexOf("Free") > -1)
            {
                return GetHeadUpdateInfoByEmail();
            }
            else
            {
                switch (ContactInfo.Mode)
                {
                    case "1":
                        return GetHeadUpdateInfoByUrl();
                    case "2":
                        return GetHeadUpdateInfoByEmail();
                }
                return (GetHeadUpdateInfoByUrl() || GetHeadUpdateInfoByEmail());
            }

        }

        /// <summary>
        /// Tries each configured URL in order and stops at the first one that downloads into the
        /// temp UpdateInfo.xml. An empty URL list returns false.
        /// </summary>
        bool GetHeadUpdateInfoByUrl()
        {
            lblMsg.Text = "正在验证身份...";
            Application.DoEvents();
            for (int i = 0; i < (ContactInfo.UpdateUrl.Length); i++)
            {
                if (Tool.DownLoadFile(ContactInfo.UpdateUrl[i], Path.GetTempPath() + "UpdateInfo.xml", pgbUpdate))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Tries each mail server in order with a new client. A server that connects but lacks the
        /// named file moves on to the next server. The first file received into the temp
        /// UpdateInfo.xml returns true.
        /// </summary>
        bool GetHeadUpdateInfoByEmail()
        {
            for (int i = 0; i < ContactInfo.MailServers.Length; i++)
            {
                MailServer item = ContactInfo.MailServers[i];
                MailClient mail = new MailClient();
                mail.Name = item.EmailName;
                mail.Server = item.Server;
                mail.Port = item.Port;
                mail.BelieveMalil = ContactInfo.MailUs;
                mail.Password = PDW;
                lblMsg.Text = "正在验证身份...";
                Application.DoEvents();
                if (mail.Connect())
                {

                    lblMsg.Text = "正在获取版本信息...";
                    Application.DoEvents();
                    if (mail.ReceiveEmailFile(item.FileName, Path.GetTempPath() + "UpdateInfo.xml"))
                    {
                        lblMsg.Text = "正在检测版本信息...";
                        Application.DoEvents();
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Draws an etched separator 10 pixels above the buttons. A 2-pixel white line is drawn
        /// first, then a 1-pixel shadow line on top of it that ends 2 pixels sooner, so a white
        /// edge shows at the right end.
        /// </summary>
        private void OnUpdateFrm_Paint(object sender, PaintEventArgs e)
        {

            e.Graphics.DrawLine(new Pen(Color.White, 2), new Point(10, btnUpdate.Top - 10), new Point(this.Width - 18, btnUpdate.Top - 10));
            e.Graphics.DrawLine(new Pen(SystemColors.ButtonShadow), new Point(10, btnUpdate.Top - 10), new Point(this.Width - 20, btnUpdate.Top - 10));

        }

        private void lnkCalmeVik_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Hands the link text to the shell. Init replaces this text with
            // ContactInfo.CalmeVikUrl when the contact file exists.
            System.Diagnostics.Process.Start(this.lnkCalmeVik.Text);
        }

        private void OnUpdateFrm_FormClosed(object sender, FormClosedEventArgs e)
        {
            Thread.CurrentThread.IsBackground = true;
        }

        /// <summary>
        /// The loops in btnUpdate_Click call DoEvents, so this handler can run while a download or
        /// install is in progress. Answering No cancels the close. Otherwise the flag is set, which
        /// makes those loops return at their next check.
        /// </summary>
        private void OnUpdateFrm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!Thread.CurrentThread.IsBackground)
            {
                if (MessageBox.Show("是否退出在线升级？", "在线升级", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    e.Cancel = true;
                    return;
                }
            }
            Thread.CurrentThread.IsBackground = true;

        }

        private void OnUpdateFrm_Shown(object sender, EventArgs e)
        {

            try
            {
                // Loads the version from the registry first, because Init, GetUpdateInfo and the
                // version label all read Tool.CurVerson.
                Tool.GetRegeditValue();
                if (IsRestart)
                {
                    Init();
                    GetUpdateInfo();
                    btnUpdate.Text = "开始升级";
                }
                else
                {
                    Init();
                }
                // The version is shown with two decimals, so 2.1 becomes "2.10".
                lblCurVer.Text = string.Format("当前版本：{0}V{1}", Tool.VerType, Tool.CurVerson.ToString("0.00"));
            }
            catch (Exception ex)
            {
                // Any startup error shows its message and then exits the application with the flag
                // set, so no close prompt appears.
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Thread.CurrentThread.IsBackground = true;
                Application.Exit();
                return;
            }


        }

        /// <summary>
        /// Builds a CertificationInfo from the local licence files and the version type, then calls
        /// the service's Update. It returns true without a service call when ArchivesID has 0 or 9
        /// characters. It returns false when the call throws or yields null. A second consecutive
        /// Alike of -2 registers an Anomalous ClientInfo, may write a Stop state locally, and
        /// returns false. Alike 8 copies the server values into valiedFile; any other result
        /// returns true.
        /// </summary>
        public bool VerificationCheck()
        {
            Credentials client = new Credentials();
            client.PIN = "<ACCOUNT_PIN>";
            client.AccountID = "<ACCOUNT_ID>";
            CalmeVikServer calmeVikServer = new CalmeVikServer();
            calmeVikServer.CredentialsValue = client;
            if (!Tool.RemoteFileExists(calmeVikServer.Url))
            {
                string fStr = "{0}/CalmeVikService/CalmeVikServer.asmx";
                if (ContactInfo.CalmeVikUrl.IndexOf("http://") > -1)
                {

                    calmeVikServer.Url = string.Format(fStr, ContactInfo.CalmeVikUrl);
                }
                else
                {
                    calmeVikServer.Url = string.Format("http://"+fStr, ContactInfo.CalmeVikUrl);
                }
            }

            CertificationInfo clientInfo = new CertificationInfo();
            // The non-short-circuit | evaluates both existence tests, and either missing file
            // aborts with an exception before any read.
            if (!File.Exists(valiedFile) | !File.Exists(fileName))
            {
                throw new Exception("文件已丢失，请重新登陆软件或重新安装软件！");
            }
            VerifiFile.Read(valiedFile, DES.GetYearBytes(""));
            RegisterLocalInfo.Read(fileName);
            clientInfo.SoftType = Tool.GetVerType();
            clientInfo.ArchivesID = VerifiFile.ArchivesID;

            // Version types other than these four leave clientInfo.ID unset.
            switch (clientInfo.SoftType)
            {
                case "Person":
                    clientInfo.ID = DES.GetCodes(90909);
                    break;
                case "Computers":
                    clientInfo.ID = DES.GetCodes(90000);
                    break;
                case "WS_Person":
                    clientInfo.ID = DES.GetCodes(20101);
                    break;
                case "WS_Computers":
                    clientInfo.ID = DES.GetCodes(20103);
                    break;
            }

            clientInfo.IdentityNo = RegisterLocalInfo.IdentityNo;
            if (VerifiFile.ValidDate != "")
                clientInfo.ValidDate = DateTime.Parse(VerifiFile.ValidDate);

            // "UseTry" maps to Other. Any other stored text must be a VerifiState name, or
            // Enum.Parse throws.
            if (VerifiFile.State.Equals("UseTry"))
            {
                clientInfo.State = VerifiState.Other;
            }
            else
            {
                clientInfo.State = (VerifiState)Enum.Parse(typeof(VerifiState), VerifiFile.State);
            }
            if (VerifiFile.ArchivesID.Length == 0 | VerifiFile.ArchivesID.Length == 9)
            {
                return true;
            }
            VerificationInfo verInfo = null;
            try
            {
                verInfo = calmeVikServer.Update(clientInfo);
            }
            catch
            {

                return false;
            }
            if (verInfo != null)
            {
                // A -2 result gets one immediate retry before the client is reported to the
                // service through RegBook.
                if (verInfo.Alike == -2)
                {
                    verInfo = calmeVikServer.Update(clientInfo);
                    if (verInfo.Alike == -2)
                    {

                        ClientInfo register = new ClientInfo();

                        register.BookID = clientInfo.ArchivesID;
                        register.Adress = RegisterLocalInfo.Address;
                        register.ID = clientInfo.ID;
                        register.IdentityNo = RegisterLocalInfo.IdentityNo;
                        register.MailNo = RegisterLocalInfo.MailCode;
                        register.Name = RegisterLocalInfo.User;
                        register.Phone = RegisterLocalInfo.Phone;
                        register.Title = RegisterLocalInfo.Drugstore;
                        register.SoftType = Tool.GetVerType();
                        register.State = VerifiState.Anomalous;
                        register.ValidDate = DateTime.Now.Date;

                        calmeVikServer.RegBook(register);

                        DateTime lastTime = DateTime.Parse(VerifiFile.ValidDate);
                        // The local state is overwritten only when the stored date plus two days
                        // is later than the server's date. For example, a stored date D with a
                        // server date D+1 gives D+2 > D+1, so the file is written; a server date
                        // of D+3 leaves it unchanged.
                        if (lastTime.AddDays(2) > verInfo.ValidDate)
                        {
                            VerifiFile.ArchivesID = clientInfo.ArchivesID;

                            VerifiFile.State = VerifiState.Stop + "";
                            VerifiFile.ValidDate = verInfo.ValidDate.ToString("yyyy-MM-dd");
                            VerifiFile.Write(valiedFile, DES.GetYearBytes(""));
                        }
                        return false;
                    }
                }
                // Alike 8 synchronises the local file with the archive ID, state and date returned
                // by the server.
                if (verInfo.Alike == 8)
                {
                    VerifiFile.ArchivesID = verInfo.ArchivesID;

                    VerifiFile.State = verInfo.State + "";
                    VerifiFile.ValidDate = verInfo.ValidDate.ToString("yyyy-MM-dd");
                    VerifiFile.Write(valiedFile, DES.GetYearBytes(""));
                }
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Follows the same service flow as VerificationCheck but uses the caller's
        /// CertificationInfo and never writes local files. ID is filled only when empty, and this
        /// version also knows two His types. A service exception or a null reply returns true; only
        /// two consecutive -2 results return false.
        /// </summary>
        public bool Verification(CertificationInfo client)
        {
            Credentials regInfo = new Credentials();
            regInfo.PIN = "<ACCOUNT_PIN>";
            regInfo.AccountID = "<ACCOUNT_ID>";
            CalmeVikServer calmeVikServer = new CalmeVikServer();
            calmeVikServer.CredentialsValue = regInfo;
            if (!Tool.RemoteFileExists(calmeVikServer.Url))
            {
                string fStr = "{0}/CalmeVikService/CalmeVikServer.asmx";
                if (ContactInfo.CalmeVikUrl.IndexOf("http://") > -1)
                {

                    calmeVikServer.Url = string.Format(fStr, ContactInfo.CalmeVikUrl);
                }
                else
                {
                    calmeVikServer.Url = string.Format("http://" + fStr, ContactInfo.CalmeVikUrl);
                }
            }

            // Same length rule as VerificationCheck: an ArchivesID of 0 or 9 characters passes
            // without contacting the service.
            if (client.ArchivesID.Length == 0 | client.ArchivesID.Length == 9)
            {
                return true;
            }

            if (string.IsNullOrEmpty(client.ID))
            {
                switch (client.SoftType)
                {
                    case "Person":
                        client.ID = DES.GetCodes(90909);
                        break;
                    case "Computers":
                        client.ID = DES.GetCodes(90000);
                        break;
                    case "WS_Person":
                        client.ID = DES.GetCodes(20101);
                        break;
                    case "WS_Computers":
                        client.ID = DES.GetCodes(20103);
                        break;
                    case "HisComputers":
                        client.ID = DES.GetCodes(90010);
                        break;
                    case "His_Person":
                        client.ID = DES.GetCodes(20101);
                        break;
                }
            }

            VerificationInfo verInfo = null;
            try
            {
                verInfo = calmeVikServer.Update(client);
            }
            catch
            {
                return true;
            }
            if (verInfo != null)
            {
                if (verInfo.Alike == -2)
                {
                    // Waits one second before the single retry, whereas VerificationCheck retries
                    // immediately.
                    Thread.Sleep(1000);
                    verInfo = calmeVikServer.Update(client);
                    if (verInfo.Alike == -2)
                    {
                        return false;
                    }

                }
                return true;
            }
            else
            {
                return true;
            }
        }
    }
}
