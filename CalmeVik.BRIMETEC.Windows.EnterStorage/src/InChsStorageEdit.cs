using System;
using System.Windows.Forms;
using CalmeVik.BRIMETEC.Common;
using CalmeVik.BRIMETEC.Facade;
using CalmeVik.BRIMETEC.Model;

namespace CalmeVik.BRIMETEC.Windows.EnterStorage
{
    /// <summary>
    /// 中药入库药品：保存为本单待入库药品（OK），或保存后直接入库（Yes）；建库时只能直接入库。
    /// 新品种存入本单时分配中药ID；直接入库时入库才分配。
    /// </summary>
    public partial class InChsStorageEdit : Form
    {
        private const string DEFALT_DATE = "1753-01-01";
        private InStorageFCD inStorageFCD = new InStorageFCD();
        private InChsStorageView oldView;
        private bool isCreate;

        /// <summary>
        /// 修改后的中药
        /// </summary>
        public InChsStorageView CurInChsStorageView;

        public InChsStorageEdit(InChsStorageView inChsStorageView, InStoragePermission permission, bool isCreate)
        {
            InitializeComponent();
            this.oldView = inChsStorageView;
            this.isCreate = isCreate;
            this.txtName.Leave += new EventHandler(this.txtName_Leave);
            this.cboType.Items.AddRange(CommonFCD.GetMdsChsType());
            this.cboUnit.Items.AddRange(CommonFCD.GetMdsChsUnit());
            this.cboProductionArea.Items.AddRange(CommonFCD.GetMdsChsProductionArea());
            this.cboProductionFactory.Items.AddRange(CommonFCD.GetMdsProductionFactory());
            this.txtChsMdcID.Text = inChsStorageView.ChsMdcID;
            this.txtName.Text = inChsStorageView.Name;
            this.txtChsCode.Text = inChsStorageView.ChsCode;
            EditForm.Select(this.cboType, inChsStorageView.TypeCode, inChsStorageView.Type);
            EditForm.Select(this.cboUnit, inChsStorageView.UnitCode, inChsStorageView.Unit);
            EditForm.Select(this.cboProductionArea, inChsStorageView.ProductionAreaCode, inChsStorageView.ProductionArea);
            EditForm.Select(this.cboProductionFactory, inChsStorageView.ProductionFactoryCode, inChsStorageView.ProductionFactory);
            this.txtStandards.Text = inChsStorageView.Standards;
            this.txtCount.Text = inChsStorageView.Count.ToString();
            this.txtPrice.Text = inChsStorageView.Price.ToString();
            this.txtBatchNumber.Text = inChsStorageView.BatchNumber;
            this.txtLocation.Text = inChsStorageView.Location;
            this.dtpProductionDate.Value = EditForm.ToDate(inChsStorageView.ProductionDate);
            this.dtpEffectiveDate.Value = EditForm.ToDate(inChsStorageView.EffectiveDate);
            this.btnSave.Visible = !isCreate;
            this.btnSave.Enabled = permission.Add || permission.Edit;
            this.btnInStorage.Enabled = permission.InStorageItem;
        }

        private void txtName_Leave(object sender, EventArgs e)
        {
            if (this.txtChsCode.Text == "")
                this.txtChsCode.Text = Tool.ToChsCode(this.txtName.Text.Trim());
        }

        private bool ToView()
        {
            this.error.Clear();
            float count;
            float price;
            if (this.txtName.Text.Trim() == "")
                this.error.SetError(this.txtName, "名称不能为空！");
            else if (!float.TryParse(this.txtCount.Text.Trim(), out count) || count <= 0)
                this.error.SetError(this.txtCount, "采购数量必须大于0！");
            else if (!float.TryParse(this.txtPrice.Text.Trim(), out price) || price <= 0)
                this.error.SetError(this.txtPrice, "进价必须大于0！");
            else
            {
                InChsStorageView view = new InChsStorageView();
                view.ChsMdcID = this.txtChsMdcID.Text.Trim();
                view.Name = this.txtName.Text.Trim();
                view.ChsCode = this.txtChsCode.Text.Trim() == "" ? Tool.ToChsCode(view.Name) : this.txtChsCode.Text.Trim();
                EditForm.Get(this.cboType, out view.TypeCode, out view.Type);
                if (view.TypeCode == "") view.TypeCode = "000000";
                EditForm.Get(this.cboUnit, out view.UnitCode, out view.Unit);
                EditForm.Get(this.cboProductionArea, out view.ProductionAreaCode, out view.ProductionArea);
                EditForm.Get(this.cboProductionFactory, out view.ProductionFactoryCode, out view.ProductionFactory);
                view.Standards = this.txtStandards.Text.Trim();
                view.Count = count;
                view.Price = price;
                view.BatchNumber = this.txtBatchNumber.Text.Trim();
                view.Location = this.txtLocation.Text.Trim();
                view.ProductionDate = this.dtpProductionDate.Value.Date;
                view.EffectiveDate = this.dtpEffectiveDate.Value.Date;
                view.SupplyFactory = oldView.SupplyFactory;
                view.SupplyFactoryCode = oldView.SupplyFactoryCode;
                view.InStorageID = oldView.InStorageID;
                view.Worker = string.IsNullOrEmpty(oldView.Worker) ? UserLogin.UserName : oldView.Worker;
                view.InDate = oldView.InDate < DateTime.Parse(DEFALT_DATE) ? DateTime.Now.Date : oldView.InDate;
                this.CurInChsStorageView = view;
                return true;
            }
            return false;
        }

        /// <summary>
        /// 存为本单的待入库中药：原来的记录（中药ID、名称）先删除
        /// </summary>
        private void Save()
        {
            if (!string.IsNullOrEmpty(oldView.Name) && inStorageFCD.IsInChsStorageExistName(oldView.ChsMdcID ?? "", oldView.Name, oldView.InStorageID))
                inStorageFCD.DeleteInChsStorage(oldView.ChsMdcID ?? "", oldView.Name, oldView.InStorageID);
            if (CurInChsStorageView.ChsMdcID == "")
                CurInChsStorageView.ChsMdcID = inStorageFCD.GetNewMdcChsRoomID();
            if (inStorageFCD.IsInChsStorageExistName(CurInChsStorageView.ChsMdcID, CurInChsStorageView.Name, CurInChsStorageView.InStorageID))
                inStorageFCD.UpdateInChsStorage(CurInChsStorageView);
            else
                inStorageFCD.InsertInChsStorage(CurInChsStorageView);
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
                // 新品种入库时才分配中药ID，直接入库，不存待入库记录
                if (!isCreate && CurInChsStorageView.ChsMdcID != "")
                    Save();
                this.DialogResult = DialogResult.Yes;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
