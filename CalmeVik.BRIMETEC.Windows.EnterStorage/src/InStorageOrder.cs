using System;
using System.Data;
using System.Windows.Forms;
using CalmeVik.BRIMETEC.Facade;
using CalmeVik.BRIMETEC.Model;

namespace CalmeVik.BRIMETEC.Windows.EnterStorage
{
    /// <summary>
    /// 入库单据（新建或修改单据表头）：西药单存入MdcInVouchers，中药单存入MdcChsInVouchers
    /// </summary>
    public partial class InStorageOrder : Form
    {
        private InStorageFCD inStorageFCD = new InStorageFCD();
        private bool isMdc;
        private bool isNew;

        /// <summary>
        /// 确定后的单据
        /// </summary>
        public MdcInVouchersView CurMdcInVouchersView = null;

        /// <summary>
        /// 新建单据
        /// </summary>
        public InStorageOrder(bool isMdc)
        {
            InitializeComponent();
            this.isMdc = isMdc;
            this.isNew = true;
            Init();
            this.txtID.Text = inStorageFCD.GetNewInVouchersID(isMdc);
            this.txtInWorker.Text = UserLogin.UserName;
        }

        /// <summary>
        /// 修改单据
        /// </summary>
        public InStorageOrder(bool isMdc, string id)
        {
            InitializeComponent();
            this.isMdc = isMdc;
            this.isNew = false;
            Init();
            DataTable dtb = inStorageFCD.GetMdcInVouchers(id);
            this.txtID.Text = id;
            if (dtb.Rows.Count > 0)
            {
                DataRow dr = dtb.Rows[0];
                this.txtVoucherNo.Text = dr["VoucherNo"].ToString();
                this.txtInWorker.Text = dr["InWorker"].ToString();
                this.txtMemo.Text = dr["Memo"].ToString();
                if (dr["VoucherDate"] != DBNull.Value)
                    this.dtpVoucherDate.Value = Convert.ToDateTime(dr["VoucherDate"]);
                Select(this.cboSupplyFactory, dr["SupplyFactoryCode"].ToString());
                Select(this.cboInStorageType, dr["InStorageTypeCode"].ToString());
            }
        }

        private void Init()
        {
            this.Text = isMdc ? "西药入库单据" : "中药入库单据";
            this.cboSupplyFactory.Items.AddRange(isMdc ? CommonFCD.GetMdsSupplyFactory() : CommonFCD.GetMdsChsSupplyFactory());
            this.cboInStorageType.Items.AddRange(CommonFCD.GetInStorageType());
            if (this.cboInStorageType.Items.Count > 0)
                this.cboInStorageType.SelectedIndex = 0;
        }

        private static void Select(ComboBox cbo, string code)
        {
            foreach (object item in cbo.Items)
            {
                if (((Bind)item).Code == code)
                    cbo.SelectedItem = item;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                this.error.Clear();
                Bind supplyFactory = this.cboSupplyFactory.SelectedItem as Bind;
                if (supplyFactory == null)
                {
                    this.error.SetError(this.cboSupplyFactory, "未选择供应厂商！");
                    return;
                }
                Bind inStorageType = this.cboInStorageType.SelectedItem as Bind;
                MdcInVouchersView view = new MdcInVouchersView();
                view.ID = this.txtID.Text;
                view.VoucherNo = this.txtVoucherNo.Text.Trim();
                view.InWorker = this.txtInWorker.Text.Trim();
                view.VoucherDate = this.dtpVoucherDate.Value;
                view.Memo = this.txtMemo.Text;
                view.PayState = "";
                view.SupplyFactoryCode = supplyFactory.Code;
                view.SupplyFactory = supplyFactory.Name;
                view.InStorageTypeCode = inStorageType == null ? "" : inStorageType.Code;
                view.InStorageType = inStorageType == null ? "" : inStorageType.Name;
                if (isMdc)
                {
                    if (isNew) inStorageFCD.InsertMdcInVouchers(view);
                    else inStorageFCD.UpdateMdcInVouchers(view);
                }
                else
                {
                    MdcChsInVouchers chs = new MdcChsInVouchers();
                    chs.ID = view.ID;
                    chs.VoucherNo = view.VoucherNo;
                    chs.InWorker = view.InWorker;
                    chs.VoucherDate = view.VoucherDate;
                    chs.Memo = view.Memo;
                    chs.PayState = view.PayState;
                    chs.SupplyFactoryCode = view.SupplyFactoryCode;
                    chs.InStorageTypeCode = view.InStorageTypeCode;
                    if (isNew) inStorageFCD.InsertMdcChsInVouchers(chs);
                    else inStorageFCD.UpdateMdcChsInVouchers(chs);
                }
                this.CurMdcInVouchersView = view;
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
