namespace CalmeVik.BRIMETEC.Windows.BaseCommon
{
    partial class frmSupplyFactoryInfo
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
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
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblUnitName = new System.Windows.Forms.Label();
            this.txtUnitName = new System.Windows.Forms.TextBox();
            this.lblAddress = new System.Windows.Forms.Label();
            this.txtAddress = new System.Windows.Forms.TextBox();
            this.lblTelephone = new System.Windows.Forms.Label();
            this.txtTelephone = new System.Windows.Forms.TextBox();
            this.lblContactPerson = new System.Windows.Forms.Label();
            this.txtContactPerson = new System.Windows.Forms.TextBox();
            this.lblLicenceID = new System.Windows.Forms.Label();
            this.txtLicenceID = new System.Windows.Forms.TextBox();
            this.lblLicenceName = new System.Windows.Forms.Label();
            this.txtLicenceName = new System.Windows.Forms.TextBox();
            this.lblRegisterNo = new System.Windows.Forms.Label();
            this.txtRegisterNo = new System.Windows.Forms.TextBox();
            this.lblRegisterPerson = new System.Windows.Forms.Label();
            this.txtRegisterPerson = new System.Windows.Forms.TextBox();
            this.lblRegisterCash = new System.Windows.Forms.Label();
            this.txtRegisterCash = new System.Windows.Forms.TextBox();
            this.lblGSPNo = new System.Windows.Forms.Label();
            this.txtGSPNo = new System.Windows.Forms.TextBox();
            this.lblManageRange = new System.Windows.Forms.Label();
            this.txtManageRange = new System.Windows.Forms.TextBox();
            this.lblMemo = new System.Windows.Forms.Label();
            this.txtMemo = new System.Windows.Forms.TextBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblUnitName
            // 
            this.lblUnitName.AutoSize = true;
            this.lblUnitName.Location = new System.Drawing.Point(12, 19);
            this.lblUnitName.Text = "单位名称";
            this.lblUnitName.Name = "lblUnitName";
            // 
            // txtUnitName
            // 
            this.txtUnitName.Location = new System.Drawing.Point(88, 15);
            this.txtUnitName.Size = new System.Drawing.Size(190, 21);
            this.txtUnitName.Name = "txtUnitName";
            // 
            // lblAddress
            // 
            this.lblAddress.AutoSize = true;
            this.lblAddress.Location = new System.Drawing.Point(292, 19);
            this.lblAddress.Text = "地址";
            this.lblAddress.Name = "lblAddress";
            // 
            // txtAddress
            // 
            this.txtAddress.Location = new System.Drawing.Point(368, 15);
            this.txtAddress.Size = new System.Drawing.Size(190, 21);
            this.txtAddress.Name = "txtAddress";
            // 
            // lblTelephone
            // 
            this.lblTelephone.AutoSize = true;
            this.lblTelephone.Location = new System.Drawing.Point(12, 49);
            this.lblTelephone.Text = "电话";
            this.lblTelephone.Name = "lblTelephone";
            // 
            // txtTelephone
            // 
            this.txtTelephone.Location = new System.Drawing.Point(88, 45);
            this.txtTelephone.Size = new System.Drawing.Size(190, 21);
            this.txtTelephone.Name = "txtTelephone";
            // 
            // lblContactPerson
            // 
            this.lblContactPerson.AutoSize = true;
            this.lblContactPerson.Location = new System.Drawing.Point(292, 49);
            this.lblContactPerson.Text = "联系人";
            this.lblContactPerson.Name = "lblContactPerson";
            // 
            // txtContactPerson
            // 
            this.txtContactPerson.Location = new System.Drawing.Point(368, 45);
            this.txtContactPerson.Size = new System.Drawing.Size(190, 21);
            this.txtContactPerson.Name = "txtContactPerson";
            // 
            // lblLicenceID
            // 
            this.lblLicenceID.AutoSize = true;
            this.lblLicenceID.Location = new System.Drawing.Point(12, 79);
            this.lblLicenceID.Text = "许可证号";
            this.lblLicenceID.Name = "lblLicenceID";
            // 
            // txtLicenceID
            // 
            this.txtLicenceID.Location = new System.Drawing.Point(88, 75);
            this.txtLicenceID.Size = new System.Drawing.Size(190, 21);
            this.txtLicenceID.Name = "txtLicenceID";
            // 
            // lblLicenceName
            // 
            this.lblLicenceName.AutoSize = true;
            this.lblLicenceName.Location = new System.Drawing.Point(292, 79);
            this.lblLicenceName.Text = "许可证名称";
            this.lblLicenceName.Name = "lblLicenceName";
            // 
            // txtLicenceName
            // 
            this.txtLicenceName.Location = new System.Drawing.Point(368, 75);
            this.txtLicenceName.Size = new System.Drawing.Size(190, 21);
            this.txtLicenceName.Name = "txtLicenceName";
            // 
            // lblRegisterNo
            // 
            this.lblRegisterNo.AutoSize = true;
            this.lblRegisterNo.Location = new System.Drawing.Point(12, 109);
            this.lblRegisterNo.Text = "注册号";
            this.lblRegisterNo.Name = "lblRegisterNo";
            // 
            // txtRegisterNo
            // 
            this.txtRegisterNo.Location = new System.Drawing.Point(88, 105);
            this.txtRegisterNo.Size = new System.Drawing.Size(190, 21);
            this.txtRegisterNo.Name = "txtRegisterNo";
            // 
            // lblRegisterPerson
            // 
            this.lblRegisterPerson.AutoSize = true;
            this.lblRegisterPerson.Location = new System.Drawing.Point(292, 109);
            this.lblRegisterPerson.Text = "法人";
            this.lblRegisterPerson.Name = "lblRegisterPerson";
            // 
            // txtRegisterPerson
            // 
            this.txtRegisterPerson.Location = new System.Drawing.Point(368, 105);
            this.txtRegisterPerson.Size = new System.Drawing.Size(190, 21);
            this.txtRegisterPerson.Name = "txtRegisterPerson";
            // 
            // lblRegisterCash
            // 
            this.lblRegisterCash.AutoSize = true;
            this.lblRegisterCash.Location = new System.Drawing.Point(12, 139);
            this.lblRegisterCash.Text = "注册资金";
            this.lblRegisterCash.Name = "lblRegisterCash";
            // 
            // txtRegisterCash
            // 
            this.txtRegisterCash.Location = new System.Drawing.Point(88, 135);
            this.txtRegisterCash.Size = new System.Drawing.Size(190, 21);
            this.txtRegisterCash.Name = "txtRegisterCash";
            // 
            // lblGSPNo
            // 
            this.lblGSPNo.AutoSize = true;
            this.lblGSPNo.Location = new System.Drawing.Point(292, 139);
            this.lblGSPNo.Text = "GSP证书号";
            this.lblGSPNo.Name = "lblGSPNo";
            // 
            // txtGSPNo
            // 
            this.txtGSPNo.Location = new System.Drawing.Point(368, 135);
            this.txtGSPNo.Size = new System.Drawing.Size(190, 21);
            this.txtGSPNo.Name = "txtGSPNo";
            // 
            // lblManageRange
            // 
            this.lblManageRange.AutoSize = true;
            this.lblManageRange.Location = new System.Drawing.Point(12, 169);
            this.lblManageRange.Text = "经营范围";
            this.lblManageRange.Name = "lblManageRange";
            // 
            // txtManageRange
            // 
            this.txtManageRange.Location = new System.Drawing.Point(88, 165);
            this.txtManageRange.Size = new System.Drawing.Size(190, 21);
            this.txtManageRange.Name = "txtManageRange";
            // 
            // lblMemo
            // 
            this.lblMemo.AutoSize = true;
            this.lblMemo.Location = new System.Drawing.Point(292, 169);
            this.lblMemo.Text = "备注";
            this.lblMemo.Name = "lblMemo";
            // 
            // txtMemo
            // 
            this.txtMemo.Location = new System.Drawing.Point(368, 165);
            this.txtMemo.Size = new System.Drawing.Size(190, 21);
            this.txtMemo.Name = "txtMemo";
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(400, 205);
            this.btnSave.Size = new System.Drawing.Size(75, 25);
            this.btnSave.Text = "保存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Name = "btnSave";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnExit
            // 
            this.btnExit.Location = new System.Drawing.Point(480, 205);
            this.btnExit.Size = new System.Drawing.Size(75, 25);
            this.btnExit.Text = "退出";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Name = "btnExit";
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // frmSupplyFactoryInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(572, 245);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "供应厂商资料";
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.txtMemo);
            this.Controls.Add(this.lblMemo);
            this.Controls.Add(this.txtManageRange);
            this.Controls.Add(this.lblManageRange);
            this.Controls.Add(this.txtGSPNo);
            this.Controls.Add(this.lblGSPNo);
            this.Controls.Add(this.txtRegisterCash);
            this.Controls.Add(this.lblRegisterCash);
            this.Controls.Add(this.txtRegisterPerson);
            this.Controls.Add(this.lblRegisterPerson);
            this.Controls.Add(this.txtRegisterNo);
            this.Controls.Add(this.lblRegisterNo);
            this.Controls.Add(this.txtLicenceName);
            this.Controls.Add(this.lblLicenceName);
            this.Controls.Add(this.txtLicenceID);
            this.Controls.Add(this.lblLicenceID);
            this.Controls.Add(this.txtContactPerson);
            this.Controls.Add(this.lblContactPerson);
            this.Controls.Add(this.txtTelephone);
            this.Controls.Add(this.lblTelephone);
            this.Controls.Add(this.txtAddress);
            this.Controls.Add(this.lblAddress);
            this.Controls.Add(this.txtUnitName);
            this.Controls.Add(this.lblUnitName);
            this.Name = "frmSupplyFactoryInfo";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblUnitName;
        private System.Windows.Forms.TextBox txtUnitName;
        private System.Windows.Forms.Label lblAddress;
        private System.Windows.Forms.TextBox txtAddress;
        private System.Windows.Forms.Label lblTelephone;
        private System.Windows.Forms.TextBox txtTelephone;
        private System.Windows.Forms.Label lblContactPerson;
        private System.Windows.Forms.TextBox txtContactPerson;
        private System.Windows.Forms.Label lblLicenceID;
        private System.Windows.Forms.TextBox txtLicenceID;
        private System.Windows.Forms.Label lblLicenceName;
        private System.Windows.Forms.TextBox txtLicenceName;
        private System.Windows.Forms.Label lblRegisterNo;
        private System.Windows.Forms.TextBox txtRegisterNo;
        private System.Windows.Forms.Label lblRegisterPerson;
        private System.Windows.Forms.TextBox txtRegisterPerson;
        private System.Windows.Forms.Label lblRegisterCash;
        private System.Windows.Forms.TextBox txtRegisterCash;
        private System.Windows.Forms.Label lblGSPNo;
        private System.Windows.Forms.TextBox txtGSPNo;
        private System.Windows.Forms.Label lblManageRange;
        private System.Windows.Forms.TextBox txtManageRange;
        private System.Windows.Forms.Label lblMemo;
        private System.Windows.Forms.TextBox txtMemo;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnExit;
    }
}
