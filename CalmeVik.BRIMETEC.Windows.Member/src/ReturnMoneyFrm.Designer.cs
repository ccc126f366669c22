namespace CalmeVik.BRIMETEC.Windows.Member
{
    partial class ReturnMoneyFrm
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
            this.lblIdentityCard = new System.Windows.Forms.Label();
            this.txtIdentityCard = new CalmeVik.BRIMETEC.Ctrl.TextBoxComm();
            this.lblCardInfo = new System.Windows.Forms.Label();
            this.lblReturnMoney = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblIdentityCard
            // 
            this.lblIdentityCard.AutoSize = true;
            this.lblIdentityCard.Location = new System.Drawing.Point(12, 15);
            this.lblIdentityCard.Size = new System.Drawing.Size(65, 12);
            this.lblIdentityCard.TabIndex = 0;
            this.lblIdentityCard.Text = "身份证号：";
            this.lblIdentityCard.Name = "lblIdentityCard";
            // 
            // txtIdentityCard
            // 
            this.txtIdentityCard.Location = new System.Drawing.Point(83, 12);
            this.txtIdentityCard.Size = new System.Drawing.Size(200, 21);
            this.txtIdentityCard.TabIndex = 1;
            this.txtIdentityCard.Name = "txtIdentityCard";
            this.txtIdentityCard.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtIdentityCard_KeyDown);
            // 
            // lblCardInfo
            // 
            this.lblCardInfo.Location = new System.Drawing.Point(12, 45);
            this.lblCardInfo.Size = new System.Drawing.Size(271, 75);
            this.lblCardInfo.TabIndex = 2;
            this.lblCardInfo.Name = "lblCardInfo";
            // 
            // lblReturnMoney
            // 
            this.lblReturnMoney.Location = new System.Drawing.Point(12, 123);
            this.lblReturnMoney.Size = new System.Drawing.Size(271, 15);
            this.lblReturnMoney.TabIndex = 3;
            this.lblReturnMoney.Name = "lblReturnMoney";
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(127, 143);
            this.btnOK.Size = new System.Drawing.Size(75, 25);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "返利";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Name = "btnOK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnExit
            // 
            this.btnExit.Location = new System.Drawing.Point(208, 143);
            this.btnExit.Size = new System.Drawing.Size(75, 25);
            this.btnExit.TabIndex = 5;
            this.btnExit.Text = "取消";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Name = "btnExit";
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // ReturnMoneyFrm
            // 
            this.CancelButton = this.btnExit;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(295, 180);
            this.Controls.Add(this.lblIdentityCard);
            this.Controls.Add(this.txtIdentityCard);
            this.Controls.Add(this.lblCardInfo);
            this.Controls.Add(this.lblReturnMoney);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnExit);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ReturnMoneyFrm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "诊疗卡积分返利";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblIdentityCard;
        private CalmeVik.BRIMETEC.Ctrl.TextBoxComm txtIdentityCard;
        private System.Windows.Forms.Label lblCardInfo;
        private System.Windows.Forms.Label lblReturnMoney;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnExit;
    }
}
