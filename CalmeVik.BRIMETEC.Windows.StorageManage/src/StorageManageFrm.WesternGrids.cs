#pragma warning disable 1591

namespace CalmeVik.BRIMETEC.Windows.StorageManage
{
    partial class StorageManageFrm
    {
        private void InitSellMdc()
        {
            var column = new System.Windows.Forms.DataGridViewTextBoxColumn();
            column.HeaderText = "名称";
            column.DataPropertyName = "Name";
            column.Name = "Name";
            this.dgvSellMedicine.Columns.Add(column);

            var columnCount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            columnCount.HeaderText = "出售数量";
            columnCount.DataPropertyName = "Count";
            columnCount.Name = "Count";
            this.dgvSellMedicine.Columns.Add(columnCount);

            var columnInPrice = new CalmeVik.CSharp.Ctrl.NumEditDataGridViewColumn();
            columnInPrice.HeaderText = "进价";
            columnInPrice.DataPropertyName = "InPrice";
            columnInPrice.DecimalLength = 2;
            columnInPrice.Name = "InPrice";
            this.dgvSellMedicine.Columns.Add(columnInPrice);

            var columnOutPrice = new CalmeVik.CSharp.Ctrl.NumEditDataGridViewColumn();
            columnOutPrice.HeaderText = "售价";
            columnOutPrice.DataPropertyName = "OutPrice";
            columnOutPrice.DecimalLength = 2;
            columnOutPrice.Name = "OutPrice";
            this.dgvSellMedicine.Columns.Add(columnOutPrice);

            var columnPriceName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            columnPriceName.HeaderText = "价格类型";
            columnPriceName.DataPropertyName = "PriceName";
            columnPriceName.Name = "PriceName";
            this.dgvSellMedicine.Columns.Add(columnPriceName);

            var columnUnit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            columnUnit.HeaderText = "单位";
            columnUnit.DataPropertyName = "Unit";
            columnUnit.Name = "Unit";
            this.dgvSellMedicine.Columns.Add(columnUnit);

            var columnUnitCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            columnUnitCode.HeaderText = "单位代码";
            columnUnitCode.DataPropertyName = "UnitCode";
            columnUnitCode.Name = "UnitCode";
            this.dgvSellMedicine.Columns.Add(columnUnitCode);

            var columnBarCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            columnBarCode.HeaderText = "条形码";
            columnBarCode.DataPropertyName = "BarCode";
            columnBarCode.Name = "BarCode";
            this.dgvSellMedicine.Columns.Add(columnBarCode);

            CalmeVik.CSharp.Ctrl.NumEditDataGridViewColumn columnDiscount = new CalmeVik.CSharp.Ctrl.NumEditDataGridViewColumn();
            columnDiscount.HeaderText = "打折";
            columnDiscount.DataPropertyName = "Discount";
            columnDiscount.Name = "Discount";
            columnDiscount.DecimalLength = 0;
            this.dgvSellMedicine.Columns.Add(columnDiscount);

            CalmeVik.CSharp.Ctrl.CalendarColumn columnRetail = new CalmeVik.CSharp.Ctrl.CalendarColumn();
            columnRetail.HeaderText = "出售时间";
            columnRetail.DataPropertyName = "RetailDate";
            columnRetail.Name = "RetailDate";
            this.dgvSellMedicine.Columns.Add(columnRetail);

            CalmeVik.CSharp.Ctrl.CalendarColumn columnInStorageDate = new CalmeVik.CSharp.Ctrl.CalendarColumn();
            columnInStorageDate.HeaderText = "入库时间";
            columnInStorageDate.DataPropertyName = "InStorageDate";
            columnInStorageDate.Name = "InStorageDate";
            this.dgvSellMedicine.Columns.Add(columnInStorageDate);

            var columnConsumption = new System.Windows.Forms.DataGridViewTextBoxColumn();
            columnConsumption.HeaderText = "消费号";
            columnConsumption.DataPropertyName = "ConsumptionID";
            columnConsumption.Name = "ConsumptionID";
            this.dgvSellMedicine.Columns.Add(columnConsumption);

            var columnWorker = new System.Windows.Forms.DataGridViewTextBoxColumn();
            columnWorker.HeaderText = "出售人员";
            columnWorker.DataPropertyName = "Worker";
            columnWorker.Name = "Worker";
            columnWorker.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dgvSellMedicine.Columns.Add(columnWorker);

            GridSellMdcColumnOrder();
        }

