/*
 * Backs the medicine storage form with grid and menu helpers. It builds the 16 columns of the
 * patent-medicine check grid by hand, then fixes their display order, widths and visibility. It
 * sums a quantity column over every row of the sell, in-storage, out-storage and check grids for
 * Western and patent medicine. It marks the current View menu entry and binds DataTables to the
 * two management grids, turning the edit and delete controls on or off from the room permissions.
 * It also writes edited room or batch values back into the selected grid row and opens the add
 * dialog, refreshing the list when the dialog closes.
 */
using System;
using System.Data;
using System.Windows.Forms;
using CalmeVik.BRIMETEC.Ctrl;
using CalmeVik.BRIMETEC.Model;
using CalmeVik.BRIMETEC.Windows.Report;
using CalmeVik.BRIMETEC.Windows.Login;
using CalmeVik.CSharp.Ctrl;
using CalmeVik.BRIMETEC.BLL;
using CalmeVik.BRIMETEC.Windows.BaseCommon;
using CalmeVik.BRIMETEC.Windows.Find;

namespace CalmeVik.BRIMETEC.Windows.StorageManage
{
	public partial class StorageManageFrm : Form
	{
		/// <summary>
		/// 成药表格初始化[自动生成列]
		/// </summary>
		private void GridChsColumnOrder()
		{
			// Columns are looked up by the Name set in InitMdcChsCheckGrid, so every name here
			// must match one added there; an unknown name makes the indexer return null and the
			// assignment throws. Indices 0 to 15 cover all 16 added columns, and RetailDate and
			// CheckCount come first although they were added late.
			dgvCheckChsStorage.Columns["RetailDate"].DisplayIndex = 0;
			dgvCheckChsStorage.Columns["CheckCount"].DisplayIndex = 1;
			dgvCheckChsStorage.Columns["Name"].DisplayIndex = 2;
			dgvCheckChsStorage.Columns["Unit"].DisplayIndex = 3;
			dgvCheckChsStorage.Columns["InPrice"].DisplayIndex = 4;
			dgvCheckChsStorage.Columns["OutPrice"].DisplayIndex = 5;
			dgvCheckChsStorage.Columns["ProductionArea"].DisplayIndex = 6;
			dgvCheckChsStorage.Columns["Standards"].DisplayIndex = 7;
			dgvCheckChsStorage.Columns["SupplyFactory"].DisplayIndex = 8;
			
			// After hiding, the user sees only RetailDate, CheckCount, Name, Unit, InStorageDate,
			// ChsMdcID, ConsumptionID and Worker, in that order.
			dgvCheckChsStorage.Columns["InStorageDate"].DisplayIndex = 9;
			dgvCheckChsStorage.Columns["ChsMdcID"].DisplayIndex = 10;
			dgvCheckChsStorage.Columns["ConsumptionID"].DisplayIndex = 11;
			dgvCheckChsStorage.Columns["Worker"].DisplayIndex = 12;
			dgvCheckChsStorage.Columns["UnitCode"].DisplayIndex = 13;
			dgvCheckChsStorage.Columns["ProductionAreaCode"].DisplayIndex = 14;
			dgvCheckChsStorage.Columns["SupplyFactoryCode"].DisplayIndex = 15;
			
			// Only some columns get a fixed width; InStorageDate, ConsumptionID and the code
			// columns keep the default width.
			dgvCheckChsStorage.Columns["ChsMdcID"].Width = 60;
			dgvCheckChsStorage.Columns["Name"].Width = 100;
			dgvCheckChsStorage.Columns["Unit"].Width = 40;
			dgvCheckChsStorage.Columns["CheckCount"].Width = 40;
			dgvCheckChsStorage.Columns["InPrice"].Width = 60;
			dgvCheckChsStorage.Columns["OutPrice"].Width = 60;
			dgvCheckChsStorage.Columns["ProductionArea"].Width = 100;
			dgvCheckChsStorage.Columns["Standards"].Width = 60;
			dgvCheckChsStorage.Columns["SupplyFactory"].Width = 100;
			dgvCheckChsStorage.Columns["RetailDate"].Width = 70;
			dgvCheckChsStorage.Columns["Worker"].Width = 70;

			dgvCheckChsStorage.RowHeadersWidth = 25;

			// Hidden columns stay bound, so code can still read their cell values, such as the
			// codes behind the names, while the user cannot see them.
			dgvCheckChsStorage.Columns["SupplyFactory"].Visible = false;
			dgvCheckChsStorage.Columns["UnitCode"].Visible = false;
			dgvCheckChsStorage.Columns["ProductionAreaCode"].Visible = false;
			dgvCheckChsStorage.Columns["SupplyFactoryCode"].Visible = false;
			dgvCheckChsStorage.Columns["ProductionArea"].Visible = false;
			dgvCheckChsStorage.Columns["Standards"].Visible = false;
			dgvCheckChsStorage.Columns["InPrice"].Visible = false;
			dgvCheckChsStorage.Columns["OutPrice"].Visible = false;
		}

