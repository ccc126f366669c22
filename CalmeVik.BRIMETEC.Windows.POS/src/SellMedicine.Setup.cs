using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using CalmeVik.BRIMETEC.Common;
using CalmeVik.BRIMETEC.Facade;
using CalmeVik.BRIMETEC.Model;
using CalmeVik.BRIMETEC.Windows.BaseCommon;
using CalmeVik.BRIMETEC.Windows.POS.Print;
using CalmeVik.BRIMETEC.Windows.POS.PrintBase;
using NormeTra.BRIMETEC.PayBase;

namespace CalmeVik.BRIMETEC.Windows.POS
{
    /// <summary>
    /// 划价收费
    /// </summary>
    public partial class SellMedicine : Form
    {
        #region 定义参数
        private const string MEMBERCARD = "诊疗卡";
        private const string CARD_STATE = "正常";
        private const string CARD_INFO = MEMBERCARD + "当前状态为[{0}]，不能使用！";
        private const string NO_MEMBER = "请先读取" + MEMBERCARD + "信息！";
        private const string ITEM_DEFAULT = "<无匹配项>";
        private const string ITEM_DEFAULT_N = "<请输入药品名称>";
        private const string RETURN_MDC = "退药";
        private const string UNNEED = "库存数量不足！";
        private const string DEFALT_DATE = "1753-01-01";
        private const int TIME_INTERNAL = 1000;

        private bool IsMember = false;
        private bool isCanDistinct = false;
        private bool oneTime = false;
        private Control ctrlFouc;
        private TicketData ticketMdcData = new TicketData();
        private TicketData ticketMdcChsData = new TicketData();
        private TicketData ticketMdcDataRHPS = new TicketData();
        private TicketData ticketMdcChsDataRHPS = new TicketData();
        private SellOutPermission mdcSellPermission;
        private SellOutPermission mdcChsSellPermission;
        private MemberPermission memberPermission;
        /// <summary>
        /// 交班累计 键-支付方式名称，值－收款总额
        /// </summary>
        private Dictionary<string, decimal> mdcChsUserPay = new Dictionary<string, decimal>();
        private MedicareCardInfo medicareCardInfo = new MedicareCardInfo();
        private PrintTicketBase posPrinter;
        private SellMedicineFCD sellMedicineFCD = new SellMedicineFCD();
        private UserFCD userFCD = new UserFCD();
        private LoginFCD loginFCD = new LoginFCD();
        /// <summary>
        /// 收银设置（打印、钱箱、客显、声音、输入法），保存在用户配置文件
        /// </summary>
        private Properties.Settings POSConfig = Properties.Settings.Default;
        /// <summary>
        /// 已加载的支付接口
        /// </summary>
        private List<IPay> payDlls = new List<IPay>();

        private delegate void GetUserPaySum();
        private event GetUserPaySum GetAllUserPaySum;
        /// <summary>
        /// 接班登陆成功后的回调
        /// </summary>
        public MethodInvoker b;

        /// <summary>
        /// 中药收费单：每张收费单一个新的
        /// </summary>
        private FeesChineseMedicine feesChineseMedicine
        {
            get { return new FeesChineseMedicine(); }
        }
        #endregion

        #region 构造
        public SellMedicine()
        {
            InitializeComponent();
            RecomputeOnRowsRemoved(dgvSellList, dgvSellList_RowsRemoved);
            RecomputeOnRowsRemoved(dgvSellChsList, dgvSellChsList_RowsRemoved);
            RecomputeOnRowsRemoved(dgvInfos, dgvInfos_RowsRemoved);
            posPrinter = new POSPrinter(POSConfig.PrinterName);
            SellMedicineInit();
        }

        /// <summary>
        /// 删除行后重新计算。Mono 清空空表格时也发出 RowsRemoved（行数 0），窗体释放时也会发出：这两种不计算。
        /// </summary>
        private void RecomputeOnRowsRemoved(DataGridView dgv, DataGridViewRowsRemovedEventHandler handler)
        {
            dgv.RowsRemoved -= handler;
            dgv.RowsRemoved += delegate(object sender, DataGridViewRowsRemovedEventArgs e)
            {
                if (e.RowCount > 0 && !Disposing && !IsDisposed) handler(sender, e);
            };
        }

        /// <summary>
        /// 按当前登陆用户初始化：权限、列表、编号
        /// </summary>
        public void SellMedicineInit()
        {
            GetRolePermission();
            CheckRolePermission();
            Init();
            if (dgvPatientInfo.Columns.Count == 0)
            {
                InitGridDataPatientInfo();
            }
            InitNo();
        }
        #endregion

