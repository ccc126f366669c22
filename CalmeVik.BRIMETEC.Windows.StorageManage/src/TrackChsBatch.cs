/*
 * Shows one batch of a Chinese medicine, found by its ID and in-storage date, in read-only fields
 * above a grid of its sales. The constructor runs in a set order: it builds the grid columns,
 * fills the fields from the first row of the batch query, binds the sales rows, and then sets the
 * split-off UI. A trailing '*' on the ID marks a split-off batch, so the "拆零跟踪" button opens this
 * same form again for that split-off batch. The form keeps no state beyond the facade and the
 * permission it is given.
 */
using System;
using System.Windows.Forms;
using System.Data;
using CalmeVik.BRIMETEC.Facade;
using CalmeVik.BRIMETEC.Model;

namespace CalmeVik.BRIMETEC.Windows.StorageManage
{
    /// <summary>
    /// 中药批次跟踪
    /// </summary>
    public partial class TrackChsBatch : Form
    {
        /// <summary>
        /// 中药进销存管理外观类
        /// </summary>
        private StorageManageFCD storageManageFCD = new StorageManageFCD();

        /// <summary>
        /// 中药房业务权限
        /// </summary>
        MdcRoomPermission mdcChsRoomPermission = new MdcRoomPermission(false);

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="id">中药ID</param>
        /// <param name="inDate">入库时间</param>
        public TrackChsBatch(string id, string inDate, MdcRoomPermission mdcRoomPermission)
        {
            InitializeComponent();
            // Stored so that a nested split-off tracking window gets the same price-viewing
            // rights.
            this.mdcChsRoomPermission = mdcRoomPermission;
            // Must run before DataSource is set and before the InPrice/OutPrice lookups at the
            // end, because those find the columns by Name.
            InitSellChsMdc();

            this.txtID.Text = id;
            this.cboProductionFactory.Height = 20;
            this.cboSupplyFactory.Height = 20;
            
            // Throws a FormatException on a date string it cannot parse. When the form is opened
            // from btnTrackScraps_Click, that exception reaches its catch block and is shown in a
            // message box.
            DateTime dInDate = DateTime.Parse(inDate);
            // Reformats to yyyy-MM-dd. btnTrackScraps_Click reads this text back as the date for
            // the split-off query, so it must stay parseable.
            this.dtpInStorageDate.Value = dInDate.ToString("yyyy-MM-dd");

            ShowData(storageManageFCD.GetTrackChsBatch(id, dInDate));
            dgvSellChsMedicine.DataSource = storageManageFCD.GetRetailChs(id, dInDate);

            // A '*' counts only after the first character; "A01*" is treated as a split-off batch,
            // but "*A01" is not. A split-off batch cannot be split again, so its split-off
            // controls are hidden and the labels are reworded to split-off terms.
            if (id.IndexOf('*') > 0)
            {
                this.btnTrackScraps.Visible = false;
                this.enbScrapsCount.Visible = false;    //拆零量
                this.lblScrapsUnit.Visible = false;     //拆零单位
                this.lblScrapsCount.Visible = false;    //拆零数量
                this.lblInWork.Text = "拆零人员";
                this.lblInCount.Text = "拆零数量";
                // txtName was filled by ShowData above, so the title holds the medicine name. If
                // no batch row was found, it holds the designer's empty name.
                this.Text = string.Format("［{0}］批次拆零跟踪", this.txtName.Text);
            }
            else
            {
                // Only the exact text "0" hides the button. A value such as "0.00" in ScrapsCount
                // would leave it visible.
                if (this.enbScrapsCount.Text.Equals("0"))
                {
                    this.btnTrackScraps.Visible = false;
                }
                else
                {
                    this.btnTrackScraps.Visible = true;
                } 
                
                this.enbScrapsCount.Visible = true;    //拆零量
                this.lblScrapsUnit.Visible = true;     //拆零单位
                this.lblScrapsCount.Visible = true;    //拆零数量
            }

            //进价
            this.dgvSellChsMedicine.Columns["InPrice"].Visible = mdcRoomPermission.ViewInPrice;
            //售价
            this.dgvSellChsMedicine.Columns["OutPrice"].Visible = mdcRoomPermission.ViewOutPrice;
        }

