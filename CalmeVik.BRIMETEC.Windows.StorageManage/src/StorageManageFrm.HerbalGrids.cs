using System.Windows.Forms;
using CalmeVik.CSharp.Ctrl;

namespace CalmeVik.BRIMETEC.Windows.StorageManage {
    partial class StorageManageFrm {

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 初始化文本中药数据表格
        /// </summary>
        private void InitMdcChsGrid() {

            dgveStorageChsManage.Columns.Clear();

            dgveStorageChsManage.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.EnableResizing;
            this.dgveStorageChsManage.ColumnHeadersHeight = 30;

            dgveStorageChsManage.AutoGenerateColumns = false;

            System.Windows.Forms.DataGridViewTextBoxColumn TypeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            TypeColumn.HeaderText = "分类";
            TypeColumn.DataPropertyName = "Type";
            TypeColumn.Name = "Type";
            this.dgveStorageChsManage.Columns.Add(TypeColumn);

            System.Windows.Forms.DataGridViewTextBoxColumn NameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            NameColumn.HeaderText = "名称";
            NameColumn.DataPropertyName = "Name";
            NameColumn.Name = "Name";
            this.dgveStorageChsManage.Columns.Add(NameColumn);

            System.Windows.Forms.DataGridViewTextBoxColumn UnitColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            UnitColumn.HeaderText = "单位";
            UnitColumn.DataPropertyName = "Unit";
            UnitColumn.Name = "Unit";
            this.dgveStorageChsManage.Columns.Add(UnitColumn);

            System.Windows.Forms.DataGridViewTextBoxColumn ProductionAreaColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ProductionAreaColumn.HeaderText = "产地";
            ProductionAreaColumn.DataPropertyName = "ProductionArea";
            ProductionAreaColumn.Name = "ProductionArea";
            this.dgveStorageChsManage.Columns.Add(ProductionAreaColumn);

            System.Windows.Forms.DataGridViewTextBoxColumn StandardsColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            StandardsColumn.HeaderText = "规格";
            StandardsColumn.DataPropertyName = "Standards";
            StandardsColumn.Name = "Standards";
            this.dgveStorageChsManage.Columns.Add(StandardsColumn);

            System.Windows.Forms.DataGridViewTextBoxColumn IDColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            IDColumn.HeaderText = "ID";
            IDColumn.DataPropertyName = "ID";
            IDColumn.Name = "ID";
            this.dgveStorageChsManage.Columns.Add(IDColumn);

            System.Windows.Forms.DataGridViewTextBoxColumn TypeCodeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            TypeCodeColumn.HeaderText = "分类代码";
            TypeCodeColumn.DataPropertyName = "TypeCode";
            TypeCodeColumn.Name = "TypeCode";
            this.dgveStorageChsManage.Columns.Add(TypeCodeColumn);

            System.Windows.Forms.DataGridViewTextBoxColumn UnitCodeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            UnitCodeColumn.HeaderText = "单位代码";
            UnitCodeColumn.DataPropertyName = "UnitCode";
            UnitCodeColumn.Name = "UnitCode";
            this.dgveStorageChsManage.Columns.Add(UnitCodeColumn);

            System.Windows.Forms.DataGridViewTextBoxColumn ProductionAreaCodeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ProductionAreaCodeColumn.HeaderText = "产地代码";
            ProductionAreaCodeColumn.DataPropertyName = "ProductionAreaCode";
            ProductionAreaCodeColumn.Name = "ProductionAreaCode";
            this.dgveStorageChsManage.Columns.Add(ProductionAreaCodeColumn);

            System.Windows.Forms.DataGridViewTextBoxColumn FactoryColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            FactoryColumn.HeaderText = "生产厂商";
            FactoryColumn.DataPropertyName = "ProductionFactory";
            FactoryColumn.Name = "ProductionFactory";
            this.dgveStorageChsManage.Columns.Add(FactoryColumn);

            System.Windows.Forms.DataGridViewTextBoxColumn FactoryCodeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            FactoryCodeColumn.HeaderText = "生产厂商代码";
            FactoryCodeColumn.DataPropertyName = "ProductionFactoryCode";
            FactoryCodeColumn.Name = "ProductionFactoryCode";
            this.dgveStorageChsManage.Columns.Add(FactoryCodeColumn);

            System.Windows.Forms.DataGridViewTextBoxColumn CodeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            CodeColumn.HeaderText = "拼音码";
            CodeColumn.DataPropertyName = "ChsCode";
            CodeColumn.Name = "ChsCode";
            this.dgveStorageChsManage.Columns.Add(CodeColumn);

            System.Windows.Forms.DataGridViewTextBoxColumn MinStorageColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            MinStorageColumn.HeaderText = "最小库存";
            MinStorageColumn.DataPropertyName = "MinStorage";
            MinStorageColumn.Name = "MinStorage";
            this.dgveStorageChsManage.Columns.Add(MinStorageColumn);

            System.Windows.Forms.DataGridViewTextBoxColumn MaxStorageColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            MaxStorageColumn.HeaderText = "最大库存";
            MaxStorageColumn.DataPropertyName = "MaxStorage";
            MaxStorageColumn.Name = "MaxStorage";
            this.dgveStorageChsManage.Columns.Add(MaxStorageColumn);

            System.Windows.Forms.DataGridViewCheckBoxColumn IsFractionColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            IsFractionColumn.HeaderText = "是否积分";
            IsFractionColumn.DataPropertyName = "IsFraction";
            IsFractionColumn.Name = "IsFraction";
            this.dgveStorageChsManage.Columns.Add(IsFractionColumn);

            System.Windows.Forms.DataGridViewCheckBoxColumn IsDiscountColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            IsDiscountColumn.HeaderText = "是否打折";
            IsDiscountColumn.DataPropertyName = "IsDiscount";
            IsDiscountColumn.Name = "IsDiscount";
            this.dgveStorageChsManage.Columns.Add(IsDiscountColumn);

            System.Windows.Forms.DataGridViewCheckBoxColumn IsUnSellColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            IsUnSellColumn.HeaderText = "是否停售";
            IsUnSellColumn.DataPropertyName = "IsUnSell";
            IsUnSellColumn.Name = "IsUnSell";
            this.dgveStorageChsManage.Columns.Add(IsUnSellColumn);

            CalmeVik.CSharp.Ctrl.NumEditDataGridViewColumn FractionBaseColumn = new CalmeVik.CSharp.Ctrl.NumEditDataGridViewColumn();
            FractionBaseColumn.HeaderText = "积分基数";
            FractionBaseColumn.DataPropertyName = "FractionBase";
            FractionBaseColumn.Name = "FractionBase";
            FractionBaseColumn.DecimalLength = 2; //积分小数精确到2位
            this.dgveStorageChsManage.Columns.Add(FractionBaseColumn);

            CalmeVik.CSharp.Ctrl.NumEditDataGridViewColumn DiscountColumn = new CalmeVik.CSharp.Ctrl.NumEditDataGridViewColumn();
            DiscountColumn.HeaderText = "打折";
            DiscountColumn.DataPropertyName = "Discount"; 
            DiscountColumn.Name = "Discount";
            DiscountColumn.DecimalLength = 0;
            this.dgveStorageChsManage.Columns.Add(DiscountColumn);

            System.Windows.Forms.DataGridViewImageColumn AddColumn = new System.Windows.Forms.DataGridViewImageColumn();
            AddColumn.HeaderText = "添加";
            AddColumn.Name = "Add";
            AddColumn.Image = CalmeVik.BRIMETEC.Windows.StorageManage.Properties.Resources.FORMATDO;
            AddColumn.ImageLayout = System.Windows.Forms.DataGridViewImageCellLayout.Zoom;
            this.dgveStorageChsManage.Columns.Add(AddColumn);

            System.Windows.Forms.DataGridViewImageColumn EditColumn = new System.Windows.Forms.DataGridViewImageColumn();
            EditColumn.HeaderText = "修改";
            EditColumn.Name = "Edit";
            EditColumn.Image = CalmeVik.BRIMETEC.Windows.StorageManage.Properties.Resources.FORMATED;
            EditColumn.ImageLayout = System.Windows.Forms.DataGridViewImageCellLayout.Zoom;
            this.dgveStorageChsManage.Columns.Add(EditColumn);

            System.Windows.Forms.DataGridViewImageColumn DeleteColumn = new System.Windows.Forms.DataGridViewImageColumn();
            DeleteColumn.HeaderText = "删除";
            DeleteColumn.Name = "Delete";
            DeleteColumn.Image = CalmeVik.BRIMETEC.Windows.StorageManage.Properties.Resources.Delete1;
            DeleteColumn.ImageLayout = System.Windows.Forms.DataGridViewImageCellLayout.Zoom;
            this.dgveStorageChsManage.Columns.Add(DeleteColumn);

            GridSMChsColumnOrder(true);
        }

