using System;
using System.Data;
using System.Windows.Forms;
using CalmeVik.BRIMETEC.BLL;
using CalmeVik.BRIMETEC.DAL;
using CalmeVik.BRIMETEC.Facade;
using CalmeVik.BRIMETEC.Model;

namespace CalmeVik.BRIMETEC.Windows.OutStorage
{
    /// <summary>
    /// 出库（报损、退货等，出库类型为菜单的文字）：从选中的批次出库，记为出库单
    /// （单号"CX"/"CZ"+出库类型代码后两位+日期+4位流水号）的零售记录，批次库存减少。
    /// </summary>
    public partial class OutStorageFrm : Form
    {
        public delegate void CompleteHandler(int present);

        /// <summary>
        /// 出库进度
        /// </summary>
        public event CompleteHandler Completed;

        private StorageManageFCD storageManageFCD = new StorageManageFCD();
        private bool isMdc;
        private string code;
        private string outType;
        private string unitCode;
        private MdcRoomPermission permission;

        public OutStorageFrm(bool isMdc, string code, string outType, MdcRoomPermission permission)
        {
            InitializeComponent();
            this.isMdc = isMdc;
            this.code = code;
            this.outType = outType;
            this.Text = outType;
            this.cboContactShop.Items.AddRange(CommonFCD.GetContactShop());
            this.permission = permission;
            this.dgvBatch.DataBindingComplete += new DataGridViewBindingCompleteEventHandler(this.dgvBatch_DataBindingComplete);
            this.txtCode.Text = code;
            LoadMdc(code);
        }

        /// <summary>
        /// 显示药品及其批次（没有选定药品时在编码框输入条形码或中药ID）
        /// </summary>
        private void LoadMdc(string code)
        {
            this.code = code;
            string name;
            DataTable batches;
            if (isMdc)
            {
                MdcRoomView room = storageManageFCD.GetMdcRoomByCode(code);
                name = room.Name + "  " + room.Standards + "  " + room.Unit;
                unitCode = room.UnitCode;
                batches = new MdcBatchDAL().GetOutSellGetMdcBatch(code);
            }
            else
            {
                MdcChsRoomView room = storageManageFCD.GetMdcChsRoomByCode(code);
                name = room.Name + "  " + room.Standards + "  " + room.Unit;
                unitCode = room.UnitCode;
                batches = new MdcChsBatchDAL().GetOutSellGetMdcChsBatch(code);
            }
            this.lblMdc.Text = string.Format("{0}：{1}", outType, name);
            this.dgvBatch.DataSource = batches;
        }

        /// <summary>
        /// 批次表格的列标题；进价、售价按权限显示（每次绑定后）
        /// </summary>
        private void dgvBatch_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            string[,] headers = { { "BatchNumber", "批号" }, { "Count", "库存数量" }, { "InPrice", "进价" }, { "OutPrice", "售价" }, { "InStorageDate", "入库时间" }, { "EffectiveDate", "有效日期" } };
            foreach (DataGridViewColumn column in this.dgvBatch.Columns)
                column.Visible = false;
            for (int i = 0; i < headers.GetLength(0); i++)
            {
                this.dgvBatch.Columns[headers[i, 0]].HeaderText = headers[i, 1];
                this.dgvBatch.Columns[headers[i, 0]].Visible = true;
            }
            this.dgvBatch.Columns["InPrice"].Visible = permission.ViewInPrice;
            this.dgvBatch.Columns["OutPrice"].Visible = permission.ViewOutPrice;
        }

        private void txtCode_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                    LoadMdc(this.txtCode.Text.Trim());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 批次出库：只显示该入库日期的批次
        /// </summary>
        public OutStorageFrm(bool isMdc, string code, DateTime inStorageDate, string outType, MdcRoomPermission permission)
            : this(isMdc, code, outType, permission)
        {
            DataTable batches = (DataTable)this.dgvBatch.DataSource;
            for (int i = batches.Rows.Count - 1; i >= 0; i--)
            {
                if (Convert.ToDateTime(batches.Rows[i]["InStorageDate"]).Date != inStorageDate.Date)
                    batches.Rows.RemoveAt(i);
            }
        }

