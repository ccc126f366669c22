using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using CalmeVik.BRIMETEC.Model;

namespace CalmeVik.BRIMETEC.Windows.Find
{
    /// <summary>
    /// 查询窗体：按名称、拼音码或编码（条形码、中药ID、单号）和日期查找记录；
    /// 进价、售价列按权限显示。各查询窗体只提供自己的记录和日期列。
    /// </summary>
    public partial class FindBaseFrm : Form
    {
        public delegate void CompleteHandler(int present);

        /// <summary>
        /// 查询进度
        /// </summary>
        public event CompleteHandler Completed;

        protected bool isMdc;
        protected MdcRoomPermission permission;
        private string dateColumn;

        /// <summary>
        /// 列标题
        /// </summary>
        private static readonly Dictionary<string, string> headers = new Dictionary<string, string>
        {
            {"Type","分类"},{"Name","名称"},{"BarCode","条形码"},{"ChsMdcID","中药ID"},{"ID","编码"},{"ChsCode","拼音码"},
            {"Unit","单位"},{"Standards","规格"},{"Count","数量"},{"CheckCount","盘点数量"},{"Price","进价"},{"InPrice","进价"},
            {"OutPrice","售价"},{"InSum","金额"},{"RealPay","金额"},{"ProductionFactory","生产厂商"},{"ProductionArea","产地"},
            {"SupplyFactory","供应厂商"},{"DrugForm","剂型"},{"LicenseTitle","批准文号"},{"BatchNumber","批号"},
            {"ProductionDate","生产日期"},{"EffectiveDate","有效日期"},{"InDate","计划时间"},{"InStorageDate","入库时间"},
            {"RetailDate","日期"},{"ConsumptionID","单号"},{"InStorageID","入库单号"},{"Worker","经手人"},{"Location","货位"},
            {"PayWayName","支付方式"},{"OutStorageName","出库类型"},{"ContactShopName","往来单位"},{"Discount","折扣"}
        };

        public FindBaseFrm()
        {
            InitializeComponent();
        }

        protected FindBaseFrm(bool isMdc, MdcRoomPermission permission, string title, string dateColumn)
            : this()
        {
            this.isMdc = isMdc;
            this.permission = permission;
            this.dateColumn = dateColumn;
            this.dgvFind.DataBindingComplete += new DataGridViewBindingCompleteEventHandler(this.dgvFind_DataBindingComplete);
            this.Text = (isMdc ? "西药" : "中药") + title;
            this.dtpStart.Value = DateTime.Now.Date.AddMonths(-1);
            this.chkDate.Visible = this.dtpStart.Visible = this.lblTo.Visible = this.dtpEnd.Visible = dateColumn != null;
        }

        /// <summary>
        /// 本窗体的全部记录
        /// </summary>
        protected virtual DataTable Query()
        {
            return new DataTable();
        }

        private void OnCompleted(int present)
        {
            if (Completed != null)
                Completed(present);
        }

        /// <summary>
        /// 查询：名称、拼音码或编码包含输入的文字，勾选日期时日期在范围内
        /// </summary>
        public void FindData()
        {
            OnCompleted(0);
            DataTable all = Query();
            OnCompleted(50);
            DataTable result = all.Clone();
            string key = this.txtKey.Text.Trim().ToUpper();
            foreach (DataRow row in all.Rows)
            {
                if (key != "" && !Contains(row, key, "Name", "ChsCode", "BarCode", "ChsMdcID", "ID", "ConsumptionID", "InStorageID"))
                    continue;
                if (this.chkDate.Checked && dateColumn != null)
                {
                    DateTime date;
                    if (!DateTime.TryParse(row[dateColumn].ToString(), out date)
                        || date.Date < this.dtpStart.Value.Date || date.Date > this.dtpEnd.Value.Date)
                        continue;
                }
                result.ImportRow(row);
            }
            this.dgvFind.DataSource = result;
            this.lblMsg.Text = string.Format("找到:{0}条记录", result.Rows.Count);
            OnCompleted(100);
        }

        /// <summary>
        /// 列标题；进价、售价按权限显示（每次绑定后）
        /// </summary>
        private void dgvFind_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            foreach (DataGridViewColumn column in this.dgvFind.Columns)
            {
                string header;
                column.Visible = headers.TryGetValue(column.Name, out header);
                if (column.Visible)
                    column.HeaderText = header;
            }
            SetVisible("Price", permission.ViewInPrice);
            SetVisible("InPrice", permission.ViewInPrice);
            SetVisible("InSum", permission.ViewInPrice);
            SetVisible("OutPrice", permission.ViewOutPrice);
        }

        private static bool Contains(DataRow row, string key, params string[] columns)
        {
            foreach (string column in columns)
            {
                if (row.Table.Columns.Contains(column) && row[column].ToString().ToUpper().Contains(key))
                    return true;
            }
            return false;
        }

        private void SetVisible(string column, bool visible)
        {
            if (this.dgvFind.Columns.Contains(column))
                this.dgvFind.Columns[column].Visible = visible;
        }

        private void btnFind_Click(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                FindData();
            }
            catch (Exception ex)
            {
                OnCompleted(100);
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        private void txtKey_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                btnFind_Click(null, null);
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