        /// <summary>
        /// 布局中药库存列，代码列隐藏
        /// </summary>
        private void GridSMChsColumnOrder(bool setSize) {
            string[] order = { "Type", "Name", "Unit", "ProductionArea", "Standards", "ProductionFactory", "ID", "ChsCode",
                "MinStorage", "MaxStorage", "IsFraction", "FractionBase", "IsDiscount", "Discount", "IsUnSell",
                "Add", "Edit", "Delete", "TypeCode", "UnitCode", "ProductionAreaCode", "ProductionFactoryCode" };
            for (int i = 0; i < order.Length; i++) {
                dgveStorageChsManage.Columns[order[i]].DisplayIndex = i;
            }
            dgveStorageChsManage.Columns["TypeCode"].Visible = false;
            dgveStorageChsManage.Columns["UnitCode"].Visible = false;
            dgveStorageChsManage.Columns["ProductionAreaCode"].Visible = false;
            dgveStorageChsManage.Columns["ProductionFactoryCode"].Visible = false;

            if (setSize) {
                dgveStorageChsManage.Columns["Type"].Width = 70;
                dgveStorageChsManage.Columns["Name"].Width = 100;
                dgveStorageChsManage.Columns["Unit"].Width = 40;
                dgveStorageChsManage.Columns["ProductionArea"].Width = 60;
                dgveStorageChsManage.Columns["ProductionFactory"].Width = 100;
                dgveStorageChsManage.Columns["ID"].Width = 60;
                dgveStorageChsManage.Columns["ChsCode"].Width = 60;
                dgveStorageChsManage.Columns["MinStorage"].Width = 60;
                dgveStorageChsManage.Columns["MaxStorage"].Width = 60;
                dgveStorageChsManage.Columns["IsFraction"].Width = 60;
                dgveStorageChsManage.Columns["FractionBase"].Width = 60;
                dgveStorageChsManage.Columns["IsDiscount"].Width = 60;
                dgveStorageChsManage.Columns["Discount"].Width = 40;
                dgveStorageChsManage.Columns["IsUnSell"].Width = 60;
                dgveStorageChsManage.Columns["Add"].Width = 40;
                dgveStorageChsManage.Columns["Edit"].Width = 40;
                dgveStorageChsManage.Columns["Delete"].Width = 40;
                dgveStorageChsManage.RowHeadersWidth = 25;
            }
        }