        private void OnCompleted(int present)
        {
            if (Completed != null)
                Completed(present);
        }

        /// <summary>
        /// 新出库单号：出库类型按名称取代码（没有的新增）
        /// </summary>
        private string GetNewOutID()
        {
            string typeCode = new BaseInfoFCD().GetDictionaryCode('C', "CK", outType);
            string preID = (isMdc ? "CX" : "CZ") + typeCode.Substring(typeCode.Length - 2) + DateTime.Now.ToString("yyMMdd");
            return preID + (new ConsumptionBLL().GetMaxID(preID) + 1).ToString("0000");
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                this.error.Clear();
                int count;
                if (this.dgvBatch.SelectedRows.Count == 0)
                {
                    this.error.SetError(this.dgvBatch, "未选择批次！");
                    return;
                }
                DataGridViewRow row = this.dgvBatch.SelectedRows[0];
                if (!int.TryParse(this.txtCount.Text.Trim(), out count) || count <= 0 || count > Convert.ToInt32(row.Cells["Count"].Value))
                {
                    this.error.SetError(this.txtCount, "出库数量必须大于0，且不能大于批次库存！");
                    return;
                }
                OnCompleted(0);
                float inPrice = Convert.ToSingle(row.Cells["InPrice"].Value);
                float outPrice = Convert.ToSingle(row.Cells["OutPrice"].Value);
                DateTime inDate = Convert.ToDateTime(row.Cells["InStorageDate"].Value);
                string priceCode = row.Cells["PriceCode"].Value.ToString();
                string id = GetNewOutID();
                Consumption consumption = new Consumption();
                consumption.ID = id;
                consumption.Cost = consumption.RealPay = count * inPrice;
                consumption.PayDate = DateTime.Now;
                consumption.Amount = 1;
                consumption.Worker = UserLogin.UserName;
                new ConsumptionBLL().Insert(consumption);
                OnCompleted(50);
                if (isMdc)
                {
                    Retail retail = new Retail();
                    retail.BarCode = code;
                    retail.ConsumptionID = id;
                    retail.UnitCode = unitCode;
                    retail.InPrice = inPrice;
                    retail.OutPrice = outPrice;
                    retail.Discount = 100;
                    retail.PriceCode = priceCode;
                    retail.RetailDate = DateTime.Now.Date;
                    retail.InStorageDate = inDate;
                    retail.SNO = "";
                    new MdcBatchBLL().OutSell(code, count, retail);
                }
                else
                {
                    RetailChs retail = new RetailChs();
                    retail.ChsMdcID = code;
                    retail.ConsumptionID = id;
                    retail.UnitCode = unitCode;
                    retail.InPrice = inPrice;
                    retail.OutPrice = outPrice;
                    retail.Discount = 100;
                    retail.PriceCode = priceCode;
                    retail.RetailDate = DateTime.Now.Date;
                    retail.InStorageDate = inDate;
                    new MdcChsBatchBLL().OutSell(code, count, retail);
                }
                Bind contactShop = this.cboContactShop.SelectedItem as Bind;
                if (contactShop != null)
                    new OutContactShopDAL().Insert(id, contactShop.Code);
                OnCompleted(100);
                this.DialogResult = DialogResult.OK;
                // 用Show打开时窗口不关闭：表格中的批次显示新的库存
                DataTable batches = isMdc ? new MdcBatchDAL().GetOutSellGetMdcBatch(code) : new MdcChsBatchDAL().GetOutSellGetMdcChsBatch(code);
                foreach (DataRow shown in ((DataTable)this.dgvBatch.DataSource).Rows)
                    foreach (DataRow batch in batches.Rows)
                        if (Convert.ToDateTime(batch["InStorageDate"]) == Convert.ToDateTime(shown["InStorageDate"]))
                            shown["Count"] = batch["Count"];
            }
            catch (Exception ex)
            {
                OnCompleted(100);
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