		/// <summary>
		/// 成药盘点表格初始化
		/// </summary>
		private void InitMdcChsCheckGrid()
		{
			// Turned off so that binding a DataTable adds no columns beyond the 16 defined here;
			// fields without a matching DataPropertyName are not shown.
			dgvCheckChsStorage.AutoGenerateColumns = false;
			
			//药品名
			DataGridViewTextBoxColumn dgvNameColumn = new DataGridViewTextBoxColumn();
			dgvNameColumn.HeaderText = "名称";
			// Each column uses the same string for DataPropertyName, which binds it to the data
			// field, and for Name, which GridChsColumnOrder and GetBatchdCheckChsStorageSum use to
			// find it.
			dgvNameColumn.DataPropertyName = "Name";
			dgvNameColumn.Name = "Name";
			// Every column in this grid is NotSortable, so rows keep the order of the bound data.
			dgvNameColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.dgvCheckChsStorage.Columns.Add(dgvNameColumn);

			//单位
			DataGridViewTextBoxColumn dgvUnitColumn = new DataGridViewTextBoxColumn();
			dgvUnitColumn.HeaderText = "单位";
			dgvUnitColumn.DataPropertyName = "Unit";
			dgvUnitColumn.Name = "Unit";
			dgvUnitColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.dgvCheckChsStorage.Columns.Add(dgvUnitColumn);

			//盘点数量
			NumEditDataGridViewColumn dgvCheckCount = new NumEditDataGridViewColumn();
			// The header reads as a gain-or-loss amount, so this cell holds the difference found
			// in the check, not the stock on hand.
			dgvCheckCount.HeaderText = "盈亏数量";
			dgvCheckCount.DataPropertyName = "CheckCount";
			dgvCheckCount.Name = "CheckCount";
			//库存数量不保留小数，只有拆零药品剂小数
			dgvCheckCount.DecimalLength = 0;
			dgvCheckCount.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.dgvCheckChsStorage.Columns.Add(dgvCheckCount);
			
			//进价
			NumEditDataGridViewColumn dgvInPrice = new NumEditDataGridViewColumn();
			dgvInPrice.HeaderText = "进价";
			dgvInPrice.DataPropertyName = "InPrice";
			dgvInPrice.Name = "InPrice";
			// Both price columns take 4 decimal places, while the count column takes none.
			dgvInPrice.DecimalLength = 4;
			dgvInPrice.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.dgvCheckChsStorage.Columns.Add(dgvInPrice);

			//零售价
			NumEditDataGridViewColumn dgvPrice = new NumEditDataGridViewColumn();
			dgvPrice.HeaderText = "出售单价";
			dgvPrice.DataPropertyName = "OutPrice";
			dgvPrice.Name = "OutPrice";
			dgvPrice.DecimalLength = 4;
			dgvPrice.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.dgvCheckChsStorage.Columns.Add(dgvPrice);

			//产地
			DataGridViewTextBoxColumn dgvProductionAreaColumn = new DataGridViewTextBoxColumn();
			dgvProductionAreaColumn.HeaderText = "产地";
			dgvProductionAreaColumn.DataPropertyName = "ProductionArea";
			dgvProductionAreaColumn.Name = "ProductionArea";
			dgvProductionAreaColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.dgvCheckChsStorage.Columns.Add(dgvProductionAreaColumn);

			//规格
			DataGridViewTextBoxColumn dgvSpecificationsColumn = new DataGridViewTextBoxColumn();
			dgvSpecificationsColumn.HeaderText = "规格";
			dgvSpecificationsColumn.DataPropertyName = "Standards";
			dgvSpecificationsColumn.Name = "Standards";
			dgvSpecificationsColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.dgvCheckChsStorage.Columns.Add(dgvSpecificationsColumn);

			//供应厂商
			DataGridViewTextBoxColumn dgvSupplyFactory = new DataGridViewTextBoxColumn();
			dgvSupplyFactory.HeaderText = "供应厂商";
			dgvSupplyFactory.DataPropertyName = "SupplyFactory";
			dgvSupplyFactory.Name = "SupplyFactory";
			dgvSupplyFactory.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.dgvCheckChsStorage.Columns.Add(dgvSupplyFactory);

			
			//ID
			DataGridViewTextBoxColumn dgvChsMdcID = new DataGridViewTextBoxColumn();
			dgvChsMdcID.HeaderText = "ID";
			dgvChsMdcID.DataPropertyName = "ChsMdcID";
			dgvChsMdcID.Name = "ChsMdcID";
			dgvChsMdcID.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.dgvCheckChsStorage.Columns.Add(dgvChsMdcID);

			//单位代码
			DataGridViewTextBoxColumn dgvUnitCodeColumn = new DataGridViewTextBoxColumn();
			dgvUnitCodeColumn.HeaderText = "单位代码";
			dgvUnitCodeColumn.DataPropertyName = "UnitCode";
			dgvUnitCodeColumn.Name = "UnitCode";
			dgvUnitCodeColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.dgvCheckChsStorage.Columns.Add(dgvUnitCodeColumn);

			//产地代码
			DataGridViewTextBoxColumn dgvProductionAreaCodeColumn = new DataGridViewTextBoxColumn();
			dgvProductionAreaCodeColumn.HeaderText = "出产地区代码";
			dgvProductionAreaCodeColumn.DataPropertyName = "ProductionAreaCode";
			dgvProductionAreaCodeColumn.Name = "ProductionAreaCode";
			dgvProductionAreaCodeColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.dgvCheckChsStorage.Columns.Add(dgvProductionAreaCodeColumn);
			//供应厂商代码
			DataGridViewTextBoxColumn dgvSupplyFactoryCode = new DataGridViewTextBoxColumn();
			dgvSupplyFactoryCode.HeaderText = "供应厂商代码";
			dgvSupplyFactoryCode.DataPropertyName = "SupplyFactoryCode";
			dgvSupplyFactoryCode.Name = "SupplyFactoryCode";
			dgvSupplyFactoryCode.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.dgvCheckChsStorage.Columns.Add(dgvSupplyFactoryCode);
			//盘点人员
			DataGridViewTextBoxColumn dgvWorkerColumn = new DataGridViewTextBoxColumn();
			dgvWorkerColumn.HeaderText = "盘点人员";
			dgvWorkerColumn.DataPropertyName = "Worker";
			dgvWorkerColumn.Name = "Worker";
			dgvWorkerColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.dgvCheckChsStorage.Columns.Add(dgvWorkerColumn);
			//盘点日期
			CalendarColumn dgvRetailDateColumn = new CalendarColumn();
			dgvRetailDateColumn.HeaderText = "盘点日期";
			dgvRetailDateColumn.DataPropertyName = "RetailDate";
			dgvRetailDateColumn.Name = "RetailDate";
			dgvRetailDateColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.dgvCheckChsStorage.Columns.Add(dgvRetailDateColumn);
			//进库日期
			CalendarColumn dgvInStorageDateColumn = new CalendarColumn();
			dgvInStorageDateColumn.HeaderText = "入库日期";
			dgvInStorageDateColumn.DataPropertyName = "InStorageDate";
			dgvInStorageDateColumn.Name = "InStorageDate";
			dgvInStorageDateColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.dgvCheckChsStorage.Columns.Add(dgvInStorageDateColumn);
			//盘点单号
			DataGridViewTextBoxColumn dgvConsumptionID = new DataGridViewTextBoxColumn();
			dgvConsumptionID.HeaderText = "盘点单号";
			dgvConsumptionID.DataPropertyName = "ConsumptionID";
			dgvConsumptionID.Name = "ConsumptionID";
			dgvConsumptionID.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.dgvCheckChsStorage.Columns.Add(dgvConsumptionID);
			// Must run after every Add above, because it finds each column by name.
			GridChsColumnOrder();
		}
		/// <summary>
		/// 西药出售 - 获得批次详细出售总数
		/// </summary>
		/// <returns></returns>
		private int GetBatchSellSum()
		{
			// Convert.ToInt32 turns a null cell, such as one in an empty new row, into 0 and
			// rounds a decimal to the nearest integer, with halves going to the even one. Example:
			// Count cells 3, 5 and null give 8. A DBNull cell makes the conversion throw.
			int count = 0;
			foreach (DataGridViewRow dgvr in dgvSellMedicine.Rows)
			{
				count = count + Convert.ToInt32(dgvr.Cells["Count"].Value);
			}
			return count;
		}