        /// <summary>
        /// 布局文本中药列信息
        /// </summary>
        /// <param name="setSize"></param>
        private void GridMdcChsBatchColumnOrder(bool setSize) {
            dgvMdcChsBatch.Columns["Count"].DisplayIndex = 0;
            dgvMdcChsBatch.Columns["InPrice"].DisplayIndex = 1;
            dgvMdcChsBatch.Columns["OutPrice"].DisplayIndex = 2;
            dgvMdcChsBatch.Columns["PriceName"].DisplayIndex = 3;
            dgvMdcChsBatch.Columns["ID"].DisplayIndex = 4;
            dgvMdcChsBatch.Columns["BatchNumber"].DisplayIndex = 5;
            dgvMdcChsBatch.Columns["ProductionDate"].DisplayIndex = 6;
            dgvMdcChsBatch.Columns["EffectiveDate"].DisplayIndex = 7;
            dgvMdcChsBatch.Columns["SupplyFactoryCode"].DisplayIndex = 8;
            dgvMdcChsBatch.Columns["SupplyFactory"].DisplayIndex = 9;
            dgvMdcChsBatch.Columns["InCount"].DisplayIndex = 10;
            dgvMdcChsBatch.Columns["InStorageDate"].DisplayIndex = 11;
            dgvMdcChsBatch.Columns["Location"].DisplayIndex = 12;
            dgvMdcChsBatch.Columns["Edit"].DisplayIndex = 13;
            dgvMdcChsBatch.Columns["Delete"].DisplayIndex = 14;
            dgvMdcChsBatch.Columns["PriceCode"].DisplayIndex = 15;

            dgvMdcChsBatch.Columns["ID"].Visible = false;

            //隐藏供应厂商代码和价格ID属性字段的列
            dgvMdcChsBatch.Columns["SupplyFactoryCode"].Visible = false;
            dgvMdcChsBatch.Columns["PriceCode"].Visible = false; 
            

            if (setSize) {
                dgvMdcChsBatch.Columns["Count"].Width = 60;
                dgvMdcChsBatch.Columns["InPrice"].Width = 60;
                dgvMdcChsBatch.Columns["OutPrice"].Width = 60;
                dgvMdcChsBatch.Columns["Edit"].Width = 40;
                dgvMdcChsBatch.Columns["Delete"].Width = 40;
                dgvMdcChsBatch.Columns["SupplyFactory"].Width = 100;
                dgvMdcChsBatch.Columns["InCount"].Width = 100;
                dgvMdcChsBatch.Columns["InStorageDate"].Width = 80;
                dgvMdcChsBatch.Columns["PriceName"].Width = 45;
                dgvMdcChsBatch.Columns["BatchNumber"].Width = 60;
                dgvMdcChsBatch.Columns["ProductionDate"].Width = 70;
                dgvMdcChsBatch.Columns["EffectiveDate"].Width = 70;
                dgvMdcChsBatch.Columns["Location"].Width = 60;
            }
        }

