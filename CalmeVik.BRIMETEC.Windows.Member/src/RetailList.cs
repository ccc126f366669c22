using System;
using System.Data;
using System.Windows.Forms;
using CalmeVik.BRIMETEC.Facade;

namespace CalmeVik.BRIMETEC.Windows.Member
{
    /// <summary>
    /// 消费清单：一张收费单的药品和收费项目
    /// </summary>
    public partial class RetailList : Form
    {
        SellMedicineFCD sellMedicineFCD = new SellMedicineFCD();
        ReturnedMedicineFCD returnedMedicineFCD = new ReturnedMedicineFCD();

        public RetailList(string consumptionID)
        {
            InitializeComponent();
            this.Text = "消费清单 " + consumptionID;
            InitRetailList();
            dgvRetailList.DataSource = GetRetailList(consumptionID);
        }

        /// <summary>
        /// 收费单（M开头）包含西药(X)、中药(Z)零售单和收费项目
        /// </summary>
        private DataTable GetRetailList(string consumptionID)
        {
            DataTable list = new DataTable();
            if (consumptionID.IndexOf("M") == -1)
            {
                AddRetail(list, consumptionID);
                return list;
            }
            foreach (DataRow dr in returnedMedicineFCD.GetRetailFees(consumptionID).Rows)
            {
                string itemID = dr["ItemID"].ToString();
                if (itemID.IndexOf("X") == 0 || itemID.IndexOf("Z") == 0)
                    AddRetail(list, itemID);
            }
            DataTable fees = returnedMedicineFCD.GetRetailFeesItems(consumptionID);
            fees.Columns["Price"].ColumnName = "OutPrice";
            fees.Columns["PayDate"].ColumnName = "RetailDate";
            list.Merge(fees, false, MissingSchemaAction.Add);
            return list;
        }

        private void AddRetail(DataTable list, string consumptionID)
        {
            if (consumptionID.IndexOf("Z") == 0)
                list.Merge(sellMedicineFCD.GetRetailChsList(consumptionID), false, MissingSchemaAction.Add);
            else
                list.Merge(sellMedicineFCD.GetRetailList(consumptionID), false, MissingSchemaAction.Add);
        }

        private void AddColumn(string name, string headerText)
        {
            DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
            column.HeaderText = headerText;
            column.DataPropertyName = name;
            column.Name = name;
            dgvRetailList.Columns.Add(column);
        }

        private void InitRetailList()
        {
            dgvRetailList.AutoGenerateColumns = false;
            AddColumn("Name", "名称");
            AddColumn("Standards", "规格");
            AddColumn("Unit", "单位");
            AddColumn("Count", "数量");
            AddColumn("OutPrice", "单价");
            AddColumn("Discount", "折扣");
            AddColumn("RetailDate", "日期");
            dgvRetailList.RowHeadersWidth = 25;
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
