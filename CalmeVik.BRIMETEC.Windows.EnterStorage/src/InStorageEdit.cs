using System;
using System.Windows.Forms;
using CalmeVik.BRIMETEC.Common;
using CalmeVik.BRIMETEC.Facade;
using CalmeVik.BRIMETEC.Model;

namespace CalmeVik.BRIMETEC.Windows.EnterStorage
{
    /// <summary>
    /// 西药入库药品：保存为本单待入库药品（OK），或保存后直接入库（Yes）；建库时只能直接入库
    /// </summary>
    public partial class InStorageEdit : Form
    {
        private const string DEFALT_DATE = "1753-01-01";
        private InStorageFCD inStorageFCD = new InStorageFCD();
        private InStorageView oldView;
        private bool isCreate;

        /// <summary>
        /// 修改后的药品
        /// </summary>
        public InStorageView CurInStorageView;

        public InStorageEdit(InStorageView inStorageView, InStoragePermission permission, bool isCreate)
        {
            InitializeComponent();
            this.oldView = inStorageView;
            this.isCreate = isCreate;
            this.txtName.Leave += new EventHandler(this.txtName_Leave);
            this.cboType.Items.AddRange(CommonFCD.GetMdsType());
            this.cboUnit.Items.AddRange(CommonFCD.GetMdsUnit());
            this.cboDrugForm.Items.AddRange(CommonFCD.GetMdsDrugForm());
            this.cboProductionFactory.Items.AddRange(CommonFCD.GetMdsProductionFactory());
            this.txtBarCode.Text = inStorageView.BarCode;
            this.txtName.Text = inStorageView.Name;
            this.txtChsCode.Text = inStorageView.ChsCode;
            EditForm.Select(this.cboType, inStorageView.TypeCode, inStorageView.Type);
            EditForm.Select(this.cboUnit, inStorageView.UnitCode, inStorageView.Unit);
            EditForm.Select(this.cboDrugForm, inStorageView.DrugFormCode, inStorageView.DrugForm);
            EditForm.Select(this.cboProductionFactory, inStorageView.ProductionFactoryCode, inStorageView.ProductionFactory);
            this.txtStandards.Text = inStorageView.Standards;
            this.txtLicenseTitle.Text = inStorageView.LicenseTitle;
            this.txtCount.Text = inStorageView.Count.ToString();
            this.txtPrice.Text = inStorageView.Price.ToString();
            this.txtBatchNumber.Text = inStorageView.BatchNumber;
            this.dtpProductionDate.Value = EditForm.ToDate(inStorageView.ProductionDate);
            this.dtpEffectiveDate.Value = EditForm.ToDate(inStorageView.EffectiveDate);
            this.txtLocation.Text = inStorageView.Location;
            this.txtSupervisionCode.Text = inStorageView.SupervisionCode;
            this.btnSave.Visible = !isCreate;
            this.btnSave.Enabled = permission.Add || permission.Edit;
            this.btnInStorage.Enabled = permission.InStorageItem;
        }

        private void txtName_Leave(object sender, EventArgs e)
        {
            if (this.txtChsCode.Text == "")
                this.txtChsCode.Text = Tool.ToChsCode(this.txtName.Text.Trim());
        }