        /// <summary>
        /// 初始化文本中药批次库存数据表格
        /// </summary>
        private void InitMdcChsBatchGrid() {

            dgvMdcChsBatch.Columns.Clear();
            dgvMdcChsBatch.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.EnableResizing;
            this.dgvMdcChsBatch.ColumnHeadersHeight = 30;

            DataGridViewTextBoxColumn CountColumn = new DataGridViewTextBoxColumn();
            CountColumn.HeaderText = "当前库存";
            CountColumn.DataPropertyName = "Count";
            CountColumn.Name = "Count";
            CountColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.dgvMdcChsBatch.Columns.Add(CountColumn);

            DataGridViewTextBoxColumn InPriceColumn = new DataGridViewTextBoxColumn();
            InPriceColumn.HeaderText = "进价";
            InPriceColumn.DataPropertyName = "InPrice";
            InPriceColumn.Name = "InPrice";
            InPriceColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.dgvMdcChsBatch.Columns.Add(InPriceColumn);

            DataGridViewTextBoxColumn OutPriceColumn = new DataGridViewTextBoxColumn();
            OutPriceColumn.HeaderText = "售价";
            OutPriceColumn.DataPropertyName = "OutPrice";
            OutPriceColumn.Name = "OutPrice";
            OutPriceColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.dgvMdcChsBatch.Columns.Add(OutPriceColumn);

            DataGridViewTextBoxColumn PriceNameColumn = new DataGridViewTextBoxColumn();
            PriceNameColumn.HeaderText = "价格类型";
            PriceNameColumn.DataPropertyName = "PriceName";
            PriceNameColumn.Name = "PriceName";
            PriceNameColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.dgvMdcChsBatch.Columns.Add(PriceNameColumn);

            DataGridViewTextBoxColumn PriceColumn = new DataGridViewTextBoxColumn();
            PriceColumn.HeaderText = "价格代码";
            PriceColumn.DataPropertyName = "PriceCode";
            PriceColumn.Name = "PriceCode";
            PriceColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.dgvMdcChsBatch.Columns.Add(PriceColumn);

            DataGridViewTextBoxColumn IDColumn = new DataGridViewTextBoxColumn();
            IDColumn.HeaderText = "ID";
            IDColumn.DataPropertyName = "ID";
            IDColumn.Name = "ID";
            IDColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.dgvMdcChsBatch.Columns.Add(IDColumn);

            //增加供应厂商代码属性列
            DataGridViewTextBoxColumn SupplyFactoryIDColumn = new DataGridViewTextBoxColumn();
            SupplyFactoryIDColumn.HeaderText = "供应厂商代码";
            SupplyFactoryIDColumn.DataPropertyName = "SupplyFactoryCode";
            SupplyFactoryIDColumn.Name = "SupplyFactoryCode";
            SupplyFactoryIDColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.dgvMdcChsBatch.Columns.Add(SupplyFactoryIDColumn);

            DataGridViewTextBoxColumn SupplyFactoryColumn = new DataGridViewTextBoxColumn();
            SupplyFactoryColumn.HeaderText = "供应厂商";
            SupplyFactoryColumn.DataPropertyName = "SupplyFactory";
            SupplyFactoryColumn.Name = "SupplyFactory";
            SupplyFactoryColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.dgvMdcChsBatch.Columns.Add(SupplyFactoryColumn);

            CalendarColumn ProductionDateColumn = new CalendarColumn();
            ProductionDateColumn.HeaderText = "生产日期";
            ProductionDateColumn.DataPropertyName = "ProductionDate";
            ProductionDateColumn.Name = "ProductionDate";
            ProductionDateColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.dgvMdcChsBatch.Columns.Add(ProductionDateColumn);

            CalendarColumn EffectiveDateColumn = new CalendarColumn();
            EffectiveDateColumn.HeaderText = "有效日期";
            EffectiveDateColumn.DataPropertyName = "EffectiveDate";
            EffectiveDateColumn.Name = "EffectiveDate";
            EffectiveDateColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.dgvMdcChsBatch.Columns.Add(EffectiveDateColumn);

            DataGridViewTextBoxColumn BatchNumberColumn = new DataGridViewTextBoxColumn();
            BatchNumberColumn.HeaderText = "产品批号";
            BatchNumberColumn.DataPropertyName = "BatchNumber";
            BatchNumberColumn.Name = "BatchNumber";
            BatchNumberColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.dgvMdcChsBatch.Columns.Add(BatchNumberColumn);

            DataGridViewTextBoxColumn InCountColumn = new DataGridViewTextBoxColumn();
            InCountColumn.HeaderText = "入库数量";
            InCountColumn.DataPropertyName = "InCount";
            InCountColumn.Name = "InCount";
            InCountColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.dgvMdcChsBatch.Columns.Add(InCountColumn);

            CalendarColumn InStorageDateColumn = new CalendarColumn();
            InStorageDateColumn.HeaderText = "入库时间";
            InStorageDateColumn.DataPropertyName = "InStorageDate";
            InStorageDateColumn.Name = "InStorageDate";
            InStorageDateColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.dgvMdcChsBatch.Columns.Add(InStorageDateColumn);

            DataGridViewTextBoxColumn LocationColumn = new DataGridViewTextBoxColumn();
            LocationColumn.HeaderText = "货位";
            LocationColumn.DataPropertyName = "Location";
            LocationColumn.Name = "Location";
            LocationColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.dgvMdcChsBatch.Columns.Add(LocationColumn);

            DataGridViewImageColumn EditColumn = new DataGridViewImageColumn();
            EditColumn.HeaderText = "修改";
            EditColumn.Name = "Edit";
            EditColumn.Image = CalmeVik.BRIMETEC.Windows.StorageManage.Properties.Resources.FORMATED;
            EditColumn.ImageLayout = System.Windows.Forms.DataGridViewImageCellLayout.Zoom;
            this.dgvMdcChsBatch.Columns.Add(EditColumn);

            DataGridViewImageColumn DeleteColumn = new DataGridViewImageColumn();
            DeleteColumn.HeaderText = "删除";
            DeleteColumn.Name = "Delete";
            DeleteColumn.Image = CalmeVik.BRIMETEC.Windows.StorageManage.Properties.Resources.Delete1;
            DeleteColumn.ImageLayout = System.Windows.Forms.DataGridViewImageCellLayout.Zoom;
            this.dgvMdcChsBatch.Columns.Add(DeleteColumn);

            //调整列位置
            GridMdcChsBatchColumnOrder(true);
        }

