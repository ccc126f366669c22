/*
 * Edits one medicine batch of a storage room in one of three modes fixed at construction: Batch,
 * InStorage or Price. The constructor fills the controls from a MdcRoomView and a MdcBatchView,
 * fills dgvPrice with one row per price type, enables controls for the mode, and then applies the
 * permission checks. On save, ToUIMdcBatch reads the controls into a new MdcBatch and copies the
 * same values into CurMdcBatchView. The mode decides which StorageManageFCD calls run before the
 * final UpdateMdcBatch. The grid handlers and the price generator keep nebOutPrice, lblPriceType
 * and the hidden lblPriceCode in step with the checked price row, and save reads the price code
 * from lblPriceCode.
 */
using System;
using System.Windows.Forms;

using CalmeVik.BRIMETEC.Ctrl;
using CalmeVik.BRIMETEC.Facade;
using CalmeVik.BRIMETEC.Model;
using CalmeVik.CSharp.Ctrl;

namespace CalmeVik.BRIMETEC.Windows.StorageManage
{
    public partial class MdcBatchEdit : Form
    {

        /// <summary>
        /// 默认时间
        /// </summary>
        private const string DEFALT_DATE = "1753-01-01";

        /// <summary>
        /// 页面操作类型
        /// </summary>
        public enum EditType
        {
            /// <summary>
            /// 售价
            /// </summary>
            Price,
            /// <summary>
            /// 批次
            /// </summary>
            Batch,
            /// <summary>
            /// 入库
            /// </summary>
            InStorage
        }

        /// <summary>
        /// Set by the constructor; btnSave_Click switches on it to pick the save path.
        /// </summary>
        private EditType FormEditType = EditType.Batch;

        /// <summary>
        /// 获取当前对象
        /// </summary>
        public MdcBatchView CurMdcBatchView = new MdcBatchView();

        /// <summary>
        /// 操作事务
        /// </summary>
        private StorageManageFCD storageManageFCD = new StorageManageFCD();

        public MdcBatchEdit(MdcRoomView mdcRoom, MdcBatchView mdcBatchView, EditType eType,MdcRoomPermission mdcRoomPermission)
        {
            InitializeComponent();
            // InitPrice must run before ShowData(mdcBatchView), because ShowData fills cells by
            // the column names "PriceName", "Price", "CurPrice" and "PriceCode" that InitPrice
            // creates.
            InitPrice(eType);
            FormEditType = eType;
            ShowData(mdcRoom);
            ShowData(mdcBatchView);
            cboProductionFactory.Height = 20;
            cboSupplyFactory.Height = 20;

            // Replaces the designer text "1.30" with the configured profit factor, formatted with
            // two decimals, which btnMakePrice_Click multiplies by the in price.
            numInCome.Text = SysDispositionFCD.MdcInCome.ToString("0.00"); //设置售价的利润系数

            // Batch and InStorage open the batch fields, and InStorage also opens the incoming
            // count. Price opens only the grid, the profit factor and the generate button, and
            // keeps nebOutPrice disabled so it changes only through the grid handlers. No mode
            // enables nebCount, so ToUIMdcBatch reads the stock count back from storage.
            switch (eType)
            {
                case EditType.Batch:
                    this.txtBatchNumber.Enabled = true;
                    this.cboSupplyFactory.Enabled = true;
                    this.dtpEffectiveDate.Enabled = true;
                    this.dtpProductionDate.Enabled = true;
                    this.nebPrice.Enabled = true;
                    btnSupplyFactory.Enabled = true;
                    txtLocation.Enabled = true;
                    break;
                case EditType.InStorage:
                    this.txtInCount.Enabled = true;
                    this.txtBatchNumber.Enabled = true;
                    this.cboSupplyFactory.Enabled = true;
                    this.dtpEffectiveDate.Enabled = true;
                    this.dtpProductionDate.Enabled = true;
                    this.nebPrice.Enabled = true;
                    btnSupplyFactory.Enabled = true;
                    txtLocation.Enabled = true;
                    break;
                case EditType.Price:
                    this.nebOutPrice.Enabled = false;
                    this.dgvPrice.Enabled = true;
                    txtLocation.Enabled = false;
                    numInCome.Enabled = true;
                    btnMakePrice.Enabled = true;
                    break;
                default:
                    break;
            }

            // Runs after the switch so it can disable btnSupplyFactory again after Batch or
            // InStorage has enabled it.
            CheckPermission();

            // Visibility is applied last and separately from Enabled. In Price mode a user without
            // ViewOutPrice has a hidden grid, but save still writes the grid's rows.
            nebPrice.Visible = lblPrice.Visible = mdcRoomPermission.ViewInPrice;
            nebOutPrice.Visible = lblOutPrice.Visible = mdcRoomPermission.ViewOutPrice;
            lblPriceType.Visible = dgvPrice.Visible = mdcRoomPermission.ViewOutPrice;
        }