        /// <summary>
        /// 检查并取得界面上的药品
        /// </summary>
        private bool ToView()
        {
            this.error.Clear();
            int count;
            float price;
            if (this.txtBarCode.Text.Trim() == "")
                this.error.SetError(this.txtBarCode, "条形码不能为空！");
            else if (this.txtName.Text.Trim() == "")
                this.error.SetError(this.txtName, "名称不能为空！");
            else if (!int.TryParse(this.txtCount.Text.Trim(), out count) || count <= 0)
                this.error.SetError(this.txtCount, "采购数量必须大于0！");
            else if (!float.TryParse(this.txtPrice.Text.Trim(), out price) || price <= 0)
                this.error.SetError(this.txtPrice, "进价必须大于0！");
            else
            {
                InStorageView view = new InStorageView();
                view.BarCode = this.txtBarCode.Text.Trim();
                view.Name = this.txtName.Text.Trim();
                view.ChsCode = this.txtChsCode.Text.Trim() == "" ? Tool.ToChsCode(view.Name) : this.txtChsCode.Text.Trim();
                EditForm.Get(this.cboType, out view.TypeCode, out view.Type);
                if (view.TypeCode == "") view.TypeCode = "000000";
                EditForm.Get(this.cboUnit, out view.UnitCode, out view.Unit);
                EditForm.Get(this.cboDrugForm, out view.DrugFormCode, out view.DrugForm);
                EditForm.Get(this.cboProductionFactory, out view.ProductionFactoryCode, out view.ProductionFactory);
                view.Standards = this.txtStandards.Text.Trim();
                view.LicenseTitle = this.txtLicenseTitle.Text.Trim();
                view.Count = count;
                view.Price = price;
                view.BatchNumber = this.txtBatchNumber.Text.Trim();
                view.ProductionDate = this.dtpProductionDate.Value.Date;
                view.EffectiveDate = this.dtpEffectiveDate.Value.Date;
                view.Location = this.txtLocation.Text.Trim();
                view.SupervisionCode = this.txtSupervisionCode.Text.Trim();
                view.IDCode = oldView.IDCode;
                view.SupplyFactory = oldView.SupplyFactory;
                view.SupplyFactoryCode = oldView.SupplyFactoryCode;
                view.InStorageID = oldView.InStorageID;
                view.Worker = string.IsNullOrEmpty(oldView.Worker) ? UserLogin.UserName : oldView.Worker;
                view.InDate = oldView.InDate < DateTime.Parse(DEFALT_DATE) ? DateTime.Now.Date : oldView.InDate;
                this.CurInStorageView = view;
                return true;
            }
            return false;
        }

        /// <summary>
        /// 存为本单的待入库药品：原来的记录（条形码、名称、批号）先删除
        /// </summary>
        private void Save()
        {
            if (!string.IsNullOrEmpty(oldView.BarCode) && inStorageFCD.IsInStorageExistName(oldView.BarCode, oldView.Name, oldView.InStorageID, oldView.BatchNumber))
                inStorageFCD.DeleteInStorage(oldView.BarCode, oldView.Name, oldView.InStorageID, oldView.BatchNumber);
            if (inStorageFCD.IsInStorageExistName(CurInStorageView.BarCode, CurInStorageView.Name, CurInStorageView.InStorageID, CurInStorageView.BatchNumber))
                inStorageFCD.UpdateInStorage(CurInStorageView);
            else
                inStorageFCD.InsertInStorage(CurInStorageView);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                if (!ToView())
                    return;
                Save();
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnInStorage_Click(object sender, EventArgs e)
        {
            try
            {
                if (!ToView())
                    return;
                if (!isCreate)
                    Save();
                this.DialogResult = DialogResult.Yes;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }

    /// <summary>
    /// 入库对话框共用：下拉框按代码选中、取代码和名称，空日期
    /// </summary>
    internal static class EditForm
    {
        private static readonly DateTime NO_DATE = new DateTime(1753, 1, 1);

        public static void Select(ComboBox cbo, string code, string name)
        {
            foreach (object item in cbo.Items)
            {
                if (((Bind)item).Code == code || (string.IsNullOrEmpty(code) && ((Bind)item).Name == name))
                {
                    cbo.SelectedItem = item;
                    return;
                }
            }
        }

        public static void Get(ComboBox cbo, out string code, out string name)
        {
            Bind bind = cbo.SelectedItem as Bind;
            code = bind == null ? "" : bind.Code;
            name = bind == null ? "" : bind.Name;
        }

        public static DateTime ToDate(DateTime date)
        {
            return date < NO_DATE ? NO_DATE : date;
        }
    }
}
