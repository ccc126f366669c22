using System;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
using CalmeVik.BRIMETEC.Facade;

namespace CalmeVik.BRIMETEC
{
    /// <summary>
    /// 参数设置（SysDisposition表中的系统参数）
    /// </summary>
    public class DispositionFrm : Form
    {
        private System.Windows.Forms.GroupBox gpbReport;
        private System.Windows.Forms.Label lblReportPrinter;
        private System.Windows.Forms.ComboBox cboReportPrinter;
        private System.Windows.Forms.Label lblA4RawKind;
        private System.Windows.Forms.NumericUpDown numA4RawKind;
        private System.Windows.Forms.CheckBox chkOutStorageSellReport;
        private System.Windows.Forms.GroupBox gpbSell;
        private System.Windows.Forms.CheckBox chkIsPayDiscount;
        private System.Windows.Forms.CheckBox chkIsFillCash;
        private System.Windows.Forms.CheckBox chkIsSellerTogether;
        private System.Windows.Forms.Label lblReturnBase;
        private System.Windows.Forms.NumericUpDown numReturnBase;
        private System.Windows.Forms.GroupBox gpbMedicine;
        private System.Windows.Forms.CheckBox chkInCountTogether;
        private System.Windows.Forms.CheckBox chkChsCodeLike;
        private System.Windows.Forms.Label lblEffectiveDay;
        private System.Windows.Forms.NumericUpDown numEffectiveDay;
        private System.Windows.Forms.Label lblUnSelledDay;
        private System.Windows.Forms.NumericUpDown numUnSelledDay;
        private System.Windows.Forms.Label lblMdcInCome;
        private System.Windows.Forms.NumericUpDown numMdcInCome;
        private System.Windows.Forms.Label lblMdcChsInCome;
        private System.Windows.Forms.NumericUpDown numMdcChsInCome;
        private System.Windows.Forms.GroupBox gpbBackUp;
        private System.Windows.Forms.CheckBox chkBackUpPathIs;
        private System.Windows.Forms.TextBox txtBackUpPath;
        private System.Windows.Forms.Button btnBackUpPath;
        private System.Windows.Forms.CheckBox chkBackUpTimeIs;
        private System.Windows.Forms.DateTimePicker dtpBackUpTime;
        private System.Windows.Forms.Label lblBackUpPerDay;
        private System.Windows.Forms.NumericUpDown numBackUpPerDay;
        private System.Windows.Forms.Label lblBackUpFileMax;
        private System.Windows.Forms.NumericUpDown numBackUpFileMax;
        private System.Windows.Forms.FolderBrowserDialog fbdBackUpPath;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.ComponentModel.IContainer components = null;

