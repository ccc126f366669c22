/*
 * Sets up and runs parts of the medicine sales form: it builds the daily per-payment-way totals,
 * loads role permissions and applies them to tabs and menus, fills the combo boxes and new receipt
 * numbers, builds the western-medicine sales grid, and looks up scanned barcodes. RefreshPayChsSum
 * fills the mdcChsUserPay totals through AddMdcChsDictionaryValue, and ShowChsPaySum renders
 * whatever that dictionary holds into lblPayChsSum. GetRolePermission must run before
 * CheckRolePermission, because the latter only reads the three permission objects the former
 * creates. FindBarCode and IsExistBarCode both rely on the column names that InitGrid gives
 * dgvSellList.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using CalmeVik.BRIMETEC.Common;
using CalmeVik.BRIMETEC.Facade;
using CalmeVik.BRIMETEC.Model;
using CalmeVik.BRIMETEC.Windows.POS.Print;
using CalmeVik.CSharp.Ctrl;

namespace CalmeVik.BRIMETEC.Windows.POS
{
    /// <summary>
    /// 出货
    /// </summary>
    public partial class SellMedicine : Form
    {
        #region Control Method

        /// <summary>
        /// 显示累计信息
        /// </summary>
        private void ShowChsPaySum()
        {
            // The label text is built by concatenation, one " [key]:amount元 " segment per
            // dictionary key, so an empty dictionary shows just "累计：". Math.Round on a decimal
            // uses round-half-to-even, so an amount of 12.345 under key "现金" appears as "
            // [现金]:12.34元 ".
            string title = "累计：";
            decimal paySum;
            foreach (string key in mdcChsUserPay.Keys)
            {
                // paySum is reset before each lookup so a failed TryGetValue shows 0 rather than
                // the previous key's amount.
                paySum = 0;
                mdcChsUserPay.TryGetValue(key, out paySum);
                title += String.Format(" [{0}]:{1}元 ", key,Math.Round(paySum,2));
            }

            this.lblPayChsSum.Text = title;
        }

        /// <summary>
        /// 刷新方式合计累计
        /// </summary>
        private void RefreshPayChsSum()
        {
            // The facade returns one row per payment way with PayWayName and PaySum columns. The
            // sum is parsed from its string form with decimal.Parse, so a DBNull sum (which
            // becomes an empty string) throws a FormatException.
            DataTable PaySumTable = this.sellMedicineFCD.GetItemFeesPaySum();

            decimal paySum;
            foreach (DataRow dr in PaySumTable.Rows)
            {
                paySum = decimal.Parse(dr["PaySum"].ToString());
                this.AddMdcChsDictionaryValue(dr["PayWayName"].ToString(), paySum);
            }

            // With the fill-cash setting on, the member top-ups taken by this user today are also
            // booked under "现金". The user is keyed as "H" plus the numeric ID, e.g. ID 7 gives
            // "H7", and DateTime.Now.Date is today at midnight.
            if (SysDispositionFCD.IsFillCash)
            {
                this.AddMdcChsDictionaryValue("现金", sellMedicineFCD.GetUserMemberFillCashSum("H" + UserLogin.UserID.ToString(), System.DateTime.Now.Date));
            }

            // Returns are stored under the RETURN_MDC key and looked up by user name, not by user
            // ID as the fill-cash sum above is.
            this.AddMdcChsDictionaryValue(RETURN_MDC, sellMedicineFCD.GetMdcChsReturnSum(UserLogin.UserName));
        }

        /// <summary>
        /// 获取角色权限
        /// </summary>
        private void GetRolePermission()
        {
            // All three objects start with every flag false, so any permission not matched below
            // stays denied. Role 0 replaces them with all-true objects and skips the database
            // lookups entirely.
            mdcSellPermission = new SellOutPermission(false);
            mdcChsSellPermission = new SellOutPermission(false);
            memberPermission = new MemberPermission(false);
            if (UserLogin.RoleID == 0)
            {
                /// 系统用户有所有权限
                mdcSellPermission = new SellOutPermission(true);
                mdcChsSellPermission = new SellOutPermission(true);
                memberPermission = new MemberPermission(true);
            }
            else
            {
                /// 西药出库权限
                DataTable RolePermissions = userFCD.GetRolePermissionSubCode(UserLogin.RoleID, "X14");
                // Any row at all under the X14 subtree grants Sell, even one whose code matches
                // none of the constants below.
                foreach (DataRow rp in RolePermissions.Rows)
                {
                    mdcSellPermission.Sell = true;
                    string permissionCode = rp["Code"].ToString();
                    // Only characters two to five of the code are compared, e.g. a code "A1234B"
                    // becomes "1234". A code shorter than five characters makes Substring throw
                    // ArgumentOutOfRangeException.
                    permissionCode = permissionCode.Substring(1, 4);
                    if (PermissionConst.SellOut_Return.Equals(permissionCode))
                    {
                        mdcSellPermission.ReturnMdc = true;
                    }
                    if (PermissionConst.Sell_Find.Equals(permissionCode))
                    {
                        mdcSellPermission.Find = true;
                    }
                    if (PermissionConst.Sell_EditPrice.Equals(permissionCode))
                    {
                        mdcSellPermission.EditPrice = true;
                    }
                    if (PermissionConst.Sell_EditFraction.Equals(permissionCode))
                    {
                        mdcSellPermission.EditFraction = true;
                    }
                    if (PermissionConst.Sell_Scarps.Equals(permissionCode))
                    {
                        mdcSellPermission.ScarpsMdc = true;
                    }
                    if (PermissionConst.Sell_Discount.Equals(permissionCode))
                    {
                        mdcSellPermission.Discount = true;
                    }
                }

                /// 中药出库权限
                DataTable RolePermissions1 = this.userFCD.GetRolePermissionSubCode(UserLogin.RoleID, "Z14");
                // Same matching for the Z14 subtree, but ReturnMdc is never checked here, so for
                // non-system roles mdcChsSellPermission.ReturnMdc stays false.
                foreach (DataRow rp in RolePermissions1.Rows)
                {
                    mdcChsSellPermission.Sell = true;
                    string permissionCode = rp["Code"].ToString();
                    permissionCode = permissionCode.Substring(1, 4);
                    if (PermissionConst.Sell_Find.Equals(permissionCode))
                    {
                        mdcChsSellPermission.Find = true;
                    }
                    if (PermissionConst.Sell_EditPrice.Equals(permissionCode))
                    {
                        mdcChsSellPermission.EditPrice = true;
                    }
                    if (PermissionConst.Sell_EditFraction.Equals(permissionCode))
                    {
                        mdcChsSellPermission.EditFraction = true;
                    }
                    if (PermissionConst.Sell_Scarps.Equals(permissionCode))
                    {
                        mdcChsSellPermission.ScarpsMdc = true;
                    }
                    if (PermissionConst.Sell_Discount.Equals(permissionCode))
                    {
                        mdcChsSellPermission.Discount = true;
                    }
                }

                /// 会员权限
                DataTable RolePermissions2 = this.userFCD.GetRolePermissionSubCode(UserLogin.RoleID, "02");
                // Member codes are compared whole, against each constant's ToString(), with no
                // Substring step, and no row here sets an overall flag the way Sell is set above.
                foreach (DataRow rp in RolePermissions2.Rows)
                {
                    string permissionCode = rp["Code"].ToString();
                    if (PermissionConst.Member_Effective.ToString().Equals(permissionCode))
                    {
                        memberPermission.Effective = true;
                    }
                    if (PermissionConst.Member_Fill.ToString().Equals(permissionCode))
                    {
                        memberPermission.Fill = true;
                    }
                    if (PermissionConst.Member_Login.ToString().Equals(permissionCode))
                    {
                        memberPermission.Login = true;
                    }
                    if (PermissionConst.Member_Logout.ToString().Equals(permissionCode))
                    {
                        memberPermission.Logout = true;
                    }
                    if (PermissionConst.Member_Lost.ToString().Equals(permissionCode))
                    {
                        memberPermission.Lost = true;
                    }
                    if (PermissionConst.Member_ReturnMoney.ToString().Equals(permissionCode))
                    {
                        memberPermission.ReturnMoney = true;
                    }
                }
            }
        }

        /// <summary>
        /// 检查是否具有权限使用该模块
        /// </summary>
        private void CheckRolePermission()
        {
            /// 检查是否系统注册
            if (DataBaseInfo.IsRegister)
            {
                // A registered database shows the drugstore name from RegisterInfo in the status
                // bar; otherwise "未注册" is shown.
                tsslRegsiter.Text = RegisterInfo.Drugstore;
            }
            else
            {
                tsslRegsiter.Text = "未注册";
            }

            tsslWorker.Text = UserLogin.UserName;
            tsslRole.Text = UserLogin.RoleName;
            tsslDate.Text = System.DateTime.Now.ToString("yyyy年MM月dd日");


            // The scraps menu starts from the western permission and is overridden by whichever
            // tab survives. For example, with western Sell false and Chinese Sell true, the
            // western tab is removed and the Chinese ScarpsMdc decides. If both are false, both
            // tabs go and the last assignment restores the western flag.
            mnu_ScrapsMdc.Enabled = mdcSellPermission.ScarpsMdc;

            if (!mdcSellPermission.Sell)
            {
                this.tabSellMdc.TabPages.Remove(this.tabMdcPage);
                mnu_ScrapsMdc.Enabled = mdcChsSellPermission.ScarpsMdc;
            }
            if (!mdcChsSellPermission.Sell)
            {
                this.tabSellMdc.TabPages.Remove(this.tabMdcChsPage);
                mnu_ScrapsMdc.Enabled = mdcSellPermission.ScarpsMdc;
            }

            // Both return menus follow only the western ReturnMdc flag, whatever the Chinese
            // permission says.
            mnu_ReturnMdc_RHPS.Enabled = mnu_ReturnMdc.Enabled = mdcSellPermission.ReturnMdc;
            this.mnuLogin.Enabled = this.memberPermission.Login;
            this.mnu_Lost.Enabled = this.memberPermission.Lost;
            this.mnu_Effective.Enabled = this.memberPermission.Effective;
            this.mnu_Fill.Enabled = this.memberPermission.Fill;
            this.mnu_Logout.Enabled = this.memberPermission.Logout;
            this.mnu_ReturnMoney.Enabled = this.memberPermission.ReturnMoney;
        }

        private void ScanSound()
        {
            // The flags make the argument a file name and play it asynchronously, so the call
            // returns without waiting for the sound; the file is looked up under a wav folder
            // beside the executable.
            Sound.Play(Application.StartupPath + "\\wav\\Scan.wav", PlaySoundFlags.SND_FILENAME | PlaySoundFlags.SND_ASYNC);
        }

        private void EnterSound()
        {
            Sound.Play(Application.StartupPath + "\\wav\\menu.wav", PlaySoundFlags.SND_FILENAME | PlaySoundFlags.SND_ASYNC);
        }

        public void Init()
        {
            //windows初始化
            this.tmrSell.Interval = TIME_INTERNAL;
            // The clock label gets the current time at start; tmrSell's interval comes from
            // TIME_INTERNAL.
            this.tsslTime.Text = DateTime.Now.ToShortTimeString();
            this.ctrlFouc = this.txtBarCode;
            this.SoundState();

            // All three grids are built here before any data is loaded, because later code looks
            // up their cells by column name.
            this.InitGrid();
            this.InitChsGrid();
            InitGridOutPatientsFees();

            PayDllLoad();//加载动态DLL

            this.cboChsCode.Height = 20;

            /// 白条类型显示
            this.cboPayWay.Items.Clear();
            this.cboPayWay.ValueMember = "Code";
            this.cboPayWay.DisplayMember = "Name";

            // The same Bind array from GetMdsJS both fills the payment-way combo and is handed to
            // PayDllInit, so the combo items and the DLLs set up there come from one list.
            Bind[] arrBind = sellMedicineFCD.GetMdsJS();
            cboPayWay.Items.AddRange(arrBind);

            PayDllInit(arrBind); //加载相关动态DLL
            // Setting Text to "现金" selects cash by default, provided a payment way with that
            // display name was loaded.
            cboPayWay.Text = "现金";

            /// 执行医生
            this.cboDoctor.Items.Clear();
            this.cboDoctor.ValueMember = "ID";
            this.cboDoctor.DisplayMember = "Name";
            // "无" with ID "-1" (and empty subject type parts, in the doctors' "ID|code|name" form)
            // is always listed first as the no-doctor choice and is selected by default.
            this.cboDoctor.Items.Add(new Bind("无", "-1||"));
            this.cboDoctor.Items.AddRange(this.loginFCD.GetUserInfoSubjectType());
            cboDoctor.Text = "无";

            // Each code combo is cleared and given one default entry, ITEM_DEFAULT, so it never
            // starts empty; the member drug name combo uses ITEM_DEFAULT_N instead.
            this.cboChsCode.Items.Clear();
            this.cboChsCode.Items.Add(ITEM_DEFAULT);
            this.txtChsCode.Items.Clear();
            this.txtChsCode.Items.Add(ITEM_DEFAULT);
            this.cboMPChsCode.Items.Clear();
            this.cboMPChsCode.Items.Add(ITEM_DEFAULT);
            this.cboPatientInfoChsCode.Items.Clear();
            this.cboPatientInfoChsCode.Items.Add(ITEM_DEFAULT);
            this.cboMemberDrugName.Items.Clear();
            this.cboMemberDrugName.Items.Add(ITEM_DEFAULT_N);

            ///初始化销售单编号
            this.lblConsumptionID.Text = sellMedicineFCD.GetNewMdcConsumptionID();
            this.lblChsConsumptionID.Text = sellMedicineFCD.GetNewMdcChsConsumptionID();

            ///项目费用编号
            lblFeesID.Text = sellMedicineFCD.GetItemFeesNewID();

            //如果总开关“售药必须选择医生”开启，默认将当前登陆的用户显示在“执行医生”一栏
            if (SysDispositionFCD.IsSellerTogether)
            {
                // This overrides the "无" default set above, so with the setting on the logged-in
                // user's name is the preselected doctor.
                this.cboDoctor.Text = UserLogin.UserName;
            }

            // The item-fees panel starts disabled. DoEvents lets pending window messages, such as
            // repaints, run before ShowPrescriptionInfoToday loads today's prescriptions.
            spMain.SplitterDistance = 180;
            spItemFees.Enabled = false;
            Application.DoEvents();
            ShowPrescriptionInfoToday();
        }

        #region   初始化列表
        /// <summary>
        /// Columns are cleared first, so calling this again rebuilds the grid instead of adding
        /// duplicate columns. Each column's DataPropertyName binds it to the source field of the
        /// same name, and its Name is the key used in lookups such as Cells["BarCode"].
        /// </summary>
        public void InitGrid()
        {
            this.dgvSellList.Columns.Clear();

            ///编号
            DataGridViewTextBoxColumn colID = new DataGridViewTextBoxColumn();
            colID.HeaderText = "序号";
            colID.DataPropertyName = "ID";
            colID.Name = "ID";
            colID.ReadOnly = true;
            colID.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.dgvSellList.Columns.Add(colID);

            ///条形码
            DataGridViewTextBoxColumn colBarCode = new DataGridViewTextBoxColumn();
            colBarCode.HeaderText = "条形码";
            colBarCode.DataPropertyName = "BarCode";
            colBarCode.Name = "BarCode";
            colBarCode.ReadOnly = true;
            colBarCode.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.dgvSellList.Columns.Add(colBarCode);

            ///药品名称
            DataGridViewTextBoxColumn colName = new DataGridViewTextBoxColumn();
            colName.HeaderText = "药品名称";
            colName.DataPropertyName = "Name";
            colName.Name = "Name";
            colName.ReadOnly = true;
            colName.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.dgvSellList.Columns.Add(colName);

            ///批准文号
            DataGridViewTextBoxColumn colLicenseTitle = new DataGridViewTextBoxColumn();
            colLicenseTitle.HeaderText = "批准文号";
            colLicenseTitle.DataPropertyName = "LicenseTitle";
            colLicenseTitle.Name = "LicenseTitle";
            colLicenseTitle.ReadOnly = true;
            colLicenseTitle.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.dgvSellList.Columns.Add(colLicenseTitle);

            ///生产厂家
            DataGridViewTextBoxColumn colFactoryName = new DataGridViewTextBoxColumn();
            colFactoryName.HeaderText = "生产厂商";
            colFactoryName.DataPropertyName = "ProductionFactory";
            colFactoryName.Name = "ProductionFactory";
            colFactoryName.ReadOnly = true;
            colFactoryName.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.dgvSellList.Columns.Add(colFactoryName);

            /// 规格
            DataGridViewTextBoxColumn colSpec = new DataGridViewTextBoxColumn();
            colSpec.HeaderText = "规格";
            colSpec.DataPropertyName = "Standards";
            colSpec.Name = "Standards";
            colSpec.ReadOnly = true;
            colSpec.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.dgvSellList.Columns.Add(colSpec);

            /// 单位
            DataGridViewTextBoxColumn colUnit = new DataGridViewTextBoxColumn();
            colUnit.HeaderText = "单位";
            colUnit.DataPropertyName = "Unit";
            colUnit.Name = "Unit";
            colUnit.ReadOnly = true;
            colUnit.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.dgvSellList.Columns.Add(colUnit);

            /// 单位代码
            DataGridViewTextBoxColumn colUnitCode = new DataGridViewTextBoxColumn();
            colUnitCode.HeaderText = "单位代码";
            colUnitCode.DataPropertyName = "UnitCode";
            colUnitCode.Name = "UnitCode";
            colUnitCode.ReadOnly = true;
            colUnitCode.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.dgvSellList.Columns.Add(colUnitCode);

            ///有效期
            DataGridViewTextBoxColumn colValidDate = new DataGridViewTextBoxColumn();
            colValidDate.HeaderText = "有效日期";
            colValidDate.DataPropertyName = "EffectiveDate";
            colValidDate.Name = "EffectiveDate";
            colValidDate.ReadOnly = true;
            colValidDate.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.dgvSellList.Columns.Add(colValidDate);

            ///价格代码
            DataGridViewTextBoxColumn colPriceCode = new DataGridViewTextBoxColumn();
            colPriceCode.HeaderText = "价格代码";
            colPriceCode.DataPropertyName = "PriceCode";
            colPriceCode.Name = "PriceCode";
            colPriceCode.ReadOnly = true;
            colPriceCode.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.dgvSellList.Columns.Add(colPriceCode);

            ///价格类型
            DataGridViewComboBoxColumn colPriceName = new DataGridViewComboBoxColumn();
            colPriceName.HeaderText = "价格类型";
            colPriceName.DataPropertyName = "PriceName";
            colPriceName.Name = "PriceName";
            colPriceName.ReadOnly = false;
            colPriceName.SortMode = DataGridViewColumnSortMode.NotSortable;
            colPriceName.DefaultCellStyle.BackColor = System.Drawing.Color.LightGreen;
            colPriceName.DropDownWidth = 200;
            this.dgvSellList.Columns.Add(colPriceName);

            ///批号
            DataGridViewTextBoxColumn colBatchNumber = new DataGridViewTextBoxColumn();
            // BatchNumber is the read-only text value. The BatchInfo combo below carries the same
            // "批号" header and is the editable batch choice, with a wide drop-down for its longer
            // entries.
            colBatchNumber.HeaderText = "批号";
            colBatchNumber.DataPropertyName = "BatchNumber";
            colBatchNumber.Name = "BatchNumber";
            colBatchNumber.ReadOnly = true;
            colBatchNumber.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.dgvSellList.Columns.Add(colBatchNumber);

            DataGridViewComboBoxColumn colBatchInfo = new DataGridViewComboBoxColumn();
            colBatchInfo.HeaderText = "批号";
            colBatchInfo.DataPropertyName = "BatchInfo";
            colBatchInfo.Name = "BatchInfo";
            colBatchInfo.ReadOnly = false;
            colBatchInfo.DefaultCellStyle.BackColor = System.Drawing.Color.LightGreen;
            colBatchInfo.DropDownWidth = 415;
            colBatchInfo.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.dgvSellList.Columns.Add(colBatchInfo);

            ///进价
            NumEditDataGridViewColumn colInPrice = new NumEditDataGridViewColumn();
            colInPrice.HeaderText = "进价";
            colInPrice.DataPropertyName = "InPrice";
            colInPrice.Name = "InPrice";
            // DecimalLength is 2 for the money columns (purchase price, unit price, discounts,
            // amount, cost) and 0 for stock, quantity, points base and points.
            colInPrice.DecimalLength = 2;
            colInPrice.SortMode = DataGridViewColumnSortMode.NotSortable;
            colInPrice.ReadOnly = true;
            this.dgvSellList.Columns.Add(colInPrice);

            ///售价
            NumEditDataGridViewColumn colOutPrice = new NumEditDataGridViewColumn();
            colOutPrice.HeaderText = "单价";
            colOutPrice.DataPropertyName = "OutPrice";
            colOutPrice.Name = "OutPrice";
            colOutPrice.SortMode = DataGridViewColumnSortMode.NotSortable;
            colOutPrice.DecimalLength = 2;
            colOutPrice.ReadOnly = true;
            this.dgvSellList.Columns.Add(colOutPrice);

            ///当前库存
            NumEditDataGridViewColumn colCount = new NumEditDataGridViewColumn();
            colCount.HeaderText = "当前库存";
            colCount.DataPropertyName = "Count";
            colCount.Name = "Count";
            colCount.DecimalLength = 0;
            colCount.SortMode = DataGridViewColumnSortMode.NotSortable;
            colCount.ReadOnly = true;
            this.dgvSellList.Columns.Add(colCount);

            ///数量
            NumEditDataGridViewColumn colSellCount = new NumEditDataGridViewColumn();
            colSellCount.HeaderText = "数量";
            colSellCount.DataPropertyName = "SellCount";
            colSellCount.Name = "SellCount";
            colSellCount.DecimalLength = 0;
            colSellCount.SortMode = DataGridViewColumnSortMode.NotSortable;
            // Quantity is read-only in the grid as well, so the grid itself never edits it.
            colSellCount.ReadOnly = true;
            this.dgvSellList.Columns.Add(colSellCount);

            ///折扣
            NumEditDataGridViewColumn colDiscount = new NumEditDataGridViewColumn();
            colDiscount.HeaderText = "折扣";
            colDiscount.DataPropertyName = "Discount";
            colDiscount.Name = "Discount";
            colDiscount.DecimalLength = 2;
            colDiscount.SortMode = DataGridViewColumnSortMode.NotSortable;
            colDiscount.ReadOnly = true;
            this.dgvSellList.Columns.Add(colDiscount);

            ///大众折扣
            NumEditDataGridViewColumn colPeopleDiscount = new NumEditDataGridViewColumn();
            colPeopleDiscount.HeaderText = "大众折扣";
            colPeopleDiscount.DataPropertyName = "PeopleDiscount";
            colPeopleDiscount.Name = "PeopleDiscount";
            colPeopleDiscount.DecimalLength = 2;
            colPeopleDiscount.SortMode = DataGridViewColumnSortMode.NotSortable;
            colPeopleDiscount.ReadOnly = true;
            this.dgvSellList.Columns.Add(colPeopleDiscount);

            ///积分基数
            NumEditDataGridViewColumn colFractionBase = new NumEditDataGridViewColumn();
            colFractionBase.HeaderText = "积分基数";
            colFractionBase.DataPropertyName = "FractionBase";
            colFractionBase.Name = "FractionBase";
            colFractionBase.DecimalLength = 0;
            colFractionBase.SortMode = DataGridViewColumnSortMode.NotSortable;
            colFractionBase.ReadOnly = true;
            this.dgvSellList.Columns.Add(colFractionBase);

            ///积分
            NumEditDataGridViewColumn colFraction = new NumEditDataGridViewColumn();
            colFraction.HeaderText = "积分";
            colFraction.DataPropertyName = "Fraction";
            colFraction.Name = "Fraction";
            colFraction.DecimalLength = 0;
            colFraction.SortMode = DataGridViewColumnSortMode.NotSortable;
            colFraction.ReadOnly = true;
            this.dgvSellList.Columns.Add(colFraction);

            ///金额
            NumEditDataGridViewColumn colSum = new NumEditDataGridViewColumn();
            colSum.HeaderText = "金额";
            colSum.DataPropertyName = "SUM";
            colSum.Name = "SUM";
            colSum.DecimalLength = 2;
            colSum.SortMode = DataGridViewColumnSortMode.NotSortable;
            colSum.ReadOnly = true;
            this.dgvSellList.Columns.Add(colSum);

            ///成本
            NumEditDataGridViewColumn colCost = new NumEditDataGridViewColumn();
            colCost.HeaderText = "成本";
            colCost.DataPropertyName = "Cost";
            colCost.Name = "Cost";
            colCost.DecimalLength = 2;
            colCost.SortMode = DataGridViewColumnSortMode.NotSortable;
            colCost.ReadOnly = true;
            this.dgvSellList.Columns.Add(colCost);

            ///是否积分
            DataGridViewTextBoxColumn colIsFraction = new DataGridViewTextBoxColumn();
            colIsFraction.HeaderText = "是否积分";
            colIsFraction.DataPropertyName = "IsFraction";
            colIsFraction.Name = "IsFraction";
            colIsFraction.ReadOnly = true;
            colIsFraction.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.dgvSellList.Columns.Add(colIsFraction);

            ///诊疗折扣
            DataGridViewTextBoxColumn colIsDiscount = new DataGridViewTextBoxColumn();
            colIsDiscount.HeaderText = "诊疗折扣";
            colIsDiscount.DataPropertyName = "IsDiscount";
            colIsDiscount.Name = "IsDiscount";
            colIsDiscount.ReadOnly = true;
            colIsDiscount.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.dgvSellList.Columns.Add(colIsDiscount);
            ///入库时间
            DataGridViewTextBoxColumn colInStorageDate = new DataGridViewTextBoxColumn();
            colInStorageDate.HeaderText = "入库时间";
            colInStorageDate.DataPropertyName = "InStorageDate";
            colInStorageDate.Name = "InStorageDate";
            colInStorageDate.ReadOnly = true;
            colInStorageDate.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.dgvSellList.Columns.Add(colInStorageDate);
            ///货位
            DataGridViewTextBoxColumn colLocation = new DataGridViewTextBoxColumn();
            colLocation.HeaderText = "货位";
            colLocation.DataPropertyName = "Location";
            colLocation.Name = "Location";
            colLocation.ReadOnly = true;
            colLocation.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.dgvSellList.Columns.Add(colLocation);

            ///成交价格
            DataGridViewTextBoxColumn colEndPrice = new DataGridViewTextBoxColumn();
            colEndPrice.HeaderText = "成交价格";
            colEndPrice.DataPropertyName = "EndPrice";
            colEndPrice.Name = "EndPrice";
            // Deal price and the medical insurance catalogue are bound but hidden, so their values
            // travel with each row without being shown.
            colEndPrice.Visible = false;
            this.dgvSellList.Columns.Add(colEndPrice);

            ///医保目录
            DataGridViewTextBoxColumn colMedicalInsuranceID = new DataGridViewTextBoxColumn();
            colMedicalInsuranceID.HeaderText = "医保目录";
            colMedicalInsuranceID.DataPropertyName = "MedicalInsuranceID";
            colMedicalInsuranceID.Name = "MedicalInsuranceID";
            colMedicalInsuranceID.Visible = false;
            this.dgvSellList.Columns.Add(colMedicalInsuranceID);

            // ColumnSort runs last, after every column exists.
            ColumnSort();
        }
        #endregion
        #endregion

        #region Write method

        #region Local method
        /// <summary>
        /// 根据药品条码查找药品信息
        /// </summary>
        /// <param name="barCode"></param>
        private bool FindBarCode(string barCode)
        {
            // oneTime is a re-entry guard: while one barcode lookup is running, a second call
            // returns false without querying. The finally below resets it to false on every exit,
            // also when the lookup throws, so later scans are not refused.
            if (oneTime)
                return false;

            oneTime = true;
            try
            {
                // Only the first row of the result is used, even if GetSell returns several.
                DataTable dt = this.sellMedicineFCD.GetSell(barCode);
                if (dt.Rows.Count > 0)
                {
                    //停售品种禁止出售

                    bool isUnSell = bool.Parse(dt.Rows[0]["IsUnSell"].ToString());
                    if (isUnSell)
                    {
                        MessageBox.Show("该药品已经停售！", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        this.txtMdcChsCode.Focus();
                        oneTime = false;
                        return false;
                    }

                    // An empty OutPrice is kept as 0, so a drug with no price falls into the "未定价"
                    // rejection just like a price of exactly 0.
                    float OutPrice = 0;
                    if (dt.Rows[0]["OutPrice"].ToString() != "")
                        OutPrice = float.Parse(dt.Rows[0]["OutPrice"].ToString());
                    if (OutPrice == 0)
                    {
                        MessageBox.Show("未定价！", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        this.txtMdcChsCode.Focus();
                        oneTime = false;
                        return false;
                    }

                    ((System.Windows.Forms.Control)nebSellCount).Text = "1";
                    this.AddRow(dt.Rows[0]);
                    try
                    {
                        // Only when POSConfig.PoleDisplayer is false is the unit price sent over
                        // the serial port, formatted to two places, e.g. 3.5 becomes "3.50". Any
                        // exception from this output is swallowed and the method still returns
                        // true, since the row is already added.
                        if (!POSConfig.PoleDisplayer)
                        {
                            SerialPortOutput.UnitPrice(OutPrice.ToString("0.00"));
                        }
                    }
                    catch
                    {
                        oneTime = false;
                        return true;
                    }
                }
                else
                {
                    // No matching drug shows an information message, moves focus to txtMdcChsCode
                    // as the other failures do, and returns false.
                    MessageBox.Show("未找到该条形码的药品！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    this.txtMdcChsCode.Focus();
                    oneTime = false;
                    return false;
                }
                oneTime = false;

                return true;
            }
            finally
            {
                oneTime = false;
            }
        }

        /// <summary>
        /// 检查是否存在该条形码
        /// </summary>
        /// <param name="barCode">药条形码</param>
        /// <returns>是否存在</returns>
        private bool IsExistBarCode(string barCode)
        {
            // A linear scan that stops at the first row whose BarCode text equals barCode exactly,
            // with an ordinal, case-sensitive comparison. That row's first cell is selected as a
            // side effect. A row whose BarCode cell value is null makes ToString throw a
            // NullReferenceException.
            foreach (DataGridViewRow dgvRow in dgvSellList.Rows)
            {
                string cellValue = dgvRow.Cells["BarCode"].Value.ToString();
                if (barCode == cellValue)
                {
                    dgvRow.Cells[0].Selected = true;
                    return true;
                }
            }
            // No matching row, or an empty grid, returns false and leaves the selection unchanged.
            return false;
        }
        #endregion
        #endregion
    }
}