        /// <summary>
        /// 初始化价格DataGridView
        /// </summary>
        /// <param name="eType"></param>
        private void InitPrice(EditType eType)
        {
            // Clearing first leaves the grid with exactly the four columns built below, which the
            // handlers look up by name.
            this.dgvPrice.Columns.Clear();
            this.dgvPrice.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.DisplayedCells;
            this.dgvPrice.CellBorderStyle = DataGridViewCellBorderStyle.Raised;
            this.dgvPrice.MultiSelect = false;
            this.dgvPrice.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            #region 价格类型
            DataGridViewTextBoxColumn PriceName = new DataGridViewTextBoxColumn();
            PriceName.HeaderText = "价格类型";
            PriceName.DataPropertyName = "PriceName";
            PriceName.Name = "PriceName";
            PriceName.DefaultCellStyle.BackColor = this.dgvPrice.ColumnHeadersDefaultCellStyle.BackColor;
            PriceName.DefaultCellStyle.SelectionBackColor = this.dgvPrice.ColumnHeadersDefaultCellStyle.BackColor;
            PriceName.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
            PriceName.ReadOnly = true;
            PriceName.SortMode = DataGridViewColumnSortMode.NotSortable;
            dgvPrice.Columns.Add(PriceName);
            #endregion
            #region 所定价格
            NumEditDataGridViewColumn Price = new NumEditDataGridViewColumn();
            Price.HeaderText = "所定价格";
            Price.SortMode = DataGridViewColumnSortMode.NotSortable;
            Price.DataPropertyName = "Price";
            Price.Name = "Price";
            // The light green back color marks the Price column as the editable one in Price mode.
            // Other modes use white, and the grid stays disabled anyway.
            if (eType == EditType.Price)
            {
                Price.DefaultCellStyle.BackColor = System.Drawing.Color.LightGreen;
            }
            else
            {
                Price.DefaultCellStyle.BackColor = System.Drawing.Color.White;
            }
            Price.DecimalLength = 2;
            this.dgvPrice.Columns.Add(Price);
            #endregion
            #region 当前选择
            // The grid itself lets several rows be checked. dgvPrice_CellContentClick is what
            // keeps a single row checked.
            DataGridViewCheckBoxColumn CurPrice = new DataGridViewCheckBoxColumn();
            CurPrice.HeaderText = "当前售价";
            CurPrice.DataPropertyName = "CurPrice";
            CurPrice.Name = "CurPrice";
            CurPrice.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.dgvPrice.Columns.Add(CurPrice);
            #endregion
            #region 价格代码
            DataGridViewTextBoxColumn PriceCode = new DataGridViewTextBoxColumn();
            PriceCode.HeaderText = "价格代码";
            PriceCode.DataPropertyName = "PriceCode";
            PriceCode.Name = "PriceCode";
            PriceCode.SortMode = DataGridViewColumnSortMode.NotSortable;
            PriceCode.ReadOnly = true;
            this.dgvPrice.Columns.Add(PriceCode);
            #endregion
            // The display order becomes CurPrice, PriceName, Price. PriceCode is hidden but stays
            // in the grid, because the click handler and the save loop read each row's code from
            // it.
            dgvPrice.RowHeadersWidth = 25;
            dgvPrice.RowHeadersVisible = false;
            dgvPrice.Columns["CurPrice"].Width = 40;
            dgvPrice.Columns["PriceName"].Width = 70;
            dgvPrice.Columns["Price"].Width = 80;
            dgvPrice.Columns["CurPrice"].DisplayIndex = 0;
            dgvPrice.Columns["PriceName"].DisplayIndex = 1;
            dgvPrice.Columns["Price"].DisplayIndex = 2;
            dgvPrice.Columns["PriceCode"].Visible = false;
        }