        void GridSellMdcColumnOrder()
        {
            this.dgvSellMedicine.Columns["RetailDate"].DisplayIndex = 0;
            this.dgvSellMedicine.Columns["Name"].DisplayIndex = 2;
            this.dgvSellMedicine.Columns["Count"].DisplayIndex = 1;
            this.dgvSellMedicine.Columns["Unit"].DisplayIndex = 3;
            this.dgvSellMedicine.Columns["OutPrice"].DisplayIndex = 4;
            this.dgvSellMedicine.Columns["PriceName"].DisplayIndex = 5;
            this.dgvSellMedicine.Columns["Discount"].DisplayIndex = 6;
            this.dgvSellMedicine.Columns["InPrice"].DisplayIndex = 7;
            this.dgvSellMedicine.Columns["ConsumptionID"].DisplayIndex = 8;
            this.dgvSellMedicine.Columns["BarCode"].DisplayIndex = 9;

            this.dgvSellMedicine.Columns["UnitCode"].Visible = false;

            this.dgvSellMedicine.Columns["BarCode"].Width = 100;
            this.dgvSellMedicine.Columns["Unit"].Width = 40;
            this.dgvSellMedicine.Columns["Discount"].Width = 40;
            this.dgvSellMedicine.Columns["Count"].Width = 60;
            this.dgvSellMedicine.Columns["Worker"].Width = 60;
            this.dgvSellMedicine.Columns["OutPrice"].Width = 55;
            this.dgvSellMedicine.Columns["PriceName"].Width = 55;
            this.dgvSellMedicine.Columns["InPrice"].Width = 55;
            this.dgvSellMedicine.Columns["RetailDate"].Width = 70;
            this.dgvSellMedicine.Columns["InStorageDate"].Width = 70;
            this.dgvSellMedicine.RowHeadersWidth = 25;
        }

