/*
 * Drives registration and activation of this installation. On load it sets the server credentials,
 * shows the machine code, picks the paths of two stored files and fills the form from them through
 * ShowData; one file is handled by the static RegisterInfo, the other by MakeFile with a key from
 * SecurityDES.GetYearBytes. Register and Activate both validate with CheckValue, copy the form
 * into RegisterInfo and a ClientInfo request, call the CalmeVikServer client, write both files
 * from its reply, refresh the form and then check the returned key. File activation gets the same
 * data from a local .RCK file instead of the server. RegisterCodeFrm_Load must run first, because
 * it sets the file paths and credentials the handlers use.
 */
namespace CalmeVik.BRIMETEC.Register
{
    using CalmeVik.BRIMETEC.Common;
    using CalmeVik.BRIMETEC.Register.CalmeVikClient;
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// 注册frm
    /// </summary>
    public partial class RegisterCodeFrm : Form
    {
        private const string fileRegisterInfo = "DiskDrive.dll";
        private const string verificationFile = "WinActive.dll";
        /// <summary>
        /// Failure counter shared by the Register, Activate and File activation handlers. Only
        /// failures increment it, and when any handler brings it to exactly 5 it is reset to 0, the
        /// form closes and the application exits.
        /// </summary>
        private int errCount = 0;
        /// <summary>
        /// Path of the file that RegisterInfo reads and writes. It stays empty until
        /// RegisterCodeFrm_Load chooses it.
        /// </summary>
        private string fileName = "";
        /// <summary>
        /// Path of the file MakeFile reads and writes with the GetYearBytes key. It is also set in
        /// RegisterCodeFrm_Load.
        /// </summary>
        private string valiedFile = "";
        /// <summary>
        /// Created in RegisterCodeFrm_Load and attached to every server client before a call; null
        /// until the form has loaded.
        /// </summary>
        private CalmeVik.BRIMETEC.Register.CalmeVikClient.Credentials calmevikCred = null;