        /// <summary>
        /// 检查权限
        /// </summary>
        private void CheckPermission()
        {
            UserFCD userFCD = new UserFCD();

            // An empty result for this role and subcode means no permission. Role 0 skips the
            // check, so its supply factory button keeps whatever the mode set.
            System.Data.DataTable dt = userFCD.GetRolePermissionSubCode(UserLogin.RoleID, "X11");
            if (UserLogin.RoleID != 0 && dt.Rows.Count <= 0)
            {
                btnSupplyFactory.Enabled = false;
            }

        }

        /// <summary>
        /// 显示药品信息
        /// </summary>
        /// <param name="mdcRoom"></param>
        private void ShowData(MdcRoomView mdcRoom)
        {
            this.txtBarCode.Text = mdcRoom.BarCode;
            this.txtChsCode.Text = mdcRoom.ChsCode;
            this.txtLicenseTitle.Text = mdcRoom.LicenseTitle;
            this.txtName.Text = mdcRoom.Name;
            this.cboProductionFactory.Text = mdcRoom.ProductionFactory;
            this.cboProductionFactory.Tag = mdcRoom.ProductionFactoryCode;
            this.txtStandards.Text = mdcRoom.Standards;
            this.cboMdcType.Text = mdcRoom.Type;
            this.cboMdcType.Tag = mdcRoom.TypeCode;
            this.cboUnit.Text = mdcRoom.Unit;
            this.cboUnit.Tag = mdcRoom.UnitCode;

            // The test uses > 0, so only a '*' after the first character switches the label. For
            // "ABC*10" IndexOf is 3, which gives 拆零数量. For "*ABC" it is 0, which gives 入库数量.
            if (mdcRoom.BarCode.IndexOf('*') > 0)
            {
                this.lblInCount.Text = "拆零数量";
            }
            else
            {
                this.lblInCount.Text = "入库数量";
            }
        }