        private void InitInStorage()
        {
            this.dgveInStorage.Columns.Clear();
            
            System.Windows.Forms.DataGridViewTextBoxColumn columnType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            columnType.HeaderText = "分类";
            columnType.DataPropertyName = "Type";
            columnType.Name = "Type";
            columnType.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dgveInStorage.Columns.Add(columnType);

            System.Windows.Forms.DataGridViewTextBoxColumn columnName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            columnName.HeaderText = "名称";
            columnName.DataPropertyName = "Name";
            columnName.Name = "Name";
            columnName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dgveInStorage.Columns.Add(columnName);

            System.Windows.Forms.DataGridViewTextBoxColumn columnUnit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            columnUnit.HeaderText = "单位";
            columnUnit.DataPropertyName = "Unit";
            columnUnit.Name = "Unit";
            columnUnit.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dgveInStorage.Columns.Add(columnUnit);

            var columnLicence = new System.Windows.Forms.DataGridViewTextBoxColumn();
            columnLicence.HeaderText = "涨跌";
            columnLicence.DataPropertyName = "PriceState";
            columnLicence.Name = "PriceState";
            columnLicence.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dgveInStorage.Columns.Add(columnLicence);
       
            CalmeVik.CSharp.Ctrl.NumEditDataGridViewColumn columnCount = new CalmeVik.CSharp.Ctrl.NumEditDataGridViewColumn();
            columnCount.HeaderText = "入库数量";
            columnCount.DataPropertyName = "Count";
            columnCount.Name = "Count";
            columnCount.DecimalLength = 0;
            columnCount.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dgveInStorage.Columns.Add(columnCount);

            CalmeVik.CSharp.Ctrl.NumEditDataGridViewColumn columnPrice = new CalmeVik.CSharp.Ctrl.NumEditDataGridViewColumn();
            columnPrice.HeaderText = "进价";
            columnPrice.DataPropertyName = "Price";
            columnPrice.Name = "Price";
            columnPrice.DecimalLength = 2;
            columnPrice.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dgveInStorage.Columns.Add(columnPrice);

            System.Windows.Forms.DataGridViewTextBoxColumn columnFactory = new System.Windows.Forms.DataGridViewTextBoxColumn();
            columnFactory.HeaderText = "生产厂商";
            columnFactory.DataPropertyName = "ProductionFactory";
            columnFactory.Name = "ProductionFactory";
            columnFactory.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dgveInStorage.Columns.Add(columnFactory);

            var columnLicenceTitle = new System.Windows.Forms.DataGridViewTextBoxColumn();
            columnLicenceTitle.HeaderText = "批准文号";
            columnLicenceTitle.DataPropertyName = "LicenseTitle";
            columnLicenceTitle.Name = "LicenseTitle";
            columnLicenceTitle.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dgveInStorage.Columns.Add(columnLicenceTitle);
      
            System.Windows.Forms.DataGridViewTextBoxColumn columnStandards = new System.Windows.Forms.DataGridViewTextBoxColumn();
            columnStandards.HeaderText = "规格";
            columnStandards.DataPropertyName = "Standards";
            columnStandards.Name = "Standards";
            columnStandards.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dgveInStorage.Columns.Add(columnStandards);

            var columnDrugForm = new System.Windows.Forms.DataGridViewTextBoxColumn();
            columnDrugForm.HeaderText = "剂型";
            columnDrugForm.DataPropertyName = "DrugForm";
            columnDrugForm.Name = "DrugForm";
            columnDrugForm.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dgveInStorage.Columns.Add(columnDrugForm);

            var columnDrugFormCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            columnDrugFormCode.HeaderText = "剂型代码";
            columnDrugFormCode.DataPropertyName = "DrugFormCode";
            columnDrugFormCode.Name = "DrugFormCode";
            columnDrugFormCode.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dgveInStorage.Columns.Add(columnDrugFormCode);

            System.Windows.Forms.DataGridViewTextBoxColumn columnBatchNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            columnBatchNumber.HeaderText = "产品批号";
            columnBatchNumber.DataPropertyName = "BatchNumber";
            columnBatchNumber.Name = "BatchNumber";
            columnBatchNumber.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dgveInStorage.Columns.Add(columnBatchNumber);

            System.Windows.Forms.DataGridViewTextBoxColumn columnProductionDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            columnProductionDate.HeaderText = "生产日期";
            columnProductionDate.DataPropertyName = "ProductionDate";
            columnProductionDate.Name = "ProductionDate";
            columnProductionDate.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dgveInStorage.Columns.Add(columnProductionDate);

            CalmeVik.CSharp.Ctrl.CalendarColumn columnEffectiveDate = new CalmeVik.CSharp.Ctrl.CalendarColumn();
            columnEffectiveDate.HeaderText = "有效日期";
            columnEffectiveDate.DataPropertyName = "EffectiveDate";
            columnEffectiveDate.Name = "EffectiveDate";
            columnEffectiveDate.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dgveInStorage.Columns.Add(columnEffectiveDate);

            var columnSupply = new System.Windows.Forms.DataGridViewTextBoxColumn();
            columnSupply.HeaderText = "供应厂商";
            columnSupply.DataPropertyName = "SupplyFactory";
            columnSupply.Name = "SupplyFactory";
            columnSupply.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dgveInStorage.Columns.Add(columnSupply);

            CalmeVik.CSharp.Ctrl.CalendarColumn columnInDate = new CalmeVik.CSharp.Ctrl.CalendarColumn();
            columnInDate.HeaderText = "计划时间";
            columnInDate.DataPropertyName = "InDate";
            columnInDate.Name = "InDate";
            columnInDate.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dgveInStorage.Columns.Add(columnInDate);

            CalmeVik.CSharp.Ctrl.CalendarColumn columnInstorageDate = new CalmeVik.CSharp.Ctrl.CalendarColumn();
            columnInstorageDate.HeaderText = "入库时间";
            columnInstorageDate.DataPropertyName = "InStorageDate";
            columnInstorageDate.Name = "InStorageDate";
            columnInstorageDate.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dgveInStorage.Columns.Add(columnInstorageDate);
            
            var columnBarCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            columnBarCode.HeaderText = "条形码";
            columnBarCode.DataPropertyName = "BarCode";
            columnBarCode.Name = "BarCode";
            columnBarCode.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dgveInStorage.Columns.Add(columnBarCode);

            var columnTypeCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            columnTypeCode.HeaderText = "分类代码";
            columnTypeCode.DataPropertyName = "TypeCode";
            columnTypeCode.Name = "TypeCode";
            columnTypeCode.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dgveInStorage.Columns.Add(columnTypeCode);

            var columnUnitCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            columnUnitCode.HeaderText = "单位代码";
            columnUnitCode.DataPropertyName = "UnitCode";
            columnUnitCode.Name = "UnitCode";
            columnUnitCode.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dgveInStorage.Columns.Add(columnUnitCode);

            var columnFactoryCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            columnFactoryCode.HeaderText = "生产厂商代码";
            columnFactoryCode.DataPropertyName = "ProductionFactoryCode";
            columnFactoryCode.Name = "ProductionFactoryCode";
            columnFactoryCode.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dgveInStorage.Columns.Add(columnFactoryCode);

            var columnSupplyCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            columnSupplyCode.HeaderText = "供应厂商代码";
            columnSupplyCode.DataPropertyName = "SupplyFactoryCode";
            columnSupplyCode.Name = "SupplyFactoryCode";
            columnSupplyCode.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dgveInStorage.Columns.Add(columnSupplyCode);

            var columnChsCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            columnChsCode.HeaderText = "拼音码";
            columnChsCode.DataPropertyName = "ChsCode";
            columnChsCode.Name = "ChsCode";
            columnChsCode.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dgveInStorage.Columns.Add(columnChsCode);

            var columnWorker = new System.Windows.Forms.DataGridViewTextBoxColumn();
            columnWorker.HeaderText = "采购人员";
            columnWorker.DataPropertyName = "Worker";
            columnWorker.Name = "Worker";
            columnWorker.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dgveInStorage.Columns.Add(columnWorker);

            var columnInStorageID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            columnInStorageID.HeaderText = "入库单号";
            columnInStorageID.DataPropertyName = "InStorageID";
            columnInStorageID.Name = "InStorageID";
            columnInStorageID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dgveInStorage.Columns.Add(columnInStorageID);

            var columnLocation = new System.Windows.Forms.DataGridViewTextBoxColumn();
            columnLocation.HeaderText = "货位";
            columnLocation.DataPropertyName = "Location";
            columnLocation.Name = "Location";
            columnLocation.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dgveInStorage.Columns.Add(columnLocation);


            GridInStorageColumnOrder();
        }