        public DispositionFrm()
        {
            InitializeComponent();
            ShowData();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.gpbReport = new System.Windows.Forms.GroupBox();
            this.lblReportPrinter = new System.Windows.Forms.Label();
            this.cboReportPrinter = new System.Windows.Forms.ComboBox();
            this.lblA4RawKind = new System.Windows.Forms.Label();
            this.numA4RawKind = new System.Windows.Forms.NumericUpDown();
            this.chkOutStorageSellReport = new System.Windows.Forms.CheckBox();
            this.gpbSell = new System.Windows.Forms.GroupBox();
            this.chkIsPayDiscount = new System.Windows.Forms.CheckBox();
            this.chkIsFillCash = new System.Windows.Forms.CheckBox();
            this.chkIsSellerTogether = new System.Windows.Forms.CheckBox();
            this.lblReturnBase = new System.Windows.Forms.Label();
            this.numReturnBase = new System.Windows.Forms.NumericUpDown();
            this.gpbMedicine = new System.Windows.Forms.GroupBox();
            this.chkInCountTogether = new System.Windows.Forms.CheckBox();
            this.chkChsCodeLike = new System.Windows.Forms.CheckBox();
            this.lblEffectiveDay = new System.Windows.Forms.Label();
            this.numEffectiveDay = new System.Windows.Forms.NumericUpDown();
            this.lblUnSelledDay = new System.Windows.Forms.Label();
            this.numUnSelledDay = new System.Windows.Forms.NumericUpDown();
            this.lblMdcInCome = new System.Windows.Forms.Label();
            this.numMdcInCome = new System.Windows.Forms.NumericUpDown();
            this.lblMdcChsInCome = new System.Windows.Forms.Label();
            this.numMdcChsInCome = new System.Windows.Forms.NumericUpDown();
            this.gpbBackUp = new System.Windows.Forms.GroupBox();
            this.chkBackUpPathIs = new System.Windows.Forms.CheckBox();
            this.txtBackUpPath = new System.Windows.Forms.TextBox();
            this.btnBackUpPath = new System.Windows.Forms.Button();
            this.chkBackUpTimeIs = new System.Windows.Forms.CheckBox();
            this.dtpBackUpTime = new System.Windows.Forms.DateTimePicker();
            this.lblBackUpPerDay = new System.Windows.Forms.Label();
            this.numBackUpPerDay = new System.Windows.Forms.NumericUpDown();
            this.lblBackUpFileMax = new System.Windows.Forms.Label();
            this.numBackUpFileMax = new System.Windows.Forms.NumericUpDown();
            this.fbdBackUpPath = new System.Windows.Forms.FolderBrowserDialog();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.gpbReport.SuspendLayout();
            this.gpbSell.SuspendLayout();
            this.gpbMedicine.SuspendLayout();
            this.gpbBackUp.SuspendLayout();
            this.SuspendLayout();
            // 
            // gpbReport
            // 
            this.gpbReport.Controls.Add(this.lblReportPrinter);
            this.gpbReport.Controls.Add(this.cboReportPrinter);
            this.gpbReport.Controls.Add(this.lblA4RawKind);
            this.gpbReport.Controls.Add(this.numA4RawKind);
            this.gpbReport.Controls.Add(this.chkOutStorageSellReport);
            this.gpbReport.Location = new System.Drawing.Point(12, 12);
            this.gpbReport.Name = "gpbReport";
            this.gpbReport.Size = new System.Drawing.Size(240, 108);
            this.gpbReport.TabIndex = 0;
            this.gpbReport.TabStop = false;
            this.gpbReport.Text = "报表";
            // 
            // lblReportPrinter
            // 
            this.lblReportPrinter.AutoSize = true;
            this.lblReportPrinter.Location = new System.Drawing.Point(12, 25);
            this.lblReportPrinter.Name = "lblReportPrinter";
            this.lblReportPrinter.Text = "报表打印机";
            // 
            // cboReportPrinter
            // 
            this.cboReportPrinter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboReportPrinter.Location = new System.Drawing.Point(90, 21);
            this.cboReportPrinter.Name = "cboReportPrinter";
            this.cboReportPrinter.Size = new System.Drawing.Size(138, 20);
            this.cboReportPrinter.TabIndex = 0;
            // 
            // lblA4RawKind
            // 
            this.lblA4RawKind.AutoSize = true;
            this.lblA4RawKind.Location = new System.Drawing.Point(12, 53);
            this.lblA4RawKind.Name = "lblA4RawKind";
            this.lblA4RawKind.Text = "纸张类型(-1为按模板)";
            // 
            // numA4RawKind
            // 
            this.numA4RawKind.Location = new System.Drawing.Point(150, 49);
            this.numA4RawKind.Maximum = new decimal(new int[] { 999, 0, 0, 0 });
            this.numA4RawKind.Minimum = new decimal(new int[] { 1, 0, 0, -2147483648 });
            this.numA4RawKind.Name = "numA4RawKind";
            this.numA4RawKind.Size = new System.Drawing.Size(78, 21);
            this.numA4RawKind.TabIndex = 1;
            // 
            // chkOutStorageSellReport
            // 
            this.chkOutStorageSellReport.AutoSize = true;
            this.chkOutStorageSellReport.Location = new System.Drawing.Point(14, 79);
            this.chkOutStorageSellReport.Name = "chkOutStorageSellReport";
            this.chkOutStorageSellReport.TabIndex = 2;
            this.chkOutStorageSellReport.Text = "出库计入销售统计";
            // 
            // gpbSell
            // 
            this.gpbSell.Controls.Add(this.chkIsPayDiscount);
            this.gpbSell.Controls.Add(this.chkIsFillCash);
            this.gpbSell.Controls.Add(this.chkIsSellerTogether);
            this.gpbSell.Controls.Add(this.lblReturnBase);
            this.gpbSell.Controls.Add(this.numReturnBase);
            this.gpbSell.Location = new System.Drawing.Point(12, 126);
            this.gpbSell.Name = "gpbSell";
            this.gpbSell.Size = new System.Drawing.Size(240, 136);
            this.gpbSell.TabIndex = 1;
            this.gpbSell.TabStop = false;
            this.gpbSell.Text = "销售与会员";
            // 
            // chkIsPayDiscount
            // 
            this.chkIsPayDiscount.AutoSize = true;
            this.chkIsPayDiscount.Location = new System.Drawing.Point(14, 22);
            this.chkIsPayDiscount.Name = "chkIsPayDiscount";
            this.chkIsPayDiscount.TabIndex = 0;
            this.chkIsPayDiscount.Text = "结算时打折";
            // 
            // chkIsFillCash
            // 
            this.chkIsFillCash.AutoSize = true;
            this.chkIsFillCash.Location = new System.Drawing.Point(14, 50);
            this.chkIsFillCash.Name = "chkIsFillCash";
            this.chkIsFillCash.TabIndex = 1;
            this.chkIsFillCash.Text = "会员卡充值计入现金";
            // 
            // chkIsSellerTogether
            // 
            this.chkIsSellerTogether.AutoSize = true;
            this.chkIsSellerTogether.Location = new System.Drawing.Point(14, 78);
            this.chkIsSellerTogether.Name = "chkIsSellerTogether";
            this.chkIsSellerTogether.TabIndex = 2;
            this.chkIsSellerTogether.Text = "售药必须选择医生";
            // 
            // lblReturnBase
            // 
            this.lblReturnBase.AutoSize = true;
            this.lblReturnBase.Location = new System.Drawing.Point(12, 108);
            this.lblReturnBase.Name = "lblReturnBase";
            this.lblReturnBase.Text = "积分返款基数";
            // 
            // numReturnBase
            // 
            this.numReturnBase.DecimalPlaces = 2;
            this.numReturnBase.Location = new System.Drawing.Point(150, 104);
            this.numReturnBase.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.numReturnBase.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numReturnBase.Name = "numReturnBase";
            this.numReturnBase.Size = new System.Drawing.Size(78, 21);
            this.numReturnBase.TabIndex = 3;
            // 
            // gpbMedicine
            // 
            this.gpbMedicine.Controls.Add(this.chkInCountTogether);
            this.gpbMedicine.Controls.Add(this.chkChsCodeLike);
            this.gpbMedicine.Controls.Add(this.lblEffectiveDay);
            this.gpbMedicine.Controls.Add(this.numEffectiveDay);
            this.gpbMedicine.Controls.Add(this.lblUnSelledDay);
            this.gpbMedicine.Controls.Add(this.numUnSelledDay);
            this.gpbMedicine.Controls.Add(this.lblMdcInCome);
            this.gpbMedicine.Controls.Add(this.numMdcInCome);
            this.gpbMedicine.Controls.Add(this.lblMdcChsInCome);
            this.gpbMedicine.Controls.Add(this.numMdcChsInCome);
            this.gpbMedicine.Location = new System.Drawing.Point(264, 12);
            this.gpbMedicine.Name = "gpbMedicine";
            this.gpbMedicine.Size = new System.Drawing.Size(244, 250);
            this.gpbMedicine.TabIndex = 2;
            this.gpbMedicine.TabStop = false;
            this.gpbMedicine.Text = "药品";
            // 
            // chkInCountTogether
            // 
            this.chkInCountTogether.AutoSize = true;
            this.chkInCountTogether.Location = new System.Drawing.Point(14, 22);
            this.chkInCountTogether.Name = "chkInCountTogether";
            this.chkInCountTogether.TabIndex = 0;
            this.chkInCountTogether.Text = "入库数量冲抵负库存";
            // 
            // chkChsCodeLike
            // 
            this.chkChsCodeLike.AutoSize = true;
            this.chkChsCodeLike.Location = new System.Drawing.Point(14, 50);
            this.chkChsCodeLike.Name = "chkChsCodeLike";
            this.chkChsCodeLike.TabIndex = 1;
            this.chkChsCodeLike.Text = "简码模糊查询";
            // 
            // lblEffectiveDay
            // 
            this.lblEffectiveDay.AutoSize = true;
            this.lblEffectiveDay.Location = new System.Drawing.Point(12, 82);
            this.lblEffectiveDay.Name = "lblEffectiveDay";
            this.lblEffectiveDay.Text = "近效期天数";
            // 
            // numEffectiveDay
            // 
            this.numEffectiveDay.Location = new System.Drawing.Point(150, 78);
            this.numEffectiveDay.Maximum = new decimal(new int[] { 9999, 0, 0, 0 });
            this.numEffectiveDay.Name = "numEffectiveDay";
            this.numEffectiveDay.Size = new System.Drawing.Size(80, 21);
            this.numEffectiveDay.TabIndex = 2;
            // 
            // lblUnSelledDay
            // 
            this.lblUnSelledDay.AutoSize = true;
            this.lblUnSelledDay.Location = new System.Drawing.Point(12, 114);
            this.lblUnSelledDay.Name = "lblUnSelledDay";
            this.lblUnSelledDay.Text = "滞销天数";
            // 
            // numUnSelledDay
            // 
            this.numUnSelledDay.Location = new System.Drawing.Point(150, 110);
            this.numUnSelledDay.Maximum = new decimal(new int[] { 9999, 0, 0, 0 });
            this.numUnSelledDay.Name = "numUnSelledDay";
            this.numUnSelledDay.Size = new System.Drawing.Size(80, 21);
            this.numUnSelledDay.TabIndex = 3;
            // 
            // lblMdcInCome
            // 
            this.lblMdcInCome.AutoSize = true;
            this.lblMdcInCome.Location = new System.Drawing.Point(12, 146);
            this.lblMdcInCome.Name = "lblMdcInCome";
            this.lblMdcInCome.Text = "西药售价利润系数";
            // 
            // numMdcInCome
            // 
            this.numMdcInCome.DecimalPlaces = 2;
            this.numMdcInCome.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            this.numMdcInCome.Location = new System.Drawing.Point(150, 142);
            this.numMdcInCome.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
            this.numMdcInCome.Name = "numMdcInCome";
            this.numMdcInCome.Size = new System.Drawing.Size(80, 21);
            this.numMdcInCome.TabIndex = 4;
            // 
            // lblMdcChsInCome
            // 
            this.lblMdcChsInCome.AutoSize = true;
            this.lblMdcChsInCome.Location = new System.Drawing.Point(12, 178);
            this.lblMdcChsInCome.Name = "lblMdcChsInCome";
            this.lblMdcChsInCome.Text = "中药售价利润系数";
            // 
            // numMdcChsInCome
            // 
            this.numMdcChsInCome.DecimalPlaces = 2;
            this.numMdcChsInCome.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            this.numMdcChsInCome.Location = new System.Drawing.Point(150, 174);
            this.numMdcChsInCome.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
            this.numMdcChsInCome.Name = "numMdcChsInCome";
            this.numMdcChsInCome.Size = new System.Drawing.Size(80, 21);
            this.numMdcChsInCome.TabIndex = 5;
            // 
            // gpbBackUp
            // 
            this.gpbBackUp.Controls.Add(this.chkBackUpPathIs);
            this.gpbBackUp.Controls.Add(this.txtBackUpPath);
            this.gpbBackUp.Controls.Add(this.btnBackUpPath);
            this.gpbBackUp.Controls.Add(this.chkBackUpTimeIs);
            this.gpbBackUp.Controls.Add(this.dtpBackUpTime);
            this.gpbBackUp.Controls.Add(this.lblBackUpPerDay);
            this.gpbBackUp.Controls.Add(this.numBackUpPerDay);
            this.gpbBackUp.Controls.Add(this.lblBackUpFileMax);
            this.gpbBackUp.Controls.Add(this.numBackUpFileMax);
            this.gpbBackUp.Location = new System.Drawing.Point(12, 268);
            this.gpbBackUp.Name = "gpbBackUp";
            this.gpbBackUp.Size = new System.Drawing.Size(496, 80);
            this.gpbBackUp.TabIndex = 3;
            this.gpbBackUp.TabStop = false;
            this.gpbBackUp.Text = "数据备份";
            // 
            // chkBackUpPathIs
            // 
            this.chkBackUpPathIs.AutoSize = true;
            this.chkBackUpPathIs.Location = new System.Drawing.Point(14, 22);
            this.chkBackUpPathIs.Name = "chkBackUpPathIs";
            this.chkBackUpPathIs.TabIndex = 0;
            this.chkBackUpPathIs.Text = "备份到";
            // 
            // txtBackUpPath
            // 
            this.txtBackUpPath.Location = new System.Drawing.Point(90, 20);
            this.txtBackUpPath.MaxLength = 50;
            this.txtBackUpPath.Name = "txtBackUpPath";
            this.txtBackUpPath.Size = new System.Drawing.Size(352, 21);
            this.txtBackUpPath.TabIndex = 1;
            // 
            // btnBackUpPath
            // 
            this.btnBackUpPath.Location = new System.Drawing.Point(448, 19);
            this.btnBackUpPath.Name = "btnBackUpPath";
            this.btnBackUpPath.Size = new System.Drawing.Size(36, 23);
            this.btnBackUpPath.TabIndex = 2;
            this.btnBackUpPath.Text = "...";
            this.btnBackUpPath.Click += new System.EventHandler(this.btnBackUpPath_Click);
            // 
            // chkBackUpTimeIs
            // 
            this.chkBackUpTimeIs.AutoSize = true;
            this.chkBackUpTimeIs.Location = new System.Drawing.Point(14, 52);
            this.chkBackUpTimeIs.Name = "chkBackUpTimeIs";
            this.chkBackUpTimeIs.TabIndex = 3;
            this.chkBackUpTimeIs.Text = "定时备份";
            // 
            // dtpBackUpTime
            // 
            this.dtpBackUpTime.CustomFormat = "HH:mm";
            this.dtpBackUpTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpBackUpTime.Location = new System.Drawing.Point(90, 49);
            this.dtpBackUpTime.Name = "dtpBackUpTime";
            this.dtpBackUpTime.ShowUpDown = true;
            this.dtpBackUpTime.Size = new System.Drawing.Size(70, 21);
            this.dtpBackUpTime.TabIndex = 4;
            // 
            // lblBackUpPerDay
            // 
            this.lblBackUpPerDay.AutoSize = true;
            this.lblBackUpPerDay.Location = new System.Drawing.Point(176, 53);
            this.lblBackUpPerDay.Name = "lblBackUpPerDay";
            this.lblBackUpPerDay.Text = "间隔天数";
            // 
            // numBackUpPerDay
            // 
            this.numBackUpPerDay.Location = new System.Drawing.Point(236, 49);
            this.numBackUpPerDay.Maximum = new decimal(new int[] { 365, 0, 0, 0 });
            this.numBackUpPerDay.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numBackUpPerDay.Name = "numBackUpPerDay";
            this.numBackUpPerDay.Size = new System.Drawing.Size(60, 21);
            this.numBackUpPerDay.TabIndex = 5;
            // 
            // lblBackUpFileMax
            // 
            this.lblBackUpFileMax.AutoSize = true;
            this.lblBackUpFileMax.Location = new System.Drawing.Point(320, 53);
            this.lblBackUpFileMax.Name = "lblBackUpFileMax";
            this.lblBackUpFileMax.Text = "保留备份文件数";
            // 
            // numBackUpFileMax
            // 
            this.numBackUpFileMax.Location = new System.Drawing.Point(414, 49);
            this.numBackUpFileMax.Maximum = new decimal(new int[] { 999, 0, 0, 0 });
            this.numBackUpFileMax.Name = "numBackUpFileMax";
            this.numBackUpFileMax.Size = new System.Drawing.Size(70, 21);
            this.numBackUpFileMax.TabIndex = 6;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(352, 358);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "确定";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(433, 358);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "取消";
            // 
            // DispositionFrm
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(520, 393);
            this.Controls.Add(this.gpbReport);
            this.Controls.Add(this.gpbSell);
            this.Controls.Add(this.gpbMedicine);
            this.Controls.Add(this.gpbBackUp);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DispositionFrm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "参数设置";
            this.gpbReport.ResumeLayout(false);
            this.gpbReport.PerformLayout();
            this.gpbSell.ResumeLayout(false);
            this.gpbSell.PerformLayout();
            this.gpbMedicine.ResumeLayout(false);
            this.gpbMedicine.PerformLayout();
            this.gpbBackUp.ResumeLayout(false);
            this.gpbBackUp.PerformLayout();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// 显示当前参数
        /// </summary>
        private void ShowData()
        {
            cboReportPrinter.Items.Add("默认打印机");
            foreach (string printer in PrinterSettings.InstalledPrinters)
                cboReportPrinter.Items.Add(printer);
            if (cboReportPrinter.Items.IndexOf(SysDispositionFCD.ReportPrinter) < 0)
                cboReportPrinter.Items.Add(SysDispositionFCD.ReportPrinter);
            cboReportPrinter.SelectedItem = SysDispositionFCD.ReportPrinter;
            SetNumber(numA4RawKind, SysDispositionFCD.A4_RawKind);
            chkOutStorageSellReport.Checked = SysDispositionFCD.OutStorageSellReport;

            chkIsPayDiscount.Checked = SysDispositionFCD.IsPayDiscount;
            chkIsFillCash.Checked = SysDispositionFCD.IsFillCash;
            chkIsSellerTogether.Checked = SysDispositionFCD.IsSellerTogether;
            SetNumber(numReturnBase, (decimal)SysDispositionFCD.ReturnBase);

            chkInCountTogether.Checked = SysDispositionFCD.InCountTogether;
            chkChsCodeLike.Checked = SysDispositionFCD.ChsCodeLike;
            SetNumber(numEffectiveDay, SysDispositionFCD.EffectiveDay);
            SetNumber(numUnSelledDay, SysDispositionFCD.UnSelledDay);
            SetNumber(numMdcInCome, (decimal)SysDispositionFCD.MdcInCome);
            SetNumber(numMdcChsInCome, (decimal)SysDispositionFCD.MdcChsInCome);

            chkBackUpPathIs.Checked = SysDispositionFCD.BackUpPathIs;
            txtBackUpPath.Text = SysDispositionFCD.BackUpPath;
            chkBackUpTimeIs.Checked = SysDispositionFCD.BackUpTimeIs;
            dtpBackUpTime.Value = DateTime.Today.Add(SysDispositionFCD.BackUpTime.TimeOfDay);
            SetNumber(numBackUpPerDay, SysDispositionFCD.BackUpPerDay);
            SetNumber(numBackUpFileMax, SysDispositionFCD.BackUpFileMax);
        }

        /// <summary>
        /// 数值超出输入框范围时取最近的边界值
        /// </summary>
        private static void SetNumber(NumericUpDown num, decimal value)
        {
            num.Value = Math.Max(num.Minimum, Math.Min(num.Maximum, value));
        }

        private void btnBackUpPath_Click(object sender, EventArgs e)
        {
            fbdBackUpPath.SelectedPath = txtBackUpPath.Text;
            if (fbdBackUpPath.ShowDialog() == DialogResult.OK)
                txtBackUpPath.Text = fbdBackUpPath.SelectedPath;
        }

        /// <summary>
        /// 保存参数
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // 自动备份时备份路径必须存在
                if (chkBackUpPathIs.Checked && !Directory.Exists(txtBackUpPath.Text.Trim()))
                {
                    MessageBox.Show("请选择已存在的备份路径！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txtBackUpPath.Focus();
                    return;
                }
                SysDispositionFCD.Save("ReportPrinter", cboReportPrinter.Text);
                SysDispositionFCD.Save("A4_RawKind", numA4RawKind.Value.ToString("0"));
                SysDispositionFCD.Save("OutStorageSellReport", chkOutStorageSellReport.Checked.ToString().ToLower());

                SysDispositionFCD.Save("IsPayDiscount", chkIsPayDiscount.Checked.ToString().ToLower());
                SysDispositionFCD.Save("IsFillCash", chkIsFillCash.Checked.ToString().ToLower());
                SysDispositionFCD.Save("IsSellerTogether", chkIsSellerTogether.Checked.ToString().ToLower());
                SysDispositionFCD.Save("ReturnBase", numReturnBase.Value.ToString("0.00"));

                SysDispositionFCD.Save("InCountTogether", chkInCountTogether.Checked.ToString().ToLower());
                SysDispositionFCD.Save("ChsCodeLike", chkChsCodeLike.Checked.ToString().ToLower());
                SysDispositionFCD.Save("EffectiveDay", numEffectiveDay.Value.ToString("0"));
                SysDispositionFCD.Save("UnSelledDay", numUnSelledDay.Value.ToString("0"));
                SysDispositionFCD.Save("MdcInCome", numMdcInCome.Value.ToString("0.00"));
                SysDispositionFCD.Save("MdcChsInCome", numMdcChsInCome.Value.ToString("0.00"));

                SysDispositionFCD.Save("BackUpPathIs", chkBackUpPathIs.Checked.ToString().ToLower());
                SysDispositionFCD.Save("BackUpPath", txtBackUpPath.Text.Trim());
                SysDispositionFCD.Save("BackUpTimeIs", chkBackUpTimeIs.Checked.ToString().ToLower());
                SysDispositionFCD.Save("BackUpTime", dtpBackUpTime.Value.ToString("HH:mm"));
                SysDispositionFCD.Save("BackUpPerDay", numBackUpPerDay.Value.ToString("0"));
                SysDispositionFCD.Save("BackUpFileMax", numBackUpFileMax.Value.ToString("0"));

                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
