namespace CalmeVik.BRIMETEC.Windows.EnterStorage
{
    partial class InStorageOrder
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
            this.lblID = new System.Windows.Forms.Label();
            this.txtID = new System.Windows.Forms.TextBox();
            this.lblVoucherNo = new System.Windows.Forms.Label();
            this.txtVoucherNo = new System.Windows.Forms.TextBox();
            this.lblSupplyFactory = new System.Windows.Forms.Label();
            this.cboSupplyFactory = new System.Windows.Forms.ComboBox();
            this.lblInStorageType = new System.Windows.Forms.Label();
            this.cboInStorageType = new System.Windows.Forms.ComboBox();
            this.lblVoucherDate = new System.Windows.Forms.Label();
            this.dtpVoucherDate = new System.Windows.Forms.DateTimePicker();
            this.lblInWorker = new System.Windows.Forms.Label();
            this.txtInWorker = new System.Windows.Forms.TextBox();
            this.lblMemo = new System.Windows.Forms.Label();
            this.txtMemo = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.error = new System.Windows.Forms.ErrorProvider(this.components);
            this.SuspendLayout();
            // 
            // lblID
            // 
            this.lblID.AutoSize = true;
            this.lblID.Location = new System.Drawing.Point(12, 19);
            this.lblID.Text = "入库单号";
            this.lblID.Name = "lblID";
            // 
            // txtID
            // 
            this.txtID.Location = new System.Drawing.Point(82, 15);
            this.txtID.Size = new System.Drawing.Size(170, 21);
            this.txtID.ReadOnly = true;
            this.txtID.Name = "txtID";
            // 
            // lblVoucherNo
            // 
            this.lblVoucherNo.AutoSize = true;
            this.lblVoucherNo.Location = new System.Drawing.Point(272, 19);
            this.lblVoucherNo.Text = "发票单号";
            this.lblVoucherNo.Name = "lblVoucherNo";
            // 
            // txtVoucherNo
            // 
            this.txtVoucherNo.Location = new System.Drawing.Point(342, 15);
            this.txtVoucherNo.Size = new System.Drawing.Size(170, 21);
            this.txtVoucherNo.Name = "txtVoucherNo";
            // 
            // lblSupplyFactory
            // 
            this.lblSupplyFactory.AutoSize = true;
            this.lblSupplyFactory.Location = new System.Drawing.Point(12, 49);
            this.lblSupplyFactory.Text = "供应厂商";
            this.lblSupplyFactory.Name = "lblSupplyFactory";
            // 
            // cboSupplyFactory
            // 
            this.cboSupplyFactory.Location = new System.Drawing.Point(82, 45);
            this.cboSupplyFactory.Size = new System.Drawing.Size(170, 21);
            this.cboSupplyFactory.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSupplyFactory.Name = "cboSupplyFactory";
            // 
            // lblInStorageType
            // 
            this.lblInStorageType.AutoSize = true;
            this.lblInStorageType.Location = new System.Drawing.Point(272, 49);
            this.lblInStorageType.Text = "入库类型";
            this.lblInStorageType.Name = "lblInStorageType";
            // 
            // cboInStorageType
            // 
            this.cboInStorageType.Location = new System.Drawing.Point(342, 45);
            this.cboInStorageType.Size = new System.Drawing.Size(170, 21);
            this.cboInStorageType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboInStorageType.Name = "cboInStorageType";
            // 
            // lblVoucherDate
            // 
            this.lblVoucherDate.AutoSize = true;
            this.lblVoucherDate.Location = new System.Drawing.Point(12, 79);
            this.lblVoucherDate.Text = "单据日期";
            this.lblVoucherDate.Name = "lblVoucherDate";
            // 
            // dtpVoucherDate
            // 
            this.dtpVoucherDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpVoucherDate.Location = new System.Drawing.Point(82, 75);
            this.dtpVoucherDate.Size = new System.Drawing.Size(170, 21);
            this.dtpVoucherDate.Name = "dtpVoucherDate";
            // 
            // lblInWorker
            // 
            this.lblInWorker.AutoSize = true;
            this.lblInWorker.Location = new System.Drawing.Point(272, 79);
            this.lblInWorker.Text = "入库人员";
            this.lblInWorker.Name = "lblInWorker";
            // 
            // txtInWorker
            // 
            this.txtInWorker.Location = new System.Drawing.Point(342, 75);
            this.txtInWorker.Size = new System.Drawing.Size(170, 21);
            this.txtInWorker.Name = "txtInWorker";
            // 
            // lblMemo
            // 
            this.lblMemo.AutoSize = true;
            this.lblMemo.Location = new System.Drawing.Point(12, 109);
            this.lblMemo.Text = "备    注";
            this.lblMemo.Name = "lblMemo";
            // 
            // txtMemo
            // 
            this.txtMemo.Location = new System.Drawing.Point(82, 105);
            this.txtMemo.Size = new System.Drawing.Size(170, 21);
            this.txtMemo.Name = "txtMemo";
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(336, 145);
            this.btnOK.Size = new System.Drawing.Size(80, 25);
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Name = "btnOK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(422, 145);
            this.btnCancel.Size = new System.Drawing.Size(80, 25);
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            // 
            // error
            // 
            this.error.ContainerControl = this;
            // 
            // InStorageOrder
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(520, 180);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "入库单据";
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.txtMemo);
            this.Controls.Add(this.lblMemo);
            this.Controls.Add(this.txtInWorker);
            this.Controls.Add(this.lblInWorker);
            this.Controls.Add(this.dtpVoucherDate);
            this.Controls.Add(this.lblVoucherDate);
            this.Controls.Add(this.cboInStorageType);
            this.Controls.Add(this.lblInStorageType);
            this.Controls.Add(this.cboSupplyFactory);
            this.Controls.Add(this.lblSupplyFactory);
            this.Controls.Add(this.txtVoucherNo);
            this.Controls.Add(this.lblVoucherNo);
            this.Controls.Add(this.txtID);
            this.Controls.Add(this.lblID);
            this.Name = "InStorageOrder";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblID;
        private System.Windows.Forms.TextBox txtID;
        private System.Windows.Forms.Label lblVoucherNo;
        private System.Windows.Forms.TextBox txtVoucherNo;
        private System.Windows.Forms.Label lblSupplyFactory;
        private System.Windows.Forms.ComboBox cboSupplyFactory;
        private System.Windows.Forms.Label lblInStorageType;
        private System.Windows.Forms.ComboBox cboInStorageType;
        private System.Windows.Forms.Label lblVoucherDate;
        private System.Windows.Forms.DateTimePicker dtpVoucherDate;
        private System.Windows.Forms.Label lblInWorker;
        private System.Windows.Forms.TextBox txtInWorker;
        private System.Windows.Forms.Label lblMemo;
        private System.Windows.Forms.TextBox txtMemo;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.ErrorProvider error;
    }
}