		/// <summary>
		/// 西药入库- 获得批次详细入库总数
		/// </summary>
		/// <returns></returns>
		private int GetBatchdInStorageSum()
		{
			// Same summing as GetBatchSellSum, over the Western medicine in-storage grid.
			int count = 0;
			foreach (DataGridViewRow dgvr in dgveInStorage.Rows)
			{
				count = count + Convert.ToInt32(dgvr.Cells["Count"].Value);
			}
			return count;
		}
		/// <summary>
		/// 西药 - 获得批次详细出库总数
		/// </summary>
		/// <returns></returns>
		private int GetBatchdOutStorageSum()
		{
			// Same summing, over the Western medicine out-storage grid.
			int count = 0;
			foreach (DataGridViewRow dgvr in dgvOutStorage.Rows)
			{
				count = count + Convert.ToInt32(dgvr.Cells["Count"].Value);
			}
			return count;
		}

		/// <summary>
		/// 西药 - 获得批次详细盘点入库总数
		/// </summary>
		/// <returns></returns>
		private int GetBatchdCheckStorageSum()
		{
			// Sums CheckCount instead of Count. Signed values add as they stand, so 3 and -5 give
			// -2.
			int count = 0;
			foreach (DataGridViewRow dgvr in dgvCheckStorage.Rows)
			{
				count = count + Convert.ToInt32(dgvr.Cells["CheckCount"].Value);
			}
			return count;
		}