        void GridInStorageColumnOrder()
        {
            this.dgveInStorage.Columns["InStorageDate"].DisplayIndex = 0;
            this.dgveInStorage.Columns["Count"].DisplayIndex = 1;
            this.dgveInStorage.Columns["Name"].DisplayIndex = 2;
            this.dgveInStorage.Columns["Unit"].DisplayIndex = 3;
            this.dgveInStorage.Columns["PriceState"].DisplayIndex = 4;
            this.dgveInStorage.Columns["Price"].DisplayIndex = 5;
            this.dgveInStorage.Columns["ProductionFactory"].DisplayIndex = 6;
            this.dgveInStorage.Columns["LicenseTitle"].DisplayIndex = 7;
            this.dgveInStorage.Columns["Standards"].DisplayIndex = 8;
            this.dgveInStorage.Columns["DrugForm"].DisplayIndex = 9;
            this.dgveInStorage.Columns["BatchNumber"].DisplayIndex = 10;
            this.dgveInStorage.Columns["ProductionDate"].DisplayIndex = 11;
            this.dgveInStorage.Columns["EffectiveDate"].DisplayIndex = 12;
            this.dgveInStorage.Columns["SupplyFactory"].DisplayIndex = 13;
            this.dgveInStorage.Columns["InDate"].DisplayIndex = 14;
            this.dgveInStorage.Columns["BarCode"].DisplayIndex = 15;
            this.dgveInStorage.Columns["Worker"].DisplayIndex = 16;
            this.dgveInStorage.Columns["TypeCode"].DisplayIndex = 17;
            this.dgveInStorage.Columns["UnitCode"].DisplayIndex = 18;
            this.dgveInStorage.Columns["ProductionFactoryCode"].DisplayIndex = 19;
            this.dgveInStorage.Columns["SupplyFactoryCode"].DisplayIndex = 20;
            this.dgveInStorage.Columns["InStorageID"].DisplayIndex = 21;
            this.dgveInStorage.Columns["ChsCode"].DisplayIndex = 22;

            this.dgveInStorage.Columns["PriceState"].Width = 40;
            this.dgveInStorage.Columns["InStorageID"].Width = 80;
            this.dgveInStorage.Columns["DrugForm"].Width = 55;
            this.dgveInStorage.Columns["Worker"].Width = 60;
            this.dgveInStorage.Columns["Location"].Width = 60;
            this.dgveInStorage.Columns["BatchNumber"].Width = 70;
            this.dgveInStorage.Columns["ProductionDate"].Width = 70;
            this.dgveInStorage.Columns["EffectiveDate"].Width = 70;
            this.dgveInStorage.Columns["Type"].Width = 70;
            this.dgveInStorage.Columns["Name"].Width = 100;
            this.dgveInStorage.Columns["Unit"].Width = 40;
            this.dgveInStorage.Columns["Count"].Width = 60;
            this.dgveInStorage.Columns["Price"].Width = 60;
            this.dgveInStorage.Columns["ProductionFactory"].Width = 100;
            this.dgveInStorage.Columns["LicenseTitle"].Width = 60;
            this.dgveInStorage.Columns["Standards"].Width = 60;
            this.dgveInStorage.Columns["SupplyFactory"].Width = 100;
            this.dgveInStorage.Columns["InDate"].Width = 70;
            this.dgveInStorage.Columns["InStorageDate"].Width = 70;
            this.dgveInStorage.RowHeadersWidth = 25;

            this.dgveInStorage.Columns["Type"].Visible = false;
            this.dgveInStorage.Columns["TypeCode"].Visible = false;
            this.dgveInStorage.Columns["UnitCode"].Visible = false;
            this.dgveInStorage.Columns["ProductionFactoryCode"].Visible = false;
            this.dgveInStorage.Columns["SupplyFactoryCode"].Visible = false;
            this.dgveInStorage.Columns["ChsCode"].Visible = false;
            this.dgveInStorage.Columns["DrugFormCode"].Visible = false;
        }

