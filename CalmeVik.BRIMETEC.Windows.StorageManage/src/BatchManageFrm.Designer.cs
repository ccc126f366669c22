namespace CalmeVik.BRIMETEC.Windows.StorageManage
{
    public partial class BatchManageFrm
    {
        #region Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox gpbMdcManage;
        private System.Windows.Forms.Label lblFrantion;
        private System.Windows.Forms.NumericUpDown txtDiscount;
        private Ctrl.EditNumBox txtFractionBase;
        private System.Windows.Forms.Label lblDiscount;
        private System.Windows.Forms.Label lblFractionBase;
        private System.Windows.Forms.CheckBox cboIsDiscount;
        private System.Windows.Forms.CheckBox cboIsFraction;
        private System.Windows.Forms.Label lblMinStorage;
        private System.Windows.Forms.Label lblMaxStorage;
        private Ctrl.EditNumBox nebMinStorage;
        private Ctrl.EditNumBox nebMaxStorage;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.ErrorProvider error;
        private Ctrl.EditNumBox nebWorkMoney;
        private System.Windows.Forms.Label label1;
	    private System.Windows.Forms.CheckBox chkMinStorage;
        private System.Windows.Forms.CheckBox chkWorkMoney;
        private System.Windows.Forms.CheckBox chkDiscount;
        private System.Windows.Forms.CheckBox chkIsDiscount;
        private System.Windows.Forms.CheckBox chkFractionBase;
        private System.Windows.Forms.CheckBox chkIsFraction;
        private System.Windows.Forms.CheckBox chkMaxStorage;
        private System.Windows.Forms.Label label2;
        

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BatchManageFrm));
            this.gpbMdcManage = new System.Windows.Forms.GroupBox();
            this.chkDiscount = new System.Windows.Forms.CheckBox();
            this.chkIsDiscount = new System.Windows.Forms.CheckBox();
            this.chkFractionBase = new System.Windows.Forms.CheckBox();
            this.chkIsFraction = new System.Windows.Forms.CheckBox();
            this.lblFrantion = new System.Windows.Forms.Label();
            this.txtDiscount = new System.Windows.Forms.NumericUpDown();
            this.txtFractionBase = new CalmeVik.BRIMETEC.Ctrl.EditNumBox();
            this.lblDiscount = new System.Windows.Forms.Label();
            this.lblFractionBase = new System.Windows.Forms.Label();
            this.cboIsDiscount = new System.Windows.Forms.CheckBox();
            this.cboIsFraction = new System.Windows.Forms.CheckBox();
            this.lblMinStorage = new System.Windows.Forms.Label();
            this.lblMaxStorage = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.chkMaxStorage = new System.Windows.Forms.CheckBox();
            this.chkMinStorage = new System.Windows.Forms.CheckBox();
            this.chkWorkMoney = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.nebWorkMoney = new CalmeVik.BRIMETEC.Ctrl.EditNumBox();
            this.nebMinStorage = new CalmeVik.BRIMETEC.Ctrl.EditNumBox();
            this.nebMaxStorage = new CalmeVik.BRIMETEC.Ctrl.EditNumBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.error = new System.Windows.Forms.ErrorProvider(this.components);
            this.label2 = new System.Windows.Forms.Label();
            this.gpbMdcManage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtDiscount)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.error)).BeginInit();
            this.SuspendLayout();
            // 
            // gpbMdcManage
            // 
            this.gpbMdcManage.Controls.Add(this.chkDiscount);
            this.gpbMdcManage.Controls.Add(this.chkIsDiscount);
            this.gpbMdcManage.Controls.Add(this.chkFractionBase);
            this.gpbMdcManage.Controls.Add(this.chkIsFraction);
            this.gpbMdcManage.Controls.Add(this.lblFrantion);
            this.gpbMdcManage.Controls.Add(this.txtDiscount);
            this.gpbMdcManage.Controls.Add(this.txtFractionBase);
            this.gpbMdcManage.Controls.Add(this.lblDiscount);
            this.gpbMdcManage.Controls.Add(this.lblFractionBase);
            this.gpbMdcManage.Controls.Add(this.cboIsDiscount);
            this.gpbMdcManage.Controls.Add(this.cboIsFraction);
            this.gpbMdcManage.Location = new System.Drawing.Point(22, 130);
            this.gpbMdcManage.Name = "gpbMdcManage";
            this.gpbMdcManage.Size = new System.Drawing.Size(323, 176);
            this.gpbMdcManage.TabIndex = 125;
            this.gpbMdcManage.TabStop = false;
            // 
            // chkDiscount
            // 
            this.chkDiscount.AutoSize = true;
            this.chkDiscount.Location = new System.Drawing.Point(31, 117);
            this.chkDiscount.Name = "chkDiscount";
            this.chkDiscount.Size = new System.Drawing.Size(15, 14);
            this.chkDiscount.TabIndex = 136;
            this.chkDiscount.UseVisualStyleBackColor = true;
            this.chkDiscount.CheckedChanged += new System.EventHandler(this.chkDiscount_CheckedChanged);
            // 
            // chkIsDiscount
            // 
            this.chkIsDiscount.AutoSize = true;
            this.chkIsDiscount.Location = new System.Drawing.Point(31, 87);
            this.chkIsDiscount.Name = "chkIsDiscount";
            this.chkIsDiscount.Size = new System.Drawing.Size(15, 14);
            this.chkIsDiscount.TabIndex = 135;
            this.chkIsDiscount.UseVisualStyleBackColor = true;
            this.chkIsDiscount.CheckedChanged += new System.EventHandler(this.chkIsDiscount_CheckedChanged);
            // 
            // chkFractionBase
            // 
            this.chkFractionBase.AutoSize = true;
            this.chkFractionBase.Location = new System.Drawing.Point(31, 55);
            this.chkFractionBase.Name = "chkFractionBase";
            this.chkFractionBase.Size = new System.Drawing.Size(15, 14);
            this.chkFractionBase.TabIndex = 134;
            this.chkFractionBase.UseVisualStyleBackColor = true;
            this.chkFractionBase.CheckedChanged += new System.EventHandler(this.chkFractionBase_CheckedChanged);
            // 
            // chkIsFraction
            // 
            this.chkIsFraction.AutoSize = true;
            this.chkIsFraction.Location = new System.Drawing.Point(31, 20);
            this.chkIsFraction.Name = "chkIsFraction";
            this.chkIsFraction.Size = new System.Drawing.Size(15, 14);
            this.chkIsFraction.TabIndex = 133;
            this.chkIsFraction.UseVisualStyleBackColor = true;
            this.chkIsFraction.CheckedChanged += new System.EventHandler(this.chkIsFraction_CheckedChanged);
            // 
            // lblFrantion
            // 
            this.lblFrantion.AutoSize = true;
            this.lblFrantion.Location = new System.Drawing.Point(257, 60);
            this.lblFrantion.Name = "lblFrantion";
            this.lblFrantion.Size = new System.Drawing.Size(35, 12);
            this.lblFrantion.TabIndex = 124;
            this.lblFrantion.Text = "元/分";
            // 
            // txtDiscount
            // 
            this.txtDiscount.Enabled = false;
            this.txtDiscount.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtDiscount.Location = new System.Drawing.Point(163, 115);
            this.txtDiscount.Name = "txtDiscount";
            this.txtDiscount.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtDiscount.Size = new System.Drawing.Size(120, 21);
            this.txtDiscount.TabIndex = 123;
            this.txtDiscount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtDiscount.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            // 
            // txtFractionBase
            // 
            this.txtFractionBase.Enabled = false;
            this.txtFractionBase.FoucDownContrl = null;
            this.txtFractionBase.FoucEnterContrl = null;
            this.txtFractionBase.FoucLeftContrl = null;
            this.txtFractionBase.FoucRightContrl = null;
            this.txtFractionBase.FoucUpContrl = null;
            this.txtFractionBase.Location = new System.Drawing.Point(164, 52);
            this.txtFractionBase.Name = "txtFractionBase";
            this.txtFractionBase.Size = new System.Drawing.Size(86, 21);
            this.txtFractionBase.TabIndex = 121;
            // 
            // lblDiscount
            // 
            this.lblDiscount.AutoSize = true;
            this.lblDiscount.Location = new System.Drawing.Point(85, 117);
            this.lblDiscount.Name = "lblDiscount";
            this.lblDiscount.Size = new System.Drawing.Size(53, 12);
            this.lblDiscount.TabIndex = 119;
            this.lblDiscount.Text = "大众折扣";
            // 
            // lblFractionBase
            // 
            this.lblFractionBase.AutoSize = true;
            this.lblFractionBase.Location = new System.Drawing.Point(86, 52);
            this.lblFractionBase.Name = "lblFractionBase";
            this.lblFractionBase.Size = new System.Drawing.Size(53, 12);
            this.lblFractionBase.TabIndex = 118;
            this.lblFractionBase.Text = "积分基数";
            // 
            // cboIsDiscount
            // 
            this.cboIsDiscount.Enabled = false;
            this.cboIsDiscount.Location = new System.Drawing.Point(163, 79);
            this.cboIsDiscount.Name = "cboIsDiscount";
            this.cboIsDiscount.Size = new System.Drawing.Size(120, 30);
            this.cboIsDiscount.TabIndex = 114;
            this.cboIsDiscount.Text = "会员不参与大众折扣(享受会员折扣)";
            this.cboIsDiscount.UseVisualStyleBackColor = true;
            // 
            // cboIsFraction
            // 
            this.cboIsFraction.AutoSize = true;
            this.cboIsFraction.Enabled = false;
            this.cboIsFraction.Location = new System.Drawing.Point(164, 20);
            this.cboIsFraction.Name = "cboIsFraction";
            this.cboIsFraction.Size = new System.Drawing.Size(96, 16);
            this.cboIsFraction.TabIndex = 112;
            this.cboIsFraction.Text = "会员参与积分";
            this.cboIsFraction.UseVisualStyleBackColor = true;
            // 
            // lblMinStorage
            // 
            this.lblMinStorage.AutoSize = true;
            this.lblMinStorage.Location = new System.Drawing.Point(73, 55);
            this.lblMinStorage.Name = "lblMinStorage";
            this.lblMinStorage.Size = new System.Drawing.Size(65, 12);
            this.lblMinStorage.TabIndex = 100;
            this.lblMinStorage.Text = "最小库存量";
            // 
            // lblMaxStorage
            // 
            this.lblMaxStorage.AutoSize = true;
            this.lblMaxStorage.Location = new System.Drawing.Point(73, 84);
            this.lblMaxStorage.Name = "lblMaxStorage";
            this.lblMaxStorage.Size = new System.Drawing.Size(65, 12);
            this.lblMaxStorage.TabIndex = 101;
            this.lblMaxStorage.Text = "最大库存量";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.chkMaxStorage);
            this.groupBox1.Controls.Add(this.chkMinStorage);
            this.groupBox1.Controls.Add(this.chkWorkMoney);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.nebWorkMoney);
            this.groupBox1.Controls.Add(this.nebMinStorage);
            this.groupBox1.Controls.Add(this.nebMaxStorage);
            this.groupBox1.Controls.Add(this.lblMaxStorage);
            this.groupBox1.Controls.Add(this.lblMinStorage);
            this.groupBox1.Location = new System.Drawing.Point(22, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(323, 121);
            this.groupBox1.TabIndex = 126;
            this.groupBox1.TabStop = false;
            // 
            // chkMaxStorage
            // 
            this.chkMaxStorage.AutoSize = true;
            this.chkMaxStorage.Location = new System.Drawing.Point(31, 84);
            this.chkMaxStorage.Name = "chkMaxStorage";
            this.chkMaxStorage.Size = new System.Drawing.Size(15, 14);
            this.chkMaxStorage.TabIndex = 133;
            this.chkMaxStorage.UseVisualStyleBackColor = true;
            this.chkMaxStorage.CheckedChanged += new System.EventHandler(this.chkMaxStorage_CheckedChanged);
            // 
            // chkMinStorage
            // 
            this.chkMinStorage.AutoSize = true;
            this.chkMinStorage.Location = new System.Drawing.Point(31, 53);
            this.chkMinStorage.Name = "chkMinStorage";
            this.chkMinStorage.Size = new System.Drawing.Size(15, 14);
            this.chkMinStorage.TabIndex = 132;
            this.chkMinStorage.UseVisualStyleBackColor = true;
            this.chkMinStorage.CheckedChanged += new System.EventHandler(this.chkMinStorage_CheckedChanged);
            // 
            // chkWorkMoney
            // 
            this.chkWorkMoney.AutoSize = true;
            this.chkWorkMoney.Location = new System.Drawing.Point(31, 23);
            this.chkWorkMoney.Name = "chkWorkMoney";
            this.chkWorkMoney.Size = new System.Drawing.Size(15, 14);
            this.chkWorkMoney.TabIndex = 131;
            this.chkWorkMoney.UseVisualStyleBackColor = true;
            this.chkWorkMoney.CheckedChanged += new System.EventHandler(this.chkWorkMoney_CheckedChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(73, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 129;
            this.label1.Text = "提成金额";
            // 
            // nebWorkMoney
            // 
            this.nebWorkMoney.DecimalLength = 2;
            this.nebWorkMoney.Enabled = false;
            this.nebWorkMoney.FoucDownContrl = null;
            this.nebWorkMoney.FoucEnterContrl = null;
            this.nebWorkMoney.FoucLeftContrl = null;
            this.nebWorkMoney.FoucRightContrl = null;
            this.nebWorkMoney.FoucUpContrl = null;
            this.nebWorkMoney.Location = new System.Drawing.Point(162, 15);
            this.nebWorkMoney.Name = "nebWorkMoney";
            this.nebWorkMoney.Size = new System.Drawing.Size(105, 21);
            this.nebWorkMoney.TabIndex = 130;
            this.nebWorkMoney.Text = "0.00";
            // 
            // nebMinStorage
            // 
            this.nebMinStorage.Enabled = false;
            this.nebMinStorage.FoucDownContrl = null;
            this.nebMinStorage.FoucEnterContrl = null;
            this.nebMinStorage.FoucLeftContrl = null;
            this.nebMinStorage.FoucRightContrl = null;
            this.nebMinStorage.FoucUpContrl = null;
            this.nebMinStorage.Location = new System.Drawing.Point(163, 46);
            this.nebMinStorage.Name = "nebMinStorage";
            this.nebMinStorage.Size = new System.Drawing.Size(105, 21);
            this.nebMinStorage.TabIndex = 110;
            // 
            // nebMaxStorage
            // 
            this.nebMaxStorage.Enabled = false;
            this.nebMaxStorage.FoucDownContrl = null;
            this.nebMaxStorage.FoucEnterContrl = null;
            this.nebMaxStorage.FoucLeftContrl = null;
            this.nebMaxStorage.FoucRightContrl = null;
            this.nebMaxStorage.FoucUpContrl = null;
            this.nebMaxStorage.Location = new System.Drawing.Point(163, 75);
            this.nebMaxStorage.Name = "nebMaxStorage";
            this.nebMaxStorage.Size = new System.Drawing.Size(105, 21);
            this.nebMaxStorage.TabIndex = 111;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(179, 328);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 127;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(270, 328);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 128;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // error
            // 
            this.error.ContainerControl = this;
            this.error.Icon = ((System.Drawing.Icon)(resources.GetObject("error.Icon")));
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(24, 318);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(149, 12);
            this.label2.TabIndex = 129;
            this.label2.Text = "注：勾选项为批量修改项。";
            // 
            // BatchManageFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 377);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.gpbMdcManage);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BatchManageFrm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "批量管理";
            this.gpbMdcManage.ResumeLayout(false);
            this.gpbMdcManage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtDiscount)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.error)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
