/*
 * Builds the sales form's tabs, grids, menus and status bar, and wires their event handlers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Media;

namespace CalmeVik.BRIMETEC.Windows.POS
{
    public partial class SellMedicine : Form
    {
        /// <summary>
        /// Layout resumes only after every control is configured.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SellMedicine));
            this.lblBarCode = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtChsCode = new System.Windows.Forms.ComboBox();
            this.dgvSellList = new System.Windows.Forms.DataGridView();
            this.tabSellMdc = new System.Windows.Forms.TabControl();
            this.tabMdcPage = new System.Windows.Forms.TabPage();
            this.panel5 = new System.Windows.Forms.Panel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.panel8 = new System.Windows.Forms.Panel();
            this.plnMdc = new System.Windows.Forms.Panel();
            this.txtMdcChsCode = new System.Windows.Forms.TextBox();
            this.cboChsCode = new System.Windows.Forms.ComboBox();
            this.lblCost = new System.Windows.Forms.Label();
            this.nebSellCount = new CalmeVik.BRIMETEC.Ctrl.EditNumBox();
            this.nebCost = new CalmeVik.BRIMETEC.Ctrl.EditNumBox();
            this.lblOutPrice = new System.Windows.Forms.Label();
            this.lblConsumptionID = new System.Windows.Forms.Label();
            this.nebPrice = new CalmeVik.CSharp.Ctrl.NumEditBox();
            this.label16 = new System.Windows.Forms.Label();
            this.nebAllSum = new CalmeVik.BRIMETEC.Ctrl.EditNumBox();
            this.lblAllSum = new System.Windows.Forms.Label();
            this.txtBarCode = new CalmeVik.BRIMETEC.Ctrl.TextBoxComm();
            this.nebCount = new CalmeVik.BRIMETEC.Ctrl.EditNumBox();
            this.label4 = new System.Windows.Forms.Label();
            this.lblCount = new System.Windows.Forms.Label();
            this.tabMdcChsPage = new System.Windows.Forms.TabPage();
            this.panel9 = new System.Windows.Forms.Panel();
            this.panel13 = new System.Windows.Forms.Panel();
            this.dgvSellChsList = new System.Windows.Forms.DataGridView();
            this.plnMdcChs = new System.Windows.Forms.Panel();
            this.txtMdcChsChsCode = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.nebChsCost = new CalmeVik.BRIMETEC.Ctrl.EditNumBox();
            this.lblChsConsumptionID = new System.Windows.Forms.Label();
            this.lblChsPrice = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.nebChsOutPrice = new CalmeVik.CSharp.Ctrl.NumEditBox();
            this.nebChsAllSum = new CalmeVik.BRIMETEC.Ctrl.EditNumBox();
            this.label11 = new System.Windows.Forms.Label();
            this.nudAmount = new System.Windows.Forms.NumericUpDown();
            this.lblAmount = new System.Windows.Forms.Label();
            this.txtChsID = new CalmeVik.BRIMETEC.Ctrl.TextBoxComm();
            this.txtCount = new CalmeVik.BRIMETEC.Ctrl.EditNumBox();
            this.lblChsCode = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.lblChsID = new System.Windows.Forms.Label();
            this.txtSellCount = new CalmeVik.BRIMETEC.Ctrl.EditNumBox();
            this.label15 = new System.Windows.Forms.Label();
            this.tabRHPS = new System.Windows.Forms.TabPage();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.pnlRHPSMdc = new System.Windows.Forms.Panel();
            this.dgvRHPSMdc = new System.Windows.Forms.DataGridView();
            this.pnlRHPSInfo = new System.Windows.Forms.Panel();
            this.lblAmountUnit = new System.Windows.Forms.Label();
            this.lblRHPSAmount = new System.Windows.Forms.Label();
            this.numRHPSCost = new CalmeVik.BRIMETEC.Ctrl.EditNumBox();
            this.lblSubjectType = new System.Windows.Forms.Label();
            this.lblReviewDruggist = new System.Windows.Forms.Label();
            this.lblAllocateDruggist = new System.Windows.Forms.Label();
            this.lblDoctor = new System.Windows.Forms.Label();
            this.lblAge = new System.Windows.Forms.Label();
            this.lblSex = new System.Windows.Forms.Label();
            this.lblName = new System.Windows.Forms.Label();
            this.lblIllness = new System.Windows.Forms.Label();
            this.lblRHPS_NO = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.lblDialog = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.prescriptionPage = new CalmeVik.BRIMETEC.Ctrl.PagePrescription();
            this.numRHPSSum = new CalmeVik.BRIMETEC.Ctrl.EditNumBox();
            this.lblRHPSSum = new System.Windows.Forms.Label();
            this.txtRHPSNo = new System.Windows.Forms.TextBox();
            this.lblRHPS_ID = new System.Windows.Forms.Label();
            this.imlTreeNode = new System.Windows.Forms.ImageList(this.components);
            this.lblPatientID = new System.Windows.Forms.Label();
            this.cboDoctor = new System.Windows.Forms.ComboBox();
            this.lblSeller = new System.Windows.Forms.Label();
            this.cboPayWay = new System.Windows.Forms.ComboBox();
            this.lblPayWay = new System.Windows.Forms.Label();
            this.lblPaientMSG = new System.Windows.Forms.Label();
            this.dgvPatientInfo = new System.Windows.Forms.DataGridView();
            this.lblPayChsSum = new System.Windows.Forms.Label();
            this.panel11 = new System.Windows.Forms.Panel();
            this.spItemFees = new System.Windows.Forms.SplitContainer();
            this.panel10 = new System.Windows.Forms.Panel();
            this.dgvInfos = new System.Windows.Forms.DataGridView();
            this.panel7 = new System.Windows.Forms.Panel();
            this.lblState = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.numFeesPrice = new CalmeVik.CSharp.Ctrl.NumEditBox();
            this.lblFeesID = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.nebSum = new CalmeVik.BRIMETEC.Ctrl.EditNumBox();
            this.numCount = new CalmeVik.BRIMETEC.Ctrl.EditNumBox();
            this.txtMPChsCode = new System.Windows.Forms.TextBox();
            this.cboMPChsCode = new System.Windows.Forms.ComboBox();
            this.label29 = new System.Windows.Forms.Label();
            this.txtPatientName = new System.Windows.Forms.TextBox();
            this.label30 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.txtMPName = new System.Windows.Forms.TextBox();
            this.label32 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.pnlMemberInfo = new System.Windows.Forms.Panel();
            this.gpbMemberInfo = new System.Windows.Forms.GroupBox();
            this.txtUserID = new CalmeVik.BRIMETEC.Ctrl.TextBoxComm();
            this.lblID = new System.Windows.Forms.Label();
            this.nebDiscount = new CalmeVik.BRIMETEC.Ctrl.EditNumBox();
            this.lblDiscount = new System.Windows.Forms.Label();
            this.txtCardState = new CalmeVik.BRIMETEC.Ctrl.TextBoxComm();
            this.lblCardState = new System.Windows.Forms.Label();
            this.nebCash = new CalmeVik.BRIMETEC.Ctrl.EditNumBox();
            this.nebFraction = new CalmeVik.BRIMETEC.Ctrl.EditNumBox();
            this.txtIdentity = new CalmeVik.BRIMETEC.Ctrl.TextBoxComm();
            this.dtpBirthday = new CalmeVik.CSharp.Ctrl.DateEdit();
            this.rdbMan = new System.Windows.Forms.RadioButton();
            this.rdbWoman = new System.Windows.Forms.RadioButton();
            this.txtName = new CalmeVik.BRIMETEC.Ctrl.TextBoxComm();
            this.label5 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.nebAllFraction = new CalmeVik.BRIMETEC.Ctrl.EditNumBox();
            this.nebCurFraction = new CalmeVik.BRIMETEC.Ctrl.EditNumBox();
            this.nebAllCash = new CalmeVik.BRIMETEC.Ctrl.EditNumBox();
            this.nebCurPay = new CalmeVik.BRIMETEC.Ctrl.EditNumBox();
            this.lblAllFraction = new System.Windows.Forms.Label();
            this.lblAllCash = new System.Windows.Forms.Label();
            this.lblCurFraction = new System.Windows.Forms.Label();
            this.lblCurPay = new System.Windows.Forms.Label();
            this.gpbMember = new System.Windows.Forms.GroupBox();
            this.label21 = new System.Windows.Forms.Label();
            this.txtDrugName = new System.Windows.Forms.TextBox();
            this.cboMemberDrugName = new System.Windows.Forms.ComboBox();
            this.txtPhone = new System.Windows.Forms.TextBox();
            this.rdoPhone = new System.Windows.Forms.RadioButton();
            this.txtIdentityCard = new CalmeVik.BRIMETEC.Ctrl.TextBoxComm();
            this.txtID = new CalmeVik.BRIMETEC.Ctrl.TextBoxComm();
            this.rdbID = new System.Windows.Forms.RadioButton();
            this.rdbIdentityCard = new System.Windows.Forms.RadioButton();
            this.stbSell = new System.Windows.Forms.StatusStrip();
            this.tsslRegsiterText = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsslRegsiter = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsslWorkerText = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsslWorker = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsslRoleText = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsslRole = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsslDateText = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsslDate = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsslTimeText = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsslTime = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsslConnectStateText = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsslConnectState = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsslReConnect = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsslSoundText = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsslSoundState = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsslMsg = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsslCopyRightText = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsslCopyRight = new System.Windows.Forms.ToolStripStatusLabel();
            this.tmrSell = new System.Windows.Forms.Timer(this.components);
            this.panel3 = new System.Windows.Forms.Panel();
            this.helpBRIMETEC = new System.Windows.Forms.HelpProvider();
            this.error = new System.Windows.Forms.ErrorProvider(this.components);
            this.cmsSellMdc = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnu_PMDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_Delete = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmSplit = new System.Windows.Forms.ToolStripSeparator();
            this.mnu_Discount = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_PMDiscount = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_Pay = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_MemberPay = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_SellCancel = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem7 = new System.Windows.Forms.ToolStripSeparator();
            this.mnu_Find = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuMember = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuLogin = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_Fill = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_Effective = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripSeparator();
            this.mnu_Lost = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_Logout = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripSeparator();
            this.mnu_ReturnMoney = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem8 = new System.Windows.Forms.ToolStripSeparator();
            this.mnu_UserLogout = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_Password = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem10 = new System.Windows.Forms.ToolStripSeparator();
            this.mnu_DekayPay = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_RegisterPrescribe = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_ScrapsMdc = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem13 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuClearFees = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_ReturnMdc = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.mnu_OpenCash = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_Print = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_PosDisposition = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.nmu_Cacl = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_Help = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsRHPS = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem9 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnu_Discount_RHPS = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_Pay_RHPS = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_MemberPay_RHPS = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem14 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.mnu_Find_RHPS = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuMember_RHPS = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMemberLogin_RHPS = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMemberFilled_RHPS = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMemberEffect_RHPS = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuMemberLost_RHPS = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMemberLogout_RHPS = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuMemberReturn_RHPS = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.mnu_UserLogout_RHPS = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_Password_RHPS = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.mnu_DekayPayRHPS = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem26 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_ScrapsMdc_RHPS = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem11 = new System.Windows.Forms.ToolStripSeparator();
            this.mnu_ClearFees = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_ReturnMdc_RHPS = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.mnu_OpenCash_RHPS = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_Print_RHPS = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_PosDisposition_RHPS = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.nmu_Cacl_RHPS = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_Help_RHPS = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.mnu_RefreshRHPS = new System.Windows.Forms.ToolStripMenuItem();
            this.spMain = new System.Windows.Forms.SplitContainer();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.txtCardID = new System.Windows.Forms.TextBox();
            this.txtPatientInfoChsCode = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.btnRegisteredLogin = new System.Windows.Forms.Button();
            this.label12 = new System.Windows.Forms.Label();
            this.cboPatientInfoChsCode = new System.Windows.Forms.ComboBox();
            this.tbpPerson = new System.Windows.Forms.TabControl();
            this.tbpTodayPatient = new System.Windows.Forms.TabPage();
            this.panel12 = new System.Windows.Forms.Panel();
            this.panel16 = new System.Windows.Forms.Panel();
            this.mnutShotCut = new System.Windows.Forms.MenuStrip();
            this.tsmiShortCut = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuEditPrice = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuResiger = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDekayPay = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuOther = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDiscount = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuExit = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPay = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMemberPay = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuOpenCashBoxToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPrintToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.posDispositionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuReturnMdc = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSellCancel = new System.Windows.Forms.ToolStripMenuItem();
            this.tmnuUserLogout = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuMemberLogin = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMemberFill = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMemberLost = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMemberEffective = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMemberLogout = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMemberReturnMoney = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPassword = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFind = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCalc = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuEditFraction = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuScrapsMdc = new System.Windows.Forms.ToolStripMenuItem();
            this.panel15 = new System.Windows.Forms.Panel();
            this.tbpMember = new System.Windows.Forms.TabPage();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSellList)).BeginInit();
            this.tabSellMdc.SuspendLayout();
            this.tabMdcPage.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel8.SuspendLayout();
            this.plnMdc.SuspendLayout();
            this.tabMdcChsPage.SuspendLayout();
            this.panel9.SuspendLayout();
            this.panel13.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSellChsList)).BeginInit();
            this.plnMdcChs.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudAmount)).BeginInit();
            this.tabRHPS.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.pnlRHPSMdc.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRHPSMdc)).BeginInit();
            this.pnlRHPSInfo.SuspendLayout();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPatientInfo)).BeginInit();
            this.panel11.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spItemFees)).BeginInit();
            this.spItemFees.Panel1.SuspendLayout();
            this.spItemFees.Panel2.SuspendLayout();
            this.spItemFees.SuspendLayout();
            this.panel10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvInfos)).BeginInit();
            this.panel7.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.pnlMemberInfo.SuspendLayout();
            this.gpbMemberInfo.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.gpbMember.SuspendLayout();
            this.stbSell.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.error)).BeginInit();
            this.cmsSellMdc.SuspendLayout();
            this.cmsRHPS.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spMain)).BeginInit();
            this.spMain.Panel1.SuspendLayout();
            this.spMain.Panel2.SuspendLayout();
            this.spMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.tbpPerson.SuspendLayout();
            this.tbpTodayPatient.SuspendLayout();
            this.panel12.SuspendLayout();
            this.panel16.SuspendLayout();
            this.mnutShotCut.SuspendLayout();
            this.panel15.SuspendLayout();
            this.tbpMember.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblBarCode
            // 
            this.lblBarCode.AutoSize = true;
            this.lblBarCode.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblBarCode.ForeColor = System.Drawing.Color.Navy;
            this.lblBarCode.Location = new System.Drawing.Point(-15, 8);
            this.lblBarCode.Name = "lblBarCode";
            this.lblBarCode.Size = new System.Drawing.Size(83, 12);
            this.lblBarCode.TabIndex = 0;
            this.lblBarCode.Text = "扫描条形码：";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.ForeColor = System.Drawing.Color.Navy;
            this.label2.Location = new System.Drawing.Point(167, 8);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(83, 12);
            this.label2.TabIndex = 1;
            this.label2.Text = "输入拼音码：";
            // 
            // txtChsCode
            // 
            this.txtChsCode.DropDownWidth = 600;
            this.txtChsCode.FormattingEnabled = true;
            this.txtChsCode.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtChsCode.Location = new System.Drawing.Point(262, 10);
            this.txtChsCode.Name = "txtChsCode";
            this.txtChsCode.Size = new System.Drawing.Size(100, 20);
            this.txtChsCode.TabIndex = 28;
            this.txtChsCode.SelectedIndexChanged += new System.EventHandler(this.txtChsCode_SelectedIndexChanged);
            this.txtChsCode.Click += new System.EventHandler(this.txtChsCode_Click);
            this.txtChsCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtChsCode_KeyDown);
            this.txtChsCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtChsCode_KeyPress);
            this.txtChsCode.Leave += new System.EventHandler(this.txtChsCode_Leave);
            // 
            // dgvSellList
            // 
            this.dgvSellList.AllowUserToAddRows = false;
            this.dgvSellList.BackgroundColor = System.Drawing.Color.White;
            this.dgvSellList.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgvSellList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvSellList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvSellList.Location = new System.Drawing.Point(0, 0);
            this.dgvSellList.MultiSelect = false;
            this.dgvSellList.Name = "dgvSellList";
            this.dgvSellList.RowTemplate.Height = 23;
            this.dgvSellList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvSellList.Size = new System.Drawing.Size(624, 96);
            this.dgvSellList.TabIndex = 4;
            this.dgvSellList.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvSellList_CellValueChanged);
            this.dgvSellList.RowsRemoved += new System.Windows.Forms.DataGridViewRowsRemovedEventHandler(this.dgvSellList_RowsRemoved);
            this.dgvSellList.SelectionChanged += new System.EventHandler(this.dgvSellList_SelectionChanged);
            this.dgvSellList.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dgvSellList_MouseDown);
            // 
            // tabSellMdc
            // 
            this.tabSellMdc.Controls.Add(this.tabMdcPage);
            this.tabSellMdc.Controls.Add(this.tabMdcChsPage);
            this.tabSellMdc.Controls.Add(this.tabRHPS);
            this.tabSellMdc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabSellMdc.ImageList = this.imlTreeNode;
            this.tabSellMdc.Location = new System.Drawing.Point(0, 0);
            this.tabSellMdc.Name = "tabSellMdc";
            this.tabSellMdc.SelectedIndex = 0;
            this.tabSellMdc.Size = new System.Drawing.Size(638, 232);
            this.tabSellMdc.TabIndex = 12;
            this.tabSellMdc.SelectedIndexChanged += new System.EventHandler(this.tabSellMdc_SelectedIndexChanged);
            // 
            // tabMdcPage
            // 
            this.tabMdcPage.Controls.Add(this.panel5);
            this.tabMdcPage.ImageIndex = 12;
            this.tabMdcPage.Location = new System.Drawing.Point(4, 23);
            this.tabMdcPage.Name = "tabMdcPage";
            this.tabMdcPage.Padding = new System.Windows.Forms.Padding(3);
            this.tabMdcPage.Size = new System.Drawing.Size(630, 205);
            this.tabMdcPage.TabIndex = 0;
            this.tabMdcPage.Text = "药品";
            this.tabMdcPage.UseVisualStyleBackColor = true;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.panel6);
            this.panel5.Controls.Add(this.plnMdc);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel5.Location = new System.Drawing.Point(3, 3);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(624, 199);
            this.panel5.TabIndex = 19;
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.panel8);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel6.Location = new System.Drawing.Point(0, 103);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(624, 96);
            this.panel6.TabIndex = 19;
            // 
            // panel8
            // 
            this.panel8.Controls.Add(this.dgvSellList);
            this.panel8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel8.Location = new System.Drawing.Point(0, 0);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(624, 96);
            this.panel8.TabIndex = 6;
            // 
            // plnMdc
            // 
            this.plnMdc.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.plnMdc.Controls.Add(this.txtMdcChsCode);
            this.plnMdc.Controls.Add(this.cboChsCode);
            this.plnMdc.Controls.Add(this.lblCost);
            this.plnMdc.Controls.Add(this.nebSellCount);
            this.plnMdc.Controls.Add(this.nebCost);
            this.plnMdc.Controls.Add(this.lblOutPrice);
            this.plnMdc.Controls.Add(this.lblConsumptionID);
            this.plnMdc.Controls.Add(this.nebPrice);
            this.plnMdc.Controls.Add(this.label16);
            this.plnMdc.Controls.Add(this.nebAllSum);
            this.plnMdc.Controls.Add(this.lblAllSum);
            this.plnMdc.Controls.Add(this.txtBarCode);
            this.plnMdc.Controls.Add(this.nebCount);
            this.plnMdc.Controls.Add(this.label2);
            this.plnMdc.Controls.Add(this.label4);
            this.plnMdc.Controls.Add(this.lblBarCode);
            this.plnMdc.Controls.Add(this.lblCount);
            this.plnMdc.Dock = System.Windows.Forms.DockStyle.Top;
            this.plnMdc.Location = new System.Drawing.Point(0, 0);
            this.plnMdc.Name = "plnMdc";
            this.plnMdc.Size = new System.Drawing.Size(624, 103);
            this.plnMdc.TabIndex = 18;
            this.plnMdc.MouseDown += new System.Windows.Forms.MouseEventHandler(this.plnMdc_MouseDown);
            // 
            // txtMdcChsCode
            // 
            this.txtMdcChsCode.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtMdcChsCode.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtMdcChsCode.Location = new System.Drawing.Point(244, 4);
            this.txtMdcChsCode.Name = "txtMdcChsCode";
            this.txtMdcChsCode.Size = new System.Drawing.Size(83, 21);
            this.txtMdcChsCode.TabIndex = 31;
            this.txtMdcChsCode.Enter += new System.EventHandler(this.txtMdcChsCode_Enter);
            this.txtMdcChsCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtMdcChsCode_KeyDown);
            // 
            // cboChsCode
            // 
            this.cboChsCode.DropDownWidth = 600;
            this.cboChsCode.FormattingEnabled = true;
            this.cboChsCode.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.cboChsCode.Location = new System.Drawing.Point(244, 5);
            this.cboChsCode.Name = "cboChsCode";
            this.cboChsCode.Size = new System.Drawing.Size(100, 20);
            this.cboChsCode.TabIndex = 28;
            this.cboChsCode.SelectedIndexChanged += new System.EventHandler(this.cboChsCode_SelectedIndexChanged);
            this.cboChsCode.Click += new System.EventHandler(this.cboChsCode_Click);
            this.cboChsCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboChsCode_KeyDown);
            this.cboChsCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboChsCode_KeyPress);
            this.cboChsCode.Leave += new System.EventHandler(this.cboChsCode_Leave);
            // 
            // lblCost
            // 
            this.lblCost.AutoSize = true;
            this.lblCost.Location = new System.Drawing.Point(450, 101);
            this.lblCost.Name = "lblCost";
            this.lblCost.Size = new System.Drawing.Size(29, 12);
            this.lblCost.TabIndex = 3;
            this.lblCost.Text = "成本";
            this.lblCost.Visible = false;
            // 
            // nebSellCount
            // 
            this.nebSellCount.FoucDownContrl = null;
            this.nebSellCount.FoucEnterContrl = null;
            this.nebSellCount.FoucLeftContrl = null;
            this.nebSellCount.FoucRightContrl = null;
            this.nebSellCount.FoucUpContrl = null;
            this.nebSellCount.Location = new System.Drawing.Point(244, 35);
            this.nebSellCount.Name = "nebSellCount";
            this.nebSellCount.Size = new System.Drawing.Size(100, 21);
            this.nebSellCount.TabIndex = 27;
            this.nebSellCount.Enter += new System.EventHandler(this.nebSellCount_Enter);
            this.nebSellCount.KeyDown += new System.Windows.Forms.KeyEventHandler(this.nebSellCount_KeyDown);
            this.nebSellCount.Validating += new System.ComponentModel.CancelEventHandler(this.nebSellCount_Validating);
            // 
            // nebCost
            // 
            this.nebCost.DecimalLength = 2;
            this.nebCost.FoucDownContrl = null;
            this.nebCost.FoucEnterContrl = null;
            this.nebCost.FoucLeftContrl = null;
            this.nebCost.FoucRightContrl = null;
            this.nebCost.FoucUpContrl = null;
            this.nebCost.Location = new System.Drawing.Point(497, 92);
            this.nebCost.Name = "nebCost";
            this.nebCost.ReadOnly = true;
            this.nebCost.Size = new System.Drawing.Size(100, 21);
            this.nebCost.TabIndex = 2;
            this.nebCost.Text = "0.00";
            this.nebCost.Visible = false;
            // 
            // lblOutPrice
            // 
            this.lblOutPrice.AutoSize = true;
            this.lblOutPrice.Location = new System.Drawing.Point(32, 70);
            this.lblOutPrice.Name = "lblOutPrice";
            this.lblOutPrice.Size = new System.Drawing.Size(29, 12);
            this.lblOutPrice.TabIndex = 24;
            this.lblOutPrice.Text = "单价";
            // 
            // lblConsumptionID
            // 
            this.lblConsumptionID.AutoSize = true;
            this.lblConsumptionID.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblConsumptionID.ForeColor = System.Drawing.Color.Navy;
            this.lblConsumptionID.Location = new System.Drawing.Point(414, 25);
            this.lblConsumptionID.Name = "lblConsumptionID";
            this.lblConsumptionID.Size = new System.Drawing.Size(117, 12);
            this.lblConsumptionID.TabIndex = 5;
            this.lblConsumptionID.Text = "X090101000000001";
            // 
            // nebPrice
            // 
            this.nebPrice.DecimalLength = 2;
            this.nebPrice.Enabled = false;
            this.nebPrice.Location = new System.Drawing.Point(61, 67);
            this.nebPrice.Name = "nebPrice";
            this.nebPrice.Size = new System.Drawing.Size(100, 21);
            this.nebPrice.TabIndex = 23;
            this.nebPrice.Text = "0.00";
            this.nebPrice.KeyDown += new System.Windows.Forms.KeyEventHandler(this.nebPrice_KeyDown);
            this.nebPrice.Validating += new System.ComponentModel.CancelEventHandler(this.nebPrice_Validating);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(402, 8);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(53, 12);
            this.label16.TabIndex = 4;
            this.label16.Text = "消费单号";
            // 
            // nebAllSum
            // 
            this.nebAllSum.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.nebAllSum.DecimalLength = 2;
            this.nebAllSum.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.nebAllSum.FoucDownContrl = null;
            this.nebAllSum.FoucEnterContrl = null;
            this.nebAllSum.FoucLeftContrl = null;
            this.nebAllSum.FoucRightContrl = null;
            this.nebAllSum.FoucUpContrl = null;
            this.nebAllSum.Location = new System.Drawing.Point(416, 60);
            this.nebAllSum.Name = "nebAllSum";
            this.nebAllSum.ReadOnly = true;
            this.nebAllSum.Size = new System.Drawing.Size(109, 29);
            this.nebAllSum.TabIndex = 1;
            this.nebAllSum.Text = "0.00";
            // 
            // lblAllSum
            // 
            this.lblAllSum.AutoSize = true;
            this.lblAllSum.Location = new System.Drawing.Point(402, 41);
            this.lblAllSum.Name = "lblAllSum";
            this.lblAllSum.Size = new System.Drawing.Size(29, 12);
            this.lblAllSum.TabIndex = 0;
            this.lblAllSum.Text = "小计";
            // 
            // txtBarCode
            // 
            this.txtBarCode.FoucDownContrl = null;
            this.txtBarCode.FoucEnterContrl = null;
            this.txtBarCode.FoucLeftContrl = null;
            this.txtBarCode.FoucRightContrl = null;
            this.txtBarCode.FoucUpContrl = null;
            this.txtBarCode.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtBarCode.Location = new System.Drawing.Point(62, 5);
            this.txtBarCode.Name = "txtBarCode";
            this.txtBarCode.Size = new System.Drawing.Size(100, 21);
            this.txtBarCode.TabIndex = 2;
            this.txtBarCode.Enter += new System.EventHandler(this.txtBarCode_Enter);
            this.txtBarCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBarCode_KeyDown);
            // 
            // nebCount
            // 
            this.nebCount.Enabled = false;
            this.nebCount.FoucDownContrl = null;
            this.nebCount.FoucEnterContrl = null;
            this.nebCount.FoucLeftContrl = null;
            this.nebCount.FoucRightContrl = null;
            this.nebCount.FoucUpContrl = null;
            this.nebCount.Location = new System.Drawing.Point(61, 36);
            this.nebCount.Name = "nebCount";
            this.nebCount.Size = new System.Drawing.Size(100, 21);
            this.nebCount.TabIndex = 16;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(8, 42);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 12);
            this.label4.TabIndex = 15;
            this.label4.Text = "当前库存";
            // 
            // lblCount
            // 
            this.lblCount.AutoSize = true;
            this.lblCount.Location = new System.Drawing.Point(209, 42);
            this.lblCount.Name = "lblCount";
            this.lblCount.Size = new System.Drawing.Size(29, 12);
            this.lblCount.TabIndex = 13;
            this.lblCount.Text = "数量";
            // 
            // tabMdcChsPage
            // 
            this.tabMdcChsPage.Controls.Add(this.panel9);
            this.tabMdcChsPage.ImageIndex = 10;
            this.tabMdcChsPage.Location = new System.Drawing.Point(4, 23);
            this.tabMdcChsPage.Name = "tabMdcChsPage";
            this.tabMdcChsPage.Padding = new System.Windows.Forms.Padding(3);
            this.tabMdcChsPage.Size = new System.Drawing.Size(630, 205);
            this.tabMdcChsPage.TabIndex = 1;
            this.tabMdcChsPage.Text = "中药";
            this.tabMdcChsPage.UseVisualStyleBackColor = true;
            // 
            // panel9
            // 
            this.panel9.Controls.Add(this.panel13);
            this.panel9.Controls.Add(this.plnMdcChs);
            this.panel9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel9.Location = new System.Drawing.Point(3, 3);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(624, 199);
            this.panel9.TabIndex = 0;
            // 
            // panel13
            // 
            this.panel13.Controls.Add(this.dgvSellChsList);
            this.panel13.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel13.Location = new System.Drawing.Point(0, 115);
            this.panel13.Name = "panel13";
            this.panel13.Size = new System.Drawing.Size(624, 84);
            this.panel13.TabIndex = 23;
            // 
            // dgvSellChsList
            // 
            this.dgvSellChsList.AllowUserToAddRows = false;
            this.dgvSellChsList.BackgroundColor = System.Drawing.Color.White;
            this.dgvSellChsList.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgvSellChsList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvSellChsList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvSellChsList.Location = new System.Drawing.Point(0, 0);
            this.dgvSellChsList.MultiSelect = false;
            this.dgvSellChsList.Name = "dgvSellChsList";
            this.dgvSellChsList.RowTemplate.Height = 23;
            this.dgvSellChsList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvSellChsList.Size = new System.Drawing.Size(624, 84);
            this.dgvSellChsList.TabIndex = 21;
            this.dgvSellChsList.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvSellChsList_CellValueChanged);
            this.dgvSellChsList.RowsRemoved += new System.Windows.Forms.DataGridViewRowsRemovedEventHandler(this.dgvSellChsList_RowsRemoved);
            this.dgvSellChsList.SelectionChanged += new System.EventHandler(this.dgvSellChsList_SelectionChanged);
            this.dgvSellChsList.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dgvSellChsList_MouseDown);
            // 
            // plnMdcChs
            // 
            this.plnMdcChs.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.plnMdcChs.Controls.Add(this.txtMdcChsChsCode);
            this.plnMdcChs.Controls.Add(this.label1);
            this.plnMdcChs.Controls.Add(this.nebChsCost);
            this.plnMdcChs.Controls.Add(this.lblChsConsumptionID);
            this.plnMdcChs.Controls.Add(this.lblChsPrice);
            this.plnMdcChs.Controls.Add(this.label17);
            this.plnMdcChs.Controls.Add(this.nebChsOutPrice);
            this.plnMdcChs.Controls.Add(this.txtChsCode);
            this.plnMdcChs.Controls.Add(this.nebChsAllSum);
            this.plnMdcChs.Controls.Add(this.label11);
            this.plnMdcChs.Controls.Add(this.nudAmount);
            this.plnMdcChs.Controls.Add(this.lblAmount);
            this.plnMdcChs.Controls.Add(this.txtChsID);
            this.plnMdcChs.Controls.Add(this.txtCount);
            this.plnMdcChs.Controls.Add(this.lblChsCode);
            this.plnMdcChs.Controls.Add(this.label13);
            this.plnMdcChs.Controls.Add(this.lblChsID);
            this.plnMdcChs.Controls.Add(this.txtSellCount);
            this.plnMdcChs.Controls.Add(this.label15);
            this.plnMdcChs.Dock = System.Windows.Forms.DockStyle.Top;
            this.plnMdcChs.Location = new System.Drawing.Point(0, 0);
            this.plnMdcChs.Name = "plnMdcChs";
            this.plnMdcChs.Size = new System.Drawing.Size(624, 115);
            this.plnMdcChs.TabIndex = 19;
            this.plnMdcChs.MouseDown += new System.Windows.Forms.MouseEventHandler(this.plnMdcChs_MouseDown);
            // 
            // txtMdcChsChsCode
            // 
            this.txtMdcChsChsCode.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtMdcChsChsCode.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtMdcChsChsCode.Location = new System.Drawing.Point(262, 10);
            this.txtMdcChsChsCode.Name = "txtMdcChsChsCode";
            this.txtMdcChsChsCode.Size = new System.Drawing.Size(82, 21);
            this.txtMdcChsChsCode.TabIndex = 32;
            this.txtMdcChsChsCode.Enter += new System.EventHandler(this.txtMdcChsChsCode_Enter);
            this.txtMdcChsChsCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtMdcChsChsCode_KeyDown);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(543, 125);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(29, 12);
            this.label1.TabIndex = 7;
            this.label1.Text = "成本";
            this.label1.Visible = false;
            // 
            // nebChsCost
            // 
            this.nebChsCost.DecimalLength = 4;
            this.nebChsCost.FoucDownContrl = null;
            this.nebChsCost.FoucEnterContrl = null;
            this.nebChsCost.FoucLeftContrl = null;
            this.nebChsCost.FoucRightContrl = null;
            this.nebChsCost.FoucUpContrl = null;
            this.nebChsCost.Location = new System.Drawing.Point(578, 116);
            this.nebChsCost.Name = "nebChsCost";
            this.nebChsCost.ReadOnly = true;
            this.nebChsCost.Size = new System.Drawing.Size(100, 21);
            this.nebChsCost.TabIndex = 6;
            this.nebChsCost.Text = "0.0000";
            this.nebChsCost.Visible = false;
            // 
            // lblChsConsumptionID
            // 
            this.lblChsConsumptionID.AutoSize = true;
            this.lblChsConsumptionID.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblChsConsumptionID.ForeColor = System.Drawing.Color.Navy;
            this.lblChsConsumptionID.Location = new System.Drawing.Point(423, 33);
            this.lblChsConsumptionID.Name = "lblChsConsumptionID";
            this.lblChsConsumptionID.Size = new System.Drawing.Size(110, 12);
            this.lblChsConsumptionID.TabIndex = 9;
            this.lblChsConsumptionID.Text = "Z09010100000001";
            // 
            // lblChsPrice
            // 
            this.lblChsPrice.AutoSize = true;
            this.lblChsPrice.Location = new System.Drawing.Point(29, 67);
            this.lblChsPrice.Name = "lblChsPrice";
            this.lblChsPrice.Size = new System.Drawing.Size(29, 12);
            this.lblChsPrice.TabIndex = 30;
            this.lblChsPrice.Text = "单价";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(414, 12);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(53, 12);
            this.label17.TabIndex = 8;
            this.label17.Text = "消费单号";
            // 
            // nebChsOutPrice
            // 
            this.nebChsOutPrice.DecimalLength = 4;
            this.nebChsOutPrice.Enabled = false;
            this.nebChsOutPrice.Location = new System.Drawing.Point(71, 65);
            this.nebChsOutPrice.Name = "nebChsOutPrice";
            this.nebChsOutPrice.Size = new System.Drawing.Size(100, 21);
            this.nebChsOutPrice.TabIndex = 29;
            this.nebChsOutPrice.Text = "0.0000";
            this.nebChsOutPrice.KeyDown += new System.Windows.Forms.KeyEventHandler(this.nebChsOutPrice_KeyDown);
            this.nebChsOutPrice.Validating += new System.ComponentModel.CancelEventHandler(this.nebChsOutPrice_Validating);
            // 
            // nebChsAllSum
            // 
            this.nebChsAllSum.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.nebChsAllSum.DecimalLength = 4;
            this.nebChsAllSum.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.nebChsAllSum.FoucDownContrl = null;
            this.nebChsAllSum.FoucEnterContrl = null;
            this.nebChsAllSum.FoucLeftContrl = null;
            this.nebChsAllSum.FoucRightContrl = null;
            this.nebChsAllSum.FoucUpContrl = null;
            this.nebChsAllSum.Location = new System.Drawing.Point(425, 72);
            this.nebChsAllSum.Name = "nebChsAllSum";
            this.nebChsAllSum.ReadOnly = true;
            this.nebChsAllSum.Size = new System.Drawing.Size(105, 29);
            this.nebChsAllSum.TabIndex = 5;
            this.nebChsAllSum.Text = "0.0000";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(414, 53);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(29, 12);
            this.label11.TabIndex = 4;
            this.label11.Text = "小计";
            // 
            // nudAmount
            // 
            this.nudAmount.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.nudAmount.Location = new System.Drawing.Point(262, 65);
            this.nudAmount.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudAmount.Name = "nudAmount";
            this.nudAmount.Size = new System.Drawing.Size(100, 21);
            this.nudAmount.TabIndex = 24;
            this.nudAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudAmount.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudAmount.Enter += new System.EventHandler(this.nudAmount_Enter);
            this.nudAmount.KeyDown += new System.Windows.Forms.KeyEventHandler(this.nudAmount_KeyDown);
            this.nudAmount.Validating += new System.ComponentModel.CancelEventHandler(this.nudAmount_Validating);
            // 
            // lblAmount
            // 
            this.lblAmount.AutoSize = true;
            this.lblAmount.Location = new System.Drawing.Point(215, 67);
            this.lblAmount.Name = "lblAmount";
            this.lblAmount.Size = new System.Drawing.Size(29, 12);
            this.lblAmount.TabIndex = 6;
            this.lblAmount.Text = "剂量";
            // 
            // txtChsID
            // 
            this.txtChsID.FoucDownContrl = null;
            this.txtChsID.FoucEnterContrl = null;
            this.txtChsID.FoucLeftContrl = null;
            this.txtChsID.FoucRightContrl = this.txtChsCode;
            this.txtChsID.FoucUpContrl = null;
            this.txtChsID.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtChsID.Location = new System.Drawing.Point(71, 10);
            this.txtChsID.MaxLength = 8;
            this.txtChsID.Name = "txtChsID";
            this.txtChsID.Size = new System.Drawing.Size(100, 21);
            this.txtChsID.TabIndex = 2;
            this.txtChsID.Enter += new System.EventHandler(this.txtChsID_Enter);
            this.txtChsID.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtChsID_KeyDown);
            // 
            // txtCount
            // 
            this.txtCount.Enabled = false;
            this.txtCount.FoucDownContrl = null;
            this.txtCount.FoucEnterContrl = null;
            this.txtCount.FoucLeftContrl = null;
            this.txtCount.FoucRightContrl = null;
            this.txtCount.FoucUpContrl = null;
            this.txtCount.Location = new System.Drawing.Point(71, 37);
            this.txtCount.Name = "txtCount";
            this.txtCount.Size = new System.Drawing.Size(100, 21);
            this.txtCount.TabIndex = 16;
            // 
            // lblChsCode
            // 
            this.lblChsCode.AutoSize = true;
            this.lblChsCode.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblChsCode.ForeColor = System.Drawing.Color.Navy;
            this.lblChsCode.Location = new System.Drawing.Point(179, 13);
            this.lblChsCode.Name = "lblChsCode";
            this.lblChsCode.Size = new System.Drawing.Size(83, 12);
            this.lblChsCode.TabIndex = 1;
            this.lblChsCode.Text = "输入拼音码：";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(5, 39);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(53, 12);
            this.label13.TabIndex = 15;
            this.label13.Text = "当前库存";
            // 
            // lblChsID
            // 
            this.lblChsID.AutoSize = true;
            this.lblChsID.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblChsID.ForeColor = System.Drawing.Color.Navy;
            this.lblChsID.Location = new System.Drawing.Point(17, 13);
            this.lblChsID.Name = "lblChsID";
            this.lblChsID.Size = new System.Drawing.Size(45, 12);
            this.lblChsID.TabIndex = 0;
            this.lblChsID.Text = "中药ID";
            // 
            // txtSellCount
            // 
            this.txtSellCount.FoucDownContrl = null;
            this.txtSellCount.FoucEnterContrl = null;
            this.txtSellCount.FoucLeftContrl = null;
            this.txtSellCount.FoucRightContrl = null;
            this.txtSellCount.FoucUpContrl = this.txtChsCode;
            this.txtSellCount.Location = new System.Drawing.Point(262, 36);
            this.txtSellCount.Name = "txtSellCount";
            this.txtSellCount.Size = new System.Drawing.Size(100, 21);
            this.txtSellCount.TabIndex = 14;
            this.txtSellCount.Enter += new System.EventHandler(this.txtSellCount_Enter);
            this.txtSellCount.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSellCount_KeyDown);
            this.txtSellCount.Validating += new System.ComponentModel.CancelEventHandler(this.txtSellCount_Validating);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(215, 39);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(29, 12);
            this.label15.TabIndex = 13;
            this.label15.Text = "数量";
            // 
            // tabRHPS
            // 
            this.tabRHPS.Controls.Add(this.splitContainer1);
            this.tabRHPS.Controls.Add(this.panel4);
            this.tabRHPS.ImageIndex = 13;
            this.tabRHPS.Location = new System.Drawing.Point(4, 23);
            this.tabRHPS.Name = "tabRHPS";
            this.tabRHPS.Size = new System.Drawing.Size(630, 205);
            this.tabRHPS.TabIndex = 2;
            this.tabRHPS.Text = "处方";
            this.tabRHPS.UseVisualStyleBackColor = true;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 50);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Panel1Collapsed = true;
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.pnlRHPSMdc);
            this.splitContainer1.Panel2.Controls.Add(this.pnlRHPSInfo);
            this.splitContainer1.Size = new System.Drawing.Size(630, 155);
            this.splitContainer1.SplitterDistance = 229;
            this.splitContainer1.TabIndex = 1;
            // 
            // pnlRHPSMdc
            // 
            this.pnlRHPSMdc.Controls.Add(this.dgvRHPSMdc);
            this.pnlRHPSMdc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlRHPSMdc.Location = new System.Drawing.Point(0, 127);
            this.pnlRHPSMdc.Name = "pnlRHPSMdc";
            this.pnlRHPSMdc.Size = new System.Drawing.Size(630, 28);
            this.pnlRHPSMdc.TabIndex = 1;
            // 
            // dgvRHPSMdc
            // 
            this.dgvRHPSMdc.AllowUserToAddRows = false;
            this.dgvRHPSMdc.AllowUserToDeleteRows = false;
            this.dgvRHPSMdc.BackgroundColor = System.Drawing.Color.White;
            this.dgvRHPSMdc.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgvRHPSMdc.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvRHPSMdc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvRHPSMdc.Location = new System.Drawing.Point(0, 0);
            this.dgvRHPSMdc.MultiSelect = false;
            this.dgvRHPSMdc.Name = "dgvRHPSMdc";
            this.dgvRHPSMdc.ReadOnly = true;
            this.dgvRHPSMdc.RowTemplate.Height = 23;
            this.dgvRHPSMdc.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvRHPSMdc.Size = new System.Drawing.Size(630, 28);
            this.dgvRHPSMdc.TabIndex = 0;
            this.dgvRHPSMdc.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dgvRHPSMdc_MouseDown);
            // 
            // pnlRHPSInfo
            // 
            this.pnlRHPSInfo.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlRHPSInfo.Controls.Add(this.lblAmountUnit);
            this.pnlRHPSInfo.Controls.Add(this.lblRHPSAmount);
            this.pnlRHPSInfo.Controls.Add(this.numRHPSCost);
            this.pnlRHPSInfo.Controls.Add(this.lblSubjectType);
            this.pnlRHPSInfo.Controls.Add(this.lblReviewDruggist);
            this.pnlRHPSInfo.Controls.Add(this.lblAllocateDruggist);
            this.pnlRHPSInfo.Controls.Add(this.lblDoctor);
            this.pnlRHPSInfo.Controls.Add(this.lblAge);
            this.pnlRHPSInfo.Controls.Add(this.lblSex);
            this.pnlRHPSInfo.Controls.Add(this.lblName);
            this.pnlRHPSInfo.Controls.Add(this.lblIllness);
            this.pnlRHPSInfo.Controls.Add(this.lblRHPS_NO);
            this.pnlRHPSInfo.Controls.Add(this.label24);
            this.pnlRHPSInfo.Controls.Add(this.label27);
            this.pnlRHPSInfo.Controls.Add(this.label26);
            this.pnlRHPSInfo.Controls.Add(this.lblDialog);
            this.pnlRHPSInfo.Controls.Add(this.label25);
            this.pnlRHPSInfo.Controls.Add(this.label23);
            this.pnlRHPSInfo.Controls.Add(this.label22);
            this.pnlRHPSInfo.Controls.Add(this.label20);
            this.pnlRHPSInfo.Controls.Add(this.label19);
            this.pnlRHPSInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlRHPSInfo.Location = new System.Drawing.Point(0, 0);
            this.pnlRHPSInfo.Name = "pnlRHPSInfo";
            this.pnlRHPSInfo.Size = new System.Drawing.Size(630, 127);
            this.pnlRHPSInfo.TabIndex = 0;
            this.pnlRHPSInfo.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pnlRHPSInfo_MouseDown);
            // 
            // lblAmountUnit
            // 
            this.lblAmountUnit.AutoSize = true;
            this.lblAmountUnit.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblAmountUnit.Location = new System.Drawing.Point(381, 11);
            this.lblAmountUnit.Name = "lblAmountUnit";
            this.lblAmountUnit.Size = new System.Drawing.Size(29, 19);
            this.lblAmountUnit.TabIndex = 31;
            this.lblAmountUnit.Text = "剂";
            this.lblAmountUnit.Visible = false;
            // 
            // lblRHPSAmount
            // 
            this.lblRHPSAmount.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblRHPSAmount.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblRHPSAmount.Location = new System.Drawing.Point(335, 11);
            this.lblRHPSAmount.Name = "lblRHPSAmount";
            this.lblRHPSAmount.Size = new System.Drawing.Size(36, 23);
            this.lblRHPSAmount.TabIndex = 30;
            this.lblRHPSAmount.Text = "1";
            this.lblRHPSAmount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblRHPSAmount.Visible = false;
            // 
            // numRHPSCost
            // 
            this.numRHPSCost.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numRHPSCost.DecimalLength = 2;
            this.numRHPSCost.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.numRHPSCost.FoucDownContrl = null;
            this.numRHPSCost.FoucEnterContrl = null;
            this.numRHPSCost.FoucLeftContrl = null;
            this.numRHPSCost.FoucRightContrl = null;
            this.numRHPSCost.FoucUpContrl = null;
            this.numRHPSCost.Location = new System.Drawing.Point(297, 103);
            this.numRHPSCost.Name = "numRHPSCost";
            this.numRHPSCost.ReadOnly = true;
            this.numRHPSCost.Size = new System.Drawing.Size(113, 29);
            this.numRHPSCost.TabIndex = 32;
            this.numRHPSCost.Text = "0.00";
            this.numRHPSCost.Visible = false;
            // 
            // lblSubjectType
            // 
            this.lblSubjectType.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblSubjectType.Location = new System.Drawing.Point(335, 41);
            this.lblSubjectType.Name = "lblSubjectType";
            this.lblSubjectType.Size = new System.Drawing.Size(75, 22);
            this.lblSubjectType.TabIndex = 19;
            this.lblSubjectType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblReviewDruggist
            // 
            this.lblReviewDruggist.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblReviewDruggist.Location = new System.Drawing.Point(335, 90);
            this.lblReviewDruggist.Name = "lblReviewDruggist";
            this.lblReviewDruggist.Size = new System.Drawing.Size(75, 22);
            this.lblReviewDruggist.TabIndex = 18;
            this.lblReviewDruggist.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblAllocateDruggist
            // 
            this.lblAllocateDruggist.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblAllocateDruggist.Location = new System.Drawing.Point(193, 90);
            this.lblAllocateDruggist.Name = "lblAllocateDruggist";
            this.lblAllocateDruggist.Size = new System.Drawing.Size(75, 22);
            this.lblAllocateDruggist.TabIndex = 17;
            this.lblAllocateDruggist.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblDoctor
            // 
            this.lblDoctor.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblDoctor.Location = new System.Drawing.Point(62, 91);
            this.lblDoctor.Name = "lblDoctor";
            this.lblDoctor.Size = new System.Drawing.Size(75, 22);
            this.lblDoctor.TabIndex = 16;
            this.lblDoctor.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblAge
            // 
            this.lblAge.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblAge.Location = new System.Drawing.Point(227, 40);
            this.lblAge.Name = "lblAge";
            this.lblAge.Size = new System.Drawing.Size(41, 22);
            this.lblAge.TabIndex = 15;
            this.lblAge.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSex
            // 
            this.lblSex.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblSex.Location = new System.Drawing.Point(169, 40);
            this.lblSex.Name = "lblSex";
            this.lblSex.Size = new System.Drawing.Size(23, 22);
            this.lblSex.TabIndex = 14;
            this.lblSex.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblName
            // 
            this.lblName.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblName.Location = new System.Drawing.Point(62, 42);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(75, 22);
            this.lblName.TabIndex = 13;
            this.lblName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblIllness
            // 
            this.lblIllness.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblIllness.Location = new System.Drawing.Point(62, 65);
            this.lblIllness.Name = "lblIllness";
            this.lblIllness.Size = new System.Drawing.Size(348, 22);
            this.lblIllness.TabIndex = 12;
            this.lblIllness.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblRHPS_NO
            // 
            this.lblRHPS_NO.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblRHPS_NO.Location = new System.Drawing.Point(62, 14);
            this.lblRHPS_NO.Name = "lblRHPS_NO";
            this.lblRHPS_NO.Size = new System.Drawing.Size(101, 22);
            this.lblRHPS_NO.TabIndex = 11;
            this.lblRHPS_NO.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(274, 96);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(53, 12);
            this.label24.TabIndex = 10;
            this.label24.Text = "审核人员";
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(137, 96);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(53, 12);
            this.label27.TabIndex = 9;
            this.label27.Text = "调剂人员";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(27, 96);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(29, 12);
            this.label26.TabIndex = 8;
            this.label26.Text = "医师";
            // 
            // lblDialog
            // 
            this.lblDialog.AutoSize = true;
            this.lblDialog.Location = new System.Drawing.Point(6, 71);
            this.lblDialog.Name = "lblDialog";
            this.lblDialog.Size = new System.Drawing.Size(53, 12);
            this.lblDialog.TabIndex = 7;
            this.lblDialog.Text = "疾病名称";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(298, 47);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(29, 12);
            this.label25.TabIndex = 6;
            this.label25.Text = "科别";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(198, 47);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(29, 12);
            this.label23.TabIndex = 4;
            this.label23.Text = "年龄";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(137, 47);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(29, 12);
            this.label22.TabIndex = 3;
            this.label22.Text = "性别";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(27, 50);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(29, 12);
            this.label20.TabIndex = 2;
            this.label20.Text = "姓名";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(3, 23);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(53, 12);
            this.label19.TabIndex = 1;
            this.label19.Text = "处方编号";
            // 
            // panel4
            // 
            this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel4.Controls.Add(this.prescriptionPage);
            this.panel4.Controls.Add(this.numRHPSSum);
            this.panel4.Controls.Add(this.lblRHPSSum);
            this.panel4.Controls.Add(this.txtRHPSNo);
            this.panel4.Controls.Add(this.lblRHPS_ID);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(630, 50);
            this.panel4.TabIndex = 0;
            // 
            // prescriptionPage
            // 
            this.prescriptionPage.CurrentPrescriptionID = "";
            this.prescriptionPage.Location = new System.Drawing.Point(452, 11);
            this.prescriptionPage.Name = "prescriptionPage";
            this.prescriptionPage.PageCount = 0;
            this.prescriptionPage.PaientID = "0";
            this.prescriptionPage.Size = new System.Drawing.Size(223, 31);
            this.prescriptionPage.TabIndex = 9;
            this.prescriptionPage.OpenPage += new CalmeVik.BRIMETEC.Ctrl.PagePrescription.OpenPageHandler(this.prescriptionPage_OpenPage);
            // 
            // numRHPSSum
            // 
            this.numRHPSSum.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numRHPSSum.DecimalLength = 2;
            this.numRHPSSum.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.numRHPSSum.FoucDownContrl = null;
            this.numRHPSSum.FoucEnterContrl = null;
            this.numRHPSSum.FoucLeftContrl = null;
            this.numRHPSSum.FoucRightContrl = null;
            this.numRHPSSum.FoucUpContrl = null;
            this.numRHPSSum.Location = new System.Drawing.Point(278, 9);
            this.numRHPSSum.Name = "numRHPSSum";
            this.numRHPSSum.ReadOnly = true;
            this.numRHPSSum.Size = new System.Drawing.Size(113, 29);
            this.numRHPSSum.TabIndex = 6;
            this.numRHPSSum.Text = "0.00";
            // 
            // lblRHPSSum
            // 
            this.lblRHPSSum.AutoSize = true;
            this.lblRHPSSum.Location = new System.Drawing.Point(243, 18);
            this.lblRHPSSum.Name = "lblRHPSSum";
            this.lblRHPSSum.Size = new System.Drawing.Size(29, 12);
            this.lblRHPSSum.TabIndex = 2;
            this.lblRHPSSum.Text = "小计";
            // 
            // txtRHPSNo
            // 
            this.txtRHPSNo.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtRHPSNo.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtRHPSNo.Location = new System.Drawing.Point(110, 15);
            this.txtRHPSNo.Name = "txtRHPSNo";
            this.txtRHPSNo.Size = new System.Drawing.Size(112, 21);
            this.txtRHPSNo.TabIndex = 1;
            this.txtRHPSNo.Enter += new System.EventHandler(this.txtRHPSNo_Enter);
            this.txtRHPSNo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtRHPSNo_KeyDown);
            // 
            // lblRHPS_ID
            // 
            this.lblRHPS_ID.AutoSize = true;
            this.lblRHPS_ID.BackColor = System.Drawing.SystemColors.Control;
            this.lblRHPS_ID.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblRHPS_ID.ForeColor = System.Drawing.Color.Navy;
            this.lblRHPS_ID.Location = new System.Drawing.Point(22, 23);
            this.lblRHPS_ID.Name = "lblRHPS_ID";
            this.lblRHPS_ID.Size = new System.Drawing.Size(92, 12);
            this.lblRHPS_ID.TabIndex = 0;
            this.lblRHPS_ID.Text = "处方编号  No.";
            // 
            // imlTreeNode
            // 
            this.imlTreeNode.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imlTreeNode.ImageStream")));
            this.imlTreeNode.TransparentColor = System.Drawing.Color.Transparent;
            this.imlTreeNode.Images.SetKeyName(0, "01012.ICO");
            this.imlTreeNode.Images.SetKeyName(1, "Ruler.ico");
            this.imlTreeNode.Images.SetKeyName(2, "Design.ico");
            this.imlTreeNode.Images.SetKeyName(3, "MISC1100.ICO");
            this.imlTreeNode.Images.SetKeyName(4, "MISC1102.ICO");
            this.imlTreeNode.Images.SetKeyName(5, "MARIJUAN.ICO");
            this.imlTreeNode.Images.SetKeyName(6, "ruler.ico");
            this.imlTreeNode.Images.SetKeyName(7, "24.ico");
            this.imlTreeNode.Images.SetKeyName(8, "Capsule.ico");
            this.imlTreeNode.Images.SetKeyName(9, "POINT04.ICO");
            this.imlTreeNode.Images.SetKeyName(10, "Acorn.ico");
            this.imlTreeNode.Images.SetKeyName(11, "MONEY.ICO");
            this.imlTreeNode.Images.SetKeyName(12, "orange_jam.ico");
            this.imlTreeNode.Images.SetKeyName(13, "QNJ.ICO");
            // 
            // lblPatientID
            // 
            this.lblPatientID.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblPatientID.Location = new System.Drawing.Point(176, 79);
            this.lblPatientID.Name = "lblPatientID";
            this.lblPatientID.Size = new System.Drawing.Size(83, 18);
            this.lblPatientID.TabIndex = 20;
            this.lblPatientID.Visible = false;
            this.lblPatientID.TextChanged += new System.EventHandler(this.lblPatientID_TextChanged);
            // 
            // cboDoctor
            // 
            this.cboDoctor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDoctor.FormattingEnabled = true;
            this.cboDoctor.Location = new System.Drawing.Point(293, 12);
            this.cboDoctor.Name = "cboDoctor";
            this.cboDoctor.Size = new System.Drawing.Size(100, 20);
            this.cboDoctor.TabIndex = 26;
            // 
            // lblSeller
            // 
            this.lblSeller.AutoSize = true;
            this.lblSeller.Location = new System.Drawing.Point(251, 13);
            this.lblSeller.Name = "lblSeller";
            this.lblSeller.Size = new System.Drawing.Size(29, 12);
            this.lblSeller.TabIndex = 25;
            this.lblSeller.Text = "医师";
            // 
            // cboPayWay
            // 
            this.cboPayWay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPayWay.FormattingEnabled = true;
            this.cboPayWay.Location = new System.Drawing.Point(490, 11);
            this.cboPayWay.Name = "cboPayWay";
            this.cboPayWay.Size = new System.Drawing.Size(100, 20);
            this.cboPayWay.TabIndex = 14;
            this.cboPayWay.SelectedIndexChanged += new System.EventHandler(this.cboPayWay_SelectedIndexChanged);
            this.cboPayWay.Enter += new System.EventHandler(this.cboPayWay_Enter);
            // 
            // lblPayWay
            // 
            this.lblPayWay.AutoSize = true;
            this.lblPayWay.Location = new System.Drawing.Point(424, 13);
            this.lblPayWay.Name = "lblPayWay";
            this.lblPayWay.Size = new System.Drawing.Size(53, 12);
            this.lblPayWay.TabIndex = 15;
            this.lblPayWay.Text = "付款方式";
            // 
            // lblPaientMSG
            // 
            this.lblPaientMSG.AutoSize = true;
            this.lblPaientMSG.Location = new System.Drawing.Point(15, 10);
            this.lblPaientMSG.Name = "lblPaientMSG";
            this.lblPaientMSG.Size = new System.Drawing.Size(0, 12);
            this.lblPaientMSG.TabIndex = 0;
            // 
            // dgvPatientInfo
            // 
            this.dgvPatientInfo.AllowUserToAddRows = false;
            this.dgvPatientInfo.AllowUserToDeleteRows = false;
            this.dgvPatientInfo.BackgroundColor = System.Drawing.Color.White;
            this.dgvPatientInfo.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvPatientInfo.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvPatientInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvPatientInfo.Location = new System.Drawing.Point(0, 0);
            this.dgvPatientInfo.MultiSelect = false;
            this.dgvPatientInfo.Name = "dgvPatientInfo";
            this.dgvPatientInfo.ReadOnly = true;
            this.dgvPatientInfo.RowTemplate.Height = 23;
            this.dgvPatientInfo.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvPatientInfo.Size = new System.Drawing.Size(243, 254);
            this.dgvPatientInfo.TabIndex = 0;
            this.dgvPatientInfo.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvPatientInfo_CellDoubleClick);
            this.dgvPatientInfo.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dgvPatientInfo_MouseDown);
            // 
            // lblPayChsSum
            // 
            this.lblPayChsSum.AutoSize = true;
            this.lblPayChsSum.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblPayChsSum.ForeColor = System.Drawing.Color.Navy;
            this.lblPayChsSum.Location = new System.Drawing.Point(27, 10);
            this.lblPayChsSum.Name = "lblPayChsSum";
            this.lblPayChsSum.Size = new System.Drawing.Size(44, 12);
            this.lblPayChsSum.TabIndex = 10;
            this.lblPayChsSum.Text = "累计：";
            // 
            // panel11
            // 
            this.panel11.Controls.Add(this.spItemFees);
            this.panel11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel11.Location = new System.Drawing.Point(0, 0);
            this.panel11.Name = "panel11";
            this.panel11.Size = new System.Drawing.Size(642, 544);
            this.panel11.TabIndex = 18;
            // 
            // spItemFees
            // 
            this.spItemFees.Dock = System.Windows.Forms.DockStyle.Fill;
            this.spItemFees.Location = new System.Drawing.Point(0, 0);
            this.spItemFees.Name = "spItemFees";
            this.spItemFees.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // spItemFees.Panel1
            // 
            this.spItemFees.Panel1.Controls.Add(this.panel10);
            this.spItemFees.Panel1.Controls.Add(this.panel7);
            // 
            // spItemFees.Panel2
            // 
            this.spItemFees.Panel2.Controls.Add(this.panel1);
            this.spItemFees.Panel2.Controls.Add(this.panel2);
            this.spItemFees.Size = new System.Drawing.Size(642, 544);
            this.spItemFees.SplitterDistance = 272;
            this.spItemFees.TabIndex = 13;
            // 
            // panel10
            // 
            this.panel10.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel10.Controls.Add(this.dgvInfos);
            this.panel10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel10.Location = new System.Drawing.Point(0, 112);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(642, 160);
            this.panel10.TabIndex = 19;
            // 
            // dgvInfos
            // 
            this.dgvInfos.AllowUserToAddRows = false;
            this.dgvInfos.BackgroundColor = System.Drawing.Color.White;
            this.dgvInfos.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvInfos.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvInfos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvInfos.Location = new System.Drawing.Point(0, 0);
            this.dgvInfos.MultiSelect = false;
            this.dgvInfos.Name = "dgvInfos";
            this.dgvInfos.ReadOnly = true;
            this.dgvInfos.RowTemplate.Height = 23;
            this.dgvInfos.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvInfos.Size = new System.Drawing.Size(638, 156);
            this.dgvInfos.TabIndex = 19;
            this.dgvInfos.RowsRemoved += new System.Windows.Forms.DataGridViewRowsRemovedEventHandler(this.dgvInfos_RowsRemoved);
            this.dgvInfos.SelectionChanged += new System.EventHandler(this.dgvInfos_SelectionChanged);
            this.dgvInfos.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dgvInfos_MouseDown);
            // 
            // panel7
            // 
            this.panel7.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel7.Controls.Add(this.lblState);
            this.panel7.Controls.Add(this.label3);
            this.panel7.Controls.Add(this.numFeesPrice);
            this.panel7.Controls.Add(this.lblPatientID);
            this.panel7.Controls.Add(this.lblFeesID);
            this.panel7.Controls.Add(this.label14);
            this.panel7.Controls.Add(this.cboDoctor);
            this.panel7.Controls.Add(this.lblSeller);
            this.panel7.Controls.Add(this.label28);
            this.panel7.Controls.Add(this.nebSum);
            this.panel7.Controls.Add(this.numCount);
            this.panel7.Controls.Add(this.txtMPChsCode);
            this.panel7.Controls.Add(this.cboMPChsCode);
            this.panel7.Controls.Add(this.label29);
            this.panel7.Controls.Add(this.txtPatientName);
            this.panel7.Controls.Add(this.label30);
            this.panel7.Controls.Add(this.label31);
            this.panel7.Controls.Add(this.cboPayWay);
            this.panel7.Controls.Add(this.lblPayWay);
            this.panel7.Controls.Add(this.txtMPName);
            this.panel7.Controls.Add(this.label32);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel7.Location = new System.Drawing.Point(0, 0);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(642, 112);
            this.panel7.TabIndex = 18;
            this.panel7.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dgvInfos_MouseDown);
            // 
            // lblState
            // 
            this.lblState.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblState.Location = new System.Drawing.Point(176, 12);
            this.lblState.Name = "lblState";
            this.lblState.Size = new System.Drawing.Size(71, 21);
            this.lblState.TabIndex = 27;
            this.lblState.Text = "0";
            this.lblState.Visible = false;
            this.lblState.TextChanged += new System.EventHandler(this.lblState_TextChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(35, 85);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(29, 12);
            this.label3.TabIndex = 26;
            this.label3.Text = "单价";
            // 
            // numFeesPrice
            // 
            this.numFeesPrice.DecimalLength = 2;
            this.numFeesPrice.Enabled = false;
            this.numFeesPrice.Location = new System.Drawing.Point(70, 76);
            this.numFeesPrice.Name = "numFeesPrice";
            this.numFeesPrice.Size = new System.Drawing.Size(100, 21);
            this.numFeesPrice.TabIndex = 25;
            this.numFeesPrice.Text = "0.00";
            this.numFeesPrice.KeyDown += new System.Windows.Forms.KeyEventHandler(this.numFeesPrice_KeyDown);
            // 
            // lblFeesID
            // 
            this.lblFeesID.AutoSize = true;
            this.lblFeesID.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblFeesID.ForeColor = System.Drawing.Color.Navy;
            this.lblFeesID.Location = new System.Drawing.Point(483, 44);
            this.lblFeesID.Name = "lblFeesID";
            this.lblFeesID.Size = new System.Drawing.Size(117, 12);
            this.lblFeesID.TabIndex = 22;
            this.lblFeesID.Text = "M090101000000001";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(426, 44);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(53, 12);
            this.label14.TabIndex = 21;
            this.label14.Text = "收据单号";
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label28.ForeColor = System.Drawing.Color.Navy;
            this.label28.Location = new System.Drawing.Point(206, 52);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(83, 12);
            this.label28.TabIndex = 19;
            this.label28.Text = "输入拼音码：";
            // 
            // nebSum
            // 
            this.nebSum.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.nebSum.DecimalLength = 2;
            this.nebSum.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.nebSum.FoucDownContrl = null;
            this.nebSum.FoucEnterContrl = null;
            this.nebSum.FoucLeftContrl = null;
            this.nebSum.FoucRightContrl = null;
            this.nebSum.FoucUpContrl = null;
            this.nebSum.Location = new System.Drawing.Point(485, 66);
            this.nebSum.Name = "nebSum";
            this.nebSum.ReadOnly = true;
            this.nebSum.Size = new System.Drawing.Size(111, 29);
            this.nebSum.TabIndex = 18;
            this.nebSum.Text = "0.00";
            // 
            // numCount
            // 
            this.numCount.FoucDownContrl = null;
            this.numCount.FoucEnterContrl = null;
            this.numCount.FoucLeftContrl = null;
            this.numCount.FoucRightContrl = null;
            this.numCount.FoucUpContrl = null;
            this.numCount.Location = new System.Drawing.Point(294, 76);
            this.numCount.Name = "numCount";
            this.numCount.Size = new System.Drawing.Size(100, 21);
            this.numCount.TabIndex = 17;
            this.numCount.Text = "1";
            this.numCount.KeyDown += new System.Windows.Forms.KeyEventHandler(this.numCount_KeyDown);
            this.numCount.Validating += new System.ComponentModel.CancelEventHandler(this.numCount_Validating);
            // 
            // txtMPChsCode
            // 
            this.txtMPChsCode.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtMPChsCode.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtMPChsCode.Location = new System.Drawing.Point(294, 44);
            this.txtMPChsCode.Name = "txtMPChsCode";
            this.txtMPChsCode.Size = new System.Drawing.Size(83, 21);
            this.txtMPChsCode.TabIndex = 16;
            this.txtMPChsCode.Enter += new System.EventHandler(this.txtMPChsCode_Enter);
            this.txtMPChsCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtMPChsCode_KeyDown);
            // 
            // cboMPChsCode
            // 
            this.cboMPChsCode.DropDownWidth = 450;
            this.cboMPChsCode.FormattingEnabled = true;
            this.cboMPChsCode.Location = new System.Drawing.Point(295, 44);
            this.cboMPChsCode.Name = "cboMPChsCode";
            this.cboMPChsCode.Size = new System.Drawing.Size(100, 20);
            this.cboMPChsCode.TabIndex = 15;
            this.cboMPChsCode.SelectedIndexChanged += new System.EventHandler(this.cboMPChsCode_SelectedIndexChanged);
            this.cboMPChsCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboMPChsCode_KeyDown);
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.BackColor = System.Drawing.SystemColors.Control;
            this.label29.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label29.ForeColor = System.Drawing.Color.Black;
            this.label29.Location = new System.Drawing.Point(3, 19);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(53, 12);
            this.label29.TabIndex = 2;
            this.label29.Text = "患者姓名";
            // 
            // txtPatientName
            // 
            this.txtPatientName.Enabled = false;
            this.txtPatientName.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtPatientName.Location = new System.Drawing.Point(70, 12);
            this.txtPatientName.Name = "txtPatientName";
            this.txtPatientName.Size = new System.Drawing.Size(100, 21);
            this.txtPatientName.TabIndex = 3;
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(259, 82);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(29, 12);
            this.label30.TabIndex = 6;
            this.label30.Text = "数量";
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(428, 79);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(29, 12);
            this.label31.TabIndex = 11;
            this.label31.Text = "合计";
            // 
            // txtMPName
            // 
            this.txtMPName.Enabled = false;
            this.txtMPName.Location = new System.Drawing.Point(70, 45);
            this.txtMPName.Name = "txtMPName";
            this.txtMPName.Size = new System.Drawing.Size(100, 21);
            this.txtMPName.TabIndex = 5;
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(11, 53);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(53, 12);
            this.label32.TabIndex = 4;
            this.label32.Text = "收费项目";
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.tabSellMdc);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(642, 236);
            this.panel1.TabIndex = 19;
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel2.Controls.Add(this.lblPayChsSum);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 236);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(642, 32);
            this.panel2.TabIndex = 18;
            // 
            // pnlMemberInfo
            // 
            this.pnlMemberInfo.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlMemberInfo.Controls.Add(this.gpbMemberInfo);
            this.pnlMemberInfo.Controls.Add(this.groupBox2);
            this.pnlMemberInfo.Controls.Add(this.gpbMember);
            this.pnlMemberInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMemberInfo.Location = new System.Drawing.Point(3, 3);
            this.pnlMemberInfo.Name = "pnlMemberInfo";
            this.pnlMemberInfo.Size = new System.Drawing.Size(247, 389);
            this.pnlMemberInfo.TabIndex = 17;
            // 
            // gpbMemberInfo
            // 
            this.gpbMemberInfo.Controls.Add(this.txtUserID);
            this.gpbMemberInfo.Controls.Add(this.lblID);
            this.gpbMemberInfo.Controls.Add(this.nebDiscount);
            this.gpbMemberInfo.Controls.Add(this.lblDiscount);
            this.gpbMemberInfo.Controls.Add(this.txtCardState);
            this.gpbMemberInfo.Controls.Add(this.lblCardState);
            this.gpbMemberInfo.Controls.Add(this.nebCash);
            this.gpbMemberInfo.Controls.Add(this.nebFraction);
            this.gpbMemberInfo.Controls.Add(this.txtIdentity);
            this.gpbMemberInfo.Controls.Add(this.dtpBirthday);
            this.gpbMemberInfo.Controls.Add(this.rdbMan);
            this.gpbMemberInfo.Controls.Add(this.rdbWoman);
            this.gpbMemberInfo.Controls.Add(this.txtName);
            this.gpbMemberInfo.Controls.Add(this.label5);
            this.gpbMemberInfo.Controls.Add(this.label10);
            this.gpbMemberInfo.Controls.Add(this.label6);
            this.gpbMemberInfo.Controls.Add(this.label9);
            this.gpbMemberInfo.Controls.Add(this.label7);
            this.gpbMemberInfo.Controls.Add(this.label8);
            this.gpbMemberInfo.Location = new System.Drawing.Point(7, 141);
            this.gpbMemberInfo.Name = "gpbMemberInfo";
            this.gpbMemberInfo.Size = new System.Drawing.Size(228, 270);
            this.gpbMemberInfo.TabIndex = 25;
            this.gpbMemberInfo.TabStop = false;
            this.gpbMemberInfo.Text = "诊疗卡信息";
            // 
            // txtUserID
            // 
            this.txtUserID.FoucDownContrl = null;
            this.txtUserID.FoucEnterContrl = null;
            this.txtUserID.FoucLeftContrl = null;
            this.txtUserID.FoucRightContrl = null;
            this.txtUserID.FoucUpContrl = null;
            this.txtUserID.Location = new System.Drawing.Point(82, 22);
            this.txtUserID.Name = "txtUserID";
            this.txtUserID.ReadOnly = true;
            this.txtUserID.Size = new System.Drawing.Size(100, 21);
            this.txtUserID.TabIndex = 37;
            // 
            // lblID
            // 
            this.lblID.AutoSize = true;
            this.lblID.Location = new System.Drawing.Point(26, 26);
            this.lblID.Name = "lblID";
            this.lblID.Size = new System.Drawing.Size(41, 12);
            this.lblID.TabIndex = 36;
            this.lblID.Text = MEMBERCARD;
            // 
            // nebDiscount
            // 
            this.nebDiscount.Enabled = false;
            this.nebDiscount.FoucDownContrl = null;
            this.nebDiscount.FoucEnterContrl = null;
            this.nebDiscount.FoucLeftContrl = null;
            this.nebDiscount.FoucRightContrl = null;
            this.nebDiscount.FoucUpContrl = null;
            this.nebDiscount.Location = new System.Drawing.Point(82, 182);
            this.nebDiscount.Name = "nebDiscount";
            this.nebDiscount.ReadOnly = true;
            this.nebDiscount.Size = new System.Drawing.Size(117, 21);
            this.nebDiscount.TabIndex = 35;
            // 
            // lblDiscount
            // 
            this.lblDiscount.AutoSize = true;
            this.lblDiscount.Location = new System.Drawing.Point(26, 185);
            this.lblDiscount.Name = "lblDiscount";
            this.lblDiscount.Size = new System.Drawing.Size(53, 12);
            this.lblDiscount.TabIndex = 34;
            this.lblDiscount.Text = "诊疗折扣";
            // 
            // txtCardState
            // 
            this.txtCardState.FoucDownContrl = null;
            this.txtCardState.FoucEnterContrl = null;
            this.txtCardState.FoucLeftContrl = null;
            this.txtCardState.FoucRightContrl = null;
            this.txtCardState.FoucUpContrl = null;
            this.txtCardState.Location = new System.Drawing.Point(82, 46);
            this.txtCardState.Name = "txtCardState";
            this.txtCardState.ReadOnly = true;
            this.txtCardState.Size = new System.Drawing.Size(100, 21);
            this.txtCardState.TabIndex = 33;
            // 
            // lblCardState
            // 
            this.lblCardState.AutoSize = true;
            this.lblCardState.Location = new System.Drawing.Point(26, 52);
            this.lblCardState.Name = "lblCardState";
            this.lblCardState.Size = new System.Drawing.Size(29, 12);
            this.lblCardState.TabIndex = 32;
            this.lblCardState.Text = "状态";
            // 
            // nebCash
            // 
            this.nebCash.DecimalLength = 2;
            this.nebCash.Enabled = false;
            this.nebCash.FoucDownContrl = null;
            this.nebCash.FoucEnterContrl = null;
            this.nebCash.FoucLeftContrl = null;
            this.nebCash.FoucRightContrl = null;
            this.nebCash.FoucUpContrl = null;
            this.nebCash.Location = new System.Drawing.Point(82, 236);
            this.nebCash.Name = "nebCash";
            this.nebCash.ReadOnly = true;
            this.nebCash.Size = new System.Drawing.Size(117, 21);
            this.nebCash.TabIndex = 31;
            this.nebCash.Text = "0.00";
            // 
            // nebFraction
            // 
            this.nebFraction.DecimalLength = 2;
            this.nebFraction.Enabled = false;
            this.nebFraction.FoucDownContrl = null;
            this.nebFraction.FoucEnterContrl = null;
            this.nebFraction.FoucLeftContrl = null;
            this.nebFraction.FoucRightContrl = null;
            this.nebFraction.FoucUpContrl = null;
            this.nebFraction.Location = new System.Drawing.Point(82, 209);
            this.nebFraction.Name = "nebFraction";
            this.nebFraction.ReadOnly = true;
            this.nebFraction.Size = new System.Drawing.Size(117, 21);
            this.nebFraction.TabIndex = 30;
            this.nebFraction.Text = "0.00";
            // 
            // txtIdentity
            // 
            this.txtIdentity.FoucDownContrl = null;
            this.txtIdentity.FoucEnterContrl = null;
            this.txtIdentity.FoucLeftContrl = null;
            this.txtIdentity.FoucRightContrl = null;
            this.txtIdentity.FoucUpContrl = null;
            this.txtIdentity.Location = new System.Drawing.Point(82, 155);
            this.txtIdentity.Name = "txtIdentity";
            this.txtIdentity.ReadOnly = true;
            this.txtIdentity.Size = new System.Drawing.Size(117, 21);
            this.txtIdentity.TabIndex = 29;
            this.txtIdentity.TextChanged += new System.EventHandler(this.txtIdentity_TextChanged);
            // 
            // dtpBirthday
            // 
            this.dtpBirthday.Enabled = false;
            this.dtpBirthday.FoucDownContrl = null;
            this.dtpBirthday.FoucEnterContrl = null;
            this.dtpBirthday.FoucLeftContrl = null;
            this.dtpBirthday.FoucRightContrl = null;
            this.dtpBirthday.FoucUpContrl = null;
            this.dtpBirthday.Location = new System.Drawing.Point(83, 126);
            this.dtpBirthday.Name = "dtpBirthday";
            this.dtpBirthday.Size = new System.Drawing.Size(117, 32);
            this.dtpBirthday.TabIndex = 28;
            this.dtpBirthday.Value = "    -  -";
            // 
            // rdbMan
            // 
            this.rdbMan.AutoSize = true;
            this.rdbMan.Enabled = false;
            this.rdbMan.Location = new System.Drawing.Point(134, 103);
            this.rdbMan.Name = "rdbMan";
            this.rdbMan.Size = new System.Drawing.Size(35, 16);
            this.rdbMan.TabIndex = 27;
            this.rdbMan.TabStop = true;
            this.rdbMan.Text = "男";
            this.rdbMan.UseVisualStyleBackColor = true;
            // 
            // rdbWoman
            // 
            this.rdbWoman.AutoSize = true;
            this.rdbWoman.Enabled = false;
            this.rdbWoman.Location = new System.Drawing.Point(82, 103);
            this.rdbWoman.Name = "rdbWoman";
            this.rdbWoman.Size = new System.Drawing.Size(35, 16);
            this.rdbWoman.TabIndex = 26;
            this.rdbWoman.TabStop = true;
            this.rdbWoman.Text = "女";
            this.rdbWoman.UseVisualStyleBackColor = true;
            // 
            // txtName
            // 
            this.txtName.FoucDownContrl = null;
            this.txtName.FoucEnterContrl = null;
            this.txtName.FoucLeftContrl = null;
            this.txtName.FoucRightContrl = null;
            this.txtName.FoucUpContrl = null;
            this.txtName.Location = new System.Drawing.Point(82, 73);
            this.txtName.Name = "txtName";
            this.txtName.ReadOnly = true;
            this.txtName.Size = new System.Drawing.Size(100, 21);
            this.txtName.TabIndex = 25;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(26, 76);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(29, 12);
            this.label5.TabIndex = 19;
            this.label5.Text = "姓名";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(26, 239);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(53, 12);
            this.label10.TabIndex = 24;
            this.label10.Text = "卡内余额";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(26, 107);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(29, 12);
            this.label6.TabIndex = 20;
            this.label6.Text = "性别";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(26, 212);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(29, 12);
            this.label9.TabIndex = 23;
            this.label9.Text = "积分";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(26, 135);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(53, 12);
            this.label7.TabIndex = 21;
            this.label7.Text = "出生日期";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(26, 164);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(53, 12);
            this.label8.TabIndex = 22;
            this.label8.Text = "身份证号";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.nebAllFraction);
            this.groupBox2.Controls.Add(this.nebCurFraction);
            this.groupBox2.Controls.Add(this.nebAllCash);
            this.groupBox2.Controls.Add(this.nebCurPay);
            this.groupBox2.Controls.Add(this.lblAllFraction);
            this.groupBox2.Controls.Add(this.lblAllCash);
            this.groupBox2.Controls.Add(this.lblCurFraction);
            this.groupBox2.Controls.Add(this.lblCurPay);
            this.groupBox2.Location = new System.Drawing.Point(9, 417);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(228, 69);
            this.groupBox2.TabIndex = 26;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "本次消费";
            // 
            // nebAllFraction
            // 
            this.nebAllFraction.DecimalLength = 2;
            this.nebAllFraction.Enabled = false;
            this.nebAllFraction.FoucDownContrl = null;
            this.nebAllFraction.FoucEnterContrl = null;
            this.nebAllFraction.FoucLeftContrl = null;
            this.nebAllFraction.FoucRightContrl = null;
            this.nebAllFraction.FoucUpContrl = null;
            this.nebAllFraction.Location = new System.Drawing.Point(160, 14);
            this.nebAllFraction.Name = "nebAllFraction";
            this.nebAllFraction.ReadOnly = true;
            this.nebAllFraction.Size = new System.Drawing.Size(57, 21);
            this.nebAllFraction.TabIndex = 7;
            this.nebAllFraction.Text = "0.00";
            // 
            // nebCurFraction
            // 
            this.nebCurFraction.DecimalLength = 2;
            this.nebCurFraction.Enabled = false;
            this.nebCurFraction.FoucDownContrl = null;
            this.nebCurFraction.FoucEnterContrl = null;
            this.nebCurFraction.FoucLeftContrl = null;
            this.nebCurFraction.FoucRightContrl = null;
            this.nebCurFraction.FoucUpContrl = null;
            this.nebCurFraction.Location = new System.Drawing.Point(44, 14);
            this.nebCurFraction.Name = "nebCurFraction";
            this.nebCurFraction.Size = new System.Drawing.Size(62, 21);
            this.nebCurFraction.TabIndex = 6;
            this.nebCurFraction.Text = "0.00";
            this.nebCurFraction.TextChanged += new System.EventHandler(this.nebCurFraction_TextChanged);
            // 
            // nebAllCash
            // 
            this.nebAllCash.DecimalLength = 2;
            this.nebAllCash.Enabled = false;
            this.nebAllCash.FoucDownContrl = null;
            this.nebAllCash.FoucEnterContrl = null;
            this.nebAllCash.FoucLeftContrl = null;
            this.nebAllCash.FoucRightContrl = null;
            this.nebAllCash.FoucUpContrl = null;
            this.nebAllCash.Location = new System.Drawing.Point(160, 39);
            this.nebAllCash.Name = "nebAllCash";
            this.nebAllCash.ReadOnly = true;
            this.nebAllCash.Size = new System.Drawing.Size(57, 21);
            this.nebAllCash.TabIndex = 5;
            this.nebAllCash.Text = "0.00";
            // 
            // nebCurPay
            // 
            this.nebCurPay.DecimalLength = 2;
            this.nebCurPay.Enabled = false;
            this.nebCurPay.FoucDownContrl = null;
            this.nebCurPay.FoucEnterContrl = null;
            this.nebCurPay.FoucLeftContrl = null;
            this.nebCurPay.FoucRightContrl = null;
            this.nebCurPay.FoucUpContrl = null;
            this.nebCurPay.Location = new System.Drawing.Point(44, 39);
            this.nebCurPay.Name = "nebCurPay";
            this.nebCurPay.ReadOnly = true;
            this.nebCurPay.Size = new System.Drawing.Size(62, 21);
            this.nebCurPay.TabIndex = 4;
            this.nebCurPay.Text = "0.00";
            // 
            // lblAllFraction
            // 
            this.lblAllFraction.AutoSize = true;
            this.lblAllFraction.Location = new System.Drawing.Point(117, 17);
            this.lblAllFraction.Name = "lblAllFraction";
            this.lblAllFraction.Size = new System.Drawing.Size(41, 12);
            this.lblAllFraction.TabIndex = 3;
            this.lblAllFraction.Text = "总积分";
            // 
            // lblAllCash
            // 
            this.lblAllCash.AutoSize = true;
            this.lblAllCash.Location = new System.Drawing.Point(117, 42);
            this.lblAllCash.Name = "lblAllCash";
            this.lblAllCash.Size = new System.Drawing.Size(29, 12);
            this.lblAllCash.TabIndex = 2;
            this.lblAllCash.Text = "余额";
            // 
            // lblCurFraction
            // 
            this.lblCurFraction.AutoSize = true;
            this.lblCurFraction.Location = new System.Drawing.Point(16, 17);
            this.lblCurFraction.Name = "lblCurFraction";
            this.lblCurFraction.Size = new System.Drawing.Size(29, 12);
            this.lblCurFraction.TabIndex = 1;
            this.lblCurFraction.Text = "积分";
            // 
            // lblCurPay
            // 
            this.lblCurPay.AutoSize = true;
            this.lblCurPay.Location = new System.Drawing.Point(16, 45);
            this.lblCurPay.Name = "lblCurPay";
            this.lblCurPay.Size = new System.Drawing.Size(29, 12);
            this.lblCurPay.TabIndex = 0;
            this.lblCurPay.Text = "金额";
            // 
            // gpbMember
            // 
            this.gpbMember.Controls.Add(this.label21);
            this.gpbMember.Controls.Add(this.txtDrugName);
            this.gpbMember.Controls.Add(this.cboMemberDrugName);
            this.gpbMember.Controls.Add(this.txtPhone);
            this.gpbMember.Controls.Add(this.rdoPhone);
            this.gpbMember.Controls.Add(this.txtIdentityCard);
            this.gpbMember.Controls.Add(this.txtID);
            this.gpbMember.Controls.Add(this.rdbID);
            this.gpbMember.Controls.Add(this.rdbIdentityCard);
            this.gpbMember.Location = new System.Drawing.Point(7, 4);
            this.gpbMember.Name = "gpbMember";
            this.gpbMember.Size = new System.Drawing.Size(228, 131);
            this.gpbMember.TabIndex = 18;
            this.gpbMember.TabStop = false;
            this.gpbMember.Text = MEMBERCARD;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(29, 102);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(29, 12);
            this.label21.TabIndex = 33;
            this.label21.Text = "姓名";
            // 
            // txtDrugName
            // 
            this.txtDrugName.Location = new System.Drawing.Point(91, 98);
            this.txtDrugName.Name = "txtDrugName";
            this.txtDrugName.Size = new System.Drawing.Size(112, 21);
            this.txtDrugName.TabIndex = 32;
            this.txtDrugName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtDrugName_KeyDown);
            // 
            // cboMemberDrugName
            // 
            this.cboMemberDrugName.DropDownWidth = 200;
            this.cboMemberDrugName.FormattingEnabled = true;
            this.cboMemberDrugName.Location = new System.Drawing.Point(93, 99);
            this.cboMemberDrugName.Name = "cboMemberDrugName";
            this.cboMemberDrugName.Size = new System.Drawing.Size(128, 20);
            this.cboMemberDrugName.TabIndex = 31;
            this.cboMemberDrugName.SelectedIndexChanged += new System.EventHandler(this.cboMemberDrugName_SelectedIndexChanged);
            this.cboMemberDrugName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboMemberDrugName_KeyDown);
            // 
            // txtPhone
            // 
            this.txtPhone.Enabled = false;
            this.txtPhone.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtPhone.Location = new System.Drawing.Point(91, 67);
            this.txtPhone.Name = "txtPhone";
            this.txtPhone.Size = new System.Drawing.Size(128, 21);
            this.txtPhone.TabIndex = 23;
            this.txtPhone.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtPhone_KeyDown);
            // 
            // rdoPhone
            // 
            this.rdoPhone.AutoSize = true;
            this.rdoPhone.Location = new System.Drawing.Point(8, 65);
            this.rdoPhone.Name = "rdoPhone";
            this.rdoPhone.Size = new System.Drawing.Size(83, 16);
            this.rdoPhone.TabIndex = 22;
            this.rdoPhone.Text = "电话或手机";
            this.rdoPhone.UseVisualStyleBackColor = true;
            this.rdoPhone.CheckedChanged += new System.EventHandler(this.rdoPhone_CheckedChanged);
            // 
            // txtIdentityCard
            // 
            this.txtIdentityCard.Enabled = false;
            this.txtIdentityCard.FoucDownContrl = null;
            this.txtIdentityCard.FoucEnterContrl = null;
            this.txtIdentityCard.FoucLeftContrl = null;
            this.txtIdentityCard.FoucRightContrl = null;
            this.txtIdentityCard.FoucUpContrl = null;
            this.txtIdentityCard.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtIdentityCard.Location = new System.Drawing.Point(91, 42);
            this.txtIdentityCard.Name = "txtIdentityCard";
            this.txtIdentityCard.Size = new System.Drawing.Size(128, 21);
            this.txtIdentityCard.TabIndex = 19;
            this.txtIdentityCard.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtIdentityCard_KeyDown);
            // 
            // txtID
            // 
            this.txtID.FoucDownContrl = null;
            this.txtID.FoucEnterContrl = null;
            this.txtID.FoucLeftContrl = null;
            this.txtID.FoucRightContrl = null;
            this.txtID.FoucUpContrl = null;
            this.txtID.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtID.Location = new System.Drawing.Point(91, 17);
            this.txtID.Name = "txtID";
            this.txtID.Size = new System.Drawing.Size(128, 21);
            this.txtID.TabIndex = 18;
            this.txtID.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtID_KeyDown);
            // 
            // rdbID
            // 
            this.rdbID.AutoSize = true;
            this.rdbID.Checked = true;
            this.rdbID.Location = new System.Drawing.Point(8, 17);
            this.rdbID.Name = "rdbID";
            this.rdbID.Size = new System.Drawing.Size(59, 16);
            this.rdbID.TabIndex = 16;
            this.rdbID.TabStop = true;
            this.rdbID.Text = MEMBERCARD;
            this.rdbID.UseVisualStyleBackColor = true;
            this.rdbID.CheckedChanged += new System.EventHandler(this.rdbID_CheckedChanged);
            // 
            // rdbIdentityCard
            // 
            this.rdbIdentityCard.AutoSize = true;
            this.rdbIdentityCard.Location = new System.Drawing.Point(8, 41);
            this.rdbIdentityCard.Name = "rdbIdentityCard";
            this.rdbIdentityCard.Size = new System.Drawing.Size(71, 16);
            this.rdbIdentityCard.TabIndex = 17;
            this.rdbIdentityCard.Text = "身份证号";
            this.rdbIdentityCard.UseVisualStyleBackColor = true;
            this.rdbIdentityCard.CheckedChanged += new System.EventHandler(this.rdbIdentityCard_CheckedChanged);
            // 
            // stbSell
            // 
            this.stbSell.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsslRegsiterText,
            this.tsslRegsiter,
            this.tsslWorkerText,
            this.tsslWorker,
            this.tsslRoleText,
            this.tsslRole,
            this.tsslDateText,
            this.tsslDate,
            this.tsslTimeText,
            this.tsslTime,
            this.tsslConnectStateText,
            this.tsslConnectState,
            this.tsslReConnect,
            this.tsslSoundText,
            this.tsslSoundState,
            this.tsslMsg,
            this.tsslCopyRightText,
            this.tsslCopyRight});
            this.stbSell.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.stbSell.Location = new System.Drawing.Point(0, 544);
            this.stbSell.Name = "stbSell";
            this.stbSell.Size = new System.Drawing.Size(911, 41);
            this.stbSell.TabIndex = 15;
            this.stbSell.Text = "状态栏";
            // 
            // tsslRegsiterText
            // 
            this.tsslRegsiterText.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.tsslRegsiterText.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
            this.tsslRegsiterText.Name = "tsslRegsiterText";
            this.tsslRegsiterText.Size = new System.Drawing.Size(48, 36);
            this.tsslRegsiterText.Text = "授权于";
            // 
            // tsslRegsiter
            // 
            this.tsslRegsiter.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.tsslRegsiter.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
            this.tsslRegsiter.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tsslRegsiter.ForeColor = System.Drawing.Color.Navy;
            this.tsslRegsiter.Name = "tsslRegsiter";
            this.tsslRegsiter.Size = new System.Drawing.Size(4, 36);
            // 
            // tsslWorkerText
            // 
            this.tsslWorkerText.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.tsslWorkerText.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
            this.tsslWorkerText.Name = "tsslWorkerText";
            this.tsslWorkerText.Size = new System.Drawing.Size(36, 36);
            this.tsslWorkerText.Text = "用户";
            // 
            // tsslWorker
            // 
            this.tsslWorker.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.tsslWorker.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
            this.tsslWorker.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tsslWorker.ForeColor = System.Drawing.Color.Navy;
            this.tsslWorker.Name = "tsslWorker";
            this.tsslWorker.Size = new System.Drawing.Size(4, 36);
            // 
            // tsslRoleText
            // 
            this.tsslRoleText.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.tsslRoleText.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
            this.tsslRoleText.Name = "tsslRoleText";
            this.tsslRoleText.Size = new System.Drawing.Size(36, 36);
            this.tsslRoleText.Text = "角色";
            // 
            // tsslRole
            // 
            this.tsslRole.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.tsslRole.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
            this.tsslRole.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tsslRole.ForeColor = System.Drawing.Color.Navy;
            this.tsslRole.LinkColor = System.Drawing.Color.Navy;
            this.tsslRole.Name = "tsslRole";
            this.tsslRole.Size = new System.Drawing.Size(4, 36);
            // 
            // tsslDateText
            // 
            this.tsslDateText.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.tsslDateText.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
            this.tsslDateText.LinkColor = System.Drawing.Color.Navy;
            this.tsslDateText.Name = "tsslDateText";
            this.tsslDateText.Size = new System.Drawing.Size(36, 36);
            this.tsslDateText.Text = "日期";
            // 
            // tsslDate
            // 
            this.tsslDate.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.tsslDate.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
            this.tsslDate.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tsslDate.ForeColor = System.Drawing.Color.Navy;
            this.tsslDate.Name = "tsslDate";
            this.tsslDate.Size = new System.Drawing.Size(4, 36);
            // 
            // tsslTimeText
            // 
            this.tsslTimeText.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.tsslTimeText.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
            this.tsslTimeText.Name = "tsslTimeText";
            this.tsslTimeText.Size = new System.Drawing.Size(36, 36);
            this.tsslTimeText.Text = "时间";
            // 
            // tsslTime
            // 
            this.tsslTime.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.tsslTime.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
            this.tsslTime.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tsslTime.ForeColor = System.Drawing.Color.Navy;
            this.tsslTime.Name = "tsslTime";
            this.tsslTime.Size = new System.Drawing.Size(4, 36);
            // 
            // tsslConnectStateText
            // 
            this.tsslConnectStateText.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.tsslConnectStateText.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
            this.tsslConnectStateText.Name = "tsslConnectStateText";
            this.tsslConnectStateText.Size = new System.Drawing.Size(60, 36);
            this.tsslConnectStateText.Text = "连接状态";
            // 
            // tsslConnectState
            // 
            this.tsslConnectState.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.tsslConnectState.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
            this.tsslConnectState.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tsslConnectState.ForeColor = System.Drawing.Color.Navy;
            this.tsslConnectState.Image = global::CalmeVik.BRIMETEC.Windows.POS.Properties.Resources.Connect;
            this.tsslConnectState.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsslConnectState.Name = "tsslConnectState";
            this.tsslConnectState.Size = new System.Drawing.Size(69, 36);
            this.tsslConnectState.Text = "连接";
            // 
            // tsslReConnect
            // 
            this.tsslReConnect.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.tsslReConnect.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tsslReConnect.IsLink = true;
            this.tsslReConnect.LinkColor = System.Drawing.Color.Navy;
            this.tsslReConnect.Name = "tsslReConnect";
            this.tsslReConnect.Size = new System.Drawing.Size(63, 36);
            this.tsslReConnect.Text = "重新连接";
            this.tsslReConnect.Visible = false;
            this.tsslReConnect.Click += new System.EventHandler(this.tsslReConnect_Click);
            // 
            // tsslSoundText
            // 
            this.tsslSoundText.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.tsslSoundText.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
            this.tsslSoundText.Name = "tsslSoundText";
            this.tsslSoundText.Size = new System.Drawing.Size(36, 36);
            this.tsslSoundText.Text = "声音";
            // 
            // tsslSoundState
            // 
            this.tsslSoundState.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.tsslSoundState.BorderStyle = System.Windows.Forms.Border3DStyle.Etched;
            this.tsslSoundState.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tsslSoundState.ForeColor = System.Drawing.Color.Navy;
            this.tsslSoundState.Image = global::CalmeVik.BRIMETEC.Windows.POS.Properties.Resources.Sound;
            this.tsslSoundState.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsslSoundState.Name = "tsslSoundState";
            this.tsslSoundState.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.tsslSoundState.Size = new System.Drawing.Size(40, 36);
            this.tsslSoundState.Text = "开";
            this.tsslSoundState.Click += new System.EventHandler(this.tsslSoundState_Click);
            // 
            // tsslMsg
            // 
            this.tsslMsg.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.tsslMsg.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
            this.tsslMsg.ForeColor = System.Drawing.Color.Red;
            this.tsslMsg.Name = "tsslMsg";
            this.tsslMsg.Size = new System.Drawing.Size(4, 36);
            this.tsslMsg.Visible = false;
            // 
            // tsslCopyRightText
            // 
            this.tsslCopyRightText.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.tsslCopyRightText.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
            this.tsslCopyRightText.Name = "tsslCopyRightText";
            this.tsslCopyRightText.Size = new System.Drawing.Size(60, 36);
            this.tsslCopyRightText.Text = "版权所有";
            // 
            // tsslCopyRight
            // 
            this.tsslCopyRight.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.tsslCopyRight.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
            this.tsslCopyRight.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tsslCopyRight.ForeColor = System.Drawing.Color.Navy;
            this.tsslCopyRight.Name = "tsslCopyRight";
            this.tsslCopyRight.Size = new System.Drawing.Size(135, 36);
            this.tsslCopyRight.Text = "Contoso";
            // 
            // tmrSell
            // 
            this.tmrSell.Enabled = true;
            this.tmrSell.Tick += new System.EventHandler(this.tmrSell_Tick);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.panel11);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(642, 544);
            this.panel3.TabIndex = 5;
            // 
            // helpBRIMETEC
            // 
            this.helpBRIMETEC.HelpNamespace = "BRIMETECHelp.chm";
            // 
            // error
            // 
            this.error.ContainerControl = this;
            this.error.Icon = ((System.Drawing.Icon)(resources.GetObject("error.Icon")));
            // 
            // cmsSellMdc
            // 
            this.cmsSellMdc.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnu_PMDelete,
            this.mnu_Delete,
            this.tsmSplit,
            this.mnu_Discount,
            this.mnu_PMDiscount,
            this.mnu_Pay,
            this.mnu_MemberPay,
            this.mnu_SellCancel,
            this.toolStripMenuItem7,
            this.mnu_Find,
            this.toolStripMenuItem4,
            this.mnuMember,
            this.toolStripMenuItem8,
            this.mnu_UserLogout,
            this.mnu_Password,
            this.toolStripMenuItem10,
            this.mnu_DekayPay,
            this.mnu_RegisterPrescribe,
            this.mnu_ScrapsMdc,
            this.toolStripMenuItem13,
            this.mnuClearFees,
            this.mnu_ReturnMdc,
            this.toolStripMenuItem3,
            this.mnu_OpenCash,
            this.mnu_Print,
            this.mnu_PosDisposition,
            this.toolStripMenuItem1,
            this.nmu_Cacl,
            this.mnu_Help});
            this.cmsSellMdc.Name = "cmsSellMdc";
            this.cmsSellMdc.Size = new System.Drawing.Size(185, 536);
            // 
            // mnu_PMDelete
            // 
            this.mnu_PMDelete.Image = global::CalmeVik.BRIMETEC.Windows.POS.Properties.Resources.Delete1;
            this.mnu_PMDelete.Name = "mnu_PMDelete";
            this.mnu_PMDelete.ShortcutKeys = System.Windows.Forms.Keys.Delete;
            this.mnu_PMDelete.Size = new System.Drawing.Size(184, 22);
            this.mnu_PMDelete.Text = "删除";
            this.mnu_PMDelete.Click += new System.EventHandler(this.mnu_PMDelete_Click);
            // 
            // mnu_Delete
            // 
            this.mnu_Delete.Image = global::CalmeVik.BRIMETEC.Windows.POS.Properties.Resources.Delete1;
            this.mnu_Delete.Name = "mnu_Delete";
            this.mnu_Delete.ShortcutKeys = System.Windows.Forms.Keys.Delete;
            this.mnu_Delete.Size = new System.Drawing.Size(184, 22);
            this.mnu_Delete.Text = "删除";
            this.mnu_Delete.Click += new System.EventHandler(this.mnu_Delete_Click);
            // 
            // tsmSplit
            // 
            this.tsmSplit.Name = "tsmSplit";
            this.tsmSplit.Size = new System.Drawing.Size(181, 6);
            // 
            // mnu_Discount
            // 
            this.mnu_Discount.Enabled = false;
            this.mnu_Discount.Name = "mnu_Discount";
            this.mnu_Discount.ShortcutKeyDisplayString = "Ctrl+Shift+F2";
            this.mnu_Discount.Size = new System.Drawing.Size(184, 22);
            this.mnu_Discount.Text = "打折";
            this.mnu_Discount.Click += new System.EventHandler(this.mnu_Discount_Click);
            // 
            // mnu_PMDiscount
            // 
            this.mnu_PMDiscount.Name = "mnu_PMDiscount";
            this.mnu_PMDiscount.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.F2 | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.Control)));
            this.mnu_PMDiscount.Size = new System.Drawing.Size(184, 22);
            this.mnu_PMDiscount.Text = "打折";
            this.mnu_PMDiscount.Click += new System.EventHandler(this.mnu_PMDiscount_Click);
            // 
            // mnu_Pay
            // 
            this.mnu_Pay.Name = "mnu_Pay";
            this.mnu_Pay.ShortcutKeys = System.Windows.Forms.Keys.F2;
            this.mnu_Pay.Size = new System.Drawing.Size(184, 22);
            this.mnu_Pay.Text = "结帐...";
            this.mnu_Pay.Click += new System.EventHandler(this.mnuPay_Click);
            // 
            // mnu_MemberPay
            // 
            this.mnu_MemberPay.Name = "mnu_MemberPay";
            this.mnu_MemberPay.ShortcutKeys = System.Windows.Forms.Keys.F3;
            this.mnu_MemberPay.Size = new System.Drawing.Size(184, 22);
            this.mnu_MemberPay.Text = "指定结帐";
            this.mnu_MemberPay.Click += new System.EventHandler(this.mnuMemberPay_Click);
            // 
            // mnu_SellCancel
            // 
            this.mnu_SellCancel.Name = "mnu_SellCancel";
            this.mnu_SellCancel.ShortcutKeys = System.Windows.Forms.Keys.F11;
            this.mnu_SellCancel.Size = new System.Drawing.Size(184, 22);
            this.mnu_SellCancel.Text = "取消";
            this.mnu_SellCancel.Click += new System.EventHandler(this.mnuSellCancel_Click);
            // 
            // toolStripMenuItem7
            // 
            this.toolStripMenuItem7.Name = "toolStripMenuItem7";
            this.toolStripMenuItem7.Size = new System.Drawing.Size(181, 6);
            // 
            // mnu_Find
            // 
            this.mnu_Find.Image = global::CalmeVik.BRIMETEC.Windows.POS.Properties.Resources.Find;
            this.mnu_Find.Name = "mnu_Find";
            this.mnu_Find.ShortcutKeys = System.Windows.Forms.Keys.F8;
            this.mnu_Find.Size = new System.Drawing.Size(184, 22);
            this.mnu_Find.Text = "搜索...";
            this.mnu_Find.Click += new System.EventHandler(this.mnu_Find_Click);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(181, 6);
            // 
            // mnuMember
            // 
            this.mnuMember.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuLogin,
            this.mnu_Fill,
            this.mnu_Effective,
            this.toolStripMenuItem6,
            this.mnu_Lost,
            this.mnu_Logout,
            this.toolStripMenuItem5,
            this.mnu_ReturnMoney});
            this.mnuMember.Name = "mnuMember";
            this.mnuMember.Size = new System.Drawing.Size(184, 22);
            this.mnuMember.Text = MEMBERCARD;
            // 
            // mnuLogin
            // 
            this.mnuLogin.Name = "mnuLogin";
            this.mnuLogin.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F1 | System.Windows.Forms.Keys.Control)));
            this.mnuLogin.Size = new System.Drawing.Size(150, 22);
            this.mnuLogin.Text = "申请";
            this.mnuLogin.Click += new System.EventHandler(this.mnuMemberLogin_Click);
            // 
            // mnu_Fill
            // 
            this.mnu_Fill.Name = "mnu_Fill";
            this.mnu_Fill.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F2 | System.Windows.Forms.Keys.Control)));
            this.mnu_Fill.Size = new System.Drawing.Size(150, 22);
            this.mnu_Fill.Text = "充值";
            this.mnu_Fill.Click += new System.EventHandler(this.mnuMemberFill_Click);
            // 
            // mnu_Effective
            // 
            this.mnu_Effective.Name = "mnu_Effective";
            this.mnu_Effective.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F4 | System.Windows.Forms.Keys.Control)));
            this.mnu_Effective.Size = new System.Drawing.Size(150, 22);
            this.mnu_Effective.Text = "启用";
            this.mnu_Effective.Click += new System.EventHandler(this.mnuMemberEffective_Click);
            // 
            // toolStripMenuItem6
            // 
            this.toolStripMenuItem6.Name = "toolStripMenuItem6";
            this.toolStripMenuItem6.Size = new System.Drawing.Size(147, 6);
            // 
            // mnu_Lost
            // 
            this.mnu_Lost.Name = "mnu_Lost";
            this.mnu_Lost.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F3 | System.Windows.Forms.Keys.Control)));
            this.mnu_Lost.Size = new System.Drawing.Size(150, 22);
            this.mnu_Lost.Text = "挂失";
            this.mnu_Lost.Click += new System.EventHandler(this.mnuMemberLost_Click);
            // 
            // mnu_Logout
            // 
            this.mnu_Logout.Name = "mnu_Logout";
            this.mnu_Logout.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F5 | System.Windows.Forms.Keys.Control)));
            this.mnu_Logout.Size = new System.Drawing.Size(150, 22);
            this.mnu_Logout.Text = "注销";
            this.mnu_Logout.Click += new System.EventHandler(this.mnuMemberLogout_Click);
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            this.toolStripMenuItem5.Size = new System.Drawing.Size(147, 6);
            // 
            // mnu_ReturnMoney
            // 
            this.mnu_ReturnMoney.Name = "mnu_ReturnMoney";
            this.mnu_ReturnMoney.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F6 | System.Windows.Forms.Keys.Control)));
            this.mnu_ReturnMoney.Size = new System.Drawing.Size(150, 22);
            this.mnu_ReturnMoney.Text = "返利";
            this.mnu_ReturnMoney.Click += new System.EventHandler(this.mnuMemberReturnMoney_Click);
            // 
            // toolStripMenuItem8
            // 
            this.toolStripMenuItem8.Name = "toolStripMenuItem8";
            this.toolStripMenuItem8.Size = new System.Drawing.Size(181, 6);
            // 
            // mnu_UserLogout
            // 
            this.mnu_UserLogout.Image = global::CalmeVik.BRIMETEC.Windows.POS.Properties.Resources.WorkOver;
            this.mnu_UserLogout.Name = "mnu_UserLogout";
            this.mnu_UserLogout.ShortcutKeys = System.Windows.Forms.Keys.F10;
            this.mnu_UserLogout.Size = new System.Drawing.Size(184, 22);
            this.mnu_UserLogout.Text = "交接班...";
            this.mnu_UserLogout.Click += new System.EventHandler(this.tmnuUserLogout_Click);
            // 
            // mnu_Password
            // 
            this.mnu_Password.Name = "mnu_Password";
            this.mnu_Password.ShortcutKeys = System.Windows.Forms.Keys.F9;
            this.mnu_Password.Size = new System.Drawing.Size(184, 22);
            this.mnu_Password.Text = "修改密码...";
            this.mnu_Password.Click += new System.EventHandler(this.mnuPassword_Click);
            // 
            // toolStripMenuItem10
            // 
            this.toolStripMenuItem10.Name = "toolStripMenuItem10";
            this.toolStripMenuItem10.Size = new System.Drawing.Size(181, 6);
            // 
            // mnu_DekayPay
            // 
            this.mnu_DekayPay.Image = global::CalmeVik.BRIMETEC.Windows.POS.Properties.Resources.DelayPay;
            this.mnu_DekayPay.Name = "mnu_DekayPay";
            this.mnu_DekayPay.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F2 | System.Windows.Forms.Keys.Alt)));
            this.mnu_DekayPay.Size = new System.Drawing.Size(184, 22);
            this.mnu_DekayPay.Text = "挂单";
            this.mnu_DekayPay.Click += new System.EventHandler(this.mnuDelayPay_Click);
            // 
            // mnu_RegisterPrescribe
            // 
            this.mnu_RegisterPrescribe.Image = global::CalmeVik.BRIMETEC.Windows.POS.Properties.Resources.RegisterPrescribe16;
            this.mnu_RegisterPrescribe.Name = "mnu_RegisterPrescribe";
            this.mnu_RegisterPrescribe.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F3 | System.Windows.Forms.Keys.Alt)));
            this.mnu_RegisterPrescribe.Size = new System.Drawing.Size(184, 22);
            this.mnu_RegisterPrescribe.Text = "处方登记";
            this.mnu_RegisterPrescribe.Visible = false;
            this.mnu_RegisterPrescribe.Click += new System.EventHandler(this.mnuRegisterPrescribe_Click);
            // 
            // mnu_ScrapsMdc
            // 
            this.mnu_ScrapsMdc.Name = "mnu_ScrapsMdc";
            this.mnu_ScrapsMdc.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F8 | System.Windows.Forms.Keys.Alt)));
            this.mnu_ScrapsMdc.Size = new System.Drawing.Size(184, 22);
            this.mnu_ScrapsMdc.Text = "拆零";
            this.mnu_ScrapsMdc.Click += new System.EventHandler(this.mnuScrapsMdc_Click);
            // 
            // toolStripMenuItem13
            // 
            this.toolStripMenuItem13.Name = "toolStripMenuItem13";
            this.toolStripMenuItem13.Size = new System.Drawing.Size(181, 6);
            // 
            // mnuClearFees
            // 
            this.mnuClearFees.Name = "mnuClearFees";
            this.mnuClearFees.Size = new System.Drawing.Size(184, 22);
            this.mnuClearFees.Text = "单据作废";
            this.mnuClearFees.Click += new System.EventHandler(this.mnu_ClearFees_Click);
            // 
            // mnu_ReturnMdc
            // 
            this.mnu_ReturnMdc.Name = "mnu_ReturnMdc";
            this.mnu_ReturnMdc.ShortcutKeys = System.Windows.Forms.Keys.F12;
            this.mnu_ReturnMdc.Size = new System.Drawing.Size(184, 22);
            this.mnu_ReturnMdc.Text = "退药...";
            this.mnu_ReturnMdc.Click += new System.EventHandler(this.mnuReturnMdc_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(181, 6);
            // 
            // mnu_OpenCash
            // 
            this.mnu_OpenCash.Name = "mnu_OpenCash";
            this.mnu_OpenCash.ShortcutKeys = System.Windows.Forms.Keys.F4;
            this.mnu_OpenCash.Size = new System.Drawing.Size(184, 22);
            this.mnu_OpenCash.Text = "开箱";
            this.mnu_OpenCash.Click += new System.EventHandler(this.mnuOpenCashBoxToolStripMenuItem_Click);
            // 
            // mnu_Print
            // 
            this.mnu_Print.Name = "mnu_Print";
            this.mnu_Print.ShortcutKeys = System.Windows.Forms.Keys.F5;
            this.mnu_Print.Size = new System.Drawing.Size(184, 22);
            this.mnu_Print.Text = "打印";
            this.mnu_Print.Click += new System.EventHandler(this.mnuPrintToolStripMenuItem_Click);
            // 
            // mnu_PosDisposition
            // 
            this.mnu_PosDisposition.Image = global::CalmeVik.BRIMETEC.Windows.POS.Properties.Resources.Settings;
            this.mnu_PosDisposition.Name = "mnu_PosDisposition";
            this.mnu_PosDisposition.ShortcutKeys = System.Windows.Forms.Keys.F6;
            this.mnu_PosDisposition.Size = new System.Drawing.Size(184, 22);
            this.mnu_PosDisposition.Text = "参数设置...";
            this.mnu_PosDisposition.Click += new System.EventHandler(this.posDispositionToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(181, 6);
            // 
            // nmu_Cacl
            // 
            this.nmu_Cacl.Image = global::CalmeVik.BRIMETEC.Windows.POS.Properties.Resources.Calc;
            this.nmu_Cacl.Name = "nmu_Cacl";
            this.nmu_Cacl.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F1 | System.Windows.Forms.Keys.Alt)));
            this.nmu_Cacl.Size = new System.Drawing.Size(184, 22);
            this.nmu_Cacl.Text = "计算器";
            this.nmu_Cacl.Click += new System.EventHandler(this.nmu_Cacl_Click);
            // 
            // mnu_Help
            // 
            this.mnu_Help.Name = "mnu_Help";
            this.mnu_Help.ShortcutKeys = System.Windows.Forms.Keys.F1;
            this.mnu_Help.Size = new System.Drawing.Size(184, 22);
            this.mnu_Help.Text = "帮助";
            this.mnu_Help.Click += new System.EventHandler(this.mnuHelp_Click);
            // 
            // cmsRHPS
            // 
            this.cmsRHPS.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem9,
            this.toolStripSeparator1,
            this.mnu_Discount_RHPS,
            this.mnu_Pay_RHPS,
            this.mnu_MemberPay_RHPS,
            this.toolStripMenuItem14,
            this.toolStripSeparator2,
            this.mnu_Find_RHPS,
            this.toolStripSeparator3,
            this.mnuMember_RHPS,
            this.toolStripSeparator6,
            this.mnu_UserLogout_RHPS,
            this.mnu_Password_RHPS,
            this.toolStripSeparator7,
            this.mnu_DekayPayRHPS,
            this.toolStripMenuItem26,
            this.mnu_ScrapsMdc_RHPS,
            this.toolStripMenuItem11,
            this.mnu_ClearFees,
            this.mnu_ReturnMdc_RHPS,
            this.toolStripSeparator8,
            this.mnu_OpenCash_RHPS,
            this.mnu_Print_RHPS,
            this.mnu_PosDisposition_RHPS,
            this.toolStripSeparator9,
            this.nmu_Cacl_RHPS,
            this.mnu_Help_RHPS,
            this.toolStripSeparator10,
            this.mnu_RefreshRHPS});
            this.cmsRHPS.Name = "cmsSellMdc";
            this.cmsRHPS.Size = new System.Drawing.Size(185, 498);
            // 
            // toolStripMenuItem9
            // 
            this.toolStripMenuItem9.Image = global::CalmeVik.BRIMETEC.Windows.POS.Properties.Resources.Delete1;
            this.toolStripMenuItem9.Name = "toolStripMenuItem9";
            this.toolStripMenuItem9.ShortcutKeys = System.Windows.Forms.Keys.Delete;
            this.toolStripMenuItem9.Size = new System.Drawing.Size(184, 22);
            this.toolStripMenuItem9.Text = "删除";
            this.toolStripMenuItem9.Visible = false;
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(181, 6);
            this.toolStripSeparator1.Visible = false;
            // 
            // mnu_Discount_RHPS
            // 
            this.mnu_Discount_RHPS.Enabled = false;
            this.mnu_Discount_RHPS.Name = "mnu_Discount_RHPS";
            this.mnu_Discount_RHPS.ShortcutKeyDisplayString = "Ctrl+Shift+F2";
            this.mnu_Discount_RHPS.Size = new System.Drawing.Size(184, 22);
            this.mnu_Discount_RHPS.Text = "打折";
            this.mnu_Discount_RHPS.Visible = false;
            // 
            // mnu_Pay_RHPS
            // 
            this.mnu_Pay_RHPS.Name = "mnu_Pay_RHPS";
            this.mnu_Pay_RHPS.ShortcutKeys = System.Windows.Forms.Keys.F2;
            this.mnu_Pay_RHPS.Size = new System.Drawing.Size(184, 22);
            this.mnu_Pay_RHPS.Text = "结帐...";
            this.mnu_Pay_RHPS.Click += new System.EventHandler(this.mnu_Pay_RHPS_Click);
            // 
            // mnu_MemberPay_RHPS
            // 
            this.mnu_MemberPay_RHPS.Name = "mnu_MemberPay_RHPS";
            this.mnu_MemberPay_RHPS.ShortcutKeys = System.Windows.Forms.Keys.F3;
            this.mnu_MemberPay_RHPS.Size = new System.Drawing.Size(184, 22);
            this.mnu_MemberPay_RHPS.Text = "诊疗卡结帐";
            this.mnu_MemberPay_RHPS.Click += new System.EventHandler(this.mnu_MemberPay_RHPS_Click);
            // 
            // toolStripMenuItem14
            // 
            this.toolStripMenuItem14.Name = "toolStripMenuItem14";
            this.toolStripMenuItem14.ShortcutKeys = System.Windows.Forms.Keys.F11;
            this.toolStripMenuItem14.Size = new System.Drawing.Size(184, 22);
            this.toolStripMenuItem14.Text = "取消";
            this.toolStripMenuItem14.Visible = false;
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(181, 6);
            // 
            // mnu_Find_RHPS
            // 
            this.mnu_Find_RHPS.Image = global::CalmeVik.BRIMETEC.Windows.POS.Properties.Resources.Find;
            this.mnu_Find_RHPS.Name = "mnu_Find_RHPS";
            this.mnu_Find_RHPS.ShortcutKeys = System.Windows.Forms.Keys.F8;
            this.mnu_Find_RHPS.Size = new System.Drawing.Size(184, 22);
            this.mnu_Find_RHPS.Text = "搜索...";
            this.mnu_Find_RHPS.Click += new System.EventHandler(this.mnuFind_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(181, 6);
            // 
            // mnuMember_RHPS
            // 
            this.mnuMember_RHPS.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuMemberLogin_RHPS,
            this.mnuMemberFilled_RHPS,
            this.mnuMemberEffect_RHPS,
            this.toolStripSeparator4,
            this.mnuMemberLost_RHPS,
            this.mnuMemberLogout_RHPS,
            this.toolStripSeparator5,
            this.mnuMemberReturn_RHPS});
            this.mnuMember_RHPS.Name = "mnuMember_RHPS";
            this.mnuMember_RHPS.Size = new System.Drawing.Size(184, 22);
            this.mnuMember_RHPS.Text = MEMBERCARD;
            // 
            // mnuMemberLogin_RHPS
            // 
            this.mnuMemberLogin_RHPS.Name = "mnuMemberLogin_RHPS";
            this.mnuMemberLogin_RHPS.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F1 | System.Windows.Forms.Keys.Control)));
            this.mnuMemberLogin_RHPS.Size = new System.Drawing.Size(150, 22);
            this.mnuMemberLogin_RHPS.Text = "申请";
            this.mnuMemberLogin_RHPS.Click += new System.EventHandler(this.mnuMemberLogin_Click);
            // 
            // mnuMemberFilled_RHPS
            // 
            this.mnuMemberFilled_RHPS.Name = "mnuMemberFilled_RHPS";
            this.mnuMemberFilled_RHPS.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F2 | System.Windows.Forms.Keys.Control)));
            this.mnuMemberFilled_RHPS.Size = new System.Drawing.Size(150, 22);
            this.mnuMemberFilled_RHPS.Text = "充值";
            this.mnuMemberFilled_RHPS.Click += new System.EventHandler(this.mnuMemberFill_Click);
            // 
            // mnuMemberEffect_RHPS
            // 
            this.mnuMemberEffect_RHPS.Name = "mnuMemberEffect_RHPS";
            this.mnuMemberEffect_RHPS.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F4 | System.Windows.Forms.Keys.Control)));
            this.mnuMemberEffect_RHPS.Size = new System.Drawing.Size(150, 22);
            this.mnuMemberEffect_RHPS.Text = "启用";
            this.mnuMemberEffect_RHPS.Click += new System.EventHandler(this.mnuMemberEffective_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(147, 6);
            // 
            // mnuMemberLost_RHPS
            // 
            this.mnuMemberLost_RHPS.Name = "mnuMemberLost_RHPS";
            this.mnuMemberLost_RHPS.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F3 | System.Windows.Forms.Keys.Control)));
            this.mnuMemberLost_RHPS.Size = new System.Drawing.Size(150, 22);
            this.mnuMemberLost_RHPS.Text = "挂失";
            this.mnuMemberLost_RHPS.Click += new System.EventHandler(this.mnuMemberLost_Click);
            // 
            // mnuMemberLogout_RHPS
            // 
            this.mnuMemberLogout_RHPS.Name = "mnuMemberLogout_RHPS";
            this.mnuMemberLogout_RHPS.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F5 | System.Windows.Forms.Keys.Control)));
            this.mnuMemberLogout_RHPS.Size = new System.Drawing.Size(150, 22);
            this.mnuMemberLogout_RHPS.Text = "注销";
            this.mnuMemberLogout_RHPS.Click += new System.EventHandler(this.mnuMemberLogout_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(147, 6);
            // 
            // mnuMemberReturn_RHPS
            // 
            this.mnuMemberReturn_RHPS.Name = "mnuMemberReturn_RHPS";
            this.mnuMemberReturn_RHPS.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F6 | System.Windows.Forms.Keys.Control)));
            this.mnuMemberReturn_RHPS.Size = new System.Drawing.Size(150, 22);
            this.mnuMemberReturn_RHPS.Text = "返利";
            this.mnuMemberReturn_RHPS.Click += new System.EventHandler(this.mnuMemberReturnMoney_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(181, 6);
            this.toolStripSeparator6.Visible = false;
            // 
            // mnu_UserLogout_RHPS
            // 
            this.mnu_UserLogout_RHPS.Image = global::CalmeVik.BRIMETEC.Windows.POS.Properties.Resources.WorkOver;
            this.mnu_UserLogout_RHPS.Name = "mnu_UserLogout_RHPS";
            this.mnu_UserLogout_RHPS.ShortcutKeys = System.Windows.Forms.Keys.F10;
            this.mnu_UserLogout_RHPS.Size = new System.Drawing.Size(184, 22);
            this.mnu_UserLogout_RHPS.Text = "交接班...";
            this.mnu_UserLogout_RHPS.Click += new System.EventHandler(this.tmnuUserLogout_Click);
            // 
            // mnu_Password_RHPS
            // 
            this.mnu_Password_RHPS.Name = "mnu_Password_RHPS";
            this.mnu_Password_RHPS.ShortcutKeys = System.Windows.Forms.Keys.F9;
            this.mnu_Password_RHPS.Size = new System.Drawing.Size(184, 22);
            this.mnu_Password_RHPS.Text = "修改密码...";
            this.mnu_Password_RHPS.Click += new System.EventHandler(this.mnuPassword_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(181, 6);
            this.toolStripSeparator7.Visible = false;
            // 
            // mnu_DekayPayRHPS
            // 
            this.mnu_DekayPayRHPS.Image = global::CalmeVik.BRIMETEC.Windows.POS.Properties.Resources.DelayPay;
            this.mnu_DekayPayRHPS.Name = "mnu_DekayPayRHPS";
            this.mnu_DekayPayRHPS.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F2 | System.Windows.Forms.Keys.Alt)));
            this.mnu_DekayPayRHPS.Size = new System.Drawing.Size(184, 22);
            this.mnu_DekayPayRHPS.Text = "挂单";
            this.mnu_DekayPayRHPS.Click += new System.EventHandler(this.mnuDelayPay_Click);
            // 
            // toolStripMenuItem26
            // 
            this.toolStripMenuItem26.Image = global::CalmeVik.BRIMETEC.Windows.POS.Properties.Resources.RegisterPrescribe16;
            this.toolStripMenuItem26.Name = "toolStripMenuItem26";
            this.toolStripMenuItem26.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F3 | System.Windows.Forms.Keys.Alt)));
            this.toolStripMenuItem26.Size = new System.Drawing.Size(184, 22);
            this.toolStripMenuItem26.Text = "处方登记";
            this.toolStripMenuItem26.Visible = false;
            // 
            // mnu_ScrapsMdc_RHPS
            // 
            this.mnu_ScrapsMdc_RHPS.Enabled = false;
            this.mnu_ScrapsMdc_RHPS.Name = "mnu_ScrapsMdc_RHPS";
            this.mnu_ScrapsMdc_RHPS.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F8 | System.Windows.Forms.Keys.Alt)));
            this.mnu_ScrapsMdc_RHPS.Size = new System.Drawing.Size(184, 22);
            this.mnu_ScrapsMdc_RHPS.Text = "拆零";
            this.mnu_ScrapsMdc_RHPS.Visible = false;
            this.mnu_ScrapsMdc_RHPS.Click += new System.EventHandler(this.mnuScrapsMdc_Click);
            // 
            // toolStripMenuItem11
            // 
            this.toolStripMenuItem11.Name = "toolStripMenuItem11";
            this.toolStripMenuItem11.Size = new System.Drawing.Size(181, 6);
            // 
            // mnu_ClearFees
            // 
            this.mnu_ClearFees.Name = "mnu_ClearFees";
            this.mnu_ClearFees.Size = new System.Drawing.Size(184, 22);
            this.mnu_ClearFees.Text = "单据作废";
            this.mnu_ClearFees.Click += new System.EventHandler(this.mnu_ClearFees_Click);
            // 
            // mnu_ReturnMdc_RHPS
            // 
            this.mnu_ReturnMdc_RHPS.Name = "mnu_ReturnMdc_RHPS";
            this.mnu_ReturnMdc_RHPS.ShortcutKeys = System.Windows.Forms.Keys.F12;
            this.mnu_ReturnMdc_RHPS.Size = new System.Drawing.Size(184, 22);
            this.mnu_ReturnMdc_RHPS.Text = "退药...";
            this.mnu_ReturnMdc_RHPS.Click += new System.EventHandler(this.mnuReturnMdc_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(181, 6);
            // 
            // mnu_OpenCash_RHPS
            // 
            this.mnu_OpenCash_RHPS.Name = "mnu_OpenCash_RHPS";
            this.mnu_OpenCash_RHPS.ShortcutKeys = System.Windows.Forms.Keys.F4;
            this.mnu_OpenCash_RHPS.Size = new System.Drawing.Size(184, 22);
            this.mnu_OpenCash_RHPS.Text = "开箱";
            this.mnu_OpenCash_RHPS.Click += new System.EventHandler(this.mnuOpenCashBoxToolStripMenuItem_Click);
            // 
            // mnu_Print_RHPS
            // 
            this.mnu_Print_RHPS.Name = "mnu_Print_RHPS";
            this.mnu_Print_RHPS.ShortcutKeys = System.Windows.Forms.Keys.F5;
            this.mnu_Print_RHPS.Size = new System.Drawing.Size(184, 22);
            this.mnu_Print_RHPS.Text = "打印";
            this.mnu_Print_RHPS.Click += new System.EventHandler(this.mnuPrintToolStripMenuItem_Click);
            // 
            // mnu_PosDisposition_RHPS
            // 
            this.mnu_PosDisposition_RHPS.Image = global::CalmeVik.BRIMETEC.Windows.POS.Properties.Resources.Settings;
            this.mnu_PosDisposition_RHPS.Name = "mnu_PosDisposition_RHPS";
            this.mnu_PosDisposition_RHPS.ShortcutKeys = System.Windows.Forms.Keys.F6;
            this.mnu_PosDisposition_RHPS.Size = new System.Drawing.Size(184, 22);
            this.mnu_PosDisposition_RHPS.Text = "参数设置...";
            this.mnu_PosDisposition_RHPS.Click += new System.EventHandler(this.posDispositionToolStripMenuItem_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(181, 6);
            // 
            // nmu_Cacl_RHPS
            // 
            this.nmu_Cacl_RHPS.Image = global::CalmeVik.BRIMETEC.Windows.POS.Properties.Resources.Calc;
            this.nmu_Cacl_RHPS.Name = "nmu_Cacl_RHPS";
            this.nmu_Cacl_RHPS.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F1 | System.Windows.Forms.Keys.Alt)));
            this.nmu_Cacl_RHPS.Size = new System.Drawing.Size(184, 22);
            this.nmu_Cacl_RHPS.Text = "计算器";
            this.nmu_Cacl_RHPS.Click += new System.EventHandler(this.nmu_Cacl_Click);
            // 
            // mnu_Help_RHPS
            // 
            this.mnu_Help_RHPS.Name = "mnu_Help_RHPS";
            this.mnu_Help_RHPS.ShortcutKeys = System.Windows.Forms.Keys.F1;
            this.mnu_Help_RHPS.Size = new System.Drawing.Size(184, 22);
            this.mnu_Help_RHPS.Text = "帮助";
            this.mnu_Help_RHPS.Click += new System.EventHandler(this.mnuHelp_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(181, 6);
            // 
            // mnu_RefreshRHPS
            // 
            this.mnu_RefreshRHPS.Image = global::CalmeVik.BRIMETEC.Windows.POS.Properties.Resources.refresh;
            this.mnu_RefreshRHPS.Name = "mnu_RefreshRHPS";
            this.mnu_RefreshRHPS.Size = new System.Drawing.Size(184, 22);
            this.mnu_RefreshRHPS.Text = "刷新";
            this.mnu_RefreshRHPS.Click += new System.EventHandler(this.mnu_RefreshRHPS_Click);
            // 
            // spMain
            // 
            this.spMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.spMain.Location = new System.Drawing.Point(0, 0);
            this.spMain.Name = "spMain";
            // 
            // spMain.Panel1
            // 
            this.spMain.Panel1.Controls.Add(this.splitContainer2);
            this.spMain.Panel1MinSize = 150;
            // 
            // spMain.Panel2
            // 
            this.spMain.Panel2.Controls.Add(this.panel3);
            this.spMain.Size = new System.Drawing.Size(911, 544);
            this.spMain.SplitterDistance = 265;
            this.spMain.TabIndex = 16;
            // 
            // splitContainer2
            // 
            this.splitContainer2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.txtCardID);
            this.splitContainer2.Panel1.Controls.Add(this.txtPatientInfoChsCode);
            this.splitContainer2.Panel1.Controls.Add(this.label18);
            this.splitContainer2.Panel1.Controls.Add(this.btnRegisteredLogin);
            this.splitContainer2.Panel1.Controls.Add(this.label12);
            this.splitContainer2.Panel1.Controls.Add(this.cboPatientInfoChsCode);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.tbpPerson);
            this.splitContainer2.Size = new System.Drawing.Size(265, 544);
            this.splitContainer2.SplitterDistance = 115;
            this.splitContainer2.TabIndex = 0;
            // 
            // txtCardID
            // 
            this.txtCardID.Location = new System.Drawing.Point(71, 15);
            this.txtCardID.Name = "txtCardID";
            this.txtCardID.Size = new System.Drawing.Size(181, 21);
            this.txtCardID.TabIndex = 1;
            this.txtCardID.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCardID_KeyDown);
            // 
            // txtPatientInfoChsCode
            // 
            this.txtPatientInfoChsCode.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtPatientInfoChsCode.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtPatientInfoChsCode.Location = new System.Drawing.Point(45, 70);
            this.txtPatientInfoChsCode.Name = "txtPatientInfoChsCode";
            this.txtPatientInfoChsCode.Size = new System.Drawing.Size(120, 21);
            this.txtPatientInfoChsCode.TabIndex = 3;
            this.txtPatientInfoChsCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtPatientInfoChsCode_KeyDown);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(12, 21);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(53, 12);
            this.label18.TabIndex = 0;
            this.label18.Text = "诊疗卡号";
            // 
            // btnRegisteredLogin
            // 
            this.btnRegisteredLogin.Location = new System.Drawing.Point(193, 69);
            this.btnRegisteredLogin.Name = "btnRegisteredLogin";
            this.btnRegisteredLogin.Size = new System.Drawing.Size(61, 23);
            this.btnRegisteredLogin.TabIndex = 0;
            this.btnRegisteredLogin.Text = "登记挂号";
            this.btnRegisteredLogin.UseVisualStyleBackColor = true;
            this.btnRegisteredLogin.Click += new System.EventHandler(this.btnRegisteredLogin_Click);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label12.ForeColor = System.Drawing.Color.Navy;
            this.label12.Location = new System.Drawing.Point(12, 47);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(135, 12);
            this.label12.TabIndex = 1;
            this.label12.Text = "输入今日患者拼音码：";
            // 
            // cboPatientInfoChsCode
            // 
            this.cboPatientInfoChsCode.DropDownWidth = 400;
            this.cboPatientInfoChsCode.FormattingEnabled = true;
            this.cboPatientInfoChsCode.Location = new System.Drawing.Point(45, 71);
            this.cboPatientInfoChsCode.Name = "cboPatientInfoChsCode";
            this.cboPatientInfoChsCode.Size = new System.Drawing.Size(137, 20);
            this.cboPatientInfoChsCode.TabIndex = 2;
            this.cboPatientInfoChsCode.SelectedIndexChanged += new System.EventHandler(this.cboPatientInfoChsCode_SelectedIndexChanged);
            this.cboPatientInfoChsCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboPatientInfoChsCode_KeyDown);
            // 
            // tbpPerson
            // 
            this.tbpPerson.Controls.Add(this.tbpTodayPatient);
            this.tbpPerson.Controls.Add(this.tbpMember);
            this.tbpPerson.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbpPerson.Location = new System.Drawing.Point(0, 0);
            this.tbpPerson.Name = "tbpPerson";
            this.tbpPerson.SelectedIndex = 0;
            this.tbpPerson.Size = new System.Drawing.Size(261, 421);
            this.tbpPerson.TabIndex = 3;
            this.tbpPerson.SelectedIndexChanged += new System.EventHandler(this.tbpPerson_SelectedIndexChanged);
            // 
            // tbpTodayPatient
            // 
            this.tbpTodayPatient.Controls.Add(this.panel12);
            this.tbpTodayPatient.Controls.Add(this.panel16);
            this.tbpTodayPatient.Controls.Add(this.panel15);
            this.tbpTodayPatient.Location = new System.Drawing.Point(4, 22);
            this.tbpTodayPatient.Name = "tbpTodayPatient";
            this.tbpTodayPatient.Padding = new System.Windows.Forms.Padding(3);
            this.tbpTodayPatient.Size = new System.Drawing.Size(253, 395);
            this.tbpTodayPatient.TabIndex = 0;
            this.tbpTodayPatient.Text = "当前就诊患者";
            this.tbpTodayPatient.UseVisualStyleBackColor = true;
            // 
            // panel12
            // 
            this.panel12.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel12.Controls.Add(this.dgvPatientInfo);
            this.panel12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel12.Location = new System.Drawing.Point(3, 102);
            this.panel12.Name = "panel12";
            this.panel12.Size = new System.Drawing.Size(247, 258);
            this.panel12.TabIndex = 0;
            // 
            // panel16
            // 
            this.panel16.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel16.Controls.Add(this.mnutShotCut);
            this.panel16.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel16.Location = new System.Drawing.Point(3, 3);
            this.panel16.Name = "panel16";
            this.panel16.Size = new System.Drawing.Size(247, 99);
            this.panel16.TabIndex = 2;
            this.panel16.Visible = false;
            // 
            // mnutShotCut
            // 
            this.mnutShotCut.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.mnutShotCut.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiShortCut});
            this.mnutShotCut.Location = new System.Drawing.Point(0, 70);
            this.mnutShotCut.Name = "mnutShotCut";
            this.mnutShotCut.Size = new System.Drawing.Size(243, 25);
            this.mnutShotCut.TabIndex = 30;
            this.mnutShotCut.Text = "menuStrip1";
            this.mnutShotCut.Visible = false;
            // 
            // tsmiShortCut
            // 
            this.tsmiShortCut.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuEditPrice,
            this.mnuResiger,
            this.mnuDekayPay,
            this.mnuOther,
            this.mnuExit,
            this.mnuHelp,
            this.mnuPay,
            this.mnuMemberPay,
            this.mnuOpenCashBoxToolStripMenuItem,
            this.mnuPrintToolStripMenuItem,
            this.posDispositionToolStripMenuItem,
            this.mnuReturnMdc,
            this.mnuSellCancel,
            this.tmnuUserLogout,
            this.toolStripMenuItem2,
            this.mnuMemberLogin,
            this.mnuMemberFill,
            this.mnuMemberLost,
            this.mnuMemberEffective,
            this.mnuMemberLogout,
            this.mnuMemberReturnMoney,
            this.mnuPassword,
            this.mnuFind,
            this.mnuCalc,
            this.mnuEditFraction,
            this.mnuScrapsMdc});
            this.tsmiShortCut.Name = "tsmiShortCut";
            this.tsmiShortCut.Size = new System.Drawing.Size(56, 21);
            this.tsmiShortCut.Text = "快捷键";
            this.tsmiShortCut.Visible = false;
            // 
            // mnuEditPrice
            // 
            this.mnuEditPrice.Name = "mnuEditPrice";
            this.mnuEditPrice.Size = new System.Drawing.Size(174, 22);
            this.mnuEditPrice.Text = "单价";
            this.mnuEditPrice.Click += new System.EventHandler(this.mnuEditPrice_Click);
            // 
            // mnuResiger
            // 
            this.mnuResiger.Name = "mnuResiger";
            this.mnuResiger.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.F1 | System.Windows.Forms.Keys.Control) 
            | System.Windows.Forms.Keys.Alt)));
            this.mnuResiger.Size = new System.Drawing.Size(174, 22);
            this.mnuResiger.Text = "注册";
            // 
            // mnuDekayPay
            // 
            this.mnuDekayPay.Name = "mnuDekayPay";
            this.mnuDekayPay.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F2 | System.Windows.Forms.Keys.Alt)));
            this.mnuDekayPay.Size = new System.Drawing.Size(174, 22);
            this.mnuDekayPay.Text = "挂单";
            this.mnuDekayPay.Click += new System.EventHandler(this.mnuDelayPay_Click);
            // 
            // mnuOther
            // 
            this.mnuOther.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuDiscount});
            this.mnuOther.Name = "mnuOther";
            this.mnuOther.Size = new System.Drawing.Size(174, 22);
            this.mnuOther.Text = "其他";
            // 
            // mnuDiscount
            // 
            this.mnuDiscount.Name = "mnuDiscount";
            this.mnuDiscount.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F2 | System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control)));
            this.mnuDiscount.Size = new System.Drawing.Size(184, 22);
            this.mnuDiscount.Text = "打折";
            this.mnuDiscount.Click += new System.EventHandler(this.mnu_Discount_Click);
            // 
            // mnuExit
            // 
            this.mnuExit.Name = "mnuExit";
            this.mnuExit.Size = new System.Drawing.Size(174, 22);
            this.mnuExit.Text = "退出";
            // 
            // mnuHelp
            // 
            this.mnuHelp.Name = "mnuHelp";
            this.mnuHelp.ShortcutKeys = System.Windows.Forms.Keys.F1;
            this.mnuHelp.Size = new System.Drawing.Size(174, 22);
            this.mnuHelp.Text = "帮助";
            this.mnuHelp.Click += new System.EventHandler(this.mnuHelp_Click);
            // 
            // mnuPay
            // 
            this.mnuPay.Name = "mnuPay";
            this.mnuPay.ShortcutKeys = System.Windows.Forms.Keys.F2;
            this.mnuPay.Size = new System.Drawing.Size(174, 22);
            this.mnuPay.Text = "结帐";
            this.mnuPay.Click += new System.EventHandler(this.mnuPay_Click);
            // 
            // mnuMemberPay
            // 
            this.mnuMemberPay.Name = "mnuMemberPay";
            this.mnuMemberPay.ShortcutKeys = System.Windows.Forms.Keys.F3;
            this.mnuMemberPay.Size = new System.Drawing.Size(174, 22);
            this.mnuMemberPay.Text = "会员结帐";
            this.mnuMemberPay.Click += new System.EventHandler(this.mnuMemberPay_Click);
            // 
            // mnuOpenCashBoxToolStripMenuItem
            // 
            this.mnuOpenCashBoxToolStripMenuItem.Name = "mnuOpenCashBoxToolStripMenuItem";
            this.mnuOpenCashBoxToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F4;
            this.mnuOpenCashBoxToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
            this.mnuOpenCashBoxToolStripMenuItem.Text = "开箱";
            this.mnuOpenCashBoxToolStripMenuItem.Click += new System.EventHandler(this.mnuOpenCashBoxToolStripMenuItem_Click);
            // 
            // mnuPrintToolStripMenuItem
            // 
            this.mnuPrintToolStripMenuItem.Name = "mnuPrintToolStripMenuItem";
            this.mnuPrintToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F5;
            this.mnuPrintToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
            this.mnuPrintToolStripMenuItem.Text = "打印";
            this.mnuPrintToolStripMenuItem.Click += new System.EventHandler(this.mnuPrintToolStripMenuItem_Click);
            // 
            // posDispositionToolStripMenuItem
            // 
            this.posDispositionToolStripMenuItem.Name = "posDispositionToolStripMenuItem";
            this.posDispositionToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F6;
            this.posDispositionToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
            this.posDispositionToolStripMenuItem.Text = "参数设置";
            this.posDispositionToolStripMenuItem.Click += new System.EventHandler(this.posDispositionToolStripMenuItem_Click);
            // 
            // mnuReturnMdc
            // 
            this.mnuReturnMdc.Name = "mnuReturnMdc";
            this.mnuReturnMdc.ShortcutKeys = System.Windows.Forms.Keys.F12;
            this.mnuReturnMdc.Size = new System.Drawing.Size(174, 22);
            this.mnuReturnMdc.Text = "退药";
            this.mnuReturnMdc.Click += new System.EventHandler(this.mnuReturnMdc_Click);
            // 
            // mnuSellCancel
            // 
            this.mnuSellCancel.Name = "mnuSellCancel";
            this.mnuSellCancel.ShortcutKeys = System.Windows.Forms.Keys.F11;
            this.mnuSellCancel.Size = new System.Drawing.Size(174, 22);
            this.mnuSellCancel.Text = "取消";
            this.mnuSellCancel.Click += new System.EventHandler(this.mnuSellCancel_Click);
            // 
            // tmnuUserLogout
            // 
            this.tmnuUserLogout.Name = "tmnuUserLogout";
            this.tmnuUserLogout.ShortcutKeys = System.Windows.Forms.Keys.F10;
            this.tmnuUserLogout.Size = new System.Drawing.Size(174, 22);
            this.tmnuUserLogout.Text = "用户注销";
            this.tmnuUserLogout.Click += new System.EventHandler(this.tmnuUserLogout_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(171, 6);
            // 
            // mnuMemberLogin
            // 
            this.mnuMemberLogin.Name = "mnuMemberLogin";
            this.mnuMemberLogin.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F1 | System.Windows.Forms.Keys.Control)));
            this.mnuMemberLogin.Size = new System.Drawing.Size(174, 22);
            this.mnuMemberLogin.Text = "会员申请";
            this.mnuMemberLogin.Click += new System.EventHandler(this.mnuMemberLogin_Click);
            // 
            // mnuMemberFill
            // 
            this.mnuMemberFill.Name = "mnuMemberFill";
            this.mnuMemberFill.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F2 | System.Windows.Forms.Keys.Control)));
            this.mnuMemberFill.Size = new System.Drawing.Size(174, 22);
            this.mnuMemberFill.Text = "会员充值";
            this.mnuMemberFill.Click += new System.EventHandler(this.mnuMemberFill_Click);
            // 
            // mnuMemberLost
            // 
            this.mnuMemberLost.Name = "mnuMemberLost";
            this.mnuMemberLost.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F3 | System.Windows.Forms.Keys.Control)));
            this.mnuMemberLost.Size = new System.Drawing.Size(174, 22);
            this.mnuMemberLost.Text = "会员挂失";
            this.mnuMemberLost.Click += new System.EventHandler(this.mnuMemberLost_Click);
            // 
            // mnuMemberEffective
            // 
            this.mnuMemberEffective.Name = "mnuMemberEffective";
            this.mnuMemberEffective.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F4 | System.Windows.Forms.Keys.Control)));
            this.mnuMemberEffective.Size = new System.Drawing.Size(174, 22);
            this.mnuMemberEffective.Text = "会员启用";
            this.mnuMemberEffective.Click += new System.EventHandler(this.mnuMemberEffective_Click);
            // 
            // mnuMemberLogout
            // 
            this.mnuMemberLogout.Name = "mnuMemberLogout";
            this.mnuMemberLogout.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F5 | System.Windows.Forms.Keys.Control)));
            this.mnuMemberLogout.Size = new System.Drawing.Size(174, 22);
            this.mnuMemberLogout.Text = "会员注销";
            this.mnuMemberLogout.Click += new System.EventHandler(this.mnuMemberLogout_Click);
            // 
            // mnuMemberReturnMoney
            // 
            this.mnuMemberReturnMoney.Name = "mnuMemberReturnMoney";
            this.mnuMemberReturnMoney.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F6 | System.Windows.Forms.Keys.Control)));
            this.mnuMemberReturnMoney.Size = new System.Drawing.Size(174, 22);
            this.mnuMemberReturnMoney.Text = "积分返利";
            this.mnuMemberReturnMoney.Click += new System.EventHandler(this.mnuMemberReturnMoney_Click);
            // 
            // mnuPassword
            // 
            this.mnuPassword.Name = "mnuPassword";
            this.mnuPassword.ShortcutKeys = System.Windows.Forms.Keys.F9;
            this.mnuPassword.Size = new System.Drawing.Size(174, 22);
            this.mnuPassword.Text = "修改密码...";
            this.mnuPassword.Click += new System.EventHandler(this.mnuPassword_Click);
            // 
            // mnuFind
            // 
            this.mnuFind.Name = "mnuFind";
            this.mnuFind.ShortcutKeys = System.Windows.Forms.Keys.F8;
            this.mnuFind.Size = new System.Drawing.Size(174, 22);
            this.mnuFind.Text = "搜索";
            this.mnuFind.Click += new System.EventHandler(this.mnuFind_Click);
            // 
            // mnuCalc
            // 
            this.mnuCalc.Name = "mnuCalc";
            this.mnuCalc.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F1 | System.Windows.Forms.Keys.Alt)));
            this.mnuCalc.Size = new System.Drawing.Size(174, 22);
            this.mnuCalc.Text = "计算器";
            this.mnuCalc.Click += new System.EventHandler(this.nmu_Cacl_Click);
            // 
            // mnuEditFraction
            // 
            this.mnuEditFraction.Name = "mnuEditFraction";
            this.mnuEditFraction.ShortcutKeys = System.Windows.Forms.Keys.F7;
            this.mnuEditFraction.Size = new System.Drawing.Size(174, 22);
            this.mnuEditFraction.Text = "修改积分";
            // 
            // mnuScrapsMdc
            // 
            this.mnuScrapsMdc.Name = "mnuScrapsMdc";
            this.mnuScrapsMdc.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F8 | System.Windows.Forms.Keys.Alt)));
            this.mnuScrapsMdc.Size = new System.Drawing.Size(174, 22);
            this.mnuScrapsMdc.Text = "拆零";
            this.mnuScrapsMdc.Click += new System.EventHandler(this.mnuScrapsMdc_Click);
            // 
            // panel15
            // 
            this.panel15.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel15.Controls.Add(this.lblPaientMSG);
            this.panel15.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel15.Location = new System.Drawing.Point(3, 360);
            this.panel15.Name = "panel15";
            this.panel15.Size = new System.Drawing.Size(247, 32);
            this.panel15.TabIndex = 1;
            // 
            // tbpMember
            // 
            this.tbpMember.Controls.Add(this.pnlMemberInfo);
            this.tbpMember.Location = new System.Drawing.Point(4, 22);
            this.tbpMember.Name = "tbpMember";
            this.tbpMember.Padding = new System.Windows.Forms.Padding(3);
            this.tbpMember.Size = new System.Drawing.Size(253, 395);
            this.tbpMember.TabIndex = 1;
            this.tbpMember.Text = MEMBERCARD;
            this.tbpMember.UseVisualStyleBackColor = true;
            // 
            // SellMedicine
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(911, 585);
            this.Controls.Add(this.spMain);
            this.Controls.Add(this.stbSell);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "SellMedicine";
            this.Text = "划价收费";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SellMedicine_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.SellMedicine_FormClosed);
            this.Load += new System.EventHandler(this.SellMedicine_Load);
            this.Shown += new System.EventHandler(this.SellMedicine_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.dgvSellList)).EndInit();
            this.tabSellMdc.ResumeLayout(false);
            this.tabMdcPage.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.panel8.ResumeLayout(false);
            this.plnMdc.ResumeLayout(false);
            this.plnMdc.PerformLayout();
            this.tabMdcChsPage.ResumeLayout(false);
            this.panel9.ResumeLayout(false);
            this.panel13.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvSellChsList)).EndInit();
            this.plnMdcChs.ResumeLayout(false);
            this.plnMdcChs.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudAmount)).EndInit();
            this.tabRHPS.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.pnlRHPSMdc.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvRHPSMdc)).EndInit();
            this.pnlRHPSInfo.ResumeLayout(false);
            this.pnlRHPSInfo.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPatientInfo)).EndInit();
            this.panel11.ResumeLayout(false);
            this.spItemFees.Panel1.ResumeLayout(false);
            this.spItemFees.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.spItemFees)).EndInit();
            this.spItemFees.ResumeLayout(false);
            this.panel10.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvInfos)).EndInit();
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.pnlMemberInfo.ResumeLayout(false);
            this.gpbMemberInfo.ResumeLayout(false);
            this.gpbMemberInfo.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.gpbMember.ResumeLayout(false);
            this.gpbMember.PerformLayout();
            this.stbSell.ResumeLayout(false);
            this.stbSell.PerformLayout();
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.error)).EndInit();
            this.cmsSellMdc.ResumeLayout(false);
            this.cmsRHPS.ResumeLayout(false);
            this.spMain.Panel1.ResumeLayout(false);
            this.spMain.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.spMain)).EndInit();
            this.spMain.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel1.PerformLayout();
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.tbpPerson.ResumeLayout(false);
            this.tbpTodayPatient.ResumeLayout(false);
            this.panel12.ResumeLayout(false);
            this.panel16.ResumeLayout(false);
            this.panel16.PerformLayout();
            this.mnutShotCut.ResumeLayout(false);
            this.mnutShotCut.PerformLayout();
            this.panel15.ResumeLayout(false);
            this.panel15.PerformLayout();
            this.tbpMember.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
