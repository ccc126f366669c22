using System;
using System.Windows.Forms;
using CalmeVik.CSharp.Ctrl;

namespace CalmeVik.BRIMETEC.Windows.StorageManage
{
	public partial class StorageManageFrm : Form
	{
		private void InitInChsStorage()
		{
			dgveInChsStorage.Columns.Clear();

			DataGridViewTextBoxColumn c1;
			c1 = new DataGridViewTextBoxColumn();
			c1.HeaderText = "分类";
			c1.DataPropertyName = "Type";
			c1.Name = "Type";
			c1.SortMode = DataGridViewColumnSortMode.NotSortable;
			dgveInChsStorage.Columns.Add(c1);

			DataGridViewTextBoxColumn c2;
			c2 = new DataGridViewTextBoxColumn();
			c2.HeaderText = "名称";
			c2.DataPropertyName = "Name";
			c2.Name = "Name";
			c2.SortMode = DataGridViewColumnSortMode.NotSortable;
			dgveInChsStorage.Columns.Add(c2);

			DataGridViewTextBoxColumn c3;
			c3 = new DataGridViewTextBoxColumn();
			c3.HeaderText = "涨跌";
			c3.DataPropertyName = "PriceState";
			c3.Name = "PriceState";
			c3.SortMode = DataGridViewColumnSortMode.NotSortable;
			dgveInChsStorage.Columns.Add(c3);

			DataGridViewTextBoxColumn c4;
			c4 = new DataGridViewTextBoxColumn();
			c4.HeaderText = "单位";
			c4.DataPropertyName = "Unit";
			c4.Name = "Unit";
			c4.SortMode = DataGridViewColumnSortMode.NotSortable;
			dgveInChsStorage.Columns.Add(c4);

			NumEditDataGridViewColumn c5;
			c5 = new NumEditDataGridViewColumn();
			c5.HeaderText = "入库数量";
			c5.DataPropertyName = "Count";
			c5.Name = "Count";
			c5.DecimalLength = 0;
			c5.SortMode = DataGridViewColumnSortMode.NotSortable;
			dgveInChsStorage.Columns.Add(c5);

			NumEditDataGridViewColumn c6;
			c6 = new NumEditDataGridViewColumn();
			c6.HeaderText = "进价";
			c6.DataPropertyName = "Price";
			c6.Name = "Price";
			c6.DecimalLength = 4;
			c6.SortMode = DataGridViewColumnSortMode.NotSortable;
			dgveInChsStorage.Columns.Add(c6);

			DataGridViewTextBoxColumn c7;
			c7 = new DataGridViewTextBoxColumn();
			c7.HeaderText = "产地";
			c7.DataPropertyName = "ProductionArea";
			c7.Name = "ProductionArea";
			c7.SortMode = DataGridViewColumnSortMode.NotSortable;
			dgveInChsStorage.Columns.Add(c7);

			DataGridViewTextBoxColumn c8;
			c8 = new DataGridViewTextBoxColumn();
			c8.HeaderText = "规格";
			c8.DataPropertyName = "Standards";
			c8.Name = "Standards";
			c8.SortMode = DataGridViewColumnSortMode.NotSortable;
			dgveInChsStorage.Columns.Add(c8);

			DataGridViewTextBoxColumn c9;
			c9 = new DataGridViewTextBoxColumn();
			c9.HeaderText = "产品批号";
			c9.DataPropertyName = "BatchNumber";
			c9.Name = "BatchNumber";
			c9.SortMode = DataGridViewColumnSortMode.NotSortable;
			dgveInChsStorage.Columns.Add(c9);

			DataGridViewTextBoxColumn c10;
			c10 = new DataGridViewTextBoxColumn();
			c10.HeaderText = "生产日期";
			c10.DataPropertyName = "ProductionDate";
			c10.Name = "ProductionDate";
			c10.SortMode = DataGridViewColumnSortMode.NotSortable;
			dgveInChsStorage.Columns.Add(c10);

			CalendarColumn c11;
			c11 = new CalendarColumn();
			c11.HeaderText = "有效日期";
			c11.DataPropertyName = "EffectiveDate";
			c11.Name = "EffectiveDate";
			c11.SortMode = DataGridViewColumnSortMode.NotSortable;
			dgveInChsStorage.Columns.Add(c11);

			DataGridViewTextBoxColumn c12;
			c12 = new DataGridViewTextBoxColumn();
			c12.HeaderText = "生产厂商";
			c12.DataPropertyName = "ProductionFactory";
			c12.Name = "ProductionFactory";
			c12.SortMode = DataGridViewColumnSortMode.NotSortable;
			dgveInChsStorage.Columns.Add(c12);

			DataGridViewTextBoxColumn c13;
			c13 = new DataGridViewTextBoxColumn();
			c13.HeaderText = "生产厂商代码";
			c13.DataPropertyName = "ProductionFactoryCode";
			c13.Name = "ProductionFactoryCode";
			c13.SortMode = DataGridViewColumnSortMode.NotSortable;
			dgveInChsStorage.Columns.Add(c13);

			DataGridViewTextBoxColumn c14;
			c14 = new DataGridViewTextBoxColumn();
			c14.HeaderText = "供应厂商";
			c14.DataPropertyName = "SupplyFactory";
			c14.Name = "SupplyFactory";
			c14.SortMode = DataGridViewColumnSortMode.NotSortable;
			dgveInChsStorage.Columns.Add(c14);

			CalendarColumn c15;
			c15 = new CalendarColumn();
			c15.HeaderText = "计划时间";
			c15.DataPropertyName = "InDate";
			c15.Name = "InDate";
			c15.SortMode = DataGridViewColumnSortMode.NotSortable;
			dgveInChsStorage.Columns.Add(c15);

			CalendarColumn c16;
			c16 = new CalendarColumn();
			c16.HeaderText = "入库时间";
			c16.DataPropertyName = "InStorageDate";
			c16.Name = "InStorageDate";
			c16.SortMode = DataGridViewColumnSortMode.NotSortable;
			dgveInChsStorage.Columns.Add(c16);

			DataGridViewTextBoxColumn c17;
			c17 = new DataGridViewTextBoxColumn();
			c17.HeaderText = "ID";
			c17.DataPropertyName = "ChsMdcID";
			c17.Name = "ChsMdcID";
			c17.SortMode = DataGridViewColumnSortMode.NotSortable;
			dgveInChsStorage.Columns.Add(c17);

			DataGridViewTextBoxColumn c18;
			c18 = new DataGridViewTextBoxColumn();
			c18.HeaderText = "分类代码";
			c18.DataPropertyName = "TypeCode";
			c18.Name = "TypeCode";
			c18.SortMode = DataGridViewColumnSortMode.NotSortable;
			dgveInChsStorage.Columns.Add(c18);

			DataGridViewTextBoxColumn c19;
			c19 = new DataGridViewTextBoxColumn();
			c19.HeaderText = "单位代码";
			c19.DataPropertyName = "UnitCode";
			c19.Name = "UnitCode";
			c19.SortMode = DataGridViewColumnSortMode.NotSortable;
			dgveInChsStorage.Columns.Add(c19);

			DataGridViewTextBoxColumn c20;
			c20 = new DataGridViewTextBoxColumn();
			c20.HeaderText = "产地";
			c20.DataPropertyName = "ProductionAreaCode";
			c20.Name = "ProductionAreaCode";
			c20.SortMode = DataGridViewColumnSortMode.NotSortable;
			dgveInChsStorage.Columns.Add(c20);

			DataGridViewTextBoxColumn c21;
			c21 = new DataGridViewTextBoxColumn();
			c21.HeaderText = "供应厂商代码";
			c21.DataPropertyName = "SupplyFactoryCode";
			c21.Name = "SupplyFactoryCode";
			c21.SortMode = DataGridViewColumnSortMode.NotSortable;
			dgveInChsStorage.Columns.Add(c21);

			DataGridViewTextBoxColumn c22;
			c22 = new DataGridViewTextBoxColumn();
			c22.HeaderText = "拼音码";
			c22.DataPropertyName = "ChsCode";
			c22.Name = "ChsCode";
			c22.SortMode = DataGridViewColumnSortMode.NotSortable;
			dgveInChsStorage.Columns.Add(c22);

			DataGridViewTextBoxColumn c23;
			c23 = new DataGridViewTextBoxColumn();
			c23.HeaderText = "采购人员";
			c23.DataPropertyName = "Worker";
			c23.Name = "Worker";
			c23.SortMode = DataGridViewColumnSortMode.NotSortable;
			dgveInChsStorage.Columns.Add(c23);

			DataGridViewTextBoxColumn c24;
			c24 = new DataGridViewTextBoxColumn();
			c24.HeaderText = "入库单号";
			c24.DataPropertyName = "InStorageID";
			c24.Name = "InStorageID";
			c24.SortMode = DataGridViewColumnSortMode.NotSortable;
			dgveInChsStorage.Columns.Add(c24);

			DataGridViewTextBoxColumn c25;
			c25 = new DataGridViewTextBoxColumn();
			c25.HeaderText = "货位";
			c25.DataPropertyName = "Location";
			c25.Name = "Location";
			c25.SortMode = DataGridViewColumnSortMode.NotSortable;
			dgveInChsStorage.Columns.Add(c25);

			GridInChsStorageColumnOrder();
		}