        /// <summary>
        /// 初始化西药库存表格（与 InitMdcChsGrid 相同的做法）
        /// </summary>
        private void InitMdcGrid()
        {
            this.dgveStorageManage.Columns.Clear();
            this.dgveStorageManage.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.EnableResizing;
            this.dgveStorageManage.ColumnHeadersHeight = 30;
            this.dgveStorageManage.AutoGenerateColumns = false;

            string[,] textColumns = {
                { "Type", "分类" }, { "Name", "名称" }, { "Unit", "单位" }, { "DrugForm", "剂型" }, { "Standards", "规格" },
                { "LicenseTitle", "批准文号" }, { "ProductionFactory", "生产厂商" }, { "BarCode", "条形码" }, { "ChsCode", "拼音码" },
                { "MinStorage", "最小库存" }, { "MaxStorage", "最大库存" }, { "UseWay", "用法" },
                { "TypeCode", "分类代码" }, { "UnitCode", "单位代码" }, { "DrugFormCode", "剂型代码" }, { "ProductionFactoryCode", "生产厂商代码" } };
            for (int i = 0; i < textColumns.GetLength(0); i++)
            {
                var column = new System.Windows.Forms.DataGridViewTextBoxColumn();
                column.HeaderText = textColumns[i, 1];
                column.DataPropertyName = textColumns[i, 0];
                column.Name = textColumns[i, 0];
                this.dgveStorageManage.Columns.Add(column);
            }

            string[,] checkColumns = { { "IsFraction", "是否积分" }, { "IsDiscount", "是否打折" }, { "IsUnSell", "是否停售" } };
            for (int i = 0; i < checkColumns.GetLength(0); i++)
            {
                var column = new System.Windows.Forms.DataGridViewCheckBoxColumn();
                column.HeaderText = checkColumns[i, 1];
                column.DataPropertyName = checkColumns[i, 0];
                column.Name = checkColumns[i, 0];
                this.dgveStorageManage.Columns.Add(column);
            }

            var columnFractionBase = new CalmeVik.CSharp.Ctrl.NumEditDataGridViewColumn();
            columnFractionBase.HeaderText = "积分基数";
            columnFractionBase.DataPropertyName = "FractionBase";
            columnFractionBase.Name = "FractionBase";
            columnFractionBase.DecimalLength = 2;
            this.dgveStorageManage.Columns.Add(columnFractionBase);

            var columnDiscount = new CalmeVik.CSharp.Ctrl.NumEditDataGridViewColumn();
            columnDiscount.HeaderText = "打折";
            columnDiscount.DataPropertyName = "Discount";
            columnDiscount.Name = "Discount";
            columnDiscount.DecimalLength = 0;
            this.dgveStorageManage.Columns.Add(columnDiscount);

            var columnWorkMoney = new CalmeVik.CSharp.Ctrl.NumEditDataGridViewColumn();
            columnWorkMoney.HeaderText = "提成";
            columnWorkMoney.DataPropertyName = "WorkMoney";
            columnWorkMoney.Name = "WorkMoney";
            columnWorkMoney.DecimalLength = 2;
            this.dgveStorageManage.Columns.Add(columnWorkMoney);

            this.dgveStorageManage.Columns.Add(ImageColumn("Add", "添加", CalmeVik.BRIMETEC.Windows.StorageManage.Properties.Resources.FORMATDO));
            this.dgveStorageManage.Columns.Add(ImageColumn("Edit", "修改", CalmeVik.BRIMETEC.Windows.StorageManage.Properties.Resources.FORMATED));
            this.dgveStorageManage.Columns.Add(ImageColumn("Delete", "删除", CalmeVik.BRIMETEC.Windows.StorageManage.Properties.Resources.Delete1));

            GridSMColumnOrder(true);
        }

