/*
 * A Windows Forms dialog that edits or creates one stock item, with the item's data held in
 * MdcChsRoomView and MdcChsRoom. The constructor fills the type and unit lists, copies the given
 * view into the controls through ShowData (which calls Clear first), and then disables the four
 * lookup buttons for users without the sub-permission. For the type, unit, production area and
 * factory combos, the code lives in each combo's Tag: ShowData puts it there, the
 * SelectedIndexChanged handlers replace it, and ToUIMdcChsRoom reads it back. On save,
 * btnSave_Click validates the name and the min/max stock, and ToUIMdcChsRoom builds the entity
 * while writing the same values into CurMdcChsRoomView. It then either updates an existing row and
 * its history (DialogResult OK) or inserts under a new ID (DialogResult Yes).
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using CalmeVik.CSharp.Ctrl;
using CalmeVik.BRIMETEC.Common;
using CalmeVik.BRIMETEC.Facade;
using CalmeVik.BRIMETEC.Model;

namespace CalmeVik.BRIMETEC.Windows.StorageManage
{
	public class StorageChsManageEdit : System.Windows.Forms.Form
    {
        /// <summary>
        /// A separate instance from the constructor argument, so only the fields that
        /// ToUIMdcChsRoom writes reflect this dialog. Callers read it after a successful save.
        /// </summary>
        public MdcChsRoomView CurMdcChsRoomView = new MdcChsRoomView();
        /// <summary>
        /// Facade used for the existence check, update, history update, new-ID lookup and insert,
        /// and for loading an item by ID in txtBarCode_Validating.
        /// </summary>
        private StorageManageFCD storageManageFCD = new StorageManageFCD();
        private const string ID_FORMAT = "00000000";
        private const string DEFALT_DATE = "1753-01-01";

        private Ctrl.TextBoxComm txtName;
        private Ctrl.TextBoxComm txtStandards;
        private Ctrl.TextBoxComm txtBarCode;
        private Ctrl.TextBoxComm txtChsCode;
        /// <summary>
        /// A DropDownList combo filled with Bind items. Its Tag, not SelectedValue, holds the unit
        /// code that gets saved.
        /// </summary>
        private Ctrl.Combox cboUnit;

        private Ctrl.Combox cboMdcType;
        /// <summary>
        /// Despite the prefix this is a CheckBox. Its Checked state maps straight to IsDiscount.
        /// </summary>
        private CheckBox cboIsDiscount;
        private Label lblDiscount;
        private Label lblFractionBase;
        private Ctrl.EditNumBox nebMinStorage;
        private Ctrl.EditNumBox nebMaxStorage;
        private System.Windows.Forms.NumericUpDown txtDiscount;
        private GroupBox gpbMdcManage;
        private Ctrl.EditNumBox txtFractionBase;
        private Label lblMinStorage;
        private Label lblMaxStorage;
        private CheckBox cboIsFraction;
        private CheckBox cboIsUnSell;
        private Label lblProductionFactory;
        private GroupBox groupBox1;
        private Label lblBarCode;
        private Label lblTypeCode;
        private Label lblName;
        private Label lblChsCode;
        private Label lblUnit;
        private Label lblStandards;
        private Button btnSave;
        private ImageList imlTable;
        private Button btnCancel;
        private System.ComponentModel.IContainer components;
        private ErrorProvider error;
        /// <summary>
        /// Its Tag carries the stored production area code. Clear empties its Items on every load.
        /// </summary>
        private Ctrl.ComboxChsCode cboProductionArea;
        private Label lblFrantion;
        /// <summary>
        /// This and the other three lookup buttons (btnUnit, btnProductionArea,
        /// btnProductionFactory) are the controls CheckPermission can disable.
        /// </summary>
        private Button btnMdcType;
        private ImageList imlTreeNode;
        private Button btnUnit;
        private Button btnProductionArea;
        private Ctrl.ComboxChsCode cboProductionFactory;
        private Button btnProductionFactory;
        private Label label1;

        /// <summary>
        /// InitializeComponent must run first because Init and CheckPermission touch the controls.
        /// Permission is applied last, so it only affects buttons and never the loaded data.
        /// </summary>
        public StorageChsManageEdit(MdcChsRoomView mdcChsRoom)
        {
            InitializeComponent();
            Init(mdcChsRoom);
            CheckPermission();
        }

        /// <summary>
        /// Rebuilds the type list from CommonFCD.GetMdsChsType. Clearing the items does not touch
        /// cboMdcType.Tag, so a code already chosen or loaded survives a reload.
        /// </summary>
        private void LoadMdcType()
        {
            this.cboMdcType.Items.Clear();
            this.cboMdcType.ValueMember = "Code";
            this.cboMdcType.DisplayMember = "Name";
            cboMdcType.Items.AddRange(CommonFCD.GetMdsChsType());
        }

        /// <summary>
        /// Same pattern as LoadMdcType for units. It is called from Init and again after the unit
        /// lookup dialog closes.
        /// </summary>
        private void LoadMdcUnit()
        {
            this.cboUnit.Items.Clear();
            this.cboUnit.ValueMember = "Code";
            this.cboUnit.DisplayMember = "Name";
            cboUnit.Items.AddRange(CommonFCD.GetMdsChsUnit());
        }

        private void CheckPermission()
        {
            UserFCD userFCD = new UserFCD();
            DataTable dtPermissionSub;
            // Any row returned for this role counts as permission. The rows' contents are never
            // read.
            dtPermissionSub = userFCD.GetRolePermissionSubCode(UserLogin.RoleID, "Z11");

            //如果当前不是超级用户并且找不到与Code关联的权限子代码
            if ((UserLogin.RoleID != 0) && (dtPermissionSub.Rows.Count <= 0))
            {
                //设置按钮权限
                this.btnMdcType.Enabled = false;
                this.btnProductionArea.Enabled = false;
                this.btnUnit.Enabled = false;
                this.btnProductionFactory.Enabled = false;
            }
        }

        /// <summary>
        /// The lists are loaded before ShowData so the combos already hold items when their Text is
        /// set. For example, an ID "A1*2" has '*' at index 2 and locks both stock fields, while
        /// "*A12" gives index 0 and enables them.
        /// </summary>
        public void Init(MdcChsRoomView mdcChsRoom)
        {
            // The required name field is coloured to stand out.
            this.txtName.BackColor = BRIMETECColor.Info;
            LoadMdcType();
            LoadMdcUnit();
            ShowData(mdcChsRoom);
            if (mdcChsRoom.ID != null)
            {
                // Only a '*' after the first character counts, because IndexOf returns 0 for a
                // leading '*'. Such IDs lock the min and max stock fields. A null ID (a new item)
                // leaves both fields in their designer state.
                if (mdcChsRoom.ID.IndexOf('*') > 0)
                {
                    this.nebMinStorage.Enabled = false;
                    this.nebMaxStorage.Enabled = false;
                }
                else
                {
                    this.nebMinStorage.Enabled = true;
                    this.nebMaxStorage.Enabled = true;
                }
            }

            // The heights are set after the data load, so they apply whatever ShowData did to the
            // combos.
            this.cboProductionArea.Height = 20;
            this.cboProductionFactory.Height = 20;
        }

        /// <summary>
        /// Each combo gets its display text in Text and its code in Tag. Numbers are written as
        /// their default string form, so a MinStorage of 5 becomes "5".
        /// </summary>
        private void ShowData(MdcChsRoomView mdcChsRoom)
        {
            // Clear resets the fields before they are filled. It does not clear the type and unit
            // lists, which LoadMdcType and LoadMdcUnit fill.
            Clear();

            this.txtBarCode.Text = mdcChsRoom.ID;
            this.txtChsCode.Text = mdcChsRoom.ChsCode;
            this.txtName.Text = mdcChsRoom.Name;
            this.cboProductionArea.Text = mdcChsRoom.ProductionArea;
            this.cboProductionArea.Tag = mdcChsRoom.ProductionAreaCode;
            this.txtStandards.Text = mdcChsRoom.Standards;
            this.cboProductionFactory.Text = mdcChsRoom.ProductionFactory;
            this.cboProductionFactory.Tag = mdcChsRoom.ProductionFactoryCode;
            // If setting Text selects a matching item, cboMdcType_SelectedIndexChanged writes that
            // item's code to Tag. The next line then overwrites Tag with the stored code, so the
            // stored code wins.
            this.cboMdcType.Text = mdcChsRoom.Type;
            this.cboMdcType.Tag = mdcChsRoom.TypeCode;
            this.cboUnit.Text = mdcChsRoom.Unit;
            this.cboUnit.Tag = mdcChsRoom.UnitCode;
            this.nebMaxStorage.Text = mdcChsRoom.MaxStorage.ToString();
            this.nebMinStorage.Text = mdcChsRoom.MinStorage.ToString();
            this.cboIsDiscount.Checked = mdcChsRoom.IsDiscount;
            this.cboIsFraction.Checked = mdcChsRoom.IsFraction;
            this.cboIsUnSell.Checked = mdcChsRoom.IsUnSell;
            this.txtFractionBase.Text = mdcChsRoom.FractionBase.ToString();
            // NumericUpDown.Value throws when the number lies outside Minimum..Maximum, and the
            // designer leaves both at the control's defaults. Such an exception reaches the
            // constructor's caller, since nothing here catches it.
            this.txtDiscount.Value = Convert.ToDecimal(mdcChsRoom.Discount);
        }

        /// <summary>
        /// Each chained assignment evaluates right to left: the entity property is set first, then
        /// the same value is copied into the view.
        /// </summary>
        private MdcChsRoom ToUIMdcChsRoom()
        {
            MdcChsRoom uiMdcChsRoom = new MdcChsRoom();

            // CurMdcChsRoomView is updated alongside the entity so the caller can read the edited
            // values after the dialog closes. The display names (area, type, unit, factory) are
            // copied only when a code Tag exists. Otherwise the view keeps its old display text
            // next to an empty code.
            CurMdcChsRoomView.ID = uiMdcChsRoom.ID = this.txtBarCode.Text;
            CurMdcChsRoomView.ChsCode = uiMdcChsRoom.ChsCode = this.txtChsCode.Text;
            CurMdcChsRoomView.Name = uiMdcChsRoom.Name = this.txtName.Text;
            if (cboProductionArea.Tag == null)
            {
                CurMdcChsRoomView.ProductionAreaCode = uiMdcChsRoom.ProductionAreaCode = "";
            }
            else
            {
                // The "as string" cast yields null when Tag holds a non-string object, and that
                // null is stored as the code.
                CurMdcChsRoomView.ProductionAreaCode = uiMdcChsRoom.ProductionAreaCode
                    = this.cboProductionArea.Tag as string;
                this.CurMdcChsRoomView.ProductionArea = this.cboProductionArea.Text;
            }
            CurMdcChsRoomView.Standards = uiMdcChsRoom.Standards = this.txtStandards.Text;
            if (cboMdcType.Tag == null ||
                cboMdcType.Tag.Equals(""))
            {
                // A missing category is stored as the code "000000", not as an empty string.
                // Production area, unit and factory fall back to "" instead.
                CurMdcChsRoomView.TypeCode = uiMdcChsRoom.TypeCode = "000000";
            }
            else
            {
                CurMdcChsRoomView.TypeCode = uiMdcChsRoom.TypeCode
                    = this.cboMdcType.Tag as string;
                this.CurMdcChsRoomView.Type = this.cboMdcType.Text;
            }
            if (cboUnit.Tag == null)
            {
                CurMdcChsRoomView.UnitCode = uiMdcChsRoom.UnitCode = "";
            }
            else
            {
                CurMdcChsRoomView.UnitCode = uiMdcChsRoom.UnitCode
                    = this.cboUnit.Tag as string;
                this.CurMdcChsRoomView.Unit = this.cboUnit.Text;
            }
            // int.Parse throws on empty or non-numeric text. btnSave_Click catches this and shows
            // the message.
            CurMdcChsRoomView.MaxStorage = uiMdcChsRoom.MaxStorage = int.Parse(this.nebMaxStorage.Text);
            // Both numbers are parsed again here, after btnSave_Click already compared them, so
            // they must still hold valid integers.
            CurMdcChsRoomView.MinStorage = uiMdcChsRoom.MinStorage = int.Parse(this.nebMinStorage.Text);
            CurMdcChsRoomView.IsDiscount = uiMdcChsRoom.IsDiscount = this.cboIsDiscount.Checked;
            CurMdcChsRoomView.IsFraction = uiMdcChsRoom.IsFraction = this.cboIsFraction.Checked;
            CurMdcChsRoomView.IsUnSell = uiMdcChsRoom.IsUnSell = this.cboIsUnSell.Checked;
            // float.Parse follows the current culture's decimal separator. The default text "0"
            // from Clear parses to 0.
            CurMdcChsRoomView.FractionBase = uiMdcChsRoom.FractionBase = float.Parse(this.txtFractionBase.Text);
            // The decimal goes through its string form. A value with a fractional part fails
            // int.Parse and is reported by btnSave_Click.
            CurMdcChsRoomView.Discount = uiMdcChsRoom.Discount = int.Parse(txtDiscount.Value.ToString());
            if (cboProductionFactory.Tag == null)
            {
                CurMdcChsRoomView.ProductionFactoryCode = uiMdcChsRoom.ProductionFactoryCode = "";
            }
            else
            {
                CurMdcChsRoomView.ProductionFactoryCode = uiMdcChsRoom.ProductionFactoryCode
                    = this.cboProductionFactory.Tag as string;
                this.CurMdcChsRoomView.ProductionFactory = this.cboProductionFactory.Text;
            }
            return uiMdcChsRoom;
        }

        /// <summary>
        /// The type, unit and production factory combos are not reset here. ShowData overwrites
        /// their Text and Tag right after this call.
        /// </summary>
        private void Clear()
        {
            this.txtBarCode.Text = "";
            this.txtChsCode.Text = "";
            this.txtName.Text = "";
            // The production area list is emptied on every load. Only the Tag carries the stored
            // code.
            this.cboProductionArea.Items.Clear();
            this.cboProductionArea.Text = "";
            this.cboProductionArea.Tag = null;
            this.txtStandards.Text = "";
            // "0" rather than an empty string keeps the later int.Parse calls in ToUIMdcChsRoom
            // from failing when nothing is entered.
            this.nebMaxStorage.Text = "0";
            this.nebMinStorage.Text = "0";
            this.cboIsDiscount.Checked = false;
            this.cboIsFraction.Checked = false;
            this.cboIsUnSell.Checked = false;
            this.txtFractionBase.Text = "0";
            // 100 is the default discount. A zero entered later is turned back into 100 by
            // txtDiscount_Validating.
            this.txtDiscount.Value = 100;
        }

        /// <summary>
        /// The checks run before ToUIMdcChsRoom, so a rejected save leaves CurMdcChsRoomView
        /// untouched. Any exception from parsing or the facade is shown in a message box, and the
        /// form stays open.
        /// </summary>
        private void btnSave_Click(object sender, System.EventArgs e)
        {
            try
            {
                this.error.Clear();
                // Only the name is required. The early returns leave the form open with the error
                // icon shown.
                if (this.txtName.Text == string.Empty)
                {
                    error.SetError(this.txtName, "名称不能为空值！");
                    this.txtName.Focus();
                    return;
                }
                // Both values must be at most 32767, which nebMaxStorage_Validating enforces. Min
                // equal to max is accepted.
                if (int.Parse(this.nebMinStorage.Text) > int.Parse(this.nebMaxStorage.Text))
                {
                    error.SetError(this.nebMaxStorage, "最大库存量已经小于最小库存量！");
                    return;
                }

                // From this point on, CurMdcChsRoomView already holds the edited values, even if
                // the update or insert below fails.
                MdcChsRoom uiMdcChsRoom = ToUIMdcChsRoom();
                // An existing ID updates the row and then its stock history. The form returns OK,
                // so the caller can tell an update from an insert (Yes). When the update affects
                // no rows, the history is left alone and the form stays open with no message.
                if (storageManageFCD.IsMdcChsRoomExistID(uiMdcChsRoom.ID))
                {
                    if (storageManageFCD.UpdateMdcChsRoom(uiMdcChsRoom) > 0)
                    {
                        storageManageFCD.UpdateInChsStorageHistory(uiMdcChsRoom);
                        // With the form shown by ShowDialog, setting DialogResult closes it. The
                        // history update has already run at this point.
                        this.DialogResult = DialogResult.OK;
                    }
                }
                else
                {
                    // The ID is replaced only on the entity. CurMdcChsRoomView.ID keeps the text
                    // box value, which is empty for a new item.
                    uiMdcChsRoom.ID = storageManageFCD.GetNewMdcChsRoomID();
                    // An insert that affects no rows leaves DialogResult unset, and the form stays
                    // open with no message.
                    if (storageManageFCD.InsertMdcChsRoom(uiMdcChsRoom) > 0)
                    {
                        DialogResult = DialogResult.Yes;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>
        /// Runs when the name box loses focus, so the pinyin code appears before the user reaches
        /// the code field.
        /// </summary>
        private void txtName_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                if (this.txtChsCode.Text == string.Empty)
                {
                    // The pinyin code is generated only while it is empty, so a code the user
                    // typed or loaded survives later name edits.
                    this.txtChsCode.Text = Tool.ToChsCode(this.txtName.Text);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        //退出
        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            // DialogResult is not set, so the caller sees neither OK nor Yes.
            this.Dispose();
        }

        /// <summary>
        /// Despite its name, the designer wires this handler to cboProductionArea's
        /// SelectedIndexChanged. The factory combo uses the _1 variant below.
        /// </summary>
        private void cboProductionFactory_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            this.cboProductionArea.SelectTagCode();
        }

        /// <summary>
        /// The designer creates txtBarCode disabled. When this does run, an ID that is not found
        /// leaves every field as it is.
        /// </summary>
        private void txtBarCode_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                if (storageManageFCD.IsMdcChsRoomExistID(this.txtBarCode.Text))
                {
                    // ShowData calls Clear first, so fields the loaded item lacks are reset rather
                    // than kept from the previous item.
                    ShowData(storageManageFCD.GetMdcChsRoomByCode(this.txtBarCode.Text));
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        private void cboMdcType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cboMdcType.SelectedItem != null)
            {
                // Items come from CommonFCD.GetMdsChsType and are cast to Bind. A null
                // SelectedItem, such as after a list reload, leaves Tag unchanged.
                Bind categoryBind = this.cboMdcType.SelectedItem as CalmeVik.BRIMETEC.Facade.Bind;
                // The Tag holds the selected code. ToUIMdcChsRoom reads it, not SelectedValue.
                this.cboMdcType.Tag = categoryBind.Code;
            }
        }

        private void cboUnit_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cboUnit.SelectedItem != null)
            {
                Bind unitBind = this.cboUnit.SelectedItem as CalmeVik.BRIMETEC.Facade.Bind;
                // Same Tag pattern as the type combo, using items from CommonFCD.GetMdsChsUnit.
                this.cboUnit.Tag = unitBind.Code;
            }
        }

        /// <summary>
        /// Runs only when the control loses focus. A zero saved without leaving the field therefore
        /// reaches ToUIMdcChsRoom unchanged.
        /// </summary>
        private void txtDiscount_Validating(object sender, CancelEventArgs e)
        {
            if (txtDiscount.Value == 0)
            {
                // A zero discount is never kept; it becomes 100.
                txtDiscount.Value = 100;
            }
        }

        private void cboIsUnSell_CheckedChanged(object sender, EventArgs e)
        {
            // The stock and loyalty group is only disabled while the item is discontinued. Its
            // values are still read and saved.
            if (cboIsUnSell.Checked)
                gpbMdcManage.Enabled = false;
            else
                gpbMdcManage.Enabled = true;
        }

        /// <summary>
        /// The designer wires this to btnProductionArea; btnProductionFactory uses
        /// btnProductionFactory_Click_1. The false argument here differs from the true passed
        /// there.
        /// </summary>
        private void btnProductionFactory_Click(object sender, System.EventArgs e)
        {
            CalmeVik.BRIMETEC.Windows.BaseCommon.BaseInfoFrm baseInfoFrm
                = new CalmeVik.BRIMETEC.Windows.BaseCommon.BaseInfoFrm(false, "产地");
            // The production area list is not reloaded after this dialog closes.
            baseInfoFrm.ShowDialog();
        }

        /// <summary>
        /// The list is reloaded even if the dialog made no changes. The stored unit code stays in
        /// Tag across the reload.
        /// </summary>
        private void btnUnit_Click(object sender, System.EventArgs e)
        {
            try
            {
                CalmeVik.BRIMETEC.Windows.BaseCommon.BaseInfoFrm baseInfoFrm
                    = new CalmeVik.BRIMETEC.Windows.BaseCommon.BaseInfoFrm(false, "单位");
                baseInfoFrm.ShowDialog();
                //刷新药品单位
                this.LoadMdcUnit();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>
        /// Mirrors btnUnit_Click for categories. Exceptions from the dialog or the reload are shown
        /// in a message box.
        /// </summary>
        private void btnMdcType_Click(object sender, System.EventArgs e)
        {
            try
            {
                CalmeVik.BRIMETEC.Windows.BaseCommon.BaseInfoFrm baseInfoFrm
                    = new CalmeVik.BRIMETEC.Windows.BaseCommon.BaseInfoFrm(false, "分类");
                baseInfoFrm.ShowDialog();
                //刷新药品分类
                this.LoadMdcType();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>
        /// Only the maximum field has a range check. Through the min ≤ max test in btnSave_Click,
        /// the minimum is bounded by the maximum.
        /// </summary>
        private void nebMaxStorage_Validating(object sender, CancelEventArgs e)
        {
            // This clears every error on the form, including a name error set by a previous save
            // attempt.
            error.Clear();
            // 32767 is the Int16 maximum. Cancelling the event keeps focus on the field until the
            // value fits.
            if (this.nebMaxStorage.Value > 32767)
            {
                error.SetError(this.nebMaxStorage, "录入数据超出范围（32767）！");
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Opened with true instead of false. The factory combo is not reloaded when the dialog
        /// closes.
        /// </summary>
        private void btnProductionFactory_Click_1(object sender, EventArgs e)
        {
            CalmeVik.BRIMETEC.Windows.BaseCommon.BaseInfoFrm baseInfoFrm
                = new CalmeVik.BRIMETEC.Windows.BaseCommon.BaseInfoFrm(true, "生产厂商");
            baseInfoFrm.ShowDialog();
        }

        /// <summary>
        /// Wired to cboProductionFactory's SelectedIndexChanged in the designer.
        /// </summary>
        private void cboProductionFactory_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            this.cboProductionFactory.SelectTagCode();
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// components holds the image lists, the two Combox controls and the error provider, since
        /// each of these was created with this.components.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Besides the layout, this wires every event handler above. It also sets the discount's
        /// starting Value to 100, creates txtBarCode disabled, and makes cboMdcType and cboUnit
        /// DropDownList so only listed items can be chosen.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StorageChsManageEdit));
            this.txtDiscount = new System.Windows.Forms.NumericUpDown();
            this.btnSave = new System.Windows.Forms.Button();
            this.imlTable = new System.Windows.Forms.ImageList(this.components);
            this.cboIsDiscount = new System.Windows.Forms.CheckBox();
            this.lblDiscount = new System.Windows.Forms.Label();
            this.lblFractionBase = new System.Windows.Forms.Label();
            this.gpbMdcManage = new System.Windows.Forms.GroupBox();
            this.lblFrantion = new System.Windows.Forms.Label();
            this.txtFractionBase = new CalmeVik.BRIMETEC.Ctrl.EditNumBox();
            this.nebMinStorage = new CalmeVik.BRIMETEC.Ctrl.EditNumBox();
            this.nebMaxStorage = new CalmeVik.BRIMETEC.Ctrl.EditNumBox();
            this.cboUnit = new CalmeVik.BRIMETEC.Ctrl.Combox(this.components);
            this.txtStandards = new CalmeVik.BRIMETEC.Ctrl.TextBoxComm();
            this.cboProductionArea = new CalmeVik.BRIMETEC.Ctrl.ComboxChsCode();
            this.cboProductionFactory = new CalmeVik.BRIMETEC.Ctrl.ComboxChsCode();
            this.txtChsCode = new CalmeVik.BRIMETEC.Ctrl.TextBoxComm();
            this.txtName = new CalmeVik.BRIMETEC.Ctrl.TextBoxComm();
            this.cboMdcType = new CalmeVik.BRIMETEC.Ctrl.Combox(this.components);
            this.txtBarCode = new CalmeVik.BRIMETEC.Ctrl.TextBoxComm();
            this.lblMinStorage = new System.Windows.Forms.Label();
            this.lblMaxStorage = new System.Windows.Forms.Label();
            this.cboIsFraction = new System.Windows.Forms.CheckBox();
            this.cboIsUnSell = new System.Windows.Forms.CheckBox();
            this.lblProductionFactory = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnProductionFactory = new System.Windows.Forms.Button();
            this.imlTreeNode = new System.Windows.Forms.ImageList(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.btnMdcType = new System.Windows.Forms.Button();
            this.btnUnit = new System.Windows.Forms.Button();
            this.btnProductionArea = new System.Windows.Forms.Button();
            this.lblBarCode = new System.Windows.Forms.Label();
            this.lblTypeCode = new System.Windows.Forms.Label();
            this.lblName = new System.Windows.Forms.Label();
            this.lblChsCode = new System.Windows.Forms.Label();
            this.lblUnit = new System.Windows.Forms.Label();
            this.lblStandards = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.error = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.txtDiscount)).BeginInit();
            this.gpbMdcManage.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.error)).BeginInit();
            this.SuspendLayout();
            // 
            // txtDiscount
            // 
            this.txtDiscount.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtDiscount.Location = new System.Drawing.Point(346, 101);
            this.txtDiscount.Name = "txtDiscount";
            this.txtDiscount.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtDiscount.Size = new System.Drawing.Size(120, 21);
            this.txtDiscount.TabIndex = 123;
            this.txtDiscount.Validating += new System.ComponentModel.CancelEventHandler(this.txtDiscount_Validating);
            this.txtDiscount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtDiscount.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            // 
            // btnSave
            // 
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnSave.ImageIndex = 4;
            this.btnSave.ImageList = this.imlTable;
            this.btnSave.Location = new System.Drawing.Point(304, 348);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(80, 44);
            this.btnSave.TabIndex = 121;
            this.btnSave.Text = "保存";
            this.btnSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // imlTable
            // 
            this.imlTable.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imlTable.ImageStream")));
            this.imlTable.TransparentColor = System.Drawing.Color.Transparent;
            this.imlTable.Images.SetKeyName(0, "Database-Add.ico");
            this.imlTable.Images.SetKeyName(1, "Database-Edit.ico");
            this.imlTable.Images.SetKeyName(2, "Database-Delete.ico");
            this.imlTable.Images.SetKeyName(3, "Database-Close.ico");
            this.imlTable.Images.SetKeyName(4, "Database-Save.ico");
            // 
            // cboIsDiscount
            // 
            this.cboIsDiscount.Location = new System.Drawing.Point(345, 66);
            this.cboIsDiscount.Name = "cboIsDiscount";
            this.cboIsDiscount.Size = new System.Drawing.Size(141, 29);
            this.cboIsDiscount.TabIndex = 114;
            this.cboIsDiscount.Text = "诊疗卡不参与大众折扣(享受诊疗卡折扣)";
            this.cboIsDiscount.UseVisualStyleBackColor = true;
            // 
            // lblDiscount
            // 
            this.lblDiscount.AutoSize = true;
            this.lblDiscount.Location = new System.Drawing.Point(290, 103);
            this.lblDiscount.Name = "lblDiscount";
            this.lblDiscount.Size = new System.Drawing.Size(53, 12);
            this.lblDiscount.TabIndex = 119;
            this.lblDiscount.Text = "大众折扣";
            // 
            // lblFractionBase
            // 
            this.lblFractionBase.AutoSize = true;
            this.lblFractionBase.Location = new System.Drawing.Point(290, 36);
            this.lblFractionBase.Name = "lblFractionBase";
            this.lblFractionBase.Size = new System.Drawing.Size(53, 12);
            this.lblFractionBase.TabIndex = 118;
            this.lblFractionBase.Text = "积分基数";
            // 
            // gpbMdcManage
            // 
            this.gpbMdcManage.Controls.Add(this.lblFrantion);
            this.gpbMdcManage.Controls.Add(this.txtDiscount);
            this.gpbMdcManage.Controls.Add(this.txtFractionBase);
            this.gpbMdcManage.Controls.Add(this.lblDiscount);
            this.gpbMdcManage.Controls.Add(this.lblFractionBase);
            this.gpbMdcManage.Controls.Add(this.lblMinStorage);
            this.gpbMdcManage.Controls.Add(this.lblMaxStorage);
            this.gpbMdcManage.Controls.Add(this.cboIsDiscount);
            this.gpbMdcManage.Controls.Add(this.nebMinStorage);
            this.gpbMdcManage.Controls.Add(this.cboIsFraction);
            this.gpbMdcManage.Controls.Add(this.nebMaxStorage);
            this.gpbMdcManage.Location = new System.Drawing.Point(12, 181);
            this.gpbMdcManage.Name = "gpbMdcManage";
            this.gpbMdcManage.Size = new System.Drawing.Size(492, 145);
            this.gpbMdcManage.TabIndex = 124;
            this.gpbMdcManage.TabStop = false;
            // 
            // lblFrantion
            // 
            this.lblFrantion.AutoSize = true;
            this.lblFrantion.Location = new System.Drawing.Point(439, 44);
            this.lblFrantion.Name = "lblFrantion";
            this.lblFrantion.Size = new System.Drawing.Size(35, 12);
            this.lblFrantion.TabIndex = 124;
            this.lblFrantion.Text = "元/分";
            // 
            // txtFractionBase
            // 
            this.txtFractionBase.FoucDownContrl = this.txtDiscount;
            this.txtFractionBase.FoucEnterContrl = this.txtDiscount;
            this.txtFractionBase.FoucLeftContrl = this.nebMinStorage;
            this.txtFractionBase.FoucRightContrl = this.txtDiscount;
            this.txtFractionBase.FoucUpContrl = this.cboUnit;
            this.txtFractionBase.Location = new System.Drawing.Point(346, 36);
            this.txtFractionBase.Name = "txtFractionBase";
            this.txtFractionBase.Size = new System.Drawing.Size(86, 21);
            this.txtFractionBase.TabIndex = 121;
            // 
            // nebMinStorage
            // 
            this.nebMinStorage.FoucDownContrl = this.nebMaxStorage;
            this.nebMinStorage.FoucEnterContrl = this.nebMaxStorage;
            this.nebMinStorage.FoucLeftContrl = this.cboUnit;
            this.nebMinStorage.FoucRightContrl = this.txtFractionBase;
            this.nebMinStorage.FoucUpContrl = this.txtStandards;
            this.nebMinStorage.Location = new System.Drawing.Point(79, 33);
            this.nebMinStorage.Name = "nebMinStorage";
            this.nebMinStorage.Size = new System.Drawing.Size(125, 21);
            this.nebMinStorage.TabIndex = 110;
            // 
            // nebMaxStorage
            // 
            this.nebMaxStorage.FoucDownContrl = this.txtFractionBase;
            this.nebMaxStorage.FoucEnterContrl = this.txtFractionBase;
            this.nebMaxStorage.FoucLeftContrl = this.nebMinStorage;
            this.nebMaxStorage.FoucRightContrl = this.txtDiscount;
            this.nebMaxStorage.FoucUpContrl = this.nebMinStorage;
            this.nebMaxStorage.Location = new System.Drawing.Point(77, 101);
            this.nebMaxStorage.Name = "nebMaxStorage";
            this.nebMaxStorage.Size = new System.Drawing.Size(127, 21);
            this.nebMaxStorage.TabIndex = 111;
            this.nebMaxStorage.Validating += new System.ComponentModel.CancelEventHandler(this.nebMaxStorage_Validating);
            // 
            // cboUnit
            // 
            this.cboUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboUnit.FormattingEnabled = true;
            this.cboUnit.FoucEnterContrl = this.nebMinStorage;
            this.cboUnit.Location = new System.Drawing.Point(345, 98);
            this.cboUnit.Name = "cboUnit";
            this.cboUnit.Size = new System.Drawing.Size(96, 20);
            this.cboUnit.TabIndex = 124;
            this.cboUnit.SelectedIndexChanged += new System.EventHandler(this.cboUnit_SelectedIndexChanged);
            // 
            // txtStandards
            // 
            this.txtStandards.FoucDownContrl = this.nebMinStorage;
            this.txtStandards.FoucEnterContrl = this.cboUnit;
            this.txtStandards.FoucLeftContrl = this.cboProductionArea;
            this.txtStandards.FoucRightContrl = this.cboUnit;
            this.txtStandards.FoucUpContrl = this.cboProductionFactory;
            this.txtStandards.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.txtStandards.Location = new System.Drawing.Point(75, 101);
            this.txtStandards.Name = "txtStandards";
            this.txtStandards.Size = new System.Drawing.Size(129, 21);
            this.txtStandards.TabIndex = 99;
            // 
            // cboProductionArea
            // 
            this.cboProductionArea.DisplayMember = "Name";
            this.cboProductionArea.DropDownStyle = System.Windows.Forms.ComboBoxStyle.Simple;
            this.cboProductionArea.FormattingEnabled = true;
            this.cboProductionArea.FoucDownContrl = this.cboUnit;
            this.cboProductionArea.FoucEnterContrl = this.txtStandards;
            this.cboProductionArea.FoucLeftContrl = this.cboProductionFactory;
            this.cboProductionArea.FoucRightContrl = this.cboProductionFactory;
            this.cboProductionArea.FoucUpContrl = this.txtChsCode;
            this.cboProductionArea.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.cboProductionArea.Location = new System.Drawing.Point(345, 70);
            this.cboProductionArea.MdcType = 'Z';
            this.cboProductionArea.Name = "cboProductionArea";
            this.cboProductionArea.NodeType = "CD";
            this.cboProductionArea.Size = new System.Drawing.Size(96, 22);
            this.cboProductionArea.TabIndex = 125;
            this.cboProductionArea.ValueMember = "Code";
            this.cboProductionArea.SelectedIndexChanged += new System.EventHandler(this.cboProductionFactory_SelectedIndexChanged);
            // 
            // cboProductionFactory
            // 
            this.cboProductionFactory.DisplayMember = "Name";
            this.cboProductionFactory.DropDownStyle = System.Windows.Forms.ComboBoxStyle.Simple;
            this.cboProductionFactory.FormattingEnabled = true;
            this.cboProductionFactory.FoucDownContrl = this.txtStandards;
            this.cboProductionFactory.FoucEnterContrl = this.cboProductionArea;
            this.cboProductionFactory.FoucLeftContrl = this.txtChsCode;
            this.cboProductionFactory.FoucRightContrl = this.cboProductionArea;
            this.cboProductionFactory.FoucUpContrl = this.txtName;
            this.cboProductionFactory.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.cboProductionFactory.Location = new System.Drawing.Point(75, 70);
            this.cboProductionFactory.MdcType = 'X';
            this.cboProductionFactory.Name = "cboProductionFactory";
            this.cboProductionFactory.NodeType = "SC";
            this.cboProductionFactory.Size = new System.Drawing.Size(95, 22);
            this.cboProductionFactory.TabIndex = 133;
            this.cboProductionFactory.ValueMember = "Code";
            this.cboProductionFactory.SelectedIndexChanged += new System.EventHandler(this.cboProductionFactory_SelectedIndexChanged_1);
            // 
            // txtChsCode
            // 
            this.txtChsCode.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtChsCode.FoucDownContrl = this.cboProductionArea;
            this.txtChsCode.FoucEnterContrl = this.txtStandards;
            this.txtChsCode.FoucLeftContrl = this.txtName;
            this.txtChsCode.FoucRightContrl = this.txtStandards;
            this.txtChsCode.FoucUpContrl = this.cboMdcType;
            this.txtChsCode.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtChsCode.Location = new System.Drawing.Point(346, 43);
            this.txtChsCode.Name = "txtChsCode";
            this.txtChsCode.Size = new System.Drawing.Size(128, 21);
            this.txtChsCode.TabIndex = 97;
            // 
            // txtName
            // 
            this.txtName.BackColor = System.Drawing.Color.LemonChiffon;
            this.txtName.FoucDownContrl = this.cboProductionFactory;
            this.txtName.FoucEnterContrl = this.txtChsCode;
            this.txtName.FoucLeftContrl = this.cboMdcType;
            this.txtName.FoucRightContrl = this.txtChsCode;
            this.txtName.FoucUpContrl = this.txtBarCode;
            this.txtName.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.txtName.Location = new System.Drawing.Point(75, 46);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(129, 21);
            this.txtName.TabIndex = 119;
            this.txtName.Validating += new System.ComponentModel.CancelEventHandler(this.txtName_Validating);
            // 
            // cboMdcType
            // 
            this.cboMdcType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboMdcType.FormattingEnabled = true;
            this.cboMdcType.FoucEnterContrl = this.txtName;
            this.cboMdcType.Location = new System.Drawing.Point(346, 18);
            this.cboMdcType.Name = "cboMdcType";
            this.cboMdcType.Size = new System.Drawing.Size(95, 20);
            this.cboMdcType.TabIndex = 123;
            this.cboMdcType.SelectedIndexChanged += new System.EventHandler(this.cboMdcType_SelectedIndexChanged);
            // 
            // txtBarCode
            // 
            this.txtBarCode.Enabled = false;
            this.txtBarCode.FoucDownContrl = this.txtName;
            this.txtBarCode.FoucEnterContrl = this.cboMdcType;
            this.txtBarCode.FoucLeftContrl = this.btnSave;
            this.txtBarCode.FoucRightContrl = this.cboMdcType;
            this.txtBarCode.FoucUpContrl = this.btnSave;
            this.txtBarCode.Location = new System.Drawing.Point(75, 18);
            this.txtBarCode.Name = "txtBarCode";
            this.txtBarCode.Size = new System.Drawing.Size(129, 21);
            this.txtBarCode.TabIndex = 96;
            this.txtBarCode.Validating += new System.ComponentModel.CancelEventHandler(this.txtBarCode_Validating);
            // 
            // lblMinStorage
            // 
            this.lblMinStorage.AutoSize = true;
            this.lblMinStorage.Location = new System.Drawing.Point(8, 33);
            this.lblMinStorage.Name = "lblMinStorage";
            this.lblMinStorage.Size = new System.Drawing.Size(65, 12);
            this.lblMinStorage.TabIndex = 100;
            this.lblMinStorage.Text = "最小库存量";
            // 
            // lblMaxStorage
            // 
            this.lblMaxStorage.AutoSize = true;
            this.lblMaxStorage.Location = new System.Drawing.Point(8, 101);
            this.lblMaxStorage.Name = "lblMaxStorage";
            this.lblMaxStorage.Size = new System.Drawing.Size(65, 12);
            this.lblMaxStorage.TabIndex = 101;
            this.lblMaxStorage.Text = "最大库存量";
            // 
            // cboIsFraction
            // 
            this.cboIsFraction.AutoSize = true;
            this.cboIsFraction.Location = new System.Drawing.Point(345, 14);
            this.cboIsFraction.Name = "cboIsFraction";
            this.cboIsFraction.Size = new System.Drawing.Size(108, 16);
            this.cboIsFraction.TabIndex = 112;
            this.cboIsFraction.Text = "诊疗卡参与积分";
            this.cboIsFraction.UseVisualStyleBackColor = true;
            // 
            // cboIsUnSell
            // 
            this.cboIsUnSell.AutoSize = true;
            this.cboIsUnSell.Location = new System.Drawing.Point(345, 134);
            this.cboIsUnSell.Name = "cboIsUnSell";
            this.cboIsUnSell.Size = new System.Drawing.Size(72, 16);
            this.cboIsUnSell.TabIndex = 113;
            this.cboIsUnSell.Text = "是否停售";
            this.cboIsUnSell.UseVisualStyleBackColor = true;
            this.cboIsUnSell.CheckedChanged += new System.EventHandler(this.cboIsUnSell_CheckedChanged);
            // 
            // lblProductionFactory
            // 
            this.lblProductionFactory.AutoSize = true;
            this.lblProductionFactory.Location = new System.Drawing.Point(290, 70);
            this.lblProductionFactory.Name = "lblProductionFactory";
            this.lblProductionFactory.Size = new System.Drawing.Size(29, 12);
            this.lblProductionFactory.TabIndex = 82;
            this.lblProductionFactory.Text = "产地";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cboProductionFactory);
            this.groupBox1.Controls.Add(this.btnProductionFactory);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.btnMdcType);
            this.groupBox1.Controls.Add(this.btnUnit);
            this.groupBox1.Controls.Add(this.cboProductionArea);
            this.groupBox1.Controls.Add(this.btnProductionArea);
            this.groupBox1.Controls.Add(this.cboUnit);
            this.groupBox1.Controls.Add(this.cboMdcType);
            this.groupBox1.Controls.Add(this.txtName);
            this.groupBox1.Controls.Add(this.cboIsUnSell);
            this.groupBox1.Controls.Add(this.lblBarCode);
            this.groupBox1.Controls.Add(this.lblTypeCode);
            this.groupBox1.Controls.Add(this.txtStandards);
            this.groupBox1.Controls.Add(this.lblName);
            this.groupBox1.Controls.Add(this.lblChsCode);
            this.groupBox1.Controls.Add(this.lblUnit);
            this.groupBox1.Controls.Add(this.lblProductionFactory);
            this.groupBox1.Controls.Add(this.txtBarCode);
            this.groupBox1.Controls.Add(this.txtChsCode);
            this.groupBox1.Controls.Add(this.lblStandards);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(492, 163);
            this.groupBox1.TabIndex = 123;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "中药信息";
            // 
            // btnProductionFactory
            // 
            this.btnProductionFactory.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnProductionFactory.ImageIndex = 3;
            this.btnProductionFactory.ImageList = this.imlTreeNode;
            this.btnProductionFactory.Location = new System.Drawing.Point(176, 70);
            this.btnProductionFactory.Name = "btnProductionFactory";
            this.btnProductionFactory.Size = new System.Drawing.Size(28, 23);
            this.btnProductionFactory.TabIndex = 132;
            this.btnProductionFactory.UseVisualStyleBackColor = true;
            this.btnProductionFactory.Click += new System.EventHandler(this.btnProductionFactory_Click_1);
            // 
            // imlTreeNode
            // 
            this.imlTreeNode.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imlTreeNode.ImageStream")));
            this.imlTreeNode.TransparentColor = System.Drawing.Color.Transparent;
            this.imlTreeNode.Images.SetKeyName(0, "01012.ICO");
            this.imlTreeNode.Images.SetKeyName(1, "Design.ico");
            this.imlTreeNode.Images.SetKeyName(2, "MISC1100.ICO");
            this.imlTreeNode.Images.SetKeyName(3, "MISC1102.ICO");
            this.imlTreeNode.Images.SetKeyName(4, "MARIJUAN.ICO");
            this.imlTreeNode.Images.SetKeyName(5, "ruler.ico");
            this.imlTreeNode.Images.SetKeyName(6, "24.ico");
            this.imlTreeNode.Images.SetKeyName(7, "Capsule.ico");
            this.imlTreeNode.Images.SetKeyName(8, "POINT04.ICO");
            this.imlTreeNode.Images.SetKeyName(9, "Acorn.ico");
            this.imlTreeNode.Images.SetKeyName(10, "MONEY.ICO");
            this.imlTreeNode.Images.SetKeyName(11, "arrow last.ico");
            this.imlTreeNode.Images.SetKeyName(12, "orange_jam.ico");
            this.imlTreeNode.Images.SetKeyName(13, "Info.ico");
            this.imlTreeNode.Images.SetKeyName(14, "OutDatabase.ico");
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(21, 75);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 131;
            this.label1.Text = "生产厂商";
            // 
            // btnMdcType
            // 
            this.btnMdcType.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnMdcType.ImageKey = "01012.ICO";
            this.btnMdcType.ImageList = this.imlTreeNode;
            this.btnMdcType.Location = new System.Drawing.Point(446, 14);
            this.btnMdcType.Name = "btnMdcType";
            this.btnMdcType.Size = new System.Drawing.Size(28, 23);
            this.btnMdcType.TabIndex = 127;
            this.btnMdcType.UseVisualStyleBackColor = true;
            this.btnMdcType.Click += new System.EventHandler(this.btnMdcType_Click);
            // 
            // btnUnit
            // 
            this.btnUnit.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnUnit.ImageKey = "ruler.ico";
            this.btnUnit.ImageList = this.imlTreeNode;
            this.btnUnit.Location = new System.Drawing.Point(446, 97);
            this.btnUnit.Name = "btnUnit";
            this.btnUnit.Size = new System.Drawing.Size(28, 23);
            this.btnUnit.TabIndex = 126;
            this.btnUnit.UseVisualStyleBackColor = true;
            this.btnUnit.Click += new System.EventHandler(this.btnUnit_Click);
            // 
            // btnProductionArea
            // 
            this.btnProductionArea.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnProductionArea.ImageIndex = 3;
            this.btnProductionArea.ImageList = this.imlTreeNode;
            this.btnProductionArea.Location = new System.Drawing.Point(446, 68);
            this.btnProductionArea.Name = "btnProductionArea";
            this.btnProductionArea.Size = new System.Drawing.Size(28, 23);
            this.btnProductionArea.TabIndex = 125;
            this.btnProductionArea.UseVisualStyleBackColor = true;
            this.btnProductionArea.Click += new System.EventHandler(this.btnProductionFactory_Click);
            // 
            // lblBarCode
            // 
            this.lblBarCode.AutoSize = true;
            this.lblBarCode.Location = new System.Drawing.Point(21, 17);
            this.lblBarCode.Name = "lblBarCode";
            this.lblBarCode.Size = new System.Drawing.Size(17, 12);
            this.lblBarCode.TabIndex = 74;
            this.lblBarCode.Text = "ID";
            // 
            // lblTypeCode
            // 
            this.lblTypeCode.AutoSize = true;
            this.lblTypeCode.Location = new System.Drawing.Point(290, 18);
            this.lblTypeCode.Name = "lblTypeCode";
            this.lblTypeCode.Size = new System.Drawing.Size(29, 12);
            this.lblTypeCode.TabIndex = 75;
            this.lblTypeCode.Text = "分类";
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(21, 46);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(29, 12);
            this.lblName.TabIndex = 76;
            this.lblName.Text = "名称";
            // 
            // lblChsCode
            // 
            this.lblChsCode.AutoSize = true;
            this.lblChsCode.Location = new System.Drawing.Point(290, 43);
            this.lblChsCode.Name = "lblChsCode";
            this.lblChsCode.Size = new System.Drawing.Size(41, 12);
            this.lblChsCode.TabIndex = 77;
            this.lblChsCode.Text = "拼音码";
            // 
            // lblUnit
            // 
            this.lblUnit.AutoSize = true;
            this.lblUnit.Location = new System.Drawing.Point(290, 98);
            this.lblUnit.Name = "lblUnit";
            this.lblUnit.Size = new System.Drawing.Size(29, 12);
            this.lblUnit.TabIndex = 79;
            this.lblUnit.Text = "单位";
            // 
            // lblStandards
            // 
            this.lblStandards.AutoSize = true;
            this.lblStandards.Location = new System.Drawing.Point(21, 101);
            this.lblStandards.Name = "lblStandards";
            this.lblStandards.Size = new System.Drawing.Size(29, 12);
            this.lblStandards.TabIndex = 81;
            this.lblStandards.Text = "规格";
            // 
            // btnCancel
            // 
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnCancel.ImageIndex = 3;
            this.btnCancel.ImageList = this.imlTable;
            this.btnCancel.Location = new System.Drawing.Point(398, 348);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 44);
            this.btnCancel.TabIndex = 122;
            this.btnCancel.Text = "退出";
            this.btnCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // error
            // 
            this.error.ContainerControl = this;
            this.error.Icon = ((System.Drawing.Icon)(resources.GetObject("error.Icon")));
            // 
            // StorageChsManageEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(521, 404);
            this.Controls.Add(this.gpbMdcManage);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnCancel);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "StorageChsManageEdit";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "中药库存管理";
            ((System.ComponentModel.ISupportInitialize)(this.txtDiscount)).EndInit();
            this.gpbMdcManage.ResumeLayout(false);
            this.gpbMdcManage.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.error)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