        /// <summary>
        /// 显示数据
        /// </summary>
        /// <param name="mdcBatchView"></param>
        private void ShowData(MdcBatchView mdcBatchView)
        {
            this.nebCount.Text = mdcBatchView.Count.ToString();
            this.txtBatchNumber.Text = mdcBatchView.BatchNumber;
            this.nebPrice.Text = mdcBatchView.InPrice.ToString();
            this.cboSupplyFactory.Text = mdcBatchView.SupplyFactory;
            this.cboSupplyFactory.Tag = mdcBatchView.SupplyFactoryCode;
            this.txtLocation.Text = mdcBatchView.Location;
            this.nebOutPrice.Text = mdcBatchView.OutPrice.ToString();
            this.txtInCount.Text = mdcBatchView.InCount.ToString();

            // A date equal to DEFALT_DATE or to 0001-01-01 counts as unset and leaves the DateEdit
            // at its empty mask "    -  -". ToUIMdcBatch maps that mask back to DEFALT_DATE on
            // save.
            if (mdcBatchView.EffectiveDate.ToString("yyyy-MM-dd") != DEFALT_DATE
                & !mdcBatchView.EffectiveDate.ToString("yyyy-MM-dd").Equals("0001-01-01"))
            {
                this.dtpEffectiveDate.Value = mdcBatchView.EffectiveDate.ToString("yyyy-MM-dd");
            }
            if (mdcBatchView.ProductionDate.ToString("yyyy-MM-dd") != DEFALT_DATE
                & !mdcBatchView.ProductionDate.ToString("yyyy-MM-dd").Equals("0001-01-01"))
            {
                this.dtpProductionDate.Value = mdcBatchView.ProductionDate.ToString("yyyy-MM-dd");
            }

            if (mdcBatchView.InStorageDate.ToString("yyyy-MM-dd") != DEFALT_DATE
                & !mdcBatchView.InStorageDate.ToString("yyyy-MM-dd").Equals("0001-01-01"))
            {
                this.dtpInStorageDate.Value = mdcBatchView.InStorageDate.ToString("yyyy-MM-dd");
            }

            // Builds one row per price type, and each row's price is fetched by barcode and type
            // code. If no type matches the batch's PriceCode, no row is checked, lblPriceType
            // stays empty and lblPriceCode keeps its designer text.
            Bind[] pricettype = this.storageManageFCD.GetPriceType();
            dgvPrice.RowCount = pricettype.Length;
            for (int i = 0; i < pricettype.Length; i++)
            {
                dgvPrice.Rows[i].Cells["PriceName"].Value = pricettype[i].Name;
                dgvPrice.Rows[i].Cells["PriceCode"].Value = pricettype[i].Code;

                dgvPrice.Rows[i].Cells["Price"].Value = this.storageManageFCD.GetMdcPrice(mdcBatchView.BarCode,pricettype[i].Code);
                // Only the row whose code matches the batch's PriceCode is checked and selected.
                // This sets lblPriceType and lblPriceCode from the matching row.
                if (mdcBatchView.PriceCode == pricettype[i].Code)
                {
                    dgvPrice.Rows[i].Cells["CurPrice"].Value = true;
                    lblPriceType.Text = pricettype[i].Name;
                    lblPriceCode.Text = pricettype[i].Code;
                    dgvPrice.Rows[i].Selected = true;
                }
            }
        }
        /// <summary>
        /// 获取编辑页面上的信息
        /// </summary>
        /// <returns></returns>
        private MdcBatch ToUIMdcBatch()
        {
            // Each value goes into both the new MdcBatch and CurMdcBatchView, so the caller can
            // read the edited view after DialogResult.OK. An empty or malformed nebPrice,
            // txtInCount or nebOutPrice throws in Parse before any database call, and
            // btnSave_Click shows that message.
            MdcBatch mdcBatch = new MdcBatch();

            mdcBatch.BarCode = CurMdcBatchView.BarCode = this.txtBarCode.Text;
            mdcBatch.BatchNumber = CurMdcBatchView.BatchNumber = this.txtBatchNumber.Text;
            mdcBatch.InPrice = CurMdcBatchView.InPrice = float.Parse(this.nebPrice.Text);
            mdcBatch.SupplyFactoryCode = CurMdcBatchView.SupplyFactoryCode = this.cboSupplyFactory.Tag as string;
            CurMdcBatchView.SupplyFactory = this.cboSupplyFactory.Text;
            mdcBatch.InCount = CurMdcBatchView.InCount = int.Parse(this.txtInCount.Text);

            // Comes from the hidden label, not from the grid. It holds the batch's price code
            // unless a CurPrice click or a current-row price edit has changed it.
            mdcBatch.PriceCode = CurMdcBatchView.PriceCode = lblPriceCode.Text.Trim();
            CurMdcBatchView.PriceName = this.lblPriceType.Text;
            mdcBatch.OutPrice = CurMdcBatchView.OutPrice = float.Parse(this.nebOutPrice.Text);
           

            mdcBatch.Location = CurMdcBatchView.Location = txtLocation.Text;

            // A blank or minimum date is stored as DEFALT_DATE in mdcBatch only, and
            // CurMdcBatchView keeps its previous date. The same rule holds for the two dates
            // below.
            if (dtpEffectiveDate.Value.Equals("0001-01-01") | dtpEffectiveDate.Value.Equals("    -  -"))
            {
                mdcBatch.EffectiveDate = DateTime.Parse(DEFALT_DATE);
            }
            else
            {
                mdcBatch.EffectiveDate = CurMdcBatchView.EffectiveDate = DateTime.Parse(dtpEffectiveDate.Value);
            }
            if (dtpProductionDate.Value.Equals("0001-01-01") | dtpProductionDate.Value.Equals("    -  -"))
            {
                mdcBatch.ProductionDate= DateTime.Parse(DEFALT_DATE);
            }
            else
            {
                mdcBatch.ProductionDate = CurMdcBatchView.ProductionDate = DateTime.Parse(dtpProductionDate.Value);
            }
            if (dtpInStorageDate.Value.Equals("0001-01-01") | dtpInStorageDate.Value.Equals("    -  -"))
            {
                mdcBatch.InStorageDate= DateTime.Parse(DEFALT_DATE);
            }
            else
            {
                mdcBatch.InStorageDate = CurMdcBatchView.InStorageDate = DateTime.Parse(dtpInStorageDate.Value);
            }
            // Because nebCount is disabled in every mode, the count comes from the stored batch,
            // matched by barcode and in-storage date. If that lookup returns an empty BarCode,
            // Count keeps the default of the new MdcBatch.
            if (nebCount.Enabled)
            {
                mdcBatch.Count = CurMdcBatchView.Count = int.Parse(this.nebCount.Text);
            }
            else
            {
                MdcBatch batch = storageManageFCD.GetMdcBatch(mdcBatch.BarCode, mdcBatch.InStorageDate);

                if (!string.IsNullOrEmpty(batch.BarCode))
                {
                    mdcBatch.Count = CurMdcBatchView.Count = batch.Count;
                }
            }

            return mdcBatch;
        }