		/// <summary>
		/// 成药 - 获得批次详细出售总数
		/// </summary>
		/// <returns></returns>
		private int GetBatchChsSellSum()
		{
			// The four patent-medicine sums below repeat the Western pattern on the Chs grids.
			int count = 0;
			foreach (DataGridViewRow dgvr in dgvSellChsMedicine.Rows)
			{
				count = count + Convert.ToInt32(dgvr.Cells["Count"].Value);
			}
			return count;
		}

		/// <summary>
		/// 成药 - 获得批次详细入库总数
		/// </summary>
		/// <returns></returns>
		private int GetBatchdInChsStorageSum()
		{
			int count = 0;
			foreach (DataGridViewRow dgvr in dgveInChsStorage.Rows)
			{
				count = count + Convert.ToInt32(dgvr.Cells["Count"].Value);
			}
			return count;
		}

		/// <summary>
		/// 成药 - 获得批次详细出库总数
		/// </summary>
		/// <returns></returns>
		private int GetBatchdOutChsStorageSum()
		{
			int count = 0;
			foreach (DataGridViewRow dgvr in dgvOutChsStorage.Rows)
			{
				count = count + Convert.ToInt32(dgvr.Cells["Count"].Value);
			}
			return count;
		}

		/// <summary>
		/// 成药 - 获得批次详细盘点入库总数
		/// </summary>
		/// <returns></returns>
		private int GetBatchdCheckChsStorageSum()
		{
			int count = 0;
			// Reads CheckCount, the gain-or-loss column built in InitMdcChsCheckGrid.
			foreach (DataGridViewRow dgvr in dgvCheckChsStorage.Rows)
			{
				count = count + Convert.ToInt32(dgvr.Cells["CheckCount"].Value);
			}
			return count;
		}

