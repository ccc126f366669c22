namespace CalmeVik.BRIMETEC.Windows.EnterStorage
{
    partial class InputBox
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
            this.lblPrompt = new System.Windows.Forms.Label();
            this.txtValue = new System.Windows.Forms.TextBox();
            this.rdoInStorageID = new System.Windows.Forms.RadioButton();
            this.rdoVoucherNo = new System.Windows.Forms.RadioButton();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblPrompt
            // 
            this.lblPrompt.AutoSize = true;
            this.lblPrompt.Location = new System.Drawing.Point(12, 15);
            this.lblPrompt.Name = "lblPrompt";
            // 
            // txtValue
            // 
            this.txtValue.Location = new System.Drawing.Point(12, 38);
            this.txtValue.Size = new System.Drawing.Size(300, 21);
            this.txtValue.Name = "txtValue";
            // 
            // rdoInStorageID
            // 
            this.rdoInStorageID.AutoSize = true;
            this.rdoInStorageID.Checked = true;
            this.rdoInStorageID.Location = new System.Drawing.Point(12, 68);
            this.rdoInStorageID.TabStop = true;
            this.rdoInStorageID.Text = "入库单号";
            this.rdoInStorageID.Name = "rdoInStorageID";
            // 
            // rdoVoucherNo
            // 
            this.rdoVoucherNo.AutoSize = true;
            this.rdoVoucherNo.Location = new System.Drawing.Point(100, 68);
            this.rdoVoucherNo.Text = "发票单号";
            this.rdoVoucherNo.Name = "rdoVoucherNo";
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(140, 96);
            this.btnOK.Size = new System.Drawing.Size(80, 25);
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Name = "btnOK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(226, 96);
            this.btnCancel.Size = new System.Drawing.Size(80, 25);
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            // 
            // InputBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(324, 132);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "";
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.rdoVoucherNo);
            this.Controls.Add(this.rdoInStorageID);
            this.Controls.Add(this.txtValue);
            this.Controls.Add(this.lblPrompt);
            this.Name = "InputBox";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblPrompt;
        private System.Windows.Forms.TextBox txtValue;
        private System.Windows.Forms.RadioButton rdoInStorageID;
        private System.Windows.Forms.RadioButton rdoVoucherNo;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
