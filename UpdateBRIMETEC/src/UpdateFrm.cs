/*
 * Applies the patch. StartUpdate kills the running application processes, connects to the
 * installed database, runs the SQL scripts from UpdateDB beside the executable, copies the
 * UpdateFile tree into the install path, and then records the new version in the registry.
 * prgUpdate's Maximum starts at the file count, and Update_SQL adds the statement count to it.
 * btnUpdate_Click wraps StartUpdate with pre-checks and error reporting.
 * Thread.CurrentThread.IsBackground serves as a flag that lets FormClosing skip its confirmation
 * after a successful update.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.IO;
using System.Diagnostics;


namespace UpdateBRIMETEC
{
    public partial class UpdateFrm : Form
    {
        /// <summary>
        /// These are filled with the startup folder and keep a trailing backslash; for example,
        /// "C:\Patch" gives "C:\Patch\UpdateDB\".
        /// </summary>
        const string UPDATE_DB = "{0}\\UpdateDB\\";
        const string UPDATE_FILE = "{0}\\UpdateFile\\";
        const string SQL_UPDATE_DB_VER = "update SysDisposition  set [Value]='{0}' where KeyCode= 'DBVersion'";
        const string SQL_UPDATE_RHPS_MINVER = "update SysDisposition  set [Value]='{0}' where KeyCode= 'RHPS_MinVer'";
        const string SPECIAL_DIR = "Specially\\";
        public UpdateFrm()
        {
            InitializeComponent();


            this.Text = "升级补丁龙脑通激活版V" + SetupInfo.UPDATE_VER.ToString("0.00") + SetupInfo.UPDATE_TYPE;
            lblUpdateInfo.Text = "龙脑通V" + SetupInfo.CurVerson.ToString("0.00") + SetupInfo.UPDATE_TYPE + " = = =>升级到 V" + SetupInfo.UPDATE_VER.ToString("0.00");

        }

        /// <summary>
        /// A match at index 0 is not counted, but a full path begins with a drive, so any path
        /// containing Specially\ qualifies.
        /// </summary>
        bool IsSpecialFile(string fileName)
        {
            if (fileName.IndexOf(SPECIAL_DIR) > 0)
                return true;
            return false;
        }
        void CopyFile(FileInfo[] source, string toPath)
        {
            try
            {
                for (int i = 0; i < source.Length; i++)
                {
                    FileInfo file = source[i];
                    if (IsSpecialFile(file.FullName))
                    {
                        CopySpecialFile(file.FullName);
                    }
                    else
                    {
                        // The UpdateFile root, which ends in a backslash, is replaced by toPath,
                        // so toPath must supply its own trailing separator. For example,
                        // "C:\Patch\UpdateFile\bin\a.dll" with "D:\App\" gives "D:\App\bin\a.dll".
                        string newPath = file.FullName.Replace(Path.GetFullPath(string.Format(UPDATE_FILE, Application.StartupPath)), toPath);
                        Tool.CreateDir(newPath);
                        lblMsg.Text = "正在升级文件：" + newPath;
                        // Lets the label repaint, since this loop runs synchronously on the UI
                        // thread.
                        Application.DoEvents();
                        File.Copy(file.FullName, newPath, true);
                    }
                    // Setting Value above Maximum throws ArgumentOutOfRangeException, so the
                    // increment is guarded.
                    if (prgUpdate.Value < prgUpdate.Maximum)
                        prgUpdate.Value += 1;
                }
            }
            catch (Exception error)
            {
                // On failure the remaining files are skipped, and the files already copied stay in
                // place.
                throw new Exception("文件升级：\n" + error.Message);
            }
        }
        void Update_SQL(string[] strSql)
        {
            try
            {
                // The block runs only when the database version is strictly below the target.
                // StartUpdate also lets an equal version in, and in that case nothing happens
                // here. An empty script list skips the version rows as well.
                if (strSql.Length > 0 && SetupInfo.OldDBVer < SetupInfo.UPDATE_DB_VER)
                {
                    // StartUpdate must set Maximum to the file count first; for example, 10 files
                    // and 4 statements give a Maximum of 14.
                    prgUpdate.Maximum = prgUpdate.Maximum + strSql.Length;
                    for (int i = 0; i < strSql.Length; i++)
                    {
                        // A failing statement stops the upgrade, so the version rows
                        // below are not written.
                        Tool.RunSql(strSql[i]);
                        prgUpdate.Value += 1;
                    }
                    Tool.RunSql(string.Format(SQL_UPDATE_DB_VER, SetupInfo.UPDATE_DB_VER.ToString("0.00")));
                    Tool.RunSql(string.Format(SQL_UPDATE_RHPS_MINVER, SetupInfo.UPDATE_RHPS_MINVER.ToString("0.00")));
                    // ConnectClose is called only on this script path.
                    Tool.ConnectClose();
                    MessageBox.Show(string.Format("当前数据库V{0}-->V{1} 升级成功，升级后请备份数据库！",
                        SetupInfo.OldDBVer.ToString("0.0"), SetupInfo.UPDATE_DB_VER.ToString("0.0")), "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception error)
            {
                throw new Exception("数据库升级：\n" + error.Message);
            }
        }
        void Kill_BRIMETEC()
        {
            // Names are matched without an extension, and every instance is killed after a single
            // warning.
            Process[] myProc = Process.GetProcessesByName("BRIMETEC");
            Process[] myProc1 = Process.GetProcessesByName("BRIMETECPos");
            if (myProc.Length > 0 | myProc1.Length > 0)
                MessageBox.Show("升级程序检测到龙脑通系统正在运行，升级程序要强制关闭系统。\n注意保存数据！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            foreach (Process proc in myProc)
                proc.Kill();
            foreach (Process proc1 in myProc1)
                proc1.Kill();

            // Kill does not wait for the process to exit, so this pause gives the processes time
            // to end before files are overwritten.
            Thread.Sleep(500);
        }
        void Kill_OnLive()
        {
            Process[] myProc = Process.GetProcessesByName("OnLineUpdate");
            if (myProc.Length > 0)
                MessageBox.Show("该补丁包含升级程序，现在要关闭升级程序！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            foreach (Process proc in myProc)
                proc.Kill();
            Thread.Sleep(500);
        }
        void CopySpecialFile(string fileName)
        {
            // Only files under Specially\system32 are copied, flattened by file name into the
            // system folder. Other special files are not copied, though they still advance the
            // progress bar.
            if (fileName.IndexOf("Specially\\system32") > 0)
            {
                string toFile = Environment.GetFolderPath(Environment.SpecialFolder.System) + "\\" + Path.GetFileName(fileName);
                File.Copy(fileName, toFile, true);
            }
        }
        /// <summary>
        /// The order of steps matters: the processes are killed before files are touched, the
        /// database version is read before the scripts run, and the registry is written last, so a
        /// failure leaves the old version recorded.
        /// </summary>
        public void StartUpdate()
        {

            string appPath = Application.StartupPath;
            Kill_BRIMETEC();
            if (SetupInfo.IsCloseLive)
                Kill_OnLive();
            Tool.Connect(Tool.GetDBConnect(SetupInfo.CurSetupPath));
            SetupInfo.OldDBVer = Tool.GetBRIMETECVerDB();
            string[] strSql = Tool.GetDB_SQL(string.Format(UPDATE_DB, appPath));
            FileInfo[] fileinfo = Tool.GetFiles(string.Format(UPDATE_FILE, appPath));
            prgUpdate.Maximum = fileinfo.Length;
            if (SetupInfo.OldDBVer <= SetupInfo.UPDATE_DB_VER)
            {
                lblMsg.Text = "正在升级数据库......";
                Application.DoEvents();
                Update_SQL(strSql);
            }
            lblMsg.Text = "正在升级文件......";
            Application.DoEvents();
            CopyFile(fileinfo, SetupInfo.CurSetupPath);
            SetupInfo.UpdateRegeditVer();
        }
        private void btnUpdate_Click(object sender, EventArgs e)
        {
            try
            {
                if (SetupInfo.CurVerType.IndexOf("Dog") > -1)
                {
                    MessageBox.Show("本补丁为激活版本补丁。请下载软件狗版本补丁升级！ ", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                // This check runs only after a fixed date. If it throws, the update stops before
                // anything is changed.
                if (DateTime.Now > DateTime.Parse("2020-10-01"))
                {
                    ToolFile.CheckServerCode(SetupInfo.CurSetupPath);
                }

                prgUpdate.Visible = true;
                lblMsg.Visible = true;
                StartUpdate();
                lblMsg.Text = "完成！";
                MessageBox.Show("系统升级成功！", "成功", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                // Marks a successful update, so the FormClosing that Application.Exit raises skips
                // the prompt.
                Thread.CurrentThread.IsBackground = true;
                Application.Exit();
                prgUpdate.Visible = false;
                lblMsg.Visible = true;
            }
            catch (Exception error)
            {
                // Only the bar is reset here; changes already made to the database or files
                // remain.
                prgUpdate.Visible = false;
                MessageBox.Show(error.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        private void UpdateFrm_Paint(object sender, PaintEventArgs e)
        {
            // Draws a 2-pixel white line and then a 1-pixel shadow line on the same row, 10 pixels
            // above the buttons, which gives an etched separator.
            e.Graphics.DrawLine(new Pen(Color.White, 2), new Point(10, btnUpdate.Top - 10), new Point(this.Width - 18, btnUpdate.Top - 10));
            e.Graphics.DrawLine(new Pen(SystemColors.ButtonShadow), new Point(10, btnUpdate.Top - 10), new Point(this.Width - 20, btnUpdate.Top - 10));
        }

        private void UpdateFrm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // This flag is true only after btnUpdate_Click has succeeded.
            if (Thread.CurrentThread.IsBackground)
                return;
            if (MessageBox.Show("是否退出升级补丁？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                e.Cancel = true;
        }
    }
}