        #region 打印
        /// <summary>
        /// 打印收费小票
        /// </summary>
        /// <param name="payCash">现金收款时收银员所收的实收与找零，其他支付方式为空</param>
        private void Print(FeesTicket feesTicket, PayCash payCash = null)
        {
            Ticket ticket = new Ticket();
            bool isRHPS = tabSellMdc.SelectedTab == tabRHPS;
            TicketData mdcData = ticketMdcData;
            TicketData mdcChsData = ticketMdcChsData;
            if (isRHPS)
            {
                // 处方：X 西药处方，Z 中药处方，两者共用处方表格
                bool isChs = lblRHPS_NO.Text.IndexOf('Z') >= 0;
                mdcData = isChs ? null : ticketMdcDataRHPS;
                mdcChsData = isChs ? ticketMdcChsDataRHPS : null;
            }
            bool hasMdc = mdcData != null && mdcData.Data != null && mdcData.Data.Rows.Count > 0;
            bool hasMdcChs = mdcChsData != null && mdcChsData.Data != null && mdcChsData.Data.Rows.Count > 0;
            ticket.MdcData = hasMdc ? mdcData : null;
            ticket.MdcChsData = hasMdcChs ? mdcChsData : null;
            if (hasMdc && !hasMdcChs)
                ticket.MDCType = MdcType.Medicine;
            else if (hasMdcChs && !hasMdc)
                ticket.MDCType = MdcType.ChsMedicine;
            else
                ticket.MDCType = MdcType.Shared;
            ticket.Head = RegisterInfo.Drugstore;
            ticket.LoginID = feesTicket.BillingClerk;
            ticket.Pay = feesTicket.TotalSum.ToString("0.00");
            ticket.RealPay = payCash == null ? ticket.Pay : payCash.RealPay.ToString("0.00");
            ticket.Givesmall = payCash == null ? "0.00" : payCash.Givesmall.ToString("0.00");
            ticket.PayWay = feesTicket.PayWay;
            ticket.Fraction = feesTicket.Fraction;
            ticket.SumFraction = feesTicket.SumFraction;
            ticket.MemberName = feesTicket.PatientName;
            try
            {
                posPrinter.Print(ticket);
            }
            catch (Exception ex)
            {
                // 小票打印失败不影响已结帐的单据
                MessageBox.Show("小票打印失败：" + ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        #endregion

        #region 支付接口
        /// <summary>
        /// 加载收银设置中列出的支付接口（程序目录下的DLL，以分号分隔）
        /// </summary>
        private void PayDllLoad()
        {
            // 重新登陆（交接班）时先结束上一班的支付接口
            foreach (IPay pay in payDlls)
            {
                pay.Application_End(UserLogin.UserName, UserLogin.UserID);
                pay.Dispose();
            }
            payDlls.Clear();
            foreach (string file in POSConfig.PayDlls.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                Assembly assembly = Assembly.LoadFrom(Path.Combine(Application.StartupPath, file.Trim()));
                foreach (Type type in assembly.GetTypes())
                {
                    if (type.IsSubclassOf(typeof(IPay)) && !type.IsAbstract)
                    {
                        payDlls.Add((IPay)Activator.CreateInstance(type));
                    }
                }
            }
        }

        /// <summary>
        /// 初始化与支付方式对应的支付接口。
        /// 系统支付方式（现金 000001、诊疗卡 000002）不在"支付方式设置"列表中，排在支付方式最前。
        /// </summary>
        /// <param name="payWays">支付方式设置列表</param>
        private void PayDllInit(Bind[] payWays)
        {
            cboPayWay.Items.Insert(0, new Bind("现金", "000001"));
            cboPayWay.Items.Insert(1, new Bind(MEMBERCARD, "000002"));
            Tool.PayDllList.Clear();
            // 读卡页（第3页起）由支付接口提供
            while (tbpPerson.TabPages.Count > 2) tbpPerson.TabPages.RemoveAt(2);
            Dictionary<string, string> systemPayWay = new Dictionary<string, string>();
            foreach (Bind bind in cboPayWay.Items)
            {
                systemPayWay[bind.Name] = bind.Code;
            }
            foreach (IPay pay in payDlls)
            {
                Bind payWay = null;
                foreach (Bind bind in payWays)
                {
                    if (bind.Name == pay.PayName) payWay = bind;
                }
                if (payWay == null) continue;
                pay.SetSystemPayWay(systemPayWay);
                pay.SetPayWayCode(payWay.Code);
                pay.SetConnectionString(DataBaseInfo.SqlConnectionString);
                pay.Init(pay.ProxyDllVersion);
                pay.Application_Start(UserLogin.UserName, UserLogin.UserID);
                pay.ReadCardInfoEvent += new IPay.ReadCardInfoHandle(pay_ReadCardInfoEvent);
                TabControl cardTab = pay.CardTabControl;
                List<TabPage> cardPages = new List<TabPage>();
                foreach (TabPage page in cardTab.TabPages) cardPages.Add(page);
                foreach (TabPage page in cardPages)
                {
                    tbpPerson.TabPages.Add(page);
                }
                ToolStripMenuItem cardMenu = pay.CardMenus();
                if (cardMenu != null)
                {
                    tsmiShortCut.DropDownItems.Add(cardMenu);
                }
                Tool.PayDllList[pay.PayName] = pay;
            }
        }

        private void pay_ReadCardInfoEvent(MedicareCardInfo cardInfo)
        {
            medicareCardInfo = cardInfo;
        }
        #endregion

        #region 会员
        /// <summary>
        /// 按身份证号读取诊疗卡
        /// </summary>
        private void LoadMemberCard(string name, string identity)
        {
            if (string.IsNullOrEmpty(identity)) return;
            DataTable dt = sellMedicineFCD.GetMemberCardByIdentity(identity);
            if (dt.Rows.Count > 0 && dt.Rows[0]["Name"].ToString() == name)
            {
                ShowMember(dt);
            }
        }
        #endregion

        #region 翻页
        private void PageUP()
        {
            if (prescriptionPage.Visible)
                prescriptionPage.btnPrevious_Click(null, null);
        }

        private void PageDown()
        {
            if (prescriptionPage.Visible)
                prescriptionPage.btnNext_Click(null, null);
        }
        #endregion

        #region 控件事件
        private void dgvSellList_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // 只处理在表格中直接修改的单元格，程序赋值不重复计算
            if (e.RowIndex < 0 || !dgvSellList.IsCurrentCellInEditMode) return;
            ReCompute();
        }

        private void dgvSellChsList_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || !dgvSellChsList.IsCurrentCellInEditMode) return;
            ReChsCompute();
        }