		private void GridInChsStorageColumnOrder()
		{
			dgveInChsStorage.Columns["InStorageDate"].DisplayIndex = 0;
			dgveInChsStorage.Columns["Count"].DisplayIndex = 1;
			dgveInChsStorage.Columns["Name"].DisplayIndex = 2;
			dgveInChsStorage.Columns["Unit"].DisplayIndex = 3;
			dgveInChsStorage.Columns["PriceState"].DisplayIndex = 4;
			dgveInChsStorage.Columns["Price"].DisplayIndex = 5;
			dgveInChsStorage.Columns["ProductionArea"].DisplayIndex = 6;
			dgveInChsStorage.Columns["ProductionFactory"].DisplayIndex = 7;
			dgveInChsStorage.Columns["Standards"].DisplayIndex = 8;
			dgveInChsStorage.Columns["BatchNumber"].DisplayIndex = 9;
			dgveInChsStorage.Columns["ProductionDate"].DisplayIndex = 10;
			dgveInChsStorage.Columns["EffectiveDate"].DisplayIndex = 11;
			dgveInChsStorage.Columns["SupplyFactory"].DisplayIndex = 12;
			dgveInChsStorage.Columns["InDate"].DisplayIndex = 13;
			dgveInChsStorage.Columns["ChsMdcID"].DisplayIndex = 14;
			dgveInChsStorage.Columns["Worker"].DisplayIndex = 15;
			dgveInChsStorage.Columns["TypeCode"].DisplayIndex = 16;
			dgveInChsStorage.Columns["UnitCode"].DisplayIndex = 17;
			dgveInChsStorage.Columns["ProductionAreaCode"].DisplayIndex = 18;
			dgveInChsStorage.Columns["SupplyFactoryCode"].DisplayIndex = 19;
			dgveInChsStorage.Columns["InStorageID"].DisplayIndex = 20;
			dgveInChsStorage.Columns["ChsCode"].DisplayIndex = 21;
			dgveInChsStorage.Columns["PriceState"].Width = 40;
			dgveInChsStorage.Columns["ProductionFactory"].Width = 100;
			dgveInChsStorage.Columns["BatchNumber"].Width = 70;
			dgveInChsStorage.Columns["ProductionDate"].Width = 70;
			dgveInChsStorage.Columns["EffectiveDate"].Width = 70;
			dgveInChsStorage.Columns["InStorageID"].Width = 80;
			dgveInChsStorage.Columns["Type"].Width = 70;
			dgveInChsStorage.Columns["Name"].Width = 80;
			dgveInChsStorage.Columns["Unit"].Width = 40;
			dgveInChsStorage.Columns["Location"].Width = 60;
			dgveInChsStorage.Columns["Count"].Width = 60;
			dgveInChsStorage.Columns["Worker"].Width = 60;
			dgveInChsStorage.Columns["Price"].Width = 60;
			dgveInChsStorage.Columns["ProductionArea"].Width = 60;
			dgveInChsStorage.Columns["Standards"].Width = 60;
			dgveInChsStorage.Columns["SupplyFactory"].Width = 100;
			dgveInChsStorage.Columns["InDate"].Width = 70;
			dgveInChsStorage.Columns["InStorageDate"].Width = 70;
			dgveInChsStorage.RowHeadersWidth = 25;
			dgveInChsStorage.Columns["ChsMdcID"].Width = 60;
			dgveInChsStorage.Columns["Type"].Visible = false;
			dgveInChsStorage.Columns["TypeCode"].Visible = false;
			dgveInChsStorage.Columns["UnitCode"].Visible = false;
			dgveInChsStorage.Columns["ProductionAreaCode"].Visible = false;
			dgveInChsStorage.Columns["SupplyFactoryCode"].Visible = false;
			dgveInChsStorage.Columns["ChsCode"].Visible = false;
			dgveInChsStorage.Columns["ProductionFactoryCode"].Visible = false;
		}