        /// <summary>
        /// 初始化文本中药销售表格
        /// </summary>
        private void InitSellChsMdc() {

            DataGridViewTextBoxColumn NameColumn = new DataGridViewTextBoxColumn();
            NameColumn.HeaderText = "名称";
            NameColumn.DataPropertyName = "Name";
            NameColumn.Name = "Name";
            dgvSellChsMedicine.Columns.Add(NameColumn);

            DataGridViewTextBoxColumn CountColumn = new DataGridViewTextBoxColumn();
            CountColumn.HeaderText = "出售数量";
            CountColumn.DataPropertyName = "Count";
            CountColumn.Name = "Count";
            dgvSellChsMedicine.Columns.Add(CountColumn);

            CalmeVik.CSharp.Ctrl.NumEditDataGridViewColumn InPriceColumn = new CalmeVik.CSharp.Ctrl.NumEditDataGridViewColumn();
            InPriceColumn.HeaderText = "进价";
            InPriceColumn.DecimalLength = 4;
            InPriceColumn.DataPropertyName = "InPrice";
            InPriceColumn.Name = "InPrice";
            this.dgvSellChsMedicine.Columns.Add(InPriceColumn);

            CalmeVik.CSharp.Ctrl.NumEditDataGridViewColumn OutPriceColumn = new CalmeVik.CSharp.Ctrl.NumEditDataGridViewColumn();
            OutPriceColumn.HeaderText = "售价";
            OutPriceColumn.DataPropertyName = "OutPrice";
            OutPriceColumn.DecimalLength = 4;
            OutPriceColumn.Name = "OutPrice";
            dgvSellChsMedicine.Columns.Add(OutPriceColumn);

            DataGridViewTextBoxColumn UnitColumn = new DataGridViewTextBoxColumn();
            UnitColumn.HeaderText = "单位";
            UnitColumn.DataPropertyName = "Unit";
            UnitColumn.Name = "Unit";
            dgvSellChsMedicine.Columns.Add(UnitColumn);

            DataGridViewTextBoxColumn UnitCodeColumn = new DataGridViewTextBoxColumn();
            UnitCodeColumn.HeaderText = "单位代码";
            UnitCodeColumn.DataPropertyName = "UnitCode";
            UnitCodeColumn.Name = "UnitCode";
            dgvSellChsMedicine.Columns.Add(UnitCodeColumn);

            DataGridViewTextBoxColumn PriceNameColumn = new DataGridViewTextBoxColumn();
            PriceNameColumn.HeaderText = "价格类型";
            PriceNameColumn.DataPropertyName = "PriceName";
            PriceNameColumn.Name = "PriceName";
            dgvSellChsMedicine.Columns.Add(PriceNameColumn);

            DataGridViewTextBoxColumn IDColumn = new DataGridViewTextBoxColumn();
            IDColumn.HeaderText = "ID";
            IDColumn.DataPropertyName = "ChsMdcID";
            IDColumn.Name = "ChsMdcID";
            dgvSellChsMedicine.Columns.Add(IDColumn);

            CalmeVik.CSharp.Ctrl.NumEditDataGridViewColumn DiscountColumn = new CalmeVik.CSharp.Ctrl.NumEditDataGridViewColumn();
            DiscountColumn.HeaderText = "打折";
            DiscountColumn.DataPropertyName = "Discount";
            DiscountColumn.Name = "Discount";
            DiscountColumn.DecimalLength = 0;
            this.dgvSellChsMedicine.Columns.Add(DiscountColumn);

            CalendarColumn RetailDateColumn = new CalendarColumn();
            RetailDateColumn.HeaderText = "出售时间";
            RetailDateColumn.DataPropertyName = "RetailDate";
            RetailDateColumn.Name = "RetailDate";
            dgvSellChsMedicine.Columns.Add(RetailDateColumn);

            CalendarColumn InStorageDateColumn = new CalendarColumn();
            InStorageDateColumn.HeaderText = "入库时间";
            InStorageDateColumn.DataPropertyName = "InStorageDate";
            InStorageDateColumn.Name = "InStorageDate";
            dgvSellChsMedicine.Columns.Add(InStorageDateColumn);

            DataGridViewTextBoxColumn ConsumptionIDColumn = new DataGridViewTextBoxColumn();
            ConsumptionIDColumn.HeaderText = "消费号";
            ConsumptionIDColumn.DataPropertyName = "ConsumptionID";
            ConsumptionIDColumn.Name = "ConsumptionID";
            dgvSellChsMedicine.Columns.Add(ConsumptionIDColumn);

            DataGridViewTextBoxColumn WorkerColumn = new DataGridViewTextBoxColumn();
            WorkerColumn.HeaderText = "出售人员";
            WorkerColumn.DataPropertyName = "Worker";
            WorkerColumn.Name = "Worker";
            WorkerColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.dgvSellChsMedicine.Columns.Add(WorkerColumn);

            GridSellChsMdcColumnOrder();
        }

