namespace CalmeVik.BRIMETEC.Windows.Member
{
    partial class MemberCardFill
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
            this.lblFillCash = new System.Windows.Forms.Label();
            this.nebFillCash = new CalmeVik.BRIMETEC.Ctrl.EditNumBox();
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
            // lblFillCash
            // 
            this.lblFillCash.AutoSize = true;
            this.lblFillCash.Location = new System.Drawing.Point(12, 126);
            this.lblFillCash.Size = new System.Drawing.Size(65, 12);
            this.lblFillCash.TabIndex = 3;
            this.lblFillCash.Text = "充值金额：";
            this.lblFillCash.Name = "lblFillCash";
            // 
            // nebFillCash
            // 
            this.nebFillCash.Location = new System.Drawing.Point(83, 123);
            this.nebFillCash.Size = new System.Drawing.Size(200, 21);
            this.nebFillCash.TabIndex = 4;
            this.nebFillCash.DecimalLength = 2;
            this.nebFillCash.Text = "0.00";
            this.nebFillCash.Name = "nebFillCash";
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(127, 153);
            this.btnOK.Size = new System.Drawing.Size(75, 25);
            this.btnOK.TabIndex = 5;
            this.btnOK.Text = "充值";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Name = "btnOK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnExit
            // 
            this.btnExit.Location = new System.Drawing.Point(208, 153);
            this.btnExit.Size = new System.Drawing.Size(75, 25);
            this.btnExit.TabIndex = 6;
            this.btnExit.Text = "取消";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Name = "btnExit";
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // MemberCardFill
            // 
            this.CancelButton = this.btnExit;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(295, 190);
            this.Controls.Add(this.lblIdentityCard);
            this.Controls.Add(this.txtIdentityCard);
            this.Controls.Add(this.lblCardInfo);
            this.Controls.Add(this.lblFillCash);
            this.Controls.Add(this.nebFillCash);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnExit);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MemberCardFill";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "诊疗卡充值";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblIdentityCard;
        private CalmeVik.BRIMETEC.Ctrl.TextBoxComm txtIdentityCard;
        private System.Windows.Forms.Label lblCardInfo;
        private System.Windows.Forms.Label lblFillCash;
        private CalmeVik.BRIMETEC.Ctrl.EditNumBox nebFillCash;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnExit;
    }
}