        /// <summary>
        /// 清空界面数据
        /// </summary>
        private void Clear()
        {
            // Clearing the Tag as well as the text matters because ToUIMdcBatch takes
            // SupplyFactoryCode from the Tag, not from the visible text.
            this.nebCount.Text = "";
            this.txtBatchNumber.Text = "";
            this.nebPrice.Text = "";
            this.cboSupplyFactory.Text = "";
            this.cboSupplyFactory.Tag = null;
            this.nebOutPrice.Text = "";
            this.dtpEffectiveDate.Value = "";
            this.dtpProductionDate.Value = "";
            this.dtpInStorageDate.Value = "";
            this.txtInCount.Text = "";
            this.txtLocation.Text = "";
        }

        #region 事务方法

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Dispose();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // The UI is read before the switch, so a parse failure ends in the catch block
                // before any storage call is made.
                MdcBatch mdcBatch = this.ToUIMdcBatch();
                switch (FormEditType)
                {
                    case EditType.Batch:
                        storageManageFCD.UpdateMdcInStorageBatch(mdcBatch);
                        break;
                    case EditType.InStorage:
                        // Stock is replaced by the incoming count only when the count on screen
                        // still equals the stored one. For example, screen 50, stored 50 and
                        // InCount 60 give Count 60. If the stored count has become 45, Count stays
                        // 45.
                        if (nebCount.Text.Equals(mdcBatch.Count.ToString()))
                        {
                            mdcBatch.Count = mdcBatch.InCount;
                            CurMdcBatchView.Count = mdcBatch.InCount;
                        }
                        storageManageFCD.UpdateMdcInStorageBatch(mdcBatch);
                        break;
                    case EditType.Price:
                        #region 设置售价
                        error.Clear();
                        // This is an exact text match. "0.00" is rejected with an error icon,
                        // while "0" or "" would pass this check.
                        if (nebOutPrice.Text.Equals("0.00"))
                        {
                            error.SetError(nebOutPrice, "未定价！");
                            return;
                        }
                        // The results are discarded. This pass only makes float.Parse throw on any
                        // empty or non-numeric Price cell before prices are touched, and a null
                        // cell becomes "" and throws too.
                        foreach (DataGridViewRow row in dgvPrice.Rows)
                        {
                            float.Parse(Convert.ToString(row.Cells["Price"].Value));
                        }
                        // The date is updated, then every price of the barcode is deleted and rows
                        // are re-inserted. A row priced 0 is not inserted, so that price type ends
                        // up with no stored price.
                        storageManageFCD.UpdatePriceDate(mdcBatch.BarCode, mdcBatch.InStorageDate);
                        storageManageFCD.DeleteMdcPrice(mdcBatch.BarCode);
                        foreach (DataGridViewRow row in dgvPrice.Rows)
                        {
                            MdcPrice price = new MdcPrice();
                            price.BarCode = mdcBatch.BarCode;
                            price.PriceCode = row.Cells["PriceCode"].Value.ToString();
                            price.PriceValue = float.Parse(row.Cells["Price"].Value.ToString());
                            if(price.PriceValue!=0)
                            {
                                storageManageFCD.InsertMdcPrice(price);
                            }
                        }
                        #endregion
                        break;
                    default:
                        break;
                }
               
                // Every mode ends here. The dialog returns OK only when UpdateMdcBatch reports
                // more than zero, and otherwise the form stays open without a message.
                if (storageManageFCD.UpdateMdcBatch(mdcBatch)>0)
                {
                    this.DialogResult = System.Windows.Forms.DialogResult.OK;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            
        }

        private void cboSupplyFactory_SelectedIndexChanged(object sender, EventArgs e)
        {
            cboSupplyFactory.SelectTagCode();
        }