        private void dgvInfos_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            try
            {
                numFeesPrice.Text = "0";
                RePMCompute();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void dgvInfos_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                if (dgvInfos.SelectedRows.Count <= 0)
                {
                    numCount.Enabled = false;
                    return;
                }
                numCount.Enabled = true;
                DataGridViewRow row = dgvInfos.SelectedRows[0];
                if (row.Cells["Count"].Value != null)
                    numCount.Text = row.Cells["Count"].Value.ToString();
                if (row.Cells["Price"].Value != null)
                    numFeesPrice.Text = row.Cells["Price"].Value.ToString();
                if (row.Cells["Name"].Value != null)
                    txtMPName.Text = row.Cells["Name"].Value.ToString();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void numFeesPrice_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyData == Keys.Enter && dgvInfos.SelectedRows.Count > 0)
                {
                    error.Clear();
                    float price = float.Parse(numFeesPrice.Text);
                    if (price < 0)
                    {
                        error.SetError(numFeesPrice, "不能录入负数！");
                        return;
                    }
                    dgvInfos.SelectedRows[0].Cells["Price"].Value = price;
                    RePMCompute();
                    txtMPChsCode.Focus();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        private void numCount_KeyDown(object sender, KeyEventArgs e)
        {
            error.Clear();
            if (e.KeyCode == Keys.Enter)
            {
                // 离开焦点，由Validating计算
                txtMPChsCode.Focus();
            }
        }

        private void numCount_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                error.Clear();
                if (dgvInfos.SelectedRows.Count > 0)
                {
                    int count = int.Parse(numCount.Text);
                    if (count < 0)
                    {
                        error.SetError(numCount, "不能录入负数！");
                        e.Cancel = true;
                        return;
                    }
                    else if (count > 32767)
                    {
                        error.SetError(numCount, "录入数据超出范围（32767）！");
                        e.Cancel = true;
                        return;
                    }
                    dgvInfos.SelectedRows[0].Cells["Count"].Value = count;
                    RePMCompute();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>
        /// 单据作废：退回上一张收费单
        /// </summary>
        private void mnu_ClearFees_Click(object sender, EventArgs e)
        {
            try
            {
                ReturnedFeesItemFrm returnedFeesItemFrm = new ReturnedFeesItemFrm(lblFeesID.Text);
                returnedFeesItemFrm.ShowDialog();
                RunPaySum();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>
        /// 诊疗卡号（就诊编号）回车读取病人
        /// </summary>
        private void txtCardID_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)
                {
                    txtPatientInfoChsCode.Focus();
                }
                if (e.KeyCode == Keys.Enter && txtCardID.Text.Length > 0)
                {
                    DataTable dt = sellMedicineFCD.GetPatientInfoByID(txtCardID.Text);
                    if (dt.Rows.Count == 0)
                    {
                        MessageBox.Show("未找到该病人！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                    ClearFees();
                    lblPatientID.Text = txtCardID.Text;
                    txtPatientName.Text = dt.Rows[0]["Name"].ToString();
                    lblState.Text = dt.Rows[0]["StateCode"].ToString();
                    LoadMemberCard(txtPatientName.Text, dt.Rows[0]["PersonID"].ToString());
                    if (txtIdentity.Text.Length > 0)
                        tbpPerson.SelectedTab = tbpMember;
                    txtCardID.Text = "";
                    txtMPChsCode.Focus();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 修改单价（同Home键）
        /// </summary>
        private void mnuEditPrice_Click(object sender, EventArgs e)
        {
            Message msg = new Message();
            ProcessCmdKey(ref msg, Keys.Home);
        }
        #endregion
    }
}
