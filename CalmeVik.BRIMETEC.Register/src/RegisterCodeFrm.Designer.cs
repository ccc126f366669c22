namespace CalmeVik.BRIMETEC.Register
{
    partial class RegisterCodeFrm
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RegisterCodeFrm));
            this.errMsg = new System.Windows.Forms.ErrorProvider(this.components);
            this.helpProvider = new System.Windows.Forms.HelpProvider();
            this.btnHelp = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.txtCode4 = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtCode1 = new System.Windows.Forms.TextBox();
            this.txtCode2 = new System.Windows.Forms.TextBox();
            this.txtCode3 = new System.Windows.Forms.TextBox();
            this.lblResgiserCode = new System.Windows.Forms.Label();
            this.btnRegister = new System.Windows.Forms.Button();
            this.txtDiskCode = new System.Windows.Forms.TextBox();
            this.lblCode = new System.Windows.Forms.Label();
            this.gpbUserInfo = new System.Windows.Forms.GroupBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtRegisterMailCode = new System.Windows.Forms.TextBox();
            this.txtRegisterPhone = new System.Windows.Forms.TextBox();
            this.txtIdentityNo = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtRegisterUser = new System.Windows.Forms.TextBox();
            this.lblRegisterUser = new System.Windows.Forms.Label();
            this.lblPhone = new System.Windows.Forms.Label();
            this.lblRegisterDrugstore = new System.Windows.Forms.Label();
            this.lblResgiserAddress = new System.Windows.Forms.Label();
            this.lblResgiserMailCode = new System.Windows.Forms.Label();
            this.txtRegisterDrugstore = new System.Windows.Forms.TextBox();
            this.txtRegisterAddress = new System.Windows.Forms.TextBox();
            this.btnActivation = new System.Windows.Forms.Button();
            this.lblArchivesID = new System.Windows.Forms.Label();
            this.lblState = new System.Windows.Forms.Label();
            this.txtArchivesID = new System.Windows.Forms.Label();
            this.txtState = new System.Windows.Forms.Label();
            this.lblMsg = new System.Windows.Forms.Label();
            this.btnFileActive = new System.Windows.Forms.Button();
            this.picCalmeVik = new System.Windows.Forms.PictureBox();
            this.label6 = new System.Windows.Forms.Label();
            this.lklCalmeVik = new System.Windows.Forms.LinkLabel();
            this.lblNet = new System.Windows.Forms.Label();
            this.lblEmail = new System.Windows.Forms.Label();
            this.lblQQ = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.errMsg)).BeginInit();
            this.panel1.SuspendLayout();
            this.gpbUserInfo.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picCalmeVik)).BeginInit();
            this.SuspendLayout();
            // 
            // errMsg
            // 
            this.errMsg.ContainerControl = this;
            this.errMsg.Icon = ((System.Drawing.Icon)(resources.GetObject("errMsg.Icon")));
            // 
            // btnHelp
            // 
            this.btnHelp.Location = new System.Drawing.Point(411, 413);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(65, 30);
            this.btnHelp.TabIndex = 39;
            this.btnHelp.Text = "帮助";
            this.btnHelp.UseVisualStyleBackColor = true;
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.txtCode4);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.txtCode1);
            this.panel1.Controls.Add(this.txtCode2);
            this.panel1.Controls.Add(this.txtCode3);
            this.panel1.Location = new System.Drawing.Point(364, 280);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(231, 31);
            this.panel1.TabIndex = 38;
            this.panel1.Visible = false;
            // 
            // txtCode4
            // 
            this.txtCode4.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCode4.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtCode4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.txtCode4.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtCode4.Location = new System.Drawing.Point(172, 3);
            this.txtCode4.MaxLength = 4;
            this.txtCode4.Name = "txtCode4";
            this.txtCode4.ReadOnly = true;
            this.txtCode4.Size = new System.Drawing.Size(40, 23);
            this.txtCode4.TabIndex = 16;
            this.txtCode4.TextChanged += new System.EventHandler(this.txtCode4_TextChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(157, 8);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(11, 12);
            this.label4.TabIndex = 15;
            this.label4.Text = "-";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(101, 8);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(11, 12);
            this.label3.TabIndex = 14;
            this.label3.Text = "-";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(45, 8);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(11, 12);
            this.label2.TabIndex = 13;
            this.label2.Text = "-";
            // 
            // txtCode1
            // 
            this.txtCode1.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCode1.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtCode1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.txtCode1.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtCode1.Location = new System.Drawing.Point(4, 3);
            this.txtCode1.MaxLength = 4;
            this.txtCode1.Name = "txtCode1";
            this.txtCode1.ReadOnly = true;
            this.txtCode1.Size = new System.Drawing.Size(40, 23);
            this.txtCode1.TabIndex = 9;
            this.txtCode1.TextChanged += new System.EventHandler(this.txtCode1_TextChanged);
            // 
            // txtCode2
            // 
            this.txtCode2.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCode2.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtCode2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.txtCode2.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtCode2.Location = new System.Drawing.Point(57, 3);
            this.txtCode2.MaxLength = 4;
            this.txtCode2.Name = "txtCode2";
            this.txtCode2.ReadOnly = true;
            this.txtCode2.Size = new System.Drawing.Size(40, 23);
            this.txtCode2.TabIndex = 10;
            this.txtCode2.TextChanged += new System.EventHandler(this.txtCode2_TextChanged);
            // 
            // txtCode3
            // 
            this.txtCode3.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCode3.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtCode3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.txtCode3.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtCode3.Location = new System.Drawing.Point(113, 3);
            this.txtCode3.MaxLength = 4;
            this.txtCode3.Name = "txtCode3";
            this.txtCode3.ReadOnly = true;
            this.txtCode3.Size = new System.Drawing.Size(40, 23);
            this.txtCode3.TabIndex = 11;
            this.txtCode3.TextChanged += new System.EventHandler(this.txtCode3_TextChanged);
            // 
            // lblResgiserCode
            // 
            this.lblResgiserCode.AutoSize = true;
            this.lblResgiserCode.Location = new System.Drawing.Point(366, 315);
            this.lblResgiserCode.Name = "lblResgiserCode";
            this.lblResgiserCode.Size = new System.Drawing.Size(41, 12);
            this.lblResgiserCode.TabIndex = 31;
            this.lblResgiserCode.Text = "注册码";
            this.lblResgiserCode.Visible = false;
            // 
            // btnRegister
            // 
            this.btnRegister.Location = new System.Drawing.Point(230, 413);
            this.btnRegister.Name = "btnRegister";
            this.btnRegister.Size = new System.Drawing.Size(65, 30);
            this.btnRegister.TabIndex = 36;
            this.btnRegister.Text = "注册订购";
            this.btnRegister.UseVisualStyleBackColor = true;
            this.btnRegister.Click += new System.EventHandler(this.btnRegister_Click);
            this.btnRegister.TextChanged += new System.EventHandler(this.btnRegister_Click);
            // 
            // txtDiskCode
            // 
            this.txtDiskCode.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtDiskCode.Location = new System.Drawing.Point(92, 13);
            this.txtDiskCode.Name = "txtDiskCode";
            this.txtDiskCode.ReadOnly = true;
            this.txtDiskCode.Size = new System.Drawing.Size(168, 23);
            this.txtDiskCode.TabIndex = 34;
            // 
            // lblCode
            // 
            this.lblCode.AutoSize = true;
            this.lblCode.Location = new System.Drawing.Point(29, 24);
            this.lblCode.Name = "lblCode";
            this.lblCode.Size = new System.Drawing.Size(65, 12);
            this.lblCode.TabIndex = 33;
            this.lblCode.Text = "机器序列号";
            // 
            // gpbUserInfo
            // 
            this.gpbUserInfo.Controls.Add(this.groupBox1);
            this.gpbUserInfo.Controls.Add(this.txtRegisterMailCode);
            this.gpbUserInfo.Controls.Add(this.txtRegisterPhone);
            this.gpbUserInfo.Controls.Add(this.txtIdentityNo);
            this.gpbUserInfo.Controls.Add(this.label1);
            this.gpbUserInfo.Controls.Add(this.txtRegisterUser);
            this.gpbUserInfo.Controls.Add(this.lblRegisterUser);
            this.gpbUserInfo.Controls.Add(this.lblPhone);
            this.gpbUserInfo.Controls.Add(this.lblRegisterDrugstore);
            this.gpbUserInfo.Controls.Add(this.lblResgiserAddress);
            this.gpbUserInfo.Controls.Add(this.lblResgiserMailCode);
            this.gpbUserInfo.Controls.Add(this.txtRegisterDrugstore);
            this.gpbUserInfo.Controls.Add(this.txtRegisterAddress);
            this.gpbUserInfo.Controls.Add(this.txtDiskCode);
            this.gpbUserInfo.Controls.Add(this.lblCode);
            this.gpbUserInfo.Location = new System.Drawing.Point(22, 130);
            this.gpbUserInfo.Name = "gpbUserInfo";
            this.gpbUserInfo.Size = new System.Drawing.Size(450, 239);
            this.gpbUserInfo.TabIndex = 32;
            this.gpbUserInfo.TabStop = false;
            this.gpbUserInfo.Text = "档案信息";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBox1.ForeColor = System.Drawing.Color.Maroon;
            this.groupBox1.Location = new System.Drawing.Point(279, 42);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(157, 149);
            this.groupBox1.TabIndex = 22;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "提示";
            // 
            // label5
            // 
            this.label5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label5.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label5.ForeColor = System.Drawing.Color.Navy;
            this.label5.Location = new System.Drawing.Point(19, 34);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(132, 83);
            this.label5.TabIndex = 20;
            this.label5.Text = "    请确保档案信息的准确性，这是您享受软件服务的合法凭证。";
            // 
            // txtRegisterMailCode
            // 
            this.txtRegisterMailCode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtRegisterMailCode.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtRegisterMailCode.Location = new System.Drawing.Point(92, 170);
            this.txtRegisterMailCode.MaxLength = 6;
            this.txtRegisterMailCode.Name = "txtRegisterMailCode";
            this.txtRegisterMailCode.Size = new System.Drawing.Size(168, 21);
            this.txtRegisterMailCode.TabIndex = 19;
            // 
            // txtRegisterPhone
            // 
            this.txtRegisterPhone.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtRegisterPhone.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtRegisterPhone.Location = new System.Drawing.Point(92, 106);
            this.txtRegisterPhone.MaxLength = 15;
            this.txtRegisterPhone.Name = "txtRegisterPhone";
            this.txtRegisterPhone.Size = new System.Drawing.Size(168, 21);
            this.txtRegisterPhone.TabIndex = 18;
            // 
            // txtIdentityNo
            // 
            this.txtIdentityNo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtIdentityNo.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtIdentityNo.Location = new System.Drawing.Point(92, 74);
            this.txtIdentityNo.MaxLength = 18;
            this.txtIdentityNo.Name = "txtIdentityNo";
            this.txtIdentityNo.Size = new System.Drawing.Size(168, 21);
            this.txtIdentityNo.TabIndex = 16;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(29, 83);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 15;
            this.label1.Text = "身份证号";
            // 
            // txtRegisterUser
            // 
            this.txtRegisterUser.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtRegisterUser.Location = new System.Drawing.Point(92, 42);
            this.txtRegisterUser.MaxLength = 10;
            this.txtRegisterUser.Name = "txtRegisterUser";
            this.txtRegisterUser.Size = new System.Drawing.Size(168, 21);
            this.txtRegisterUser.TabIndex = 5;
            // 
            // lblRegisterUser
            // 
            this.lblRegisterUser.AutoSize = true;
            this.lblRegisterUser.Location = new System.Drawing.Point(29, 51);
            this.lblRegisterUser.Name = "lblRegisterUser";
            this.lblRegisterUser.Size = new System.Drawing.Size(29, 12);
            this.lblRegisterUser.TabIndex = 0;
            this.lblRegisterUser.Text = "用户";
            // 
            // lblPhone
            // 
            this.lblPhone.AutoSize = true;
            this.lblPhone.Location = new System.Drawing.Point(29, 115);
            this.lblPhone.Name = "lblPhone";
            this.lblPhone.Size = new System.Drawing.Size(53, 12);
            this.lblPhone.TabIndex = 13;
            this.lblPhone.Text = "联系电话";
            // 
            // lblRegisterDrugstore
            // 
            this.lblRegisterDrugstore.AutoSize = true;
            this.lblRegisterDrugstore.Location = new System.Drawing.Point(29, 147);
            this.lblRegisterDrugstore.Name = "lblRegisterDrugstore";
            this.lblRegisterDrugstore.Size = new System.Drawing.Size(53, 12);
            this.lblRegisterDrugstore.TabIndex = 1;
            this.lblRegisterDrugstore.Text = "单位名称";
            // 
            // lblResgiserAddress
            // 
            this.lblResgiserAddress.AutoSize = true;
            this.lblResgiserAddress.Location = new System.Drawing.Point(30, 211);
            this.lblResgiserAddress.Name = "lblResgiserAddress";
            this.lblResgiserAddress.Size = new System.Drawing.Size(29, 12);
            this.lblResgiserAddress.TabIndex = 2;
            this.lblResgiserAddress.Text = "地址";
            // 
            // lblResgiserMailCode
            // 
            this.lblResgiserMailCode.AutoSize = true;
            this.lblResgiserMailCode.Location = new System.Drawing.Point(30, 179);
            this.lblResgiserMailCode.Name = "lblResgiserMailCode";
            this.lblResgiserMailCode.Size = new System.Drawing.Size(29, 12);
            this.lblResgiserMailCode.TabIndex = 3;
            this.lblResgiserMailCode.Text = "邮编";
            // 
            // txtRegisterDrugstore
            // 
            this.txtRegisterDrugstore.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtRegisterDrugstore.Location = new System.Drawing.Point(92, 138);
            this.txtRegisterDrugstore.MaxLength = 30;
            this.txtRegisterDrugstore.Name = "txtRegisterDrugstore";
            this.txtRegisterDrugstore.Size = new System.Drawing.Size(168, 21);
            this.txtRegisterDrugstore.TabIndex = 6;
            // 
            // txtRegisterAddress
            // 
            this.txtRegisterAddress.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtRegisterAddress.Location = new System.Drawing.Point(92, 202);
            this.txtRegisterAddress.MaxLength = 30;
            this.txtRegisterAddress.Name = "txtRegisterAddress";
            this.txtRegisterAddress.Size = new System.Drawing.Size(344, 21);
            this.txtRegisterAddress.TabIndex = 7;
            // 
            // btnActivation
            // 
            this.btnActivation.Location = new System.Drawing.Point(301, 413);
            this.btnActivation.Name = "btnActivation";
            this.btnActivation.Size = new System.Drawing.Size(65, 30);
            this.btnActivation.TabIndex = 40;
            this.btnActivation.Text = "激活";
            this.btnActivation.UseVisualStyleBackColor = true;
            this.btnActivation.Click += new System.EventHandler(this.btnActivation_Click);
            // 
            // lblArchivesID
            // 
            this.lblArchivesID.AutoSize = true;
            this.lblArchivesID.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblArchivesID.Location = new System.Drawing.Point(49, 100);
            this.lblArchivesID.Name = "lblArchivesID";
            this.lblArchivesID.Size = new System.Drawing.Size(41, 12);
            this.lblArchivesID.TabIndex = 41;
            this.lblArchivesID.Text = "档案号";
            // 
            // lblState
            // 
            this.lblState.AutoSize = true;
            this.lblState.Location = new System.Drawing.Point(269, 102);
            this.lblState.Name = "lblState";
            this.lblState.Size = new System.Drawing.Size(29, 12);
            this.lblState.TabIndex = 42;
            this.lblState.Text = "状态";
            // 
            // txtArchivesID
            // 
            this.txtArchivesID.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtArchivesID.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtArchivesID.ForeColor = System.Drawing.Color.Navy;
            this.txtArchivesID.Location = new System.Drawing.Point(109, 96);
            this.txtArchivesID.Name = "txtArchivesID";
            this.txtArchivesID.Size = new System.Drawing.Size(100, 18);
            this.txtArchivesID.TabIndex = 43;
            this.txtArchivesID.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtState
            // 
            this.txtState.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtState.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtState.ForeColor = System.Drawing.Color.Navy;
            this.txtState.Location = new System.Drawing.Point(308, 96);
            this.txtState.Name = "txtState";
            this.txtState.Size = new System.Drawing.Size(100, 18);
            this.txtState.TabIndex = 44;
            this.txtState.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblMsg
            // 
            this.lblMsg.ForeColor = System.Drawing.Color.Navy;
            this.lblMsg.Location = new System.Drawing.Point(20, 372);
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.Size = new System.Drawing.Size(202, 20);
            this.lblMsg.TabIndex = 45;
            this.lblMsg.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // btnFileActive
            // 
            this.btnFileActive.Location = new System.Drawing.Point(53, 413);
            this.btnFileActive.Name = "btnFileActive";
            this.btnFileActive.Size = new System.Drawing.Size(67, 30);
            this.btnFileActive.TabIndex = 48;
            this.btnFileActive.Text = "文件激活";
            this.btnFileActive.UseVisualStyleBackColor = true;
            this.btnFileActive.Click += new System.EventHandler(this.btnFileActive_Click);
            // 
            // picCalmeVik
            // 
            this.picCalmeVik.Image = global::CalmeVik.BRIMETEC.Register.Properties.Resources.CalmeVikSoft;
            this.picCalmeVik.Location = new System.Drawing.Point(55, 29);
            this.picCalmeVik.Name = "picCalmeVik";
            this.picCalmeVik.Size = new System.Drawing.Size(116, 37);
            this.picCalmeVik.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picCalmeVik.TabIndex = 54;
            this.picCalmeVik.TabStop = false;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label6.Location = new System.Drawing.Point(53, 6);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(57, 12);
            this.label6.TabIndex = 53;
            this.label6.Text = "联系方式";
            // 
            // lklCalmeVik
            // 
            this.lklCalmeVik.AutoSize = true;
            this.lklCalmeVik.Location = new System.Drawing.Point(228, 54);
            this.lklCalmeVik.Name = "lklCalmeVik";
            this.lklCalmeVik.Size = new System.Drawing.Size(89, 12);
            this.lklCalmeVik.TabIndex = 52;
            this.lklCalmeVik.TabStop = true;
            this.lklCalmeVik.Text = "www.vendor.example";
            this.lklCalmeVik.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lklCalmeVik_LinkClicked);
            // 
            // lblNet
            // 
            this.lblNet.AutoSize = true;
            this.lblNet.Location = new System.Drawing.Point(181, 54);
            this.lblNet.Name = "lblNet";
            this.lblNet.Size = new System.Drawing.Size(47, 12);
            this.lblNet.TabIndex = 51;
            this.lblNet.Text = "网址 ：";
            // 
            // lblEmail
            // 
            this.lblEmail.AutoSize = true;
            this.lblEmail.Location = new System.Drawing.Point(181, 28);
            this.lblEmail.Name = "lblEmail";
            this.lblEmail.Size = new System.Drawing.Size(149, 12);
            this.lblEmail.TabIndex = 50;
            this.lblEmail.Text = "Email：contact@vendor.example";
            // 
            // lblQQ
            // 
            this.lblQQ.AutoSize = true;
            this.lblQQ.Location = new System.Drawing.Point(181, 6);
            this.lblQQ.Name = "lblQQ";
            this.lblQQ.Size = new System.Drawing.Size(101, 12);
            this.lblQQ.TabIndex = 49;
            this.lblQQ.Text = "QQ   ：100000000";
            // 
            // RegisterCodeFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(494, 462);
            this.Controls.Add(this.picCalmeVik);
            this.Controls.Add(this.btnFileActive);
            this.Controls.Add(this.lblMsg);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.txtState);
            this.Controls.Add(this.txtArchivesID);
            this.Controls.Add(this.lklCalmeVik);
            this.Controls.Add(this.lblState);
            this.Controls.Add(this.lblArchivesID);
            this.Controls.Add(this.btnActivation);
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.lblNet);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.lblResgiserCode);
            this.Controls.Add(this.btnRegister);
            this.Controls.Add(this.lblEmail);
            this.Controls.Add(this.gpbUserInfo);
            this.Controls.Add(this.lblQQ);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RegisterCodeFrm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "注册激活";
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.RegisterCodeFrm_Paint);
            this.Load += new System.EventHandler(this.RegisterCodeFrm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.errMsg)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.gpbUserInfo.ResumeLayout(false);
            this.gpbUserInfo.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picCalmeVik)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ErrorProvider errMsg;
        private System.Windows.Forms.Button btnHelp;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TextBox txtCode4;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtCode1;
        private System.Windows.Forms.TextBox txtCode2;
        private System.Windows.Forms.TextBox txtCode3;
        private System.Windows.Forms.Label lblResgiserCode;
        private System.Windows.Forms.Button btnRegister;
        private System.Windows.Forms.TextBox txtDiskCode;
        private System.Windows.Forms.Label lblCode;
        private System.Windows.Forms.GroupBox gpbUserInfo;
        private System.Windows.Forms.TextBox txtRegisterUser;
        private System.Windows.Forms.Label lblRegisterUser;
        private System.Windows.Forms.Label lblPhone;
        private System.Windows.Forms.Label lblRegisterDrugstore;
        private System.Windows.Forms.Label lblResgiserAddress;
        private System.Windows.Forms.Label lblResgiserMailCode;
        private System.Windows.Forms.TextBox txtRegisterDrugstore;
        private System.Windows.Forms.TextBox txtRegisterAddress;
        private System.Windows.Forms.HelpProvider helpProvider;
        private System.Windows.Forms.Button btnActivation;
        private System.Windows.Forms.TextBox txtIdentityNo;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblArchivesID;
        private System.Windows.Forms.Label lblState;
        private System.Windows.Forms.Label txtArchivesID;
        private System.Windows.Forms.Label txtState;
        private System.Windows.Forms.TextBox txtRegisterMailCode;
        private System.Windows.Forms.TextBox txtRegisterPhone;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lblMsg;
        private System.Windows.Forms.Button btnFileActive;
        private System.Windows.Forms.PictureBox picCalmeVik;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.LinkLabel lklCalmeVik;
        private System.Windows.Forms.Label lblNet;
        private System.Windows.Forms.Label lblEmail;
        private System.Windows.Forms.Label lblQQ;
    }
}