		/// <summary>
		/// 设置菜单状态
		/// </summary>
		/// <param name="text"></param>
		private void MnuViewState(string text)
		{
			// Walks every View menu entry, so the matching text alone decides which one is marked;
			// if nothing matches, all are cleared.
			foreach (ToolStripItem tsi in mnuView.DropDown.Items)
			{
				// Skips the 拆零 entry and entries with empty text, such as separators, so their
				// state is left alone.
				if (tsi.Text == "拆零" || tsi.Text == "")
					continue;
                    ToolStripMenuItem tsmi = tsi as ToolStripMenuItem;
                    if (tsmi.Text == text)
                    {
                        // The current view is marked with Indeterminate, not Checked, so code that
                        // reads these states must compare against Indeterminate.
                        tsmi.CheckState = CheckState.Indeterminate;
                    }
                    else
                    {
                        tsmi.CheckState = CheckState.Unchecked;
                    }
			}
		}
		/// <summary>
		/// 显示数据
		/// </summary>
		/// <param name="dataTbl"></param>
		private void ShowData(DataTable dataTbl)
		{
			// An empty table gets one blank row added to the caller's table, so the grid shows a
			// row. Edit and delete are then forced off, whatever the permissions allow.
			if (dataTbl.Rows.Count == 0)
			{
				DataRow row = dataTbl.NewRow();
				dataTbl.Rows.Add(row);
				cmsStorageMng.Items["mnuItemDelete"].Enabled = false;
				cmsStorageMng.Items["mnuItemEdit"].Enabled = false;
				dgveStorageManage.Columns["Delete"].Visible = false;
				dgveStorageManage.Columns["Edit"].Visible = false;
				mnuOutStorage.Enabled = false;
			}
			else
			{
				// With real rows, edit and delete follow the room permission flags, but
				// mnuOutStorage is enabled whatever the permissions.
				cmsStorageMng.Items["mnuItemDelete"].Enabled = mdcRoomPermission.Delete;
				cmsStorageMng.Items["mnuItemEdit"].Enabled = mdcRoomPermission.Edit;
				dgveStorageManage.Columns["Delete"].Visible = mdcRoomPermission.Delete;
				dgveStorageManage.Columns["Edit"].Visible = mdcRoomPermission.Edit;
				mnuOutStorage.Enabled = true;
			}
			// Bound only after the controls are set, and the column layout is applied again after
			// each rebind.
			dgveStorageManage.DataSource = dataTbl;
			GridSMColumnOrder(false);
		}

		/// <summary>
		/// 成药显示数据
		/// </summary>
		/// <param name="dataTbl"></param>
		private void ShowChsData(DataTable dataTbl)
		{
			// Same steps as ShowData, but with mdcChsRoomPermission and the Chs grid. The context
			// menu and mnuOutStorage are shared, so whichever of the two methods ran last decides
			// their state.
			if (dataTbl.Rows.Count == 0)
			{
				DataRow row = dataTbl.NewRow();
				dataTbl.Rows.Add(row);
				cmsStorageMng.Items["mnuItemDelete"].Enabled = false;
				cmsStorageMng.Items["mnuItemEdit"].Enabled = false;
				dgveStorageChsManage.Columns["Edit"].Visible = false;
				dgveStorageChsManage.Columns["Delete"].Visible = false;
				mnuOutStorage.Enabled = false;
			}
			else
			{
				cmsStorageMng.Items["mnuItemDelete"].Enabled = mdcChsRoomPermission.Delete;
				cmsStorageMng.Items["mnuItemEdit"].Enabled = mdcChsRoomPermission.Edit;
				dgveStorageChsManage.Columns["Edit"].Visible = mdcChsRoomPermission.Edit;
				dgveStorageChsManage.Columns["Delete"].Visible = mdcChsRoomPermission.Delete;
				mnuOutStorage.Enabled = true;
			}
			dgveStorageChsManage.DataSource = dataTbl;
			GridSMChsColumnOrder(false);
		}

		/// <summary>
		/// Copies each view field into the first selected row of the management grid, so the shown
		/// row and its bound data change without a reload. Needs at least one selected row, or
		/// SelectedRows[0] throws.
		/// </summary>
		private void ShowData(MdcRoomView mdcRoomView)
		{
			dgveStorageManage.SelectedRows[0].Cells["BarCode"].Value = mdcRoomView.BarCode;
			dgveStorageManage.SelectedRows[0].Cells["ChsCode"].Value = mdcRoomView.ChsCode;
			dgveStorageManage.SelectedRows[0].Cells["Discount"].Value = mdcRoomView.Discount;
			dgveStorageManage.SelectedRows[0].Cells["FractionBase"].Value = mdcRoomView.FractionBase;
			dgveStorageManage.SelectedRows[0].Cells["IsDiscount"].Value = mdcRoomView.IsDiscount;
			dgveStorageManage.SelectedRows[0].Cells["IsFraction"].Value = mdcRoomView.IsFraction;
			dgveStorageManage.SelectedRows[0].Cells["IsUnSell"].Value = mdcRoomView.IsUnSell;
			dgveStorageManage.SelectedRows[0].Cells["LicenseTitle"].Value = mdcRoomView.LicenseTitle;
			dgveStorageManage.SelectedRows[0].Cells["MaxStorage"].Value = mdcRoomView.MaxStorage;
			dgveStorageManage.SelectedRows[0].Cells["MinStorage"].Value = mdcRoomView.MinStorage;
			dgveStorageManage.SelectedRows[0].Cells["Name"].Value = mdcRoomView.Name;
			dgveStorageManage.SelectedRows[0].Cells["ProductionFactory"].Value = mdcRoomView.ProductionFactory;
			dgveStorageManage.SelectedRows[0].Cells["ProductionFactoryCode"].Value = mdcRoomView.ProductionFactoryCode;
			dgveStorageManage.SelectedRows[0].Cells["Standards"].Value = mdcRoomView.Standards;
			dgveStorageManage.SelectedRows[0].Cells["Type"].Value = mdcRoomView.Type;
			dgveStorageManage.SelectedRows[0].Cells["TypeCode"].Value = mdcRoomView.TypeCode;
			dgveStorageManage.SelectedRows[0].Cells["Unit"].Value = mdcRoomView.Unit;
			dgveStorageManage.SelectedRows[0].Cells["UnitCode"].Value = mdcRoomView.UnitCode;
			dgveStorageManage.SelectedRows[0].Cells["DrugForm"].Value = mdcRoomView.DrugForm;
			dgveStorageManage.SelectedRows[0].Cells["DrugFormCode"].Value = mdcRoomView.DrugFormCode; ;
			dgveStorageManage.SelectedRows[0].Cells["WorkMoney"].Value = mdcRoomView.WorkMoney;
			dgveStorageManage.SelectedRows[0].Cells["UseWay"].Value = mdcRoomView.UseWay;
		}

