using System;
using System.Data;
using System.Windows.Forms;
using CalmeVik.BRIMETEC.BLL;
using CalmeVik.BRIMETEC.DAL;
using CalmeVik.BRIMETEC.Facade;
using CalmeVik.BRIMETEC.Model;

namespace CalmeVik.BRIMETEC.Windows.CheckStorage
{
    /// <summary>
    /// 药品盘点：在"实盘数量"列填入各批次的实际数量；有差额的批次库存改为实盘数量，差额（库存－实盘）
    /// 记为盘点单（单号"PX"/"PZ"+日期+操作员+4位流水号）的零售记录。
    /// </summary>
    public partial class CheckOutStorageFrm : Form
    {
        private const string REAL_COUNT = "RealCount";
        private bool isMdc;
        private string code;
        private string unitCode;
        private DateTime? inStorageDate;

        public CheckOutStorageFrm(string barCode)
            : this(true, barCode, null) { }

        /// <summary>
        /// 盘点一个批次
        /// </summary>
        public CheckOutStorageFrm(string barCode, DateTime inStorageDate)
            : this(true, barCode, inStorageDate) { }

        protected CheckOutStorageFrm(bool isMdc, string code, DateTime? inStorageDate)
        {
            InitializeComponent();
            this.isMdc = isMdc;
            this.inStorageDate = inStorageDate;
            this.dgvBatch.DataBindingComplete += new DataGridViewBindingCompleteEventHandler(this.dgvBatch_DataBindingComplete);
            this.Text = isMdc ? "药品盘点" : "中药盘点";
            this.txtCode.Text = code;
            LoadMdc(code);
        }

        /// <summary>
        /// 显示药品及其批次（没有选定药品时在编码框输入条形码或中药ID）
        /// </summary>
        private void LoadMdc(string code)
        {
            this.code = code;
            StorageManageFCD storageManageFCD = new StorageManageFCD();
            DataTable batches;
            if (isMdc)
            {
                MdcRoomView room = storageManageFCD.GetMdcRoomByCode(code);
                this.lblMdc.Text = room.Name + "  " + room.Standards + "  " + room.Unit;
                unitCode = room.UnitCode;
                batches = new MdcBatchDAL().GetOutSellGetMdcBatch(code);
            }
            else
            {
                MdcChsRoomView room = storageManageFCD.GetMdcChsRoomByCode(code);
                this.lblMdc.Text = room.Name + "  " + room.Standards + "  " + room.Unit;
                unitCode = room.UnitCode;
                batches = new MdcChsBatchDAL().GetOutSellGetMdcChsBatch(code);
            }
            for (int i = batches.Rows.Count - 1; i >= 0; i--)
            {
                if (inStorageDate.HasValue && Convert.ToDateTime(batches.Rows[i]["InStorageDate"]).Date != inStorageDate.Value.Date)
                    batches.Rows.RemoveAt(i);
            }
            batches.Columns.Add(REAL_COUNT, typeof(string));
            this.dgvBatch.DataSource = batches;
        }

        /// <summary>
        /// 批次表格：只有实盘数量可以输入（每次绑定后）
        /// </summary>
        private void dgvBatch_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            string[,] headers = { { "BatchNumber", "批号" }, { "InStorageDate", "入库时间" }, { "Count", "库存数量" }, { REAL_COUNT, "实盘数量" } };
            foreach (DataGridViewColumn column in this.dgvBatch.Columns)
            {
                column.Visible = false;
                column.ReadOnly = true;
            }
            for (int i = 0; i < headers.GetLength(0); i++)
            {
                this.dgvBatch.Columns[headers[i, 0]].HeaderText = headers[i, 1];
                this.dgvBatch.Columns[headers[i, 0]].Visible = true;
            }
            this.dgvBatch.Columns[REAL_COUNT].ReadOnly = false;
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

        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                this.dgvBatch.EndEdit();
                string id = null;
                foreach (DataRow row in ((DataTable)this.dgvBatch.DataSource).Rows)
                {
                    int realCount;
                    if (!int.TryParse(row[REAL_COUNT].ToString().Trim(), out realCount))
                        continue;
                    int count = Convert.ToInt32(row["Count"]);
                    if (realCount == count)
                        continue;
                    if (id == null)
                        id = NewCheck();
                    DateTime inDate = Convert.ToDateTime(row["InStorageDate"]);
                    float inPrice = Convert.ToSingle(row["InPrice"]);
                    float outPrice = Convert.ToSingle(row["OutPrice"]);
                    string priceCode = row["PriceCode"].ToString();
                    if (isMdc)
                    {
                        Retail retail = new Retail();
                        retail.BarCode = code;
                        retail.Count = count - realCount;
                        retail.ConsumptionID = id;
                        retail.UnitCode = unitCode;
                        retail.InPrice = inPrice;
                        retail.OutPrice = outPrice;
                        retail.Discount = 100;
                        retail.PriceCode = priceCode;
                        retail.RetailDate = DateTime.Now.Date;
                        retail.InStorageDate = inDate;
                        retail.SNO = "";
                        new RetailBLL().Insert(retail);
                        new MdcBatchDAL().Update(code, inDate, realCount);
                    }
                    else
                    {
                        RetailChs retail = new RetailChs();
                        retail.ChsMdcID = code;
                        retail.Count = count - realCount;
                        retail.ConsumptionID = id;
                        retail.UnitCode = unitCode;
                        retail.InPrice = inPrice;
                        retail.OutPrice = outPrice;
                        retail.Discount = 100;
                        retail.PriceCode = priceCode;
                        retail.RetailDate = DateTime.Now.Date;
                        retail.InStorageDate = inDate;
                        new RetailChsBLL().Insert(retail);
                        new MdcChsBatchDAL().Update(code, inDate, realCount);
                    }
                }
                this.DialogResult = id == null ? DialogResult.Cancel : DialogResult.OK;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 新盘点单
        /// </summary>
        private string NewCheck()
        {
            string preID = (isMdc ? "PX" : "PZ") + DateTime.Now.ToString("yyMMdd") + UserLogin.UserID.ToString("00");
            ConsumptionBLL consumptionBLL = new ConsumptionBLL();
            Consumption consumption = new Consumption();
            consumption.ID = preID + (consumptionBLL.GetMaxID(preID) + 1).ToString("0000");
            consumption.PayDate = DateTime.Now;
            consumption.Amount = 1;
            consumption.Worker = UserLogin.UserName;
            consumptionBLL.Insert(consumption);
            return consumption.ID;
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }

    /// <summary>
    /// 中药盘点
    /// </summary>
    public class CheckOutChsStorageFrm : CheckOutStorageFrm
    {
        public CheckOutChsStorageFrm(string id)
            : base(false, id, null) { }

        public CheckOutChsStorageFrm(string id, DateTime inStorageDate)
            : base(false, id, inStorageDate) { }
    }
}