        private System.Windows.Forms.DataGridViewImageColumn ImageColumn(string name, string headerText, System.Drawing.Image image)
        {
            var column = new System.Windows.Forms.DataGridViewImageColumn();
            column.HeaderText = headerText;
            column.Name = name;
            column.Image = image;
            column.ImageLayout = System.Windows.Forms.DataGridViewImageCellLayout.Zoom;
            return column;
        }

        /// <summary>
        /// 布局西药库存列，代码列隐藏
        /// </summary>
        private void GridSMColumnOrder(bool setSize)
        {
            string[] order = { "Type", "Name", "Unit", "DrugForm", "Standards", "LicenseTitle", "ProductionFactory", "BarCode", "ChsCode",
                "MinStorage", "MaxStorage", "IsFraction", "FractionBase", "IsDiscount", "Discount", "WorkMoney", "IsUnSell", "UseWay",
                "Add", "Edit", "Delete", "TypeCode", "UnitCode", "DrugFormCode", "ProductionFactoryCode" };
            for (int i = 0; i < order.Length; i++)
            {
                this.dgveStorageManage.Columns[order[i]].DisplayIndex = i;
            }
            this.dgveStorageManage.Columns["TypeCode"].Visible = false;
            this.dgveStorageManage.Columns["UnitCode"].Visible = false;
            this.dgveStorageManage.Columns["DrugFormCode"].Visible = false;
            this.dgveStorageManage.Columns["ProductionFactoryCode"].Visible = false;

            if (setSize)
            {
                this.dgveStorageManage.Columns["Type"].Width = 70;
                this.dgveStorageManage.Columns["Name"].Width = 100;
                this.dgveStorageManage.Columns["Unit"].Width = 40;
                this.dgveStorageManage.Columns["DrugForm"].Width = 55;
                this.dgveStorageManage.Columns["ProductionFactory"].Width = 100;
                this.dgveStorageManage.Columns["BarCode"].Width = 100;
                this.dgveStorageManage.Columns["ChsCode"].Width = 60;
                this.dgveStorageManage.Columns["MinStorage"].Width = 60;
                this.dgveStorageManage.Columns["MaxStorage"].Width = 60;
                this.dgveStorageManage.Columns["IsFraction"].Width = 60;
                this.dgveStorageManage.Columns["FractionBase"].Width = 60;
                this.dgveStorageManage.Columns["IsDiscount"].Width = 60;
                this.dgveStorageManage.Columns["Discount"].Width = 40;
                this.dgveStorageManage.Columns["WorkMoney"].Width = 40;
                this.dgveStorageManage.Columns["IsUnSell"].Width = 60;
                this.dgveStorageManage.Columns["Add"].Width = 40;
                this.dgveStorageManage.Columns["Edit"].Width = 40;
                this.dgveStorageManage.Columns["Delete"].Width = 40;
                this.dgveStorageManage.RowHeadersWidth = 25;
            }
        }