		/// <summary>
		/// Same write-back for a batch, into the first selected row of dgvMdcBatch. Needs a
		/// selected row there too.
		/// </summary>
		private void ShowData(MdcBatchView mdcBatchView)
		{
			dgvMdcBatch.SelectedRows[0].Cells["BarCode"].Value = mdcBatchView.BarCode;
			dgvMdcBatch.SelectedRows[0].Cells["BatchNumber"].Value = mdcBatchView.BatchNumber;
			dgvMdcBatch.SelectedRows[0].Cells["Count"].Value = mdcBatchView.Count;
			dgvMdcBatch.SelectedRows[0].Cells["EffectiveDate"].Value = mdcBatchView.EffectiveDate;
			dgvMdcBatch.SelectedRows[0].Cells["InCount"].Value = mdcBatchView.InCount;
			dgvMdcBatch.SelectedRows[0].Cells["InPrice"].Value = mdcBatchView.InPrice;
			dgvMdcBatch.SelectedRows[0].Cells["InStorageDate"].Value = mdcBatchView.InStorageDate;
			dgvMdcBatch.SelectedRows[0].Cells["OutPrice"].Value = mdcBatchView.OutPrice;
			dgvMdcBatch.SelectedRows[0].Cells["ProductionDate"].Value = mdcBatchView.ProductionDate;
			dgvMdcBatch.SelectedRows[0].Cells["SupplyFactory"].Value = mdcBatchView.SupplyFactory;
			dgvMdcBatch.SelectedRows[0].Cells["SupplyFactoryCode"].Value = mdcBatchView.SupplyFactoryCode;
			dgvMdcBatch.SelectedRows[0].Cells["PriceName"].Value = mdcBatchView.PriceName;
			dgvMdcBatch.SelectedRows[0].Cells["PriceCode"].Value = mdcBatchView.PriceCode;
			dgvMdcBatch.SelectedRows[0].Cells["Location"].Value = mdcBatchView.Location;
		}
		/// <summary>
		/// 添加
		/// </summary>
		private void Add()
		{
			// Returns without any message when the room permission does not allow adding.
			if (!mdcRoomPermission.Add)
				return;
			MdcRoomView mdcRoomView = new MdcRoomView();
			// Fills in the type from the tree. A node with a Tag supplies its text as Type and the
			// Tag string as TypeCode. A node without a Tag supplies the text of the first child of
			// the first root node, and TypeCode is left unset. With no node selected, both keep
			// their defaults.
			if (tvwMedicine.SelectedNode != null)
			{
				if (tvwMedicine.SelectedNode.Tag != null)
				{
					mdcRoomView.Type = tvwMedicine.SelectedNode.Text;
					mdcRoomView.TypeCode = tvwMedicine.SelectedNode.Tag as string;
				}
				else
				{
					mdcRoomView.Type = tvwMedicine.Nodes[0].FirstNode.Text;
				}
			}
			// ShowDialog blocks until the editor closes. Its result is ignored, so the refresh
			// runs whether or not anything was saved.
			StorageManageEdit frmStorageFrmEdit = new StorageManageEdit(mdcRoomView);
			frmStorageFrmEdit.ShowDialog();
			mnuItemRefresh_Click(null, null);
		}
	}
}