        public RegisterCodeFrm()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Sends the form data and the machine code to the server's ActivateProduct call, saves
        /// whatever comes back, and then decides from the returned key, archive ID and date whether
        /// to report success, expiry or failure. Every exception, including the rethrown connection
        /// error, ends in the outer catch, which shows the message and keeps the form open.
        /// </summary>
        private void btnActivation_Click(object sender, EventArgs e)
        {
            try
            {
                if (!this.CheckValue())
                {
                    return;
                }
                // DoEvents lets the label repaint before the blocking server call, because that
                // call runs on the UI thread.
                this.lblMsg.Text = "正在激活，请稍后......";
                Application.DoEvents();
                CalmeVik.BRIMETEC.Register.CalmeVikClient.CalmeVikServer server = new CalmeVik.BRIMETEC.Register.CalmeVikClient.CalmeVikServer();
                CalmeVik.BRIMETEC.Register.CalmeVikClient.ClientInfo info = new CalmeVik.BRIMETEC.Register.CalmeVikClient.ClientInfo();
                server.CredentialsValue = this.calmevikCred;
                // Each chained assignment fills the request and overwrites the static RegisterInfo
                // at the same time, so the in-memory values change even if the call later fails;
                // they reach disk only after a reply.
                info.SoftType = DataBaseInfo.GetVerType();
                RegisterInfo.User = info.Name = this.txtRegisterUser.Text;
                RegisterInfo.Drugstore = info.Title = this.txtRegisterDrugstore.Text;
                RegisterInfo.Address = info.Adress = this.txtRegisterAddress.Text;
                RegisterInfo.MailCode = info.MailNo = this.txtRegisterMailCode.Text;
                RegisterInfo.Phone = info.Phone = this.txtRegisterPhone.Text;
                RegisterInfo.IdentityNo = info.IdentityNo = this.txtIdentityNo.Text;
                info.ID = this.txtDiskCode.Text;
                info.BookID = this.txtArchivesID.Text;
                // With no stored validity date, the request asks for fifteen days from today,
                // truncated to midnight by .Date. Otherwise the stored yyyy-MM-dd string is
                // parsed, and a parse failure lands in the outer catch.
                if (MakeFile.ValidDate == "")
                {
                    info.ValidDate = DateTime.Now.AddDays(15.0).Date;
                }
                else
                {
                    info.ValidDate = DateTime.Parse(MakeFile.ValidDate);
                }
                CalmeVik.BRIMETEC.Common.KeyCode code = new CalmeVik.BRIMETEC.Common.KeyCode();
                // Joins the four key boxes with hyphens, so "AB12", "CD34", "EF56" and "GH78"
                // become "AB12-CD34-EF56-GH78", the same shape that ShowData splits apart.
                string str = string.Format("{0}-{1}-{2}-{3}", new object[] { this.txtCode1.Text, this.txtCode2.Text, this.txtCode3.Text, this.txtCode4.Text });
                RegisterInfo.Code = str;
                VerificationInfo info2 = null;
                // Any failure in the call or in the key rewrite turns into one connection message
                // that the outer catch shows. A null reply also fails here, at the KeyCode access.
                try
                {
                    info2 = server.ActivateProduct(info);
                    // The key is passed through Tool.StringReplace with the archive ID before it
                    // is stored or checked; the files keep this rewritten form.
                    info2.KeyCode = Tool.StringReplace(info2.KeyCode, info2.ArchivesID);
                }
                catch
                {
                    this.lblMsg.Text = "";
                    throw new Exception("请检查Internet连接是否正常！");
                }
                if (info2 != null)
                {
                    // Both files are written and the form is refreshed before the key is checked,
                    // so a reply whose key is rejected is still saved and shown.
                    RegisterInfo.Code = info2.KeyCode;
                    MakeFile.ArchivesID = info2.ArchivesID;
                    MakeFile.State = info2.State.ToString();
                    MakeFile.ValidDate = info2.ValidDate.ToString("yyyy-MM-dd");
                    // The same GetYearBytes key is used by ShowData to read this file back, so the
                    // two calls must stay paired.
                    MakeFile.Write(this.valiedFile, SecurityDES.GetYearBytes(""));
                    RegisterInfo.Write(this.fileName);
                    this.ShowData();
                    if (code.IsRegisterCode(info2.KeyCode))
                    {
                        DataBaseInfo.IsRegister = true;
                        // Expiry is checked only for archive IDs longer than nine characters that
                        // start with "X". A validity date equal to today already counts as
                        // expired, and IsRegister has already been set true when the form closes
                        // here.
                        if (MakeFile.ArchivesID.Length > 9)
                        {
                            if (MakeFile.ArchivesID.IndexOf("X") == 0)
                            {
                                if (info2.ValidDate <= DateTime.Now.Date)
                                {
                                    this.lblMsg.Text = "";
                                    MessageBox.Show("使用期限已到，请及时续费后再[激活]使用！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                    base.Close();
                                    return;
                                }
                            }
                        }
                        // The success message and the close happen only when Alike equals 4; any
                        // other value leaves the form open with just the refreshed data. An "X"
                        // prefix reports the end date, and any other prefix reports permanent use.
                        if (info2.Alike == 4)
                        {
                            string str2 = "";
                            if (MakeFile.ArchivesID.IndexOf("X") == 0)
                            {
                                str2 = string.Format("感谢使用龙脑通软件，使用期限将到：{0}", info2.ValidDate.ToString("yyyy-MM-dd"));
                            }
                            else
                            {
                                str2 = "感谢使用龙脑通软件，现在可永久使用";
                            }
                            this.lblMsg.Text = "";
                            MessageBox.Show(string.Format("激活成功！{0}。", str2), "成功", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            DataBaseInfo.IsRegister = true;
                            base.Close();
                        }
                    }
                    else
                    {
                        this.lblMsg.Text = "";
                        MessageBox.Show("激活失败！请确定已付费。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
                else
                {
                    // The failure counter is shared with the other two handlers, so five failures
                    // across all of them end the application.
                    this.errCount++;
                    this.lblMsg.Text = "";
                    MessageBox.Show("激活失败！请检查Internet连接是否正常。", "失败", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    if (this.errCount == 5)
                    {
                        this.errCount = 0;
                        base.Close();
                        Application.Exit();
                    }
                }
            }
            catch (Exception exception)
            {
                this.lblMsg.Text = "";
                MessageBox.Show(exception.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Activates offline from a chosen file. KeyCode.ConvertFile decodes the file with the hour
        /// and minute keys, and the result is cast to UserPK. A failed read or cast goes to the
        /// catch below.
        /// </summary>
        private void btnFileActive_Click(object sender, EventArgs e)
        {
            try
            {
                OpenFileDialog dialog = new OpenFileDialog();
                dialog.FileName = "CalmeVikCodeKey.RCK";
                dialog.Filter = "激活文件 (*.RCK)|*.RCK|所有文件 (*.*)|*.*";
                dialog.FilterIndex = 1;
                dialog.Title = "激活文件";
                dialog.RestoreDirectory = true;
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    UserPK kpk = (UserPK) KeyCode.ConvertFile(dialog.FileName, SecurityDES.GetHourBytes(""), SecurityDES.GetMiniteBytes(""));
                    CalmeVik.BRIMETEC.Common.KeyCode code = new CalmeVik.BRIMETEC.Common.KeyCode();
                    // Applies the same key rewrite as the server path, so keys from both sources
                    // are checked in the same form.
                    kpk.Code = Tool.StringReplace(kpk.Code, kpk.ArchivesID);
                    if (code.IsRegisterCode(kpk.Code))
                    {
                        string str = "";
                        // A "Z" prefix means permanent use with no date check. Any other prefix
                        // parses ValidDate, and a date of today or earlier closes the form without
                        // saving anything.
                        if (kpk.ArchivesID.IndexOf("Z") == 0)
                        {
                            str = "感谢使用龙脑通软件，现在可永久使用";
                        }
                        else
                        {
                            if (DateTime.Parse(kpk.ValidDate).Date <= DateTime.Now.Date)
                            {
                                this.lblMsg.Text = "";
                                MessageBox.Show("使用期限已到，请及时续费后再[激活]使用！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                base.Close();
                                return;
                            }
                            str = string.Format("感谢使用龙脑通软件，使用期限将到：{0}", kpk.ValidDate);
                        }
                        this.lblMsg.Text = "";
                        MessageBox.Show(string.Format("激活成功！{0}。", str), "成功", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        // Unlike the server path, the files are written only after the key is
                        // accepted and the date has passed its check. The form then closes without
                        // calling ShowData.
                        DataBaseInfo.IsRegister = true;
                        RegisterInfo.Address = kpk.Address;
                        RegisterInfo.Code = kpk.Code;
                        RegisterInfo.Drugstore = kpk.Drugstore;
                        RegisterInfo.IdentityNo = kpk.IdentityNo;
                        RegisterInfo.MailCode = kpk.MailCode;
                        RegisterInfo.Phone = kpk.Phone;
                        RegisterInfo.User = kpk.User;
                        RegisterInfo.Write(this.fileName);
                        MakeFile.ArchivesID = kpk.ArchivesID;
                        MakeFile.State = kpk.State;
                        MakeFile.ValidDate = kpk.ValidDate;
                        MakeFile.Write(this.valiedFile, SecurityDES.GetYearBytes(""));
                        base.Close();
                    }
                    else
                    {
                        this.errCount++;
                        this.lblMsg.Text = "";
                        // The counter here is the same one the server handlers use.
                        MessageBox.Show("激活失败！该文件无效，确定本计算机已注册！", "失败", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        if (this.errCount == 5)
                        {
                            this.errCount = 0;
                            base.Close();
                            Application.Exit();
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                this.lblMsg.Text = "";
                MessageBox.Show(exception.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Opens one topic of the compiled help file through a path relative to the working
        /// directory. A missing file or any other failure is shown in the catch.
        /// </summary>
        private void btnHelp_Click(object sender, EventArgs e)
        {
            try
            {
                this.helpProvider.HelpNamespace = "BRIMETECHelp.chm";
                Help.ShowHelp(this, this.helpProvider.HelpNamespace, "RegsvrWay.htm");
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Submits the form as an order through the server's RegBook call, after the user confirms.
        /// It saves the reply the same way Activate does, then reports either an existing valid
        /// registration or a successful order.
        /// </summary>
        private void btnRegister_Click(object sender, EventArgs e)
        {
            try
            {
                if (!this.CheckValue())
                {
                    return;
                }
                if (MessageBox.Show("注册订购会将当前信息提交到注册中心。\n确定注册订购吗？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
                {
                    return;
                }
                this.lblMsg.Text = "正在提交，请稍后......";
                Application.DoEvents();
                CalmeVik.BRIMETEC.Register.CalmeVikClient.CalmeVikServer server = new CalmeVik.BRIMETEC.Register.CalmeVikClient.CalmeVikServer();
                CalmeVik.BRIMETEC.Register.CalmeVikClient.ClientInfo info = new CalmeVik.BRIMETEC.Register.CalmeVikClient.ClientInfo();
                server.CredentialsValue = this.calmevikCred;
                info.SoftType = DataBaseInfo.GetVerType();
                RegisterInfo.User = info.Name = this.txtRegisterUser.Text;
                RegisterInfo.Drugstore = info.Title = this.txtRegisterDrugstore.Text;
                RegisterInfo.Address = info.Adress = this.txtRegisterAddress.Text;
                RegisterInfo.MailCode = info.MailNo = this.txtRegisterMailCode.Text;
                RegisterInfo.Phone = info.Phone = this.txtRegisterPhone.Text;
                RegisterInfo.IdentityNo = info.IdentityNo = this.txtIdentityNo.Text;
                // Marks the request with the Book state, which Activate does not set.
                info.State = CalmeVik.BRIMETEC.Register.CalmeVikClient.VerifiState.Book;
                info.ID = this.txtDiskCode.Text;
                info.BookID = this.txtArchivesID.Text;
                if (MakeFile.ValidDate == "")
                {
                    info.ValidDate = DateTime.Now.AddDays(15.0).Date;
                }
                else
                {
                    info.ValidDate = DateTime.Parse(MakeFile.ValidDate);
                }
                CalmeVik.BRIMETEC.Common.KeyCode code = new CalmeVik.BRIMETEC.Common.KeyCode();
                string str = string.Format("{0}-{1}-{2}-{3}", new object[] { this.txtCode1.Text, this.txtCode2.Text, this.txtCode3.Text, this.txtCode4.Text });
                RegisterInfo.Code = str;
                VerificationInfo info2 = null;
                try
                {
                    info2 = server.RegBook(info);
                    info2.KeyCode = Tool.StringReplace(info2.KeyCode, info2.ArchivesID);
                }
                catch
                {
                    this.lblMsg.Text = "";
                    throw new Exception("请检查Internet连接是否正常！");
                }
                if (info2 != null)
                {
                    RegisterInfo.Code = info2.KeyCode;
                    RegisterInfo.Write(this.fileName);
                    MakeFile.ArchivesID = info2.ArchivesID;
                    MakeFile.State = info2.State.ToString();
                    MakeFile.ValidDate = info2.ValidDate.ToString("yyyy-MM-dd");
                    MakeFile.Write(this.valiedFile, SecurityDES.GetYearBytes(""));
                    this.ShowData();
                    // When the returned key is valid and the archive ID is longer than nine
                    // characters, an "X" prefix either reports expiry and keeps the form open, or
                    // shows the end date and closes. A "Z" prefix reports permanent use and
                    // closes.
                    if (code.IsRegisterCode(info2.KeyCode))
                    {
                        DataBaseInfo.IsRegister = true;
                        if (MakeFile.ArchivesID.Length > 9)
                        {
                            if (MakeFile.ArchivesID.IndexOf("X") == 0)
                            {
                                if (info2.ValidDate <= DateTime.Now.Date)
                                {
                                    this.lblMsg.Text = "";
                                    MessageBox.Show("已是正式用户。使用期限已到，请续费后[激活]再使用！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                    return;
                                }
                                this.lblMsg.Text = "";
                                MessageBox.Show(string.Format("已是正式用户。使用期限将到{0}！", info2.ValidDate.ToString("yyyy-MM-dd")), "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                DataBaseInfo.IsRegister = true;
                                base.Close();
                                return;
                            }
                            if (MakeFile.ArchivesID.IndexOf("Z") == 0)
                            {
                                this.lblMsg.Text = "";
                                MessageBox.Show("已是正式用户！仍可永久使用。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                DataBaseInfo.IsRegister = true;
                                base.Close();
                                return;
                            }
                        }
                    }
                    // Reached when the key is rejected, when the archive ID has nine characters or
                    // fewer, or when it starts with neither "X" nor "Z".
                    this.lblMsg.Text = "";
                    MessageBox.Show("注册订购成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    this.errCount++;
                    this.lblMsg.Text = "";
                    MessageBox.Show("注册订购失败！请检查Internet连接是否正常。", "失败", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    if (this.errCount == 5)
                    {
                        this.errCount = 0;
                        base.Close();
                        Application.Exit();
                    }
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Stops at the first problem and marks only that box, since the ErrorProvider is cleared
        /// first. The order is user, unit name, address, ID number and postal code, then the two
        /// length rules. The phone number is not checked, and whitespace-only text counts as
        /// filled.
        /// </summary>
        private bool CheckValue()
        {
            this.errMsg.Clear();
            if (this.txtRegisterUser.Text == "")
            {
                this.errMsg.SetError(this.txtRegisterUser, "未填写");
                return false;
            }
            if (this.txtRegisterDrugstore.Text == "")
            {
                this.errMsg.SetError(this.txtRegisterDrugstore, "未填写");
                return false;
            }
            if (this.txtRegisterAddress.Text == "")
            {
                this.errMsg.SetError(this.txtRegisterAddress, "未填写");
                return false;
            }
            if (this.txtIdentityNo.Text == "")
            {
                this.errMsg.SetError(this.txtIdentityNo, "未填写");
                return false;
            }
            if (this.txtRegisterMailCode.Text == "")
            {
                this.errMsg.SetError(this.txtRegisterMailCode, "未填写");
                return false;
            }
            // The ID number must have 15 or 18 characters, so a 17-character entry fails both
            // comparisons and is rejected. The non-short-circuit & has no side effects here.
            if((this.txtIdentityNo.Text.Length != 0xf) & (this.txtIdentityNo.Text.Length != 0x12))
            {
                this.errMsg.SetError(this.txtIdentityNo, "位数不正确！");
                return false;
            }
            if (this.txtRegisterMailCode.Text.Length != 6)
            {
                this.errMsg.SetError(this.txtRegisterMailCode, "邮政编码不正确！");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Turns a state name, as written into MakeFile from the server's State.ToString(), into
        /// its display label. Unknown text, and also null, falls through to the catch-all label.
        /// </summary>
        private string ToState(string state)
        {
            switch (state)
            {
                case "Normal":
                    return "正常";

                case "Overdue":
                    return "过期";

                case "Wait":
                    return "续费";

                case "Book":
                    return "预订";

                case "Stop":
                    return "停用";

                case "Anomalous":
                    return "异常";
            }
            return "其他";
        }

        private void lklCalmeVik_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Process.Start hands the link text to the shell, which opens it with the default
            // handler.
            System.Diagnostics.Process.Start(this.lklCalmeVik.Text);
        }

        /// <summary>
        /// Order matters here: the credentials and file paths must exist before ShowData reads the
        /// files and before any button calls the server. KeyCode.GetCodes receives a fixed argument
        /// to produce the machine code.
        /// </summary>
        private void RegisterCodeFrm_Load(object sender, EventArgs e)
        {
            this.calmevikCred = new CalmeVik.BRIMETEC.Register.CalmeVikClient.Credentials();
            this.calmevikCred.AccountID = "<ACCOUNT_ID>";
            this.calmevikCred.PIN = "<PIN>";
            this.txtDiskCode.Text = KeyCode.GetCodes(0x15f90);
            this.fileName = DataBaseInfo.GetSysPath() + "DiskDrive.dll";
            this.valiedFile = DataBaseInfo.GetSysPath() + "WinActive.dll";
            // For a new setup, both files are read from the application folder under different
            // names instead of the system path.
            if (DataBaseInfo.IsNewSetup())
            {
                this.fileName = DataBaseInfo.AppPath() + "LoginOut.dll";
                this.valiedFile = DataBaseInfo.AppPath() + "BRIMETEC_Combase.dll";
            }
            this.ShowData();
        }

        /// <summary>
        /// Draws two etched separators, one 10 pixels below the logo and one 10 pixels above the
        /// button row. Each is a 2-pixel white line with a 1-pixel shadow line drawn over it that
        /// ends a little short of it. base.Width includes the window border.
        /// </summary>
        private void RegisterCodeFrm_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.DrawLine(new Pen(Color.White, 2f), new Point(20, this.picCalmeVik.Top + this.picCalmeVik.Height + 10), new Point(base.Width - 0x19, this.picCalmeVik.Top + this.picCalmeVik.Height + 10));
            e.Graphics.DrawLine(new Pen(SystemColors.ButtonShadow), new Point(20, this.picCalmeVik.Top + this.picCalmeVik.Height + 10), new Point(base.Width - 0x1b, this.picCalmeVik.Top + this.picCalmeVik.Height + 10));
            e.Graphics.DrawLine(new Pen(Color.White, 2f), new Point(20, this.btnRegister.Top - 10), new Point(base.Width - 0x19, this.btnRegister.Top - 10));
            e.Graphics.DrawLine(new Pen(SystemColors.ButtonShadow), new Point(20, this.btnRegister.Top - 10), new Point(base.Width - 0x1b, this.btnRegister.Top - 10));
        }

        /// <summary>
        /// Loads each file only if it exists, so a missing file leaves the matching boxes as they
        /// were. It then sets the buttons from the length of the trimmed archive ID.
        /// </summary>
        private void ShowData()
        {
            if (System.IO.File.Exists(this.fileName))
            {
                RegisterInfo.Read(this.fileName);
                this.txtRegisterUser.Text = RegisterInfo.User;
                this.txtRegisterDrugstore.Text = RegisterInfo.Drugstore;
                this.txtRegisterAddress.Text = RegisterInfo.Address;
                this.txtRegisterMailCode.Text = RegisterInfo.MailCode;
                this.txtRegisterPhone.Text = RegisterInfo.Phone;
                this.txtIdentityNo.Text = RegisterInfo.IdentityNo;
                string code = RegisterInfo.Code;
                char[] separator = new char[] { '-' };
                string[] strArray = code.Split(separator);
                // The stored code needs at least four hyphen-separated parts. Extra parts are
                // ignored, and a code with fewer parts leaves the key boxes unchanged.
                if (strArray.Length > 3)
                {
                    this.txtCode1.Text = strArray[0];
                    this.txtCode2.Text = strArray[1];
                    this.txtCode3.Text = strArray[2];
                    this.txtCode4.Text = strArray[3];
                }
            }
            if (System.IO.File.Exists(this.valiedFile))
            {
                MakeFile.Read(this.valiedFile, SecurityDES.GetYearBytes(""));
                this.txtArchivesID.Text = MakeFile.ArchivesID;
                this.txtState.Text = this.ToState(MakeFile.State);
            }
            // More than nine characters hides Register. Fewer than nine, including an empty ID
            // when there is no validity file, shows Register, disables Activate and overwrites the
            // state with the trial label. Exactly nine enables Activate and leaves Register's
            // visibility unchanged.
            if (this.txtArchivesID.Text.Trim().Length > 9)
            {
                this.btnRegister.Visible = false;
            }
            if (this.txtArchivesID.Text.Trim().Length < 9)
            {
                this.btnRegister.Visible = true;
                this.btnActivation.Enabled = false;
                this.txtState.Text = "试用";
            }
            else
            {
                this.btnActivation.Enabled = true;
            }
        }

        /// <summary>
        /// The key boxes are read-only, so this fires when ShowData fills them; a full 4-character
        /// group, which is the box's MaxLength, moves focus to the next box.
        /// </summary>
        private void txtCode1_TextChanged(object sender, EventArgs e)
        {
            if (this.txtCode1.Text.Length == 4)
            {
                this.txtCode2.Focus();
            }
        }

        private void txtCode2_TextChanged(object sender, EventArgs e)
        {
            if (this.txtCode2.Text.Length == 4)
            {
                this.txtCode3.Focus();
            }
        }

        private void txtCode3_TextChanged(object sender, EventArgs e)
        {
            if (this.txtCode3.Text.Length == 4)
            {
                this.txtCode4.Focus();
            }
        }

        /// <summary>
        /// The last group has no following box, so there is nothing to move focus to.
        /// </summary>
        private void txtCode4_TextChanged(object sender, EventArgs e)
        {
        }
    }
}
