using System;
using System.Data;
using System.Windows.Forms;
using CalmeVik.BRIMETEC.BLL;
using CalmeVik.BRIMETEC.DAL;
using CalmeVik.BRIMETEC.Facade;
using CalmeVik.BRIMETEC.Model;

namespace CalmeVik.BRIMETEC.Windows.BaseCommon
{
    /// <summary>
    /// 药品拆零：从一个批次取出若干整件，按拆零基数拆成拆零药品（条形码后加"*"）的同一入库时间批次，
    /// 并记入拆零药品的入库记录（计划时间为拆零时间，经手人为拆零人员）。
    /// </summary>
    public partial class ScrapsMdcFrm : Form
    {
        private StorageManageFCD storageManageFCD = new StorageManageFCD();
        private MdcBatchDAL mdcBatchDAL = new MdcBatchDAL();
        private InStorageHistoryBLL inStorageHistoryBLL = new InStorageHistoryBLL();
        private MdcRoomPermission permission;
        private MdcRoomView mdcRoom;

        public ScrapsMdcFrm(MdcRoomPermission permission)
        {
            InitializeComponent();
            this.permission = permission;
            this.dgvBatch.DataBindingComplete += delegate { ScrapsGrid.Format(this.dgvBatch, this.permission); };
            this.cboUnit.Items.AddRange(CommonFCD.GetMdsUnit());
        }

        public ScrapsMdcFrm(string barCode, MdcRoomPermission permission)
            : this(permission)
        {
            this.txtCode.Text = barCode;
            ShowMdc(barCode);
        }

        /// <summary>
        /// 显示药品和有库存的批次
        /// </summary>
        private void ShowMdc(string barCode)
        {
            this.mdcRoom = storageManageFCD.GetMdcRoomByCode(barCode);
            if (this.mdcRoom.BarCode == null || barCode.EndsWith("*"))
            {
                this.lblMdc.Text = barCode.EndsWith("*") ? "拆零药品不能再拆零！" : "未找到该药品！";
                this.mdcRoom = null;
                this.dgvBatch.DataSource = null;
                return;
            }
            this.lblMdc.Text = string.Format("{0}  {1}  {2}", mdcRoom.Name, mdcRoom.Standards, mdcRoom.Unit);
            this.txtFractionBase.Text = mdcRoom.FractionBase.ToString();
            ScrapsGrid.Show(this.dgvBatch, mdcBatchDAL.GetOutSellGetMdcBatch(barCode));
        }

        private void txtCode_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                    ShowMdc(this.txtCode.Text.Trim());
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
                int count, pieces;
                float outPrice;
                DateTime inDate;
                Bind unit;
                if (mdcRoom == null || !ScrapsGrid.Check(this.dgvBatch, this.txtCount, this.txtFractionBase, this.txtOutPrice, this.cboUnit, this.error, out count, out pieces, out outPrice, out inDate, out unit))
                    return;
                string barCode = mdcRoom.BarCode;
                string scrapsCode = barCode + "*";
                MdcBatch batch = storageManageFCD.GetMdcBatch(barCode, inDate);
                if (count > batch.Count)
                {
                    this.lblMdc.Text = "拆零数量大于批次库存！";
                    return;
                }
                float fractionBase = (float)pieces / count;
                mdcBatchDAL.Update(barCode, inDate, batch.Count - count);
                if (!storageManageFCD.IsMdcRoomExistBarCode(scrapsCode))
                {
                    MdcRoom room = mdcRoom;
                    room.BarCode = scrapsCode;
                    room.UnitCode = unit.Code;
                    room.FractionBase = fractionBase;
                    storageManageFCD.InsertMdcRoom(room);
                }
                MdcBatch scrapsBatch = storageManageFCD.GetMdcBatch(scrapsCode, inDate);
                if (scrapsBatch.BarCode != null)
                {
                    mdcBatchDAL.Update(scrapsCode, inDate, scrapsBatch.Count + pieces);
                }
                else
                {
                    batch.BarCode = scrapsCode;
                    batch.Count = batch.InCount = pieces;
                    batch.InPrice = batch.InPrice / fractionBase;
                    batch.OutPrice = outPrice;
                    batch.PriceCode = "";
                    mdcBatchDAL.Insert(batch);
                }
                InStorageHistory history = new InStorageHistory();
                history.BarCode = scrapsCode;
                history.TypeCode = mdcRoom.TypeCode;
                history.Name = mdcRoom.Name;
                history.ChsCode = mdcRoom.ChsCode;
                history.UnitCode = unit.Code;
                history.LicenseTitle = mdcRoom.LicenseTitle;
                history.Standards = mdcRoom.Standards;
                history.ProductionFactoryCode = mdcRoom.ProductionFactoryCode;
                history.DrugFormCode = mdcRoom.DrugFormCode;
                history.SupplyFactoryCode = batch.SupplyFactoryCode;
                history.BatchNumber = batch.BatchNumber;
                history.ProductionDate = batch.ProductionDate;
                history.EffectiveDate = batch.EffectiveDate;
                history.Location = batch.Location;
                history.Price = batch.InPrice;
                history.Count = pieces;
                history.InDate = DateTime.Now;
                history.InStorageDate = inDate;
                history.Worker = UserLogin.UserName;
                history.InStorageID = "";
                inStorageHistoryBLL.Insert(history);
                ShowMdc(barCode);
                this.lblMdc.Text += string.Format("  已拆零{0}{1}", pieces, unit.Name);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }

    /// <summary>
    /// 拆零窗体共用：批次表格和输入检查
    /// </summary>
    internal static class ScrapsGrid
    {
        public static void Show(DataGridView grid, DataTable batches)
        {
            DataTable dtb = batches.Clone();
            foreach (DataRow row in batches.Rows)
            {
                if (Convert.ToInt32(row["Count"]) > 0)
                    dtb.ImportRow(row);
            }
            grid.DataSource = dtb;
        }

        /// <summary>
        /// 批次表格的列标题；进价、售价按权限显示（每次绑定后）
        /// </summary>
        public static void Format(DataGridView grid, MdcRoomPermission permission)
        {
            string[,] headers = { { "BatchNumber", "批号" }, { "Count", "库存数量" }, { "InPrice", "进价" }, { "OutPrice", "售价" }, { "InStorageDate", "入库时间" }, { "EffectiveDate", "有效日期" } };
            foreach (DataGridViewColumn column in grid.Columns)
                column.Visible = false;
            for (int i = 0; i < headers.GetLength(0); i++)
            {
                if (!grid.Columns.Contains(headers[i, 0])) continue;
                grid.Columns[headers[i, 0]].HeaderText = headers[i, 1];
                grid.Columns[headers[i, 0]].Visible = true;
            }
            if (grid.Columns.Contains("InPrice")) grid.Columns["InPrice"].Visible = permission.ViewInPrice;
            if (grid.Columns.Contains("OutPrice")) grid.Columns["OutPrice"].Visible = permission.ViewOutPrice;
        }

        /// <summary>
        /// 选中的批次、拆零数量（整件）、拆零后的数量、售价和单位
        /// </summary>
        public static bool Check(DataGridView grid, TextBox txtCount, TextBox txtFractionBase, TextBox txtOutPrice, ComboBox cboUnit, ErrorProvider error,
            out int count, out int pieces, out float outPrice, out DateTime inDate, out Bind unit)
        {
            error.Clear();
            float fractionBase = 0;
            pieces = 0;
            outPrice = 0;
            inDate = DateTime.MinValue;
            unit = cboUnit.SelectedItem as Bind;
            if (!int.TryParse(txtCount.Text.Trim(), out count) || count <= 0)
                error.SetError(txtCount, "拆零数量必须大于0！");
            else if (!float.TryParse(txtFractionBase.Text.Trim(), out fractionBase) || fractionBase <= 0)
                error.SetError(txtFractionBase, "拆零基数必须大于0！");
            else if (!float.TryParse(txtOutPrice.Text.Trim(), out outPrice) || outPrice < 0)
                error.SetError(txtOutPrice, "拆零售价不正确！");
            else if (unit == null)
                error.SetError(cboUnit, "未选择拆零单位！");
            else if (grid.SelectedRows.Count == 0)
                error.SetError(grid, "未选择批次！");
            else
            {
                pieces = (int)Math.Round(count * fractionBase);
                inDate = Convert.ToDateTime(grid.SelectedRows[0].Cells["InStorageDate"].Value);
                return true;
            }
            return false;
        }
    }
}