        /// <summary>
        /// 初始化西药批次库存表格（与 InitMdcChsBatchGrid 相同的做法）
        /// </summary>
        private void InitMdcBatchGrid()
        {
            this.dgvMdcBatch.Columns.Clear();
            this.dgvMdcBatch.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.EnableResizing;
            this.dgvMdcBatch.ColumnHeadersHeight = 30;
            this.dgvMdcBatch.AutoGenerateColumns = false;

            string[,] columns = {
                { "Count", "当前库存", "" }, { "InPrice", "进价", "" }, { "OutPrice", "售价", "" }, { "PriceName", "价格类型", "" },
                { "PriceCode", "价格代码", "" }, { "BarCode", "条形码", "" }, { "SupplyFactoryCode", "供应厂商代码", "" },
                { "SupplyFactory", "供应厂商", "" }, { "ProductionDate", "生产日期", "D" }, { "EffectiveDate", "有效日期", "D" },
                { "BatchNumber", "产品批号", "" }, { "InCount", "入库数量", "" }, { "InStorageDate", "入库时间", "D" }, { "Location", "货位", "" } };
            for (int i = 0; i < columns.GetLength(0); i++)
            {
                System.Windows.Forms.DataGridViewColumn column;
                if (columns[i, 2] == "D")
                    column = new CalmeVik.CSharp.Ctrl.CalendarColumn();
                else
                    column = new System.Windows.Forms.DataGridViewTextBoxColumn();
                column.HeaderText = columns[i, 1];
                column.DataPropertyName = columns[i, 0];
                column.Name = columns[i, 0];
                column.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
                this.dgvMdcBatch.Columns.Add(column);
            }
            this.dgvMdcBatch.Columns.Add(ImageColumn("Edit", "修改", CalmeVik.BRIMETEC.Windows.StorageManage.Properties.Resources.FORMATED));
            this.dgvMdcBatch.Columns.Add(ImageColumn("Delete", "删除", CalmeVik.BRIMETEC.Windows.StorageManage.Properties.Resources.Delete1));

            GridMdcBatchColumnOrder(true);
        }

        /// <summary>
        /// 布局西药批次列（与 GridMdcChsBatchColumnOrder 相同）
        /// </summary>
        private void GridMdcBatchColumnOrder(bool setSize)
        {
            string[] order = { "Count", "InPrice", "OutPrice", "PriceName", "BarCode", "BatchNumber", "ProductionDate", "EffectiveDate",
                "SupplyFactoryCode", "SupplyFactory", "InCount", "InStorageDate", "Location", "Edit", "Delete", "PriceCode" };
            for (int i = 0; i < order.Length; i++)
            {
                this.dgvMdcBatch.Columns[order[i]].DisplayIndex = i;
            }
            this.dgvMdcBatch.Columns["BarCode"].Visible = false;
            this.dgvMdcBatch.Columns["SupplyFactoryCode"].Visible = false;
            this.dgvMdcBatch.Columns["PriceCode"].Visible = false;

            if (setSize)
            {
                this.dgvMdcBatch.Columns["Count"].Width = 60;
                this.dgvMdcBatch.Columns["InPrice"].Width = 60;
                this.dgvMdcBatch.Columns["OutPrice"].Width = 60;
                this.dgvMdcBatch.Columns["Edit"].Width = 40;
                this.dgvMdcBatch.Columns["Delete"].Width = 40;
                this.dgvMdcBatch.Columns["SupplyFactory"].Width = 100;
                this.dgvMdcBatch.Columns["InCount"].Width = 100;
                this.dgvMdcBatch.Columns["InStorageDate"].Width = 80;
                this.dgvMdcBatch.Columns["PriceName"].Width = 45;
                this.dgvMdcBatch.Columns["BatchNumber"].Width = 60;
                this.dgvMdcBatch.Columns["ProductionDate"].Width = 70;
                this.dgvMdcBatch.Columns["EffectiveDate"].Width = 70;
                this.dgvMdcBatch.Columns["Location"].Width = 60;
            }
        }
    }
}

#pragma warning restore 1591
