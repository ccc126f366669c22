namespace CalmeVik.BRIMETEC.Windows.BaseCommon
{
    partial class ScrapsMdcFrm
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
            this.pnlTop = new System.Windows.Forms.Panel();
            this.lblCode = new System.Windows.Forms.Label();
            this.txtCode = new System.Windows.Forms.TextBox();
            this.lblMdc = new System.Windows.Forms.Label();
            this.lblCount = new System.Windows.Forms.Label();
            this.txtCount = new System.Windows.Forms.TextBox();
            this.lblFractionBase = new System.Windows.Forms.Label();
            this.txtFractionBase = new System.Windows.Forms.TextBox();
            this.lblUnit = new System.Windows.Forms.Label();
            this.cboUnit = new System.Windows.Forms.ComboBox();
            this.lblOutPrice = new System.Windows.Forms.Label();
            this.txtOutPrice = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.dgvBatch = new System.Windows.Forms.DataGridView();
            this.error = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.dgvBatch)).BeginInit();
            this.pnlTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTop
            // 
            this.pnlTop.Controls.Add(this.btnExit);
            this.pnlTop.Controls.Add(this.btnOK);
            this.pnlTop.Controls.Add(this.txtOutPrice);
            this.pnlTop.Controls.Add(this.lblOutPrice);
            this.pnlTop.Controls.Add(this.cboUnit);
            this.pnlTop.Controls.Add(this.lblUnit);
            this.pnlTop.Controls.Add(this.txtFractionBase);
            this.pnlTop.Controls.Add(this.lblFractionBase);
            this.pnlTop.Controls.Add(this.txtCount);
            this.pnlTop.Controls.Add(this.lblCount);
            this.pnlTop.Controls.Add(this.lblMdc);
            this.pnlTop.Controls.Add(this.txtCode);
            this.pnlTop.Controls.Add(this.lblCode);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Size = new System.Drawing.Size(640, 66);
            this.pnlTop.Name = "pnlTop";
            // 
            // lblCode
            // 
            this.lblCode.AutoSize = true;
            this.lblCode.Location = new System.Drawing.Point(8, 11);
            this.lblCode.Text = "条形码";
            this.lblCode.Name = "lblCode";
            // 
            // txtCode
            // 
            this.txtCode.Location = new System.Drawing.Point(60, 7);
            this.txtCode.Size = new System.Drawing.Size(130, 21);
            this.txtCode.Name = "txtCode";
            this.txtCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCode_KeyDown);
            // 
            // lblMdc
            // 
            this.lblMdc.AutoSize = true;
            this.lblMdc.Location = new System.Drawing.Point(200, 11);
            this.lblMdc.Name = "lblMdc";
            // 
            // lblCount
            // 
            this.lblCount.AutoSize = true;
            this.lblCount.Location = new System.Drawing.Point(8, 41);
            this.lblCount.Text = "拆零数量";
            this.lblCount.Name = "lblCount";
            // 
            // txtCount
            // 
            this.txtCount.Location = new System.Drawing.Point(60, 37);
            this.txtCount.Size = new System.Drawing.Size(60, 21);
            this.txtCount.Name = "txtCount";
            // 
            // lblFractionBase
            // 
            this.lblFractionBase.AutoSize = true;
            this.lblFractionBase.Location = new System.Drawing.Point(128, 41);
            this.lblFractionBase.Text = "拆零基数";
            this.lblFractionBase.Name = "lblFractionBase";
            // 
            // txtFractionBase
            // 
            this.txtFractionBase.Location = new System.Drawing.Point(184, 37);
            this.txtFractionBase.Size = new System.Drawing.Size(50, 21);
            this.txtFractionBase.Name = "txtFractionBase";
            // 
            // lblUnit
            // 
            this.lblUnit.AutoSize = true;
            this.lblUnit.Location = new System.Drawing.Point(242, 41);
            this.lblUnit.Text = "拆零单位";
            this.lblUnit.Name = "lblUnit";
            // 
            // cboUnit
            // 
            this.cboUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboUnit.Location = new System.Drawing.Point(298, 37);
            this.cboUnit.Size = new System.Drawing.Size(70, 20);
            this.cboUnit.Name = "cboUnit";
            // 
            // lblOutPrice
            // 
            this.lblOutPrice.AutoSize = true;
            this.lblOutPrice.Location = new System.Drawing.Point(376, 41);
            this.lblOutPrice.Text = "拆零售价";
            this.lblOutPrice.Name = "lblOutPrice";
            // 
            // txtOutPrice
            // 
            this.txtOutPrice.Location = new System.Drawing.Point(432, 37);
            this.txtOutPrice.Size = new System.Drawing.Size(60, 21);
            this.txtOutPrice.Name = "txtOutPrice";
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(500, 35);
            this.btnOK.Size = new System.Drawing.Size(75, 25);
            this.btnOK.Text = "拆零";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Name = "btnOK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnExit
            // 
            this.btnExit.Location = new System.Drawing.Point(580, 35);
            this.btnExit.Size = new System.Drawing.Size(75, 25);
            this.btnExit.Text = "退出";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Name = "btnExit";
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // dgvBatch
            // 
            this.dgvBatch.AllowUserToAddRows = false;
            this.dgvBatch.AllowUserToDeleteRows = false;
            this.dgvBatch.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvBatch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvBatch.MultiSelect = false;
            this.dgvBatch.ReadOnly = true;
            this.dgvBatch.RowTemplate.Height = 23;
            this.dgvBatch.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvBatch.Name = "dgvBatch";
            // 
            // error
            // 
            this.error.ContainerControl = this;
            // 
            // ScrapsMdcFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(660, 300);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "药品拆零";
            this.Controls.Add(this.dgvBatch);
            this.Controls.Add(this.pnlTop);
            this.Name = "ScrapsMdcFrm";
            this.pnlTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvBatch)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Panel pnlTop;
        private System.Windows.Forms.Label lblCode;
        private System.Windows.Forms.TextBox txtCode;
        private System.Windows.Forms.Label lblMdc;
        private System.Windows.Forms.Label lblCount;
        private System.Windows.Forms.TextBox txtCount;
        private System.Windows.Forms.Label lblFractionBase;
        private System.Windows.Forms.TextBox txtFractionBase;
        private System.Windows.Forms.Label lblUnit;
        private System.Windows.Forms.ComboBox cboUnit;
        private System.Windows.Forms.Label lblOutPrice;
        private System.Windows.Forms.TextBox txtOutPrice;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.DataGridView dgvBatch;
        private System.Windows.Forms.ErrorProvider error;
    }
}