        /// <summary>
        /// 布局文本中药销售表格列
        /// </summary>
        private void GridSellChsMdcColumnOrder() {
            dgvSellChsMedicine.Columns["RetailDate"].DisplayIndex = 0;
            dgvSellChsMedicine.Columns["Count"].DisplayIndex = 1;
            dgvSellChsMedicine.Columns["Name"].DisplayIndex = 2;
            dgvSellChsMedicine.Columns["Unit"].DisplayIndex = 3;
            dgvSellChsMedicine.Columns["OutPrice"].DisplayIndex = 4;
            dgvSellChsMedicine.Columns["PriceName"].DisplayIndex = 5;
            dgvSellChsMedicine.Columns["Discount"].DisplayIndex = 6;
            dgvSellChsMedicine.Columns["InPrice"].DisplayIndex = 7;
            dgvSellChsMedicine.Columns["ConsumptionID"].DisplayIndex = 8;
            dgvSellChsMedicine.Columns["ChsMdcID"].DisplayIndex = 9;
            dgvSellChsMedicine.Columns["UnitCode"].Visible = false;
            //修改表格列宽
            dgvSellChsMedicine.Columns["ChsMdcID"].Width = 60;
            dgvSellChsMedicine.Columns["Unit"].Width = 40;
            dgvSellChsMedicine.Columns["Discount"].Width = 40;
            dgvSellChsMedicine.Columns["Count"].Width = 60;
            dgvSellChsMedicine.Columns["OutPrice"].Width = 55;
            dgvSellChsMedicine.Columns["PriceName"].Width = 55;
            dgvSellChsMedicine.Columns["InPrice"].Width = 55;
            dgvSellChsMedicine.Columns["Name"].Width = 80;
            dgvSellChsMedicine.Columns["RetailDate"].Width = 70;
            dgvSellChsMedicine.Columns["InStorageDate"].Width = 70;
            dgvSellChsMedicine.Columns["Worker"].Width = 60;

            dgvSellChsMedicine.RowHeadersWidth = 25;//设置行头宽度

        }

        #endregion
    }
}