        /// <summary>
        /// 显示数据
        /// </summary>
        /// <param name="tblBatch">表数据</param>
        private void ShowData(DataTable tblBatch)
        {
            // With no matching batch row the fields keep their designer values; the grid is still
            // bound by the caller.
            if (tblBatch.Rows.Count > 0)
            {
                DataRow drMdc = tblBatch.Rows[0];
                this.cboMdcType.Text = drMdc["Type"].ToString();
                this.txtName.Text = drMdc["Name"].ToString();
                this.cboProductionFactory.Text = drMdc["ProductionArea"].ToString();
                this.txtStandards.Text = drMdc["Standards"].ToString();
                this.cboSupplyFactory.Text = drMdc["SupplyFactory"].ToString();
                // One unit value is copied to every quantity label and to the unit combo, so all
                // the counts in the batch panel show the same unit.
                this.lblUnit1.Text = this.lblUnit2.Text = this.lblUnit3.Text = this.lblUnit5.Text =
                    this.lblUnit4.Text = this.cboUnit.Text = drMdc["Unit"].ToString();
                this.nebPrice.Text = drMdc["InPrice"].ToString();
                this.txtInWork.Text = drMdc["Worker"].ToString();

                this.nebCount.Text = drMdc["CurCount"].ToString();
                this.nebSellCount.Text = drMdc["SellCount"].ToString();
                this.txtInCount.Text = drMdc["Count"].ToString();

                this.enbScrapsCount.Text = drMdc["ScrapsCount"].ToString();  //拆零量
                this.lblScrapsUnit.Text = drMdc["ScrapsUnit"].ToString();    //拆零单位

                this.nebOutCount.Text = drMdc["OutCount"].ToString();
                this.nebCheckCount.Text = drMdc["CheckCount"].ToString();
            } 
        }

        /// <summary>
        /// 中药出售情况列表初始化
        /// </summary>
        private void InitSellChsMdc()
        {
            // Each column's DataPropertyName must match a column of the table from GetRetailChs,
            // and its Name is the key used by GridSellChsMdcColumnOrder and the constructor.
            DataGridViewTextBoxColumn colChsMdcCount = new DataGridViewTextBoxColumn();
            colChsMdcCount.HeaderText = "出售数量";
            colChsMdcCount.DataPropertyName = "Count";
            colChsMdcCount.Name = "Count";
            dgvSellChsMedicine.Columns.Add(colChsMdcCount);

            DataGridViewTextBoxColumn colInPrice = new DataGridViewTextBoxColumn();
            colInPrice.HeaderText = "进价";
            colInPrice.DataPropertyName = "InPrice";
            colInPrice.Name = "InPrice";
            dgvSellChsMedicine.Columns.Add(colInPrice);

            DataGridViewTextBoxColumn colOutPrice = new DataGridViewTextBoxColumn();
            colOutPrice.HeaderText = "售价";
            colOutPrice.DataPropertyName = "OutPrice";
            colOutPrice.Name = "OutPrice";
            dgvSellChsMedicine.Columns.Add(colOutPrice);


            DataGridViewTextBoxColumn colUnit = new DataGridViewTextBoxColumn();
            colUnit.HeaderText = "单位";
            colUnit.DataPropertyName = "Unit";
            colUnit.Name = "Unit";
            dgvSellChsMedicine.Columns.Add(colUnit);

            DataGridViewTextBoxColumn colUnitCode = new DataGridViewTextBoxColumn();
            colUnitCode.HeaderText = "单位代码";
            colUnitCode.DataPropertyName = "UnitCode";
            colUnitCode.Name = "UnitCode";
            dgvSellChsMedicine.Columns.Add(colUnitCode);

            DataGridViewTextBoxColumn colMdcID = new DataGridViewTextBoxColumn();
            colMdcID.HeaderText = "ID";
            colMdcID.DataPropertyName = "ChsMdcID";
            colMdcID.Name = "ChsMdcID";
            dgvSellChsMedicine.Columns.Add(colMdcID);

            // A numeric edit column with DecimalLength 0, so discounts appear as whole numbers.
            CSharp.Ctrl.NumEditDataGridViewColumn colProfit = new CSharp.Ctrl.NumEditDataGridViewColumn();
            colProfit.HeaderText = "打折";
            colProfit.DataPropertyName = "Discount";
            colProfit.Name = "Discount";
            colProfit.DecimalLength = 0;
            dgvSellChsMedicine.Columns.Add(colProfit);

            DataGridViewTextBoxColumn colSellDate = new DataGridViewTextBoxColumn();
            colSellDate.HeaderText = "出售时间";
            colSellDate.DataPropertyName = "RetailDate";
            colSellDate.Name = "RetailDate";
            dgvSellChsMedicine.Columns.Add(colSellDate);

            DataGridViewTextBoxColumn colInDate = new DataGridViewTextBoxColumn();
            colInDate.HeaderText = "入库时间";
            colInDate.DataPropertyName = "InStorageDate";
            colInDate.Name = "InStorageDate";
            dgvSellChsMedicine.Columns.Add(colInDate);

            DataGridViewTextBoxColumn colConsumptionID = new DataGridViewTextBoxColumn();
            colConsumptionID.HeaderText = "消费号";
            colConsumptionID.DataPropertyName = "ConsumptionID";
            colConsumptionID.Name = "ConsumptionID";
            dgvSellChsMedicine.Columns.Add(colConsumptionID);

            DataGridViewTextBoxColumn colWorker = new DataGridViewTextBoxColumn();
            colWorker.HeaderText = "出售人员";
            colWorker.DataPropertyName = "Worker";
            colWorker.Name = "Worker";
            dgvSellChsMedicine.Columns.Add(colWorker);


            // The order is applied here at creation and applied again in the Shown handler.
            GridSellChsMdcColumnOrder();
        }