        /// <summary>
        /// 绘制按钮上方的分隔线
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MdcBatchEdit_Paint(object sender, PaintEventArgs e)
        {
            // Both lines lie 10 pixels above btnSave. The 2-pixel white line runs 2 pixels longer
            // than the 1-pixel shadow line drawn over it, which gives an etched separator across
            // the form's outer Width.
            e.Graphics.DrawLine(new System.Drawing.Pen(System.Drawing.Color.White, 2), new System.Drawing.Point(10, btnSave.Top - 10), new System.Drawing.Point(this.Width - 20, btnSave.Top - 10));
            e.Graphics.DrawLine(new System.Drawing.Pen(System.Drawing.SystemColors.ButtonShadow), new System.Drawing.Point(10, btnSave.Top - 10), new System.Drawing.Point(this.Width - 22, btnSave.Top - 10));
        }

        private void btnSupplyFactory_Click(object sender, EventArgs e)
        {
            // Opens the supplier maintenance form modally. This code does not reload
            // cboSupplyFactory when that form closes.
            CalmeVik.BRIMETEC.Windows.BaseCommon.BaseInfoFrm frmInfo = new CalmeVik.BRIMETEC.Windows.BaseCommon.BaseInfoFrm(true, "供应厂商");
            frmInfo.ShowDialog();
        }

        /// <summary>
        /// dgvPrice某单元格点击事件，
        /// 防止出现多个当前售价均为true
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvPrice_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Only clicks in the CurPrice column count. The clicked row is set to true even if it
            // was already checked, so a click never leaves zero rows checked. Its name, code and
            // price are copied into the labels and nebOutPrice that save reads.
            if (dgvPrice.Columns[e.ColumnIndex].Name == "CurPrice")
            {
                foreach (DataGridViewRow row in dgvPrice.Rows)
                {
                    if (row.Index == e.RowIndex)
                    {
                        row.Cells[e.ColumnIndex].Value = true;//选中行
                        lblPriceType.Text = row.Cells["PriceName"].Value.ToString();
                        lblPriceCode.Text = row.Cells["PriceCode"].Value.ToString();
                        nebOutPrice.Text = row.Cells["Price"].Value.ToString();
                    }
                    else
                    {
                        row.Cells[e.ColumnIndex].Value = false;//未选中行
                    }
                }
            }
        }

        private void dgvPrice_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            if (dgvPrice.Columns[e.ColumnIndex].Name == "Price")
            {
                // With FullRowSelect, SelectedRows[0] is taken as the edited row. Only when that
                // row is the checked one does the typed value go to nebOutPrice, before the cell
                // commits. For example, typing 12.5 in the checked row sets nebOutPrice to "12.5".
                // Edits in unchecked rows leave the out price alone.
                if(dgvPrice.SelectedRows[0].Cells["CurPrice"].Value!=null)
                {
                    if (bool.Parse(dgvPrice.SelectedRows[0].Cells["CurPrice"].Value.ToString()))
                    {
                        nebOutPrice.Text = e.FormattedValue.ToString();
                        lblPriceType.Text = dgvPrice.SelectedRows[0].Cells["PriceName"].Value.ToString();
                        lblPriceCode.Text = dgvPrice.SelectedRows[0].Cells["PriceCode"].Value.ToString();
                    }
                }
            }
        }

        private void btnMakePrice_Click(object sender, EventArgs e)
        {
            try
            {
                // For example, an in price of 10.00 and a factor of 1.30 give 13.00. Math.Round
                // here uses banker's rounding, so 2.345 becomes 2.34. The result goes into the
                // first checked row only. With no checked row, only nebOutPrice changes and
                // lblPriceCode stays as it was.
                decimal InPrice = decimal.Parse(nebPrice.Text);
                decimal InCome = decimal.Parse(numInCome.Text);
                decimal OutPrice = Math.Round(InPrice * InCome, 2);
                nebOutPrice.Text = OutPrice.ToString();
                foreach (DataGridViewRow row in this.dgvPrice.Rows)
                {
                    bool pice = Convert.ToBoolean(row.Cells["CurPrice"].Value);
                    if (pice)
                    {
                        row.Cells["Price"].Value = OutPrice.ToString();
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion


    }
}