		private void InitMdcOutStorage()
		{
			dgvOutStorage.Columns.Clear();
			dgvOutStorage.AutoGenerateColumns = false;
			dgvOutStorage.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.EnableResizing;
			dgvOutStorage.ColumnHeadersHeight = 30;

			DataGridViewTextBoxColumn c1;
			c1 = new DataGridViewTextBoxColumn();
			c1.HeaderText = "名称";
			c1.DataPropertyName = "Name";
			c1.Name = "Name";
			dgvOutStorage.Columns.Add(c1);

			DataGridViewTextBoxColumn c2;
			c2 = new DataGridViewTextBoxColumn();
			c2.HeaderText = "单位";
			c2.DataPropertyName = "Unit";
			c2.Name = "Unit";
			dgvOutStorage.Columns.Add(c2);

			DataGridViewTextBoxColumn c3;
			c3 = new DataGridViewTextBoxColumn();
			c3.HeaderText = "生产厂商";
			c3.DataPropertyName = "ProductionFactory";
			c3.Name = "ProductionFactory";
			dgvOutStorage.Columns.Add(c3);

			DataGridViewTextBoxColumn c4;
			c4 = new DataGridViewTextBoxColumn();
			c4.HeaderText = "批准文号";
			c4.DataPropertyName = "LicenseTitle";
			c4.Name = "LicenseTitle";
			dgvOutStorage.Columns.Add(c4);

			DataGridViewTextBoxColumn c5;
			c5 = new DataGridViewTextBoxColumn();
			c5.HeaderText = "规格";
			c5.DataPropertyName = "Standards";
			c5.Name = "Standards";
			dgvOutStorage.Columns.Add(c5);

			DataGridViewTextBoxColumn c6;
			c6 = new DataGridViewTextBoxColumn();
			c6.HeaderText = "出库单号";
			c6.DataPropertyName = "ConsumptionID";
			c6.Name = "ConsumptionID";
			dgvOutStorage.Columns.Add(c6);

			DataGridViewTextBoxColumn c7;
			c7 = new DataGridViewTextBoxColumn();
			c7.HeaderText = "条形码";
			c7.DataPropertyName = "BarCode";
			c7.Name = "BarCode";
			dgvOutStorage.Columns.Add(c7);

			NumEditDataGridViewColumn c8;
			c8 = new NumEditDataGridViewColumn();
			c8.HeaderText = "进价";
			c8.DataPropertyName = "InPrice0";
			c8.DecimalLength = 2;
			c8.Name = "InPrice0";
			dgvOutStorage.Columns.Add(c8);

			NumEditDataGridViewColumn c9;
			c9 = new NumEditDataGridViewColumn();
			c9.HeaderText = "出库单价";
			c9.DataPropertyName = "OutPrice";
			c9.Name = "OutPrice";
			c9.DecimalLength = 2;
			dgvOutStorage.Columns.Add(c9);

			CalendarColumn c10;
			c10 = new CalendarColumn();
			c10.HeaderText = "生产日期";
			c10.DataPropertyName = "ProductionDate";
			c10.Name = "ProductionDate";
			dgvOutStorage.Columns.Add(c10);

			CalendarColumn c11;
			c11 = new CalendarColumn();
			c11.HeaderText = "有效日期";
			c11.DataPropertyName = "EffectiveDate";
			c11.Name = "EffectiveDate";
			dgvOutStorage.Columns.Add(c11);

			DataGridViewTextBoxColumn c12;
			c12 = new DataGridViewTextBoxColumn();
			c12.HeaderText = "产品批号";
			c12.DataPropertyName = "BatchNumber";
			c12.Name = "BatchNumber";
			dgvOutStorage.Columns.Add(c12);

			DataGridViewTextBoxColumn c13;
			c13 = new DataGridViewTextBoxColumn();
			c13.HeaderText = "出库数量";
			c13.DataPropertyName = "Count";
			c13.Name = "Count";
			dgvOutStorage.Columns.Add(c13);

			DataGridViewTextBoxColumn c14;
			c14 = new DataGridViewTextBoxColumn();
			c14.HeaderText = "出库人员";
			c14.DataPropertyName = "Worker";
			c14.Name = "Worker";
			dgvOutStorage.Columns.Add(c14);

			DataGridViewTextBoxColumn c15;
			c15 = new DataGridViewTextBoxColumn();
			c15.HeaderText = "出库类型";
			c15.DataPropertyName = "OutStorageName";
			c15.Name = "OutStorageName";
			dgvOutStorage.Columns.Add(c15);

			DataGridViewTextBoxColumn c16;
			c16 = new DataGridViewTextBoxColumn();
			c16.HeaderText = "往来单位";
			c16.DataPropertyName = "ContactShopName";
			c16.Name = "ContactShopName";
			dgvOutStorage.Columns.Add(c16);

			DataGridViewTextBoxColumn c17;
			c17 = new DataGridViewTextBoxColumn();
			c17.HeaderText = "供应厂商";
			c17.DataPropertyName = "SupplyFactory";
			c17.Name = "SupplyFactory";
			dgvOutStorage.Columns.Add(c17);

			CalendarColumn c18;
			c18 = new CalendarColumn();
			c18.HeaderText = "出库时间";
			c18.DataPropertyName = "RetailDate";
			c18.Name = "RetailDate";
			dgvOutStorage.Columns.Add(c18);

			CalendarColumn c19;
			c19 = new CalendarColumn();
			c19.HeaderText = "入库时间";
			c19.DataPropertyName = "InStorageDate";
			c19.Name = "InStorageDate";
			dgvOutStorage.Columns.Add(c19);

			MdcOutStorageColumnOrder();
		}



	}

}