        /// <summary>
        /// 设置中药出售情况列表的列顺序。
        /// </summary>
        private void GridSellChsMdcColumnOrder()
        {
            // Only eight columns get an explicit position. Worker and InStorageDate keep whatever
            // index the grid gives them after these moves.
            dgvSellChsMedicine.Columns["ChsMdcID"].DisplayIndex = 0;
            dgvSellChsMedicine.Columns["Count"].DisplayIndex = 1;
            dgvSellChsMedicine.Columns["Unit"].DisplayIndex = 2;
            dgvSellChsMedicine.Columns["OutPrice"].DisplayIndex = 3;
            dgvSellChsMedicine.Columns["Discount"].DisplayIndex = 4;
            dgvSellChsMedicine.Columns["InPrice"].DisplayIndex = 5;
            dgvSellChsMedicine.Columns["ConsumptionID"].DisplayIndex = 6;
            dgvSellChsMedicine.Columns["RetailDate"].DisplayIndex = 7;

            // UnitCode is bound but hidden; ChsMdcID is hidden at the end as well, even after it
            // is given index 0 and a width.
            dgvSellChsMedicine.Columns["UnitCode"].Visible = false;

            dgvSellChsMedicine.Columns["ChsMdcID"].Width = 60;
            dgvSellChsMedicine.Columns["Unit"].Width = 40;
            dgvSellChsMedicine.Columns["Discount"].Width = 40;
            dgvSellChsMedicine.Columns["Count"].Width = 60;
            dgvSellChsMedicine.Columns["OutPrice"].Width = 60;
            dgvSellChsMedicine.Columns["InPrice"].Width = 60;
            dgvSellChsMedicine.Columns["Worker"].Width = 60;

            this.dgvSellChsMedicine.Columns["ChsMdcID"].Visible = false;
        }

        /// <summary>
        /// 批次药品中药窗口的Shown事件。
        /// </summary>
        /// <param name="sender">TrackChsBatch类的实例。</param>
        /// <param name="e">参数。</param>
        private void TrackChsBatch_Shown(object sender, EventArgs e)
        {
            // Applies the column order and widths again once the form is on screen, after the grid
            // has been bound in the constructor.
            GridSellChsMdcColumnOrder();
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            // Closes only this window; a nested split-off window was opened modally and must be
            // closed first.
            this.Close();
        }

        /// <summary>
        /// 拆零跟踪
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnTrackScraps_Click(object sender, EventArgs e)
        {
            try
            {
                // Appends '*' to the current ID, which turns on the split-off branch in the new
                // window's constructor. Its date comes from the yyyy-MM-dd text set earlier.
                TrackChsBatch track = new TrackChsBatch(this.txtID.Text + "*", this.dtpInStorageDate.Value, mdcChsRoomPermission);
                // ShowDialog blocks this window until the split-off window closes.
                track.ShowDialog();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
