namespace CalmeVik.BRIMETEC.Windows.Member
{
    partial class MemberCardLogin
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.lblID = new System.Windows.Forms.Label();
            this.txtID = new CalmeVik.BRIMETEC.Ctrl.TextBoxComm();
            this.lblIdentityCard = new System.Windows.Forms.Label();
            this.txtIdentityCard = new CalmeVik.BRIMETEC.Ctrl.TextBoxComm();
            this.lblName = new System.Windows.Forms.Label();
            this.txtName = new CalmeVik.BRIMETEC.Ctrl.TextBoxComm();
            this.lblSex = new System.Windows.Forms.Label();
            this.rdoMan = new System.Windows.Forms.RadioButton();
            this.rdoWoman = new System.Windows.Forms.RadioButton();
            this.lblBirthday = new System.Windows.Forms.Label();
            this.dteBirthday = new CalmeVik.CSharp.Ctrl.DateEdit();
            this.lblTelephone = new System.Windows.Forms.Label();
            this.txtTelephone = new CalmeVik.BRIMETEC.Ctrl.TextBoxComm();
            this.lblMobilephone = new System.Windows.Forms.Label();
            this.txtMobilephone = new CalmeVik.BRIMETEC.Ctrl.TextBoxComm();
            this.lblAddress = new System.Windows.Forms.Label();
            this.txtAddress = new CalmeVik.BRIMETEC.Ctrl.TextBoxComm();
            this.lblDiscount = new System.Windows.Forms.Label();
            this.nebDiscount = new CalmeVik.BRIMETEC.Ctrl.EditNumBox();
            this.lblRemarks = new System.Windows.Forms.Label();
            this.txtRemarks = new CalmeVik.BRIMETEC.Ctrl.TextBoxComm();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblID
            // 
            this.lblID.AutoSize = true;
            this.lblID.Location = new System.Drawing.Point(12, 15);
            this.lblID.Size = new System.Drawing.Size(65, 12);
            this.lblID.TabIndex = 0;
            this.lblID.Text = "诊疗号：";
            this.lblID.Name = "lblID";
            // 
            // txtID
            // 
            this.txtID.Location = new System.Drawing.Point(83, 12);
            this.txtID.Size = new System.Drawing.Size(200, 21);
            this.txtID.TabIndex = 1;
            this.txtID.Name = "txtID";
            // 
            // lblIdentityCard
            // 
            this.lblIdentityCard.AutoSize = true;
            this.lblIdentityCard.Location = new System.Drawing.Point(12, 45);
            this.lblIdentityCard.Size = new System.Drawing.Size(65, 12);
            this.lblIdentityCard.TabIndex = 2;
            this.lblIdentityCard.Text = "身份证号：";
            this.lblIdentityCard.Name = "lblIdentityCard";
            // 
            // txtIdentityCard
            // 
            this.txtIdentityCard.Location = new System.Drawing.Point(83, 42);
            this.txtIdentityCard.Size = new System.Drawing.Size(200, 21);
            this.txtIdentityCard.TabIndex = 3;
            this.txtIdentityCard.Name = "txtIdentityCard";
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(12, 75);
            this.lblName.Size = new System.Drawing.Size(65, 12);
            this.lblName.TabIndex = 4;
            this.lblName.Text = "姓名：";
            this.lblName.Name = "lblName";
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(83, 72);
            this.txtName.Size = new System.Drawing.Size(200, 21);
            this.txtName.TabIndex = 5;
            this.txtName.Name = "txtName";
            // 
            // lblSex
            // 
            this.lblSex.AutoSize = true;
            this.lblSex.Location = new System.Drawing.Point(12, 105);
            this.lblSex.Size = new System.Drawing.Size(65, 12);
            this.lblSex.TabIndex = 6;
            this.lblSex.Text = "性别：";
            this.lblSex.Name = "lblSex";
            // 
            // rdoMan
            // 
            this.rdoMan.AutoSize = true;
            this.rdoMan.Location = new System.Drawing.Point(83, 103);
            this.rdoMan.Size = new System.Drawing.Size(35, 16);
            this.rdoMan.TabIndex = 7;
            this.rdoMan.Text = "男";
            this.rdoMan.UseVisualStyleBackColor = true;
            this.rdoMan.Name = "rdoMan";
            // 
            // rdoWoman
            // 
            this.rdoWoman.AutoSize = true;
            this.rdoWoman.Location = new System.Drawing.Point(133, 103);
            this.rdoWoman.Size = new System.Drawing.Size(35, 16);
            this.rdoWoman.TabIndex = 8;
            this.rdoWoman.Text = "女";
            this.rdoWoman.UseVisualStyleBackColor = true;
            this.rdoWoman.Name = "rdoWoman";
            // 
            // lblBirthday
            // 
            this.lblBirthday.AutoSize = true;
            this.lblBirthday.Location = new System.Drawing.Point(12, 135);
            this.lblBirthday.Size = new System.Drawing.Size(65, 12);
            this.lblBirthday.TabIndex = 9;
            this.lblBirthday.Text = "出生日期：";
            this.lblBirthday.Name = "lblBirthday";
            // 
            // dteBirthday
            // 
            this.dteBirthday.Location = new System.Drawing.Point(83, 132);
            this.dteBirthday.Size = new System.Drawing.Size(200, 26);
            this.dteBirthday.TabIndex = 10;
            this.dteBirthday.Name = "dteBirthday";
            // 
            // lblTelephone
            // 
            this.lblTelephone.AutoSize = true;
            this.lblTelephone.Location = new System.Drawing.Point(12, 165);
            this.lblTelephone.Size = new System.Drawing.Size(65, 12);
            this.lblTelephone.TabIndex = 11;
            this.lblTelephone.Text = "电话：";
            this.lblTelephone.Name = "lblTelephone";
            // 
            // txtTelephone
            // 
            this.txtTelephone.Location = new System.Drawing.Point(83, 162);
            this.txtTelephone.Size = new System.Drawing.Size(200, 21);
            this.txtTelephone.TabIndex = 12;
            this.txtTelephone.Name = "txtTelephone";
            // 
            // lblMobilephone
            // 
            this.lblMobilephone.AutoSize = true;
            this.lblMobilephone.Location = new System.Drawing.Point(12, 195);
            this.lblMobilephone.Size = new System.Drawing.Size(65, 12);
            this.lblMobilephone.TabIndex = 13;
            this.lblMobilephone.Text = "手机：";
            this.lblMobilephone.Name = "lblMobilephone";
            // 
            // txtMobilephone
            // 
            this.txtMobilephone.Location = new System.Drawing.Point(83, 192);
            this.txtMobilephone.Size = new System.Drawing.Size(200, 21);
            this.txtMobilephone.TabIndex = 14;
            this.txtMobilephone.Name = "txtMobilephone";
            // 
            // lblAddress
            // 
            this.lblAddress.AutoSize = true;
            this.lblAddress.Location = new System.Drawing.Point(12, 225);
            this.lblAddress.Size = new System.Drawing.Size(65, 12);
            this.lblAddress.TabIndex = 15;
            this.lblAddress.Text = "地址：";
            this.lblAddress.Name = "lblAddress";
            // 
            // txtAddress
            // 
            this.txtAddress.Location = new System.Drawing.Point(83, 222);
            this.txtAddress.Size = new System.Drawing.Size(200, 21);
            this.txtAddress.TabIndex = 16;
            this.txtAddress.Name = "txtAddress";
            // 
            // lblDiscount
            // 
            this.lblDiscount.AutoSize = true;
            this.lblDiscount.Location = new System.Drawing.Point(12, 255);
            this.lblDiscount.Size = new System.Drawing.Size(65, 12);
            this.lblDiscount.TabIndex = 17;
            this.lblDiscount.Text = "诊疗折扣：";
            this.lblDiscount.Name = "lblDiscount";
            // 
            // nebDiscount
            // 
            this.nebDiscount.Location = new System.Drawing.Point(83, 252);
            this.nebDiscount.Size = new System.Drawing.Size(200, 21);
            this.nebDiscount.TabIndex = 18;
            this.nebDiscount.DecimalLength = 0;
            this.nebDiscount.Name = "nebDiscount";
            // 
            // lblRemarks
            // 
            this.lblRemarks.AutoSize = true;
            this.lblRemarks.Location = new System.Drawing.Point(12, 285);
            this.lblRemarks.Size = new System.Drawing.Size(65, 12);
            this.lblRemarks.TabIndex = 19;
            this.lblRemarks.Text = "备注：";
            this.lblRemarks.Name = "lblRemarks";
            // 
            // txtRemarks
            // 
            this.txtRemarks.Location = new System.Drawing.Point(83, 282);
            this.txtRemarks.Size = new System.Drawing.Size(200, 21);
            this.txtRemarks.TabIndex = 20;
            this.txtRemarks.Name = "txtRemarks";
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(127, 317);
            this.btnOK.Size = new System.Drawing.Size(75, 25);
            this.btnOK.TabIndex = 21;
            this.btnOK.Text = "保存";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Name = "btnOK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnExit
            // 
            this.btnExit.Location = new System.Drawing.Point(208, 317);
            this.btnExit.Size = new System.Drawing.Size(75, 25);
            this.btnExit.TabIndex = 22;
            this.btnExit.Text = "取消";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Name = "btnExit";
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // MemberCardLogin
            // 
            this.CancelButton = this.btnExit;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(295, 354);
            this.Controls.Add(this.lblID);
            this.Controls.Add(this.txtID);
            this.Controls.Add(this.lblIdentityCard);
            this.Controls.Add(this.txtIdentityCard);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.lblSex);
            this.Controls.Add(this.rdoMan);
            this.Controls.Add(this.rdoWoman);
            this.Controls.Add(this.lblBirthday);
            this.Controls.Add(this.dteBirthday);
            this.Controls.Add(this.lblTelephone);
            this.Controls.Add(this.txtTelephone);
            this.Controls.Add(this.lblMobilephone);
            this.Controls.Add(this.txtMobilephone);
            this.Controls.Add(this.lblAddress);
            this.Controls.Add(this.txtAddress);
            this.Controls.Add(this.lblDiscount);
            this.Controls.Add(this.nebDiscount);
            this.Controls.Add(this.lblRemarks);
            this.Controls.Add(this.txtRemarks);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnExit);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MemberCardLogin";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "诊疗卡申请";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblID;
        private CalmeVik.BRIMETEC.Ctrl.TextBoxComm txtID;
        private System.Windows.Forms.Label lblIdentityCard;
        private CalmeVik.BRIMETEC.Ctrl.TextBoxComm txtIdentityCard;
        private System.Windows.Forms.Label lblName;
        private CalmeVik.BRIMETEC.Ctrl.TextBoxComm txtName;
        private System.Windows.Forms.Label lblSex;
        private System.Windows.Forms.RadioButton rdoMan;
        private System.Windows.Forms.RadioButton rdoWoman;
        private System.Windows.Forms.Label lblBirthday;
        private CalmeVik.CSharp.Ctrl.DateEdit dteBirthday;
        private System.Windows.Forms.Label lblTelephone;
        private CalmeVik.BRIMETEC.Ctrl.TextBoxComm txtTelephone;
        private System.Windows.Forms.Label lblMobilephone;
        private CalmeVik.BRIMETEC.Ctrl.TextBoxComm txtMobilephone;
        private System.Windows.Forms.Label lblAddress;
        private CalmeVik.BRIMETEC.Ctrl.TextBoxComm txtAddress;
        private System.Windows.Forms.Label lblDiscount;
        private CalmeVik.BRIMETEC.Ctrl.EditNumBox nebDiscount;
        private System.Windows.Forms.Label lblRemarks;
        private CalmeVik.BRIMETEC.Ctrl.TextBoxComm txtRemarks;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnExit;
    }
}
