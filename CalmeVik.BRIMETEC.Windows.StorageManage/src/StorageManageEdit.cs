/*
 * Edits a single drug stock record and saves it as either an update or a new entry. The
 * constructor loads the type, unit and drug-form lookup lists from CommonFCD, fills the controls
 * from the given MdcRoomView, and then applies the permission check. Each combo's Tag holds the
 * code of its current choice; ShowData sets the Tags, the SelectedIndexChanged handlers keep them
 * in step with the selection, and ToUIMdcRoom reads them. Saving checks the barcode, the name and
 * the min/max range, then builds a new MdcRoom and copies the same values into CurMdcRoomView. If
 * the barcode already exists the record is updated and DialogResult becomes OK; otherwise it is
 * inserted and DialogResult becomes Yes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using CalmeVik.BRIMETEC.Model;
using CalmeVik.BRIMETEC.Facade;
using CalmeVik.BRIMETEC.Common;
using System.Data;
using CalmeVik.BRIMETEC.Windows.BaseCommon;

namespace CalmeVik.BRIMETEC.Windows.StorageManage {
    public partial class StorageManageEdit : Form {
        private const string DEFALT_DATE = "1753-01-01";
        //当前显示的药品信息(选中的药品信息存储变量)
        public MdcRoomView CurMdcRoomView = new MdcRoomView();

        /// <summary>
        /// Facade for every storage call on this form: the barcode existence check, fetching by
        /// barcode, insert, update, and the follow-up update of in-storage history rows.
        /// </summary>
        StorageManageFCD storageManageFCD = new StorageManageFCD();

        /// <summary>  
        /// 构造函数
        /// </summary>
        /// <param name="mdcRoom"></param>
        public StorageManageEdit(MdcRoomView mdcRoom) {
            // InitializeComponent has to run first because Init and CheckPermission both use the
            // controls it creates. CheckPermission runs last, so it can disable buttons that the
            // designer left enabled.
            InitializeComponent();
            Init(mdcRoom);
            CheckPermission();
        }

        /// <summary>
        /// 初始化药品类型
        /// </summary>
        private void LoadMdcType() {
            // Clearing before AddRange means a reload after a BaseInfoFrm dialog replaces the list
            // instead of appending duplicates. The Tag keeps its old code during the reload
            // because cboMdcType_SelectedIndexChanged ignores a null SelectedItem.
            this.cboMdcType.Items.Clear();
            this.cboMdcType.ValueMember = "Code";
            this.cboMdcType.DisplayMember = "Name";
            this.cboMdcType.Items.AddRange(CommonFCD.GetMdsType());
        }

        /// <summary>
        /// 初始化药品单位
        /// </summary>
        private void LoadMdcUnit() {
            // The same clear-then-fill pattern as LoadMdcType, also called again by btnUnit_Click
            // after the unit maintenance dialog closes.
            this.cboUnit.Items.Clear();
            this.cboUnit.ValueMember = "Code";
            this.cboUnit.DisplayMember = "Name";
            this.cboUnit.Items.AddRange(CommonFCD.GetMdsUnit());
        }

        /// <summary>
        /// 初始化药品剂型
        /// </summary>
        private void LoadMdcDrugForm() {
            // The same clear-then-fill pattern, also called again by btnDrugForm_Click after the
            // drug-form dialog closes.
            this.cboDrugForm.Items.Clear();
            this.cboDrugForm.ValueMember = "Code";
            this.cboDrugForm.DisplayMember = "Name";
            this.cboDrugForm.Items.AddRange(CommonFCD.GetMdsDrugForm());
        }

        /// <summary>
        /// Disables the three lookup-maintenance buttons when the current role has no permission
        /// sub-codes under "X11". Role ID 0 keeps them enabled whatever the query returns.
        /// </summary>
        private void CheckPermission()
        {
            UserFCD userFCD = new UserFCD();
            // Queries the rows for this role under the menu code "X11". An empty result means no
            // permission for a non-zero role.
            DataTable menuPermission = userFCD.GetRolePermissionSubCode(UserLogin.RoleID, "X11");
            // The non-short-circuit & evaluates both operands. For example, role 5 with 0 rows
            // disables the buttons, and role 0 with 0 rows leaves them enabled.
            if (UserLogin.RoleID != 0 & menuPermission.Rows.Count <= 0)
            {
                btnMdcType.Enabled = false;
                btnProductionFactory.Enabled = false;
                btnUnit.Enabled = false;
            }

        }

        /// <summary>
        /// 初始化药品信息
        /// </summary>
        /// <param name="mdcRoom"></param>
        public void Init(MdcRoomView mdcRoom) {
            // The lookup lists are loaded before ShowData. ShowData sets combo Text and Tag values
            // that the ToUIMdcRoom step expects to be present.
            this.txtName.BackColor = BRIMETECColor.Info;
            LoadMdcType();
            LoadMdcUnit();
            LoadMdcDrugForm();
            ShowData(mdcRoom);
            // With a null barcode, the min/max boxes keep their designer default of enabled.
            if (mdcRoom.BarCode != null)
            {
                // Only a '*' after the first character counts here. For example, "AB*3" gives
                // index 2 and disables both storage boxes, while "*AB" gives index 0 and keeps
                // them enabled.
                if (mdcRoom.BarCode.IndexOf('*') > 0)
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
            // Set after the data is loaded. The designer height of 22 is overridden to 20 for this
            // Simple-style combo.
            this.cboProductionFactory.Height = 20;
        }

        #region 显示药品信息
        /// <summary>
        /// 显示药品基本信息
        /// </summary>
        /// <param name="mdcRoom"></param>
        private void ShowData(MdcRoomView mdcRoom) {
            //清除数据
            Clear();
            //条形码
            this.txtBarCode.Text = mdcRoom.BarCode;
            //拼音码
            this.txtChsCode.Text = mdcRoom.ChsCode;
            //批准文号
            this.txtLicenseTitle.Text = mdcRoom.LicenseTitle;
            //名称
            this.txtName.Text = mdcRoom.Name;
            //生产厂商
            this.cboProductionFactory.Text = mdcRoom.ProductionFactory;
            //生产厂商ID
            this.cboProductionFactory.Tag = mdcRoom.ProductionFactoryCode;
            //规格
            this.txtStandards.Text = mdcRoom.Standards;
            //药品类型
            this.cboMdcType.Text = mdcRoom.Type;
            //药品类型ID
            this.cboMdcType.Tag = mdcRoom.TypeCode;
            //单位
            this.cboUnit.Text = mdcRoom.Unit;
            //单位ID
            this.cboUnit.Tag = mdcRoom.UnitCode;
            //剂型
            this.cboDrugForm.Text = mdcRoom.DrugForm;
            //剂型ID
            this.cboDrugForm.Tag = mdcRoom.DrugFormCode;
            //提成
            this.enuWorkMoney.Text = mdcRoom.WorkMoney.ToString("0.00");
            //最大库存量 
            this.nebMaxStorage.Text = mdcRoom.MaxStorage.ToString();
            //最小库存量
            this.nebMinStorage.Text = mdcRoom.MinStorage.ToString();
            //是否打折	
            this.cboIsDiscount.Checked = mdcRoom.IsDiscount;
            //是否积分        
            this.cboIsFraction.Checked = mdcRoom.IsFraction;
            //是否停售
            this.cboIsUnSell.Checked = mdcRoom.IsUnSell;
            //积分基数
            this.txtFractionBase.Text = mdcRoom.FractionBase.ToString();
            //大众折扣
            this.txtDiscount.Value = Convert.ToDecimal(mdcRoom.Discount);
            //用法用量
            this.txtUseWay.Text = mdcRoom.UseWay;
        }

        /// <summary>
        /// 转为药品类型对象
        /// </summary>
        /// <returns></returns>
        private MdcRoom ToUIMdcRoom() {
            // Fills a new MdcRoom and mirrors every value into CurMdcRoomView, so the caller can
            // read the saved state from the public field. Display names such as ProductionFactory,
            // Type, Unit and DrugForm go into the view only when the matching Tag is set. The
            // numeric fields use int.Parse, float.Parse and Convert.ToSingle, so non-numeric text
            // throws, and btnSave_Click catches it.
            MdcRoom mdcRoom = new MdcRoom();
            //条形码
            CurMdcRoomView.BarCode = mdcRoom.BarCode = txtBarCode.Text;
            //拼音码
            CurMdcRoomView.ChsCode = mdcRoom.ChsCode = txtChsCode.Text;
            //批准文号
            CurMdcRoomView.LicenseTitle = mdcRoom.LicenseTitle = txtLicenseTitle.Text;
            //名称
            CurMdcRoomView.Name = mdcRoom.Name = txtName.Text;
            //提成金额
            CurMdcRoomView.WorkMoney = mdcRoom.WorkMoney = Convert.ToSingle(enuWorkMoney.Text);
            //生产厂商
            if (cboProductionFactory.Tag == null) {
                // With no factory Tag, an empty code is stored and the view's factory name keeps
                // its previous value.
                CurMdcRoomView.ProductionFactoryCode = mdcRoom.ProductionFactoryCode = "";
            } else {
                // The 'as string' cast gives null when the Tag holds something that is not a
                // string.
                CurMdcRoomView.ProductionFactoryCode = mdcRoom.ProductionFactoryCode = cboProductionFactory.Tag as string;
                CurMdcRoomView.ProductionFactory = cboProductionFactory.Text;
            }
            //规格
            CurMdcRoomView.Standards = mdcRoom.Standards = txtStandards.Text;
            //药品类型
            if (cboMdcType.Tag == null) {
                // A missing or empty type Tag falls back to the default code "000000" instead of
                // an empty string, unlike unit and drug form.
                CurMdcRoomView.TypeCode = mdcRoom.TypeCode = "000000";
            } else {
                if (cboMdcType.Tag.Equals("")) {
                    CurMdcRoomView.TypeCode = mdcRoom.TypeCode = "000000";
                } else {
                    CurMdcRoomView.TypeCode = mdcRoom.TypeCode = cboMdcType.Tag as string;
                    CurMdcRoomView.Type = cboMdcType.Text;
                }
            }
            // With no unit Tag, an empty code is stored and the view's Unit text is left
            // unchanged.
            if (cboUnit.Tag == null) {
                CurMdcRoomView.UnitCode = mdcRoom.UnitCode = "";
            } else {
                CurMdcRoomView.UnitCode = mdcRoom.UnitCode = cboUnit.Tag as string;
                CurMdcRoomView.Unit = cboUnit.Text;
            }
            //剂型
            if (cboDrugForm.Tag == null) {
                // The drug form follows the unit rule: a null Tag stores an empty code and leaves
                // the view's DrugForm text unchanged.
                CurMdcRoomView.DrugFormCode = mdcRoom.DrugFormCode = "";
            } else {
                CurMdcRoomView.DrugFormCode = mdcRoom.DrugFormCode = cboDrugForm.Tag as string;
                CurMdcRoomView.DrugForm = cboDrugForm.Text;
            }
            //最大库存量 
            CurMdcRoomView.MaxStorage = mdcRoom.MaxStorage = int.Parse(nebMaxStorage.Text);
            //最小库存量
            CurMdcRoomView.MinStorage = mdcRoom.MinStorage = int.Parse(nebMinStorage.Text);
            //是否打折	
            CurMdcRoomView.IsDiscount = mdcRoom.IsDiscount = cboIsDiscount.Checked;
            //是否积分        
            CurMdcRoomView.IsFraction = mdcRoom.IsFraction = cboIsFraction.Checked;
            //是否停售
            CurMdcRoomView.IsUnSell = mdcRoom.IsUnSell = cboIsUnSell.Checked;
            //积分基数
            CurMdcRoomView.FractionBase = mdcRoom.FractionBase = float.Parse(txtFractionBase.Text);
            //大众折扣
            CurMdcRoomView.Discount = mdcRoom.Discount = int.Parse(txtDiscount.Value.ToString());
            //用法用量
            CurMdcRoomView.UseWay = mdcRoom.UseWay = txtUseWay.Text;
            // Only the MdcRoom is returned. CurMdcRoomView has already been updated as a side
            // effect.
            return mdcRoom;
        }


        /// <summary>
        /// 清除UI的药品信息
        /// </summary>
        private void Clear() {
            //条形码
            this.txtBarCode.Text = "";
            //拼音码
            this.txtChsCode.Text = "";
            //批准文号
            this.txtLicenseTitle.Text = "";
            //名称
            this.txtName.Text = "";
            //生产厂商
            this.cboProductionFactory.Items.Clear();
            // The factory text and Tag are reset together. Without this, a previous record's
            // factory code would be saved with the next record when ShowData sets no factory.
            this.cboProductionFactory.Text = "";
            // The type, unit and drug-form Tags are not reset here. ShowData assigns all three
            // right after Clear.
            this.cboProductionFactory.Tag = null;
            //规格
            this.txtStandards.Text = "";
            //最大库存量 
            this.nebMaxStorage.Text = "0";
            //最小库存量
            this.nebMinStorage.Text = "0";
            //是否打折	
            this.cboIsDiscount.Checked = false;
            //是否积分        
            this.cboIsFraction.Checked = false;
            //是否停售
            this.cboIsUnSell.Checked = false;
            //积分基数
            this.txtFractionBase.Text = "0";
            //大众折扣
            this.txtDiscount.Value = 100;
            //用法用量
            this.txtUseWay.Text = "";
        }
        #endregion

        /// <summary>
        /// 保存
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e) {
            // Parse failures in the range check or in ToUIMdcRoom, and facade exceptions, all end
            // in the message box below. In that case DialogResult is not set, so the form stays
            // open.
            try {
                // Removes messages left by earlier attempts or by nebMaxStorage_Validating.
                error.Clear();

                // The checks run in order and stop at the first failure. Barcode comes first, then
                // name, then the storage range.
                if (this.txtBarCode.Text == string.Empty) {
                    //错误信息提示
                    error.SetError(this.txtBarCode, "条形码不能为空值！");
                    //当前条形码获得焦点
                    txtBarCode.Focus();
                    return;
                }

                if (this.txtName.Text == string.Empty) {
                    //错误信息提示
                    error.SetError(this.txtName, "名称不能为空值！");
                    //当前名称获得焦点
                    txtName.Focus();
                    return;
                }

                //判断库存范围
                if (int.Parse(this.nebMinStorage.Text) > int.Parse(this.nebMaxStorage.Text)) {
                    // For example, min 50 and max 20 put the error on the max box and skip saving.
                    // Equal values pass.
                    error.SetError(this.nebMaxStorage, "最大库存量已经小于最小库存量！");
                    return;
                }

                // Converting here also refreshes CurMdcRoomView, before the storage call has
                // succeeded.
                MdcRoom mdcRoom = ToUIMdcRoom();
                
                //判断该药品条码存在，存在执行修改方法，不存在则执行插入方法
                if (storageManageFCD.IsMdcRoomExistBarCode(mdcRoom.BarCode))
                {
                    // Only a positive affected-row count counts as success. With zero, the dialog
                    // stays open and no message is shown.
                    if (storageManageFCD.UpdateMdcRoom(mdcRoom) > 0)
                    {
                        //重新修改入库表中药品名称拼音码等信息，因为入库表中有价格规格等，不统一修改就乱了
                        storageManageFCD.UpdateInStorageHistory(mdcRoom);
                        // Setting DialogResult on a modal form closes it, and OK tells the caller
                        // an existing record was changed.
                        this.DialogResult = DialogResult.OK;
                    }
                }
                else
                {
                    // Taken when the barcode is not yet stored.
                    if (storageManageFCD.InsertMdcRoom(mdcRoom) > 0)
                    {
                        // Yes rather than OK tells the caller that a new record was inserted.
                        this.DialogResult = DialogResult.Yes;
                    }
                }
            } catch (Exception ex) {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


        /// <summary>
        /// 药品名称验证
        /// 								
        ///                     拼音码为空事，转化药品名称得到拼音码
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtName_Validating(object sender, CancelEventArgs e) {
            // The pinyin code is generated only when the field is empty, so a code typed in by
            // hand is never overwritten.
            if (this.txtChsCode.Text == string.Empty) {
                this.txtChsCode.Text = Tool.ToChsCode(this.txtName.Text);
            }
        }

        /// <summary>
        /// 关闭窗体
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e) {
            // Closes the form by disposing it, without assigning a DialogResult.
            this.Dispose();
        }

        /// <summary>
        /// 指定SelectValue
        /// </summary>
        private void cboProductionFactory_SelectedIndexChanged(object sender, EventArgs e) {
            // Passes the selection on to the ComboxChsCode control's own SelectTagCode.
            cboProductionFactory.SelectTagCode();
        }

        /// <summary>
        /// 根据条码获取药品信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtBarCode_Validating(object sender, CancelEventArgs e) {
            try
            {
                // When the barcode exists, the whole form is reloaded from storage, which replaces
                // any unsaved edits. This path does not re-run Init's '*' rule for enabling the
                // storage boxes.
                if (storageManageFCD.IsMdcRoomExistBarCode(txtBarCode.Text))
                    ShowData(storageManageFCD.GetMdcRoomByCode(txtBarCode.Text)); 
            } catch (Exception ex) {
                // Any failure in the lookup or in ShowData is reported, and validation still
                // completes.
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// select药品类型
        /// </summary>
        private void cboMdcType_SelectedIndexChanged(object sender, EventArgs e) {
            // Copies the chosen item's Bind.Code into Tag, which is where ToUIMdcRoom reads the
            // type code from. A null selection, such as during Items.Clear, leaves the Tag as it
            // was.
            if (cboMdcType.SelectedItem != null) {
                Bind bind = cboMdcType.SelectedItem as Bind;
                this.cboMdcType.Tag = bind.Code;
            }
        }

        /// <summary>
        /// select单位
        /// </summary>
        private void cboUnit_SelectedIndexChanged(object sender, EventArgs e) {
            // Keeps cboUnit.Tag equal to the selected unit's code for ToUIMdcRoom, with the same
            // null-selection rule as the type combo.
            if (cboUnit.SelectedItem != null) {
                Bind bind = cboUnit.SelectedItem as Bind;
                this.cboUnit.Tag = bind.Code;
            }
        }

        /// <summary>
        /// 验证大众折扣-存在错误，会显示成0，重新修改成100
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtDiscount_Validating(object sender, CancelEventArgs e) {
            // A discount of 0 is reset to 100, the same default that Clear uses.
            if (txtDiscount.Value == 0) {
                txtDiscount.Value = 100;
            }
        }

        /// <summary>
        /// 是否停售
        /// </summary>
        private void cboIsUnSell_CheckedChanged(object sender, EventArgs e) {
            // Marking the drug as stopped disables the whole group of storage, points and discount
            // inputs. Their current values are still saved by ToUIMdcRoom.
            if (this.cboIsUnSell.Checked) this.gpbMdcManage.Enabled = false; else this.gpbMdcManage.Enabled = true;
        }

        /// <summary>
        /// newf baseInfo form 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnProductionFactory_Click(object sender, EventArgs e) {
            // Opens the maintenance dialog for the production factory base data. The second
            // argument selects which kind of base data it edits.
            BaseInfoFrm infoFrm = new BaseInfoFrm(true, "生产厂商");
            infoFrm.ShowDialog();
        }

        /// <summary>
        /// newf baseInfo form 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnUnit_Click(object sender, EventArgs e) {
            // Any failure while showing the dialog or reloading the unit list is reported in a
            // message box.
            try {
                BaseInfoFrm infoFrm = new BaseInfoFrm(true, "单位");
                infoFrm.ShowDialog();
                // The reload makes newly added units selectable without reopening this form.
                this.LoadMdcUnit();
            } catch (Exception ex) {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// newf baseInfo form 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnMdcType_Click(object sender, EventArgs e) {
            try {
                // The "分类" base-data dialog maintains the drug types, and the list is reloaded
                // after it closes.
                BaseInfoFrm infoFrm = new BaseInfoFrm(true, "分类");
                infoFrm.ShowDialog();
                this.LoadMdcType();
            } catch (Exception ex) {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// select剂型ID
        /// </summary>
        private void cboDrugForm_SelectedIndexChanged(object sender, EventArgs e) {
            if (cboDrugForm.SelectedItem != null) {
                Bind bind = cboDrugForm.SelectedItem as Bind;
                this.cboDrugForm.Tag = bind.Code;
            }
        }

        /// <summary>
        /// newf baseInfo form 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDrugForm_Click(object sender, EventArgs e) {
            try {
                // The "剂型" base-data dialog maintains the drug forms, and the list is reloaded
                // after it closes.
                BaseInfoFrm infoFrm = new BaseInfoFrm(true, "剂型");
                infoFrm.ShowDialog();
                this.LoadMdcDrugForm();
            } catch (Exception ex) {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 验证库存量
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void nebMaxStorage_Validating(object sender, CancelEventArgs e) {
            // This clears every error on the form, including ones set by a previous save attempt.
            error.Clear();
            // The limit of 32767 is short.MaxValue. Setting e.Cancel keeps focus in the box until
            // the value is within range. For example, 40000 is rejected and 32767 is accepted.
            if (this.nebMaxStorage.Value > 32767) {
                error.SetError(this.nebMaxStorage, "录入数据超出范围（32767）！");
                e.Cancel = true;
            } 
        }
    }
}
