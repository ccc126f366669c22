/*
 * Lists the clinic's member cards in a grid and shows the selected card's fill-cash and
 * consumption history on two further tabs. Cards can be filtered by card ID, identity card number,
 * name, balance range or points range, with an optional creation-date window. The constructor asks
 * for a login if none exists, then Init builds the three grids and runs the first search. After
 * that, CheckRolePermission turns the role's permission rows into memberPermission, and that
 * drives which buttons, menu items and grid columns are usable. Most actions open a modal dialog
 * and then rerun btnFind_Click to reload the card grid. The selected row of dgveMemberCard is the
 * shared state that the tabs, context menus and consumption search read from its ID, IdentityCard
 * and Name cells.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using CalmeVik.BRIMETEC.Windows.Login;
using CalmeVik.BRIMETEC.Model;
using CalmeVik.BRIMETEC.Facade;
using CalmeVik.CSharp.Ctrl;
using CalmeVik.BRIMETEC.Windows.Report;

namespace CalmeVik.BRIMETEC.Windows.Member
{
    /// <summary>
    /// 顾客卡类
    /// </summary>
	public partial class MemberCardFrm : Form
	{
        #region 事件定义
        /// <summary>
        /// Signature for Completed. The int is whatever the grids' ExcelCompelete events and
        /// ReportTemplate.Completed hand over, passed on unchanged.
        /// </summary>
        public delegate void CompleteHandler(int present);
        public event CompleteHandler Completed;

        /// <summary>
        /// Re-raises Completed with the value it receives. Its signature matches CompleteHandler,
        /// so Init attaches it directly to the three grids' Excel events and to
        /// ReportTemplate.Completed.
        /// </summary>
        private void Completing(int peresent)
        {
            // With no subscribers the event field is null, and invoking a null delegate would
            // throw NullReferenceException.
            if (Completed != null)
            {
                Completed(peresent);
            }
        }
        #endregion

        #region 全局变量
        MemberCard memberCard = new MemberCard();

        /// <summary>
        /// Every card, fill-cash and consumption query, every delete and the points reset in this
        /// form go through this one facade instance; role permissions come from userFCD instead.
        /// </summary>
        MemberCardFCD memberCardFCD = new MemberCardFCD();
        UserFCD userFCD = new UserFCD();

        /// <summary>
        /// Replaced wholesale for role 0 and otherwise filled in flag by flag by GetRolePermission.
        /// CheckRolePermission, CheckMnuPermission, the double-click handler and the consumption
        /// and fill context menus all read it.
        /// </summary>
        MemberPermission memberPermission = new MemberPermission();
        /// <summary>
        /// Builds the fill tab's column headers, its two summary labels and its Excel file name.
        /// Changing this one value renames all of them together.
        /// </summary>
        private string fillCaption = "充值";
        #endregion

        #region 窗体
        /// <summary>
        /// 构造函数
        /// </summary>
        public MemberCardFrm()
        {
            // Must run first, because Init and CheckRolePermission read and set controls that
            // InitializeComponent creates.
            InitializeComponent();

            //判断是否已经登录成功
            if (UserLogin.UserID == -1)
            {
                // A UserID of -1 means nobody is logged in yet. Any result other than OK from the
                // login dialog ends the application.
                LoginFrm login = new LoginFrm();
                if (login.ShowDialog() != DialogResult.OK)
                {
                    Application.Exit();
                    // Leaving the constructor here keeps Init from querying the database and
                    // CheckRolePermission from running without a logged-in user.
                    return;
                }
            }

            // Init has to come before CheckRolePermission. InitMemberCard inside Init creates the
            // "Edit" and "Delete" columns that CheckRolePermission indexes by name, and before
            // that Columns["Edit"] would return null.
            Init();

            CheckRolePermission();
        }

        /// <summary>
        /// 获取权限
        /// </summary>
        private void GetRolePermission()
        {
            // Role 0 gets the instance built with true and keeps the points-reset button visible.
            // Every other role has that button hidden and gets only the flags its permission rows
            // name.
            if (UserLogin.RoleID == 0)
            {
                memberPermission = new MemberPermission(true);
            }
            else
            {
                btnClearFunction.Visible = false;
                // Reads the role's permission codes under the sub code "02" into a table with a
                // "Code" column.
                DataTable permissionTbl = userFCD.GetRolePermissionSubCode(UserLogin.RoleID, "02");

                foreach (DataRow permissionRow in permissionTbl.Rows)
                {
                    // Each code is tested against every constant with separate ifs rather than
                    // else-if. A code matching none is ignored, and a repeated code just sets the
                    // same flag again. Flags are only ever set to true here, never cleared.
                    string code = permissionRow["Code"].ToString();

                    if (PermissionConst.Member_Delete.ToString().Equals(code))
                    {
                        memberPermission.Delete = true;
                    }
                    if (PermissionConst.Member_Edit.ToString().Equals(code))
                    {
                        memberPermission.Edit = true;
                    }
                    if (PermissionConst.Member_Effective.ToString().Equals(code))
                    {
                        memberPermission.Effective = true;
                    }
                    if (PermissionConst.Member_Fill.ToString().Equals(code))
                    {
                        memberPermission.Fill = true;
                    }
                    if (PermissionConst.Member_Login.ToString().Equals(code))
                    {
                        memberPermission.Login = true;
                    }
                    if (PermissionConst.Member_Logout.ToString().Equals(code))
                    {
                        memberPermission.Logout = true;
                    }
                    if (PermissionConst.Member_Lost.ToString().Equals(code))
                    {
                        memberPermission.Lost = true;
                    }
                    if (PermissionConst.Member_ReturnMoney.ToString().Equals(code))
                    {
                        memberPermission.ReturnMoney = true;
                    }
                    if (PermissionConst.Member_View.ToString().Equals(code))
                    {
                        memberPermission.View = true;
                    }
                    if (PermissionConst.Member_ToExcel.ToString().Equals(code))
                    {
                        memberPermission.ToExcel = true;
                    }
                }
            }
        }

        /// <summary>
        /// 检查菜单权限
        /// </summary>
        private void CheckMnuPermission()
        {
            // Called on each right-click before the card menu is shown. It refines the state
            // CheckRolePermission set by combining the role flags with the selected card's state.
            // For example, a card whose CardState is "挂失" with Effective permission gets Effective
            // enabled, while Fill, Lost and ReturnMoney are disabled.
            if (dgveMemberCard.SelectedRows.Count > 0)
            {
                DataGridViewRow row = dgveMemberCard.SelectedRows[0];
                string cardState = row.Cells["CardState"].Value.ToString();
                // A state text that matches none of the three cases leaves these six items as the
                // previous call or CheckRolePermission left them.
                switch (cardState)
                {
                    case "正常":
                        mnuItemLogin.Enabled = memberPermission.Login;
                        mnuItemFill.Enabled = memberPermission.Fill;
                        mnuItemLost.Enabled = memberPermission.Lost;
                        mnuItemEffective.Enabled = false;
                        mnuItemLogout.Enabled = memberPermission.Logout;
                        mnuReturnMoney.Enabled = memberPermission.ReturnMoney;
                        break;
                    case "挂失":
                        mnuItemLogin.Enabled = memberPermission.Login;
                        mnuItemFill.Enabled = false;
                        mnuItemLost.Enabled = false;
                        mnuItemEffective.Enabled = memberPermission.Effective;
                        mnuItemLogout.Enabled = memberPermission.Logout;
                        mnuReturnMoney.Enabled = false;
                        break;
                    case "注销":
                        mnuItemLogin.Enabled = memberPermission.Login;
                        mnuItemFill.Enabled = false;
                        mnuItemLost.Enabled = false;
                        mnuItemEffective.Enabled = memberPermission.Effective;
                        mnuItemLogout.Enabled = false;
                        mnuReturnMoney.Enabled = false;
                        break;
                }
                // Once a row is selected, Edit and Delete depend only on the role and not on the
                // card state.
                mnuItemEdit.Enabled = memberPermission.Edit;
                mnuItemDelete.Enabled = memberPermission.Delete;
            }
            else
            {
                // With no row selected, only creating a new card stays possible, because every
                // other item acts on an existing card.
                mnuItemLogin.Enabled = memberPermission.Login;
                mnuItemFill.Enabled = false;
                mnuItemLost.Enabled = false;
                mnuItemEffective.Enabled = false;
                mnuItemLogout.Enabled = false;
                mnuReturnMoney.Enabled = false;
                mnuItemEdit.Enabled = false;
                mnuItemDelete.Enabled = false;
            }
            // Export follows the permission alone, whether or not a row is selected.
            mnuExcel.Enabled = memberPermission.ToExcel;
        }

        /// <summary>
        /// 检查权限
        /// </summary>
        private void CheckRolePermission()
        {
            GetRolePermission();

            // Each chained assignment sets the toolbar button and its context-menu twin from the
            // same flag, so the two always start in step.
            mnuItemLogin.Enabled = btnLogin.Enabled = memberPermission.Login;
            mnuItemFill.Enabled = btnFill.Enabled = memberPermission.Fill;
            mnuItemLost.Enabled = btnLost.Enabled = memberPermission.Lost;
            mnuItemEffective.Enabled = btnEffective.Enabled = memberPermission.Effective;
            mnuItemLogout.Enabled = btnLogout.Enabled = memberPermission.Logout;
            mnuReturnMoney.Enabled = btnReturnMoney.Enabled = memberPermission.ReturnMoney;

            // Hiding the Edit and Delete image columns is what keeps users without permission from
            // reaching the edit and delete paths in dgveMemberCard_CellClick.
            mnuItemEdit.Enabled = dgveMemberCard.Columns["Edit"].Visible = memberPermission.Edit;
            mnuItemDelete.Enabled = dgveMemberCard.Columns["Delete"].Visible = memberPermission.Delete;
        }

        /// <summary>
        /// 初始化表格
        /// </summary>
        private void InitMemberFillCash()
        {
            // Clears and rebuilds the fill grid's columns. DataPropertyName ties each column to a
            // field of the table from GetMemberFillCashByIdentity. The Name values "Cash" and
            // "IdentityCard" are also looked up by ShowMemberFillInfo and mnuFillExcel, so
            // renaming them breaks those methods.
            dgvMemberFillCash.Columns.Clear();

            NumTextColumn noCardIDColumn = new NumTextColumn();
            noCardIDColumn.HeaderText = "诊疗号";
            noCardIDColumn.DataPropertyName = "CardID";
            noCardIDColumn.Name = "CardID";
            dgvMemberFillCash.Columns.Add(noCardIDColumn);

            NumTextColumn noIdentityCardColumn = new NumTextColumn();
            noIdentityCardColumn.HeaderText = "身份证号";
            noIdentityCardColumn.DataPropertyName = "IdentityCard";
            noIdentityCardColumn.Name = "IdentityCard";
            dgvMemberFillCash.Columns.Add(noIdentityCardColumn);

            NumEditDataGridViewColumn moneyColumn = new NumEditDataGridViewColumn();
            // With the default caption, this header reads "充值额".
            moneyColumn.HeaderText = fillCaption + "额";
            moneyColumn.DataPropertyName = "Cash";
            moneyColumn.Name = "Cash";
            moneyColumn.DecimalLength = 2;
            dgvMemberFillCash.Columns.Add(moneyColumn);

            NumEditDataGridViewColumn surplusColumn = new NumEditDataGridViewColumn();
            surplusColumn.HeaderText = "余额";
            surplusColumn.DataPropertyName = "Surplus";
            surplusColumn.Name = "Surplus";
            surplusColumn.DecimalLength = 2;
            dgvMemberFillCash.Columns.Add(surplusColumn);

            CalendarColumn chargedDateColumn = new CalendarColumn();
            chargedDateColumn.HeaderText = fillCaption + "日期";
            chargedDateColumn.DataPropertyName = "FillDate";
            chargedDateColumn.Name = "FillDate";
            dgvMemberFillCash.Columns.Add(chargedDateColumn);

            DataGridViewTextBoxColumn operatorColumn = new DataGridViewTextBoxColumn();
            operatorColumn.HeaderText = "操作员";
            operatorColumn.DataPropertyName = "Worker";
            operatorColumn.Name = "Worker";
            dgvMemberFillCash.Columns.Add(operatorColumn);

            dgvMemberFillCash.RowHeadersWidth = 25;
        }

        /// <summary>
        /// 初始化表格
        /// </summary>
        private void InitMemberConsumption()
        {
            // Rebuilds the consumption grid. ShowMemberConsumptionInfo sums the "Fraction" and
            // "Consumption" columns, mnuItemDetail_Click reads "ConsumptionID" and
            // mnuConsumExcel_Click reads "IdentityCard", so these names must stay as they are.
            dgvMemberConsumption.Columns.Clear();

            NumTextColumn noCardIDColumn = new NumTextColumn();
            noCardIDColumn.HeaderText = "诊疗号";
            noCardIDColumn.DataPropertyName = "CardID";
            noCardIDColumn.Name = "CardID";
            dgvMemberConsumption.Columns.Add(noCardIDColumn);

            NumTextColumn noIdentityCardColumn = new NumTextColumn();
            noIdentityCardColumn.HeaderText = "身份证号";
            noIdentityCardColumn.DataPropertyName = "IdentityCard";
            noIdentityCardColumn.Name = "IdentityCard";
            dgvMemberConsumption.Columns.Add(noIdentityCardColumn);

            DataGridViewTextBoxColumn fractionColumn = new DataGridViewTextBoxColumn();
            fractionColumn.HeaderText = "积分";
            fractionColumn.DataPropertyName = "Fraction";
            fractionColumn.Name = "Fraction";
            dgvMemberConsumption.Columns.Add(fractionColumn);

            DataGridViewTextBoxColumn consumptionIDColumn = new DataGridViewTextBoxColumn();
            consumptionIDColumn.HeaderText = "消费号";
            consumptionIDColumn.DataPropertyName = "ConsumptionID";
            consumptionIDColumn.Name = "ConsumptionID";
            dgvMemberConsumption.Columns.Add(consumptionIDColumn);

            DataGridViewTextBoxColumn payWayColumn = new DataGridViewTextBoxColumn();
            payWayColumn.HeaderText = "结算方式";
            payWayColumn.DataPropertyName = "PayWayName";
            payWayColumn.Name = "PayWayName";
            dgvMemberConsumption.Columns.Add(payWayColumn);

            DataGridViewTextBoxColumn consumptionColumn = new DataGridViewTextBoxColumn();
            consumptionColumn.HeaderText = "消费额";
            consumptionColumn.DataPropertyName = "Consumption";
            consumptionColumn.Name = "Consumption";
            dgvMemberConsumption.Columns.Add(consumptionColumn);

            CalendarColumn payDataColumn = new CalendarColumn();
            payDataColumn.HeaderText = "消费日期";
            payDataColumn.DataPropertyName = "PayDate";
            payDataColumn.Name = "PayDate";
            dgvMemberConsumption.Columns.Add(payDataColumn);

            dgvMemberConsumption.RowHeadersWidth = 25;
        }

        /// <summary>
        /// 初始化表格
        /// </summary>
        private void InitMemberCard()
        {
            // Rebuilds the card grid with 17 data-bound columns plus the unbound "Edit" and
            // "Delete" image columns, 19 in all. GridColumnOrder, CheckMnuPermission, both
            // ShowData overloads and the click handlers all find columns by these Name values.
            dgveMemberCard.Columns.Clear();

            NumTextColumn noIDColumn = new NumTextColumn();
            noIDColumn.HeaderText = "诊疗号";
            noIDColumn.DataPropertyName = "ID";
            noIDColumn.Name = "ID";
            dgveMemberCard.Columns.Add(noIDColumn);

            NumTextColumn noIdentityCardColumn = new NumTextColumn();
            noIdentityCardColumn.HeaderText = "身份证号";
            noIdentityCardColumn.DataPropertyName = "IdentityCard";
            noIdentityCardColumn.Name = "IdentityCard";
            dgveMemberCard.Columns.Add(noIdentityCardColumn);

            DataGridViewTextBoxColumn nameColumn = new DataGridViewTextBoxColumn();
            nameColumn.HeaderText = "姓名";
            nameColumn.DataPropertyName = "Name";
            nameColumn.Name = "Name";
            dgveMemberCard.Columns.Add(nameColumn);

            DataGridViewTextBoxColumn sexColumn = new DataGridViewTextBoxColumn();
            sexColumn.HeaderText = "性别";
            sexColumn.DataPropertyName = "Sex";
            sexColumn.Name = "Sex";
            dgveMemberCard.Columns.Add(sexColumn);

            CalendarColumn specialtyColumn = new CalendarColumn();
            specialtyColumn.HeaderText = "出生日期";
            specialtyColumn.DataPropertyName = "Birthday";
            specialtyColumn.Name = "Birthday";
            dgveMemberCard.Columns.Add(specialtyColumn);

            DataGridViewTextBoxColumn telephoneColumn = new DataGridViewTextBoxColumn();
            telephoneColumn.HeaderText = "电话";
            telephoneColumn.DataPropertyName = "Telephone";
            telephoneColumn.Name = "Telephone";
            dgveMemberCard.Columns.Add(telephoneColumn);

            DataGridViewTextBoxColumn mobilephoneColumn = new DataGridViewTextBoxColumn();
            mobilephoneColumn.HeaderText = "手机";
            mobilephoneColumn.DataPropertyName = "Mobilephone";
            mobilephoneColumn.Name = "Mobilephone";
            dgveMemberCard.Columns.Add(mobilephoneColumn);

            DataGridViewTextBoxColumn addressColumn = new DataGridViewTextBoxColumn();
            addressColumn.HeaderText = "地址";
            addressColumn.DataPropertyName = "Address";
            addressColumn.Name = "Address";
            dgveMemberCard.Columns.Add(addressColumn);

            DataGridViewCheckBoxColumn isEffectiveColumn = new DataGridViewCheckBoxColumn();
            isEffectiveColumn.HeaderText = "是否启用";
            isEffectiveColumn.DataPropertyName = "IsEffective";
            isEffectiveColumn.Name = "IsEffective";
            dgveMemberCard.Columns.Add(isEffectiveColumn);

            // This column is bound to the points field Fraction and named "Fraction", whatever its
            // variable is called.
            DataGridViewTextBoxColumn cardIDColumn = new DataGridViewTextBoxColumn();
            cardIDColumn.HeaderText = "积分";
            cardIDColumn.DataPropertyName = "Fraction";
            cardIDColumn.Name = "Fraction";
            dgveMemberCard.Columns.Add(cardIDColumn);

            NumEditDataGridViewColumn issuedCollarsColumn = new NumEditDataGridViewColumn();
            issuedCollarsColumn.HeaderText = "余额";
            issuedCollarsColumn.DataPropertyName = "Cash";
            issuedCollarsColumn.Name = "Cash";
            issuedCollarsColumn.DecimalLength = 2;
            dgveMemberCard.Columns.Add(issuedCollarsColumn);

            NumEditDataGridViewColumn discountColumn = new NumEditDataGridViewColumn();
            discountColumn.HeaderText = "诊疗折扣";
            discountColumn.DataPropertyName = "Discount";
            discountColumn.Name = "Discount";
            dgveMemberCard.Columns.Add(discountColumn);

            CalendarColumn issuedDateColumn = new CalendarColumn();
            issuedDateColumn.HeaderText = "申请时间";
            issuedDateColumn.DataPropertyName = "LoginDate";
            issuedDateColumn.Name = "LoginDate";
            dgveMemberCard.Columns.Add(issuedDateColumn);

            CalendarColumn chargedDateColumn = new CalendarColumn();
            chargedDateColumn.HeaderText = "修改时间";
            chargedDateColumn.DataPropertyName = "StateChangeDate";
            chargedDateColumn.Name = "StateChangeDate";
            dgveMemberCard.Columns.Add(chargedDateColumn);

            DataGridViewTextBoxColumn remarksColumn = new DataGridViewTextBoxColumn();
            remarksColumn.HeaderText = "备注";
            remarksColumn.DataPropertyName = "Remarks";
            remarksColumn.Name = "Remarks";
            dgveMemberCard.Columns.Add(remarksColumn);

            DataGridViewTextBoxColumn operatorColumn = new DataGridViewTextBoxColumn();
            operatorColumn.HeaderText = "操作员";
            operatorColumn.DataPropertyName = "Worker";
            operatorColumn.Name = "Worker";
            dgveMemberCard.Columns.Add(operatorColumn);

            DataGridViewTextBoxColumn cardStateColumn = new DataGridViewTextBoxColumn();
            cardStateColumn.HeaderText = "状态";
            cardStateColumn.DataPropertyName = "CardState";
            cardStateColumn.Name = "CardState";
            dgveMemberCard.Columns.Add(cardStateColumn);

            // The image columns have no DataPropertyName, so every row shows the same icon.
            // dgveMemberCard_CellClick tells clicks on them apart by the column Name, "Edit" or
            // "Delete".
            DataGridViewImageColumn ImgEdit = new DataGridViewImageColumn();
            ImgEdit.HeaderText = "修改";
            ImgEdit.Name = "Edit";
            ImgEdit.Image = Properties.Resources.FORMATED;
            ImgEdit.ImageLayout = DataGridViewImageCellLayout.Zoom;
            dgveMemberCard.Columns.Add(ImgEdit);

            DataGridViewImageColumn ImgDelete = new DataGridViewImageColumn();
            ImgDelete.HeaderText = "删除";
            ImgDelete.Name = "Delete";
            ImgDelete.ImageLayout = DataGridViewImageCellLayout.Zoom;
            ImgDelete.Image = Properties.Resources.Delete1;
            dgveMemberCard.Columns.Add(ImgDelete);

            dgveMemberCard.RowHeadersWidth = 25;
        }

        /// <summary>
        /// 初始化数据
        /// </summary>
        private void Init()
        {
            try
            {
                // The default creation-date window is seven whole days. If today is day D, begin
                // is D-6 at midnight and end is D. btnFind_Click then adds one day to the end, so
                // the query keeps LoginDate from D-6 inclusive up to D+1 midnight exclusive.
                dtpBegain.Value = DateTime.Now.Date.AddDays(-6);
                dtpEndDate.Value = DateTime.Now.Date;

                InitMemberCard();
                InitMemberConsumption();
                InitMemberFillCash();
                // Setting Checked raises rdoID_CheckedChanged, which enables txtID before the
                // first search runs.
                rdoID.Checked = true;
                // The Load handler runs this same search again once the form loads.
                btnFind_Click(null, null);
                // ShowData already applies the order after a successful search. btnFind_Click
                // catches its own exceptions, so this call still sets the order and widths even
                // when the search failed.
                GridColumnOrder();

                // Init is the only place these handlers are attached, so each form instance
                // subscribes once.
                dgveMemberCard.ExcelCompelete += Completing;
                dgvMemberFillCash.ExcelCompelete +=Completing;
                dgvMemberConsumption.ExcelCompelete +=Completing;
                ReportTemplate.Completed+=Completing;
            }
            catch (Exception ex)
            {
                // Any failure while building the grids or searching is only reported here. The
                // constructor then goes on to CheckRolePermission.
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 调整表格处理
        /// </summary>
        private void GridColumnOrder()
        {
            // DisplayIndex changes only where each column appears on screen. The Columns
            // collection keeps the order InitMemberCard added them in, and the 19 columns take
            // display positions 0 through 18.
            dgveMemberCard.Columns["IsEffective"].DisplayIndex = 0;
            dgveMemberCard.Columns["CardState"].DisplayIndex = 1;
            dgveMemberCard.Columns["Cash"].DisplayIndex = 2;
            dgveMemberCard.Columns["Fraction"].DisplayIndex = 3;
            dgveMemberCard.Columns["Discount"].DisplayIndex = 4;
            dgveMemberCard.Columns["Name"].DisplayIndex = 5;
            dgveMemberCard.Columns["Sex"].DisplayIndex = 6;
            dgveMemberCard.Columns["Birthday"].DisplayIndex = 7;
            dgveMemberCard.Columns["Telephone"].DisplayIndex = 8;
            dgveMemberCard.Columns["Mobilephone"].DisplayIndex = 9;
            dgveMemberCard.Columns["Address"].DisplayIndex = 10;
            dgveMemberCard.Columns["ID"].DisplayIndex = 11;
            dgveMemberCard.Columns["IdentityCard"].DisplayIndex = 12;
            dgveMemberCard.Columns["LoginDate"].DisplayIndex = 13;
            dgveMemberCard.Columns["StateChangeDate"].DisplayIndex = 14;
            dgveMemberCard.Columns["Remarks"].DisplayIndex = 15;
            dgveMemberCard.Columns["Worker"].DisplayIndex = 16;
            dgveMemberCard.Columns["Edit"].DisplayIndex = 17;
            dgveMemberCard.Columns["Delete"].DisplayIndex = 18;

            // Telephone, Mobilephone, Address and Remarks are the four columns not given a width
            // here, so they keep the grid's default width.
            dgveMemberCard.Columns["ID"].Width = 130;
            dgveMemberCard.Columns["IdentityCard"].Width = 130;
            dgveMemberCard.Columns["Name"].Width = 70;
            dgveMemberCard.Columns["Sex"].Width = 40;
            dgveMemberCard.Columns["Birthday"].Width = 70;
            dgveMemberCard.Columns["LoginDate"].Width = 70;
            dgveMemberCard.Columns["Cash"].Width = 50;
            dgveMemberCard.Columns["Fraction"].Width = 50;
            dgveMemberCard.Columns["Discount"].Width = 40;
            dgveMemberCard.Columns["StateChangeDate"].Width = 70;
            dgveMemberCard.Columns["IsEffective"].Width = 40;
            dgveMemberCard.Columns["CardState"].Width = 40;
            dgveMemberCard.Columns["Worker"].Width = 70;
            dgveMemberCard.Columns["Edit"].Width = 40;
            dgveMemberCard.Columns["Delete"].Width = 40;
        }

        /// <summary>
        /// 显示DataTable数据
        /// </summary>
        /// <param name="datatbl">显示的数据</param>
        private void ShowData(DataTable datatbl)
        {
            // The total has to be computed after binding, because ShowMemberCardCash reads the
            // grid rows rather than the table.
            dgveMemberCard.DataSource = datatbl;

            GridColumnOrder();
            ShowMemberCardCash();
        }

        /// <summary>
        /// 显示实体类数据
        /// </summary>
        /// <param name="memberCard">显示的数据</param>
        private void ShowData(MemberCard memberCard)
        {
            // Updates the selected row's cells in place from the card returned by the edit dialog,
            // without running a new query. It needs at least one selected row, since
            // SelectedRows[0] throws otherwise. Dates are written as "yyyy-MM-dd" text. CardState,
            // StateChangeDate and the total label in lblCardCash are left as they were.
            dgveMemberCard.SelectedRows[0].Cells["Address"].Value = memberCard.Address;
            dgveMemberCard.SelectedRows[0].Cells["Birthday"].Value = memberCard.Birthday.ToString("yyyy-MM-dd");
            dgveMemberCard.SelectedRows[0].Cells["Cash"].Value = memberCard.Cash;
            dgveMemberCard.SelectedRows[0].Cells["Discount"].Value = memberCard.Discount;
            dgveMemberCard.SelectedRows[0].Cells["Fraction"].Value = memberCard.Fraction;
            dgveMemberCard.SelectedRows[0].Cells["Id"].Value = memberCard.Id;
            dgveMemberCard.SelectedRows[0].Cells["IdentityCard"].Value = memberCard.IdentityCard;
            dgveMemberCard.SelectedRows[0].Cells["IsEffective"].Value = memberCard.IsEffective;
            dgveMemberCard.SelectedRows[0].Cells["LoginDate"].Value = memberCard.LoginDate.ToString("yyyy-MM-dd");
            dgveMemberCard.SelectedRows[0].Cells["Mobilephone"].Value = memberCard.Mobilephone;
            dgveMemberCard.SelectedRows[0].Cells["Name"].Value = memberCard.Name;
            dgveMemberCard.SelectedRows[0].Cells["Remarks"].Value = memberCard.Remarks;
            // A true Sex value shows "男" and false shows "女".
            if (memberCard.Sex)
                dgveMemberCard.SelectedRows[0].Cells["Sex"].Value = "男";
            else
                dgveMemberCard.SelectedRows[0].Cells["Sex"].Value = "女";
            dgveMemberCard.SelectedRows[0].Cells["Telephone"].Value = memberCard.Telephone;
            dgveMemberCard.SelectedRows[0].Cells["Worker"].Value = memberCard.Worker;
        }

        /// <summary>
        /// 统计诊疗卡金额
        /// </summary>
        private void ShowMemberCardCash()
        {
            // Adds up the Cash cell of every grid row, skipping database nulls. For example, rows
            // holding 10.5, DBNull and 20 give "30.50". AllowUserToAddRows is off, so no empty
            // new-row placeholder is counted.
            decimal cardCash = 0;
            foreach (DataGridViewRow cashRow in dgveMemberCard.Rows)
            {
                if (cashRow.Cells["Cash"].Value != DBNull.Value)
                    cardCash += Convert.ToDecimal(cashRow.Cells["Cash"].Value);
            }

            this.lblCardCash.Text = string.Format("总金额： {0} 元", cardCash.ToString("0.00"));
        }

        /// <summary>
        /// 统计诊疗卡信息
        /// </summary>
        private void ShowMemberCardsInfo()
        {
            // Fetches per-state card counts as rows with CardState and MemberCount. The call takes
            // no filter, so these counts do not follow the search conditions. Callers refresh it
            // only for an empty-text search in the ID, identity card or name modes; in every other
            // case the label keeps its old text.
            DataTable memberCardInfoTbl = memberCardFCD.GetMemberCardsStateInfo();
            string stateTxt = "";
            foreach (DataRow stateRow in memberCardInfoTbl.Rows)
            {
                stateTxt += string.Format("  卡{0}:{1} 张　", stateRow["CardState"].ToString(), stateRow["MemberCount"].ToString());
            }

            lblCardInfo.Text = stateTxt;
        }

        /// <summary>
        /// 统计充值记录信息
        /// </summary>
        private void ShowMemberFillInfo()
        {
            // The fill count is the grid's row count, and AllowUserToAddRows is off, so no
            // placeholder row is counted.
            int fillCounts = dgvMemberFillCash.RowCount;
            lblFillTimes.Text = string.Format(fillCaption + "次数：{0}　次", fillCounts);
            // Unlike the card total, this sum is a float printed without a fixed format. For
            // example, 100 plus 50.5 shows as "150.5", not "150.50".
            float fillSum = 0;
            for (int i = 0; i < fillCounts; i++)
            {
                if (dgvMemberFillCash.Rows[i].Cells["Cash"].Value != DBNull.Value)
                    fillSum += Convert.ToSingle(dgvMemberFillCash.Rows[i].Cells["Cash"].Value);
            }
            lblFillSum.Text = string.Format(fillCaption + "总额：{0} 元", fillSum);
        }

        /// <summary>
        /// 统计积费记录信息
        /// </summary>
        private void ShowMemberConsumptionInfo()
        {
            // Counts the consumption rows and sums their points and amounts as floats. Both values
            // are shown with default float formatting.
            int consumCounts = dgvMemberConsumption.RowCount;
            lblConsumptionTimes.Text = string.Format("消费次数：{0}次", consumCounts);
            float fractionSum = 0, consumSum = 0;
            for (int i = 0; i < consumCounts; i++)
            {
                fractionSum += Convert.ToSingle(dgvMemberConsumption.Rows[i].Cells["Fraction"].Value);
                consumSum += Convert.ToSingle(dgvMemberConsumption.Rows[i].Cells["Consumption"].Value);
            }
            lblFraction.Text = string.Format("总积分：{0}分", fractionSum);
            lblConsumption.Text = string.Format("消费总额：{0}元", consumSum);
        }

        /// <summary>
        /// 删除当前诊疗卡
        /// </summary>
        private void Delete()
        {
            // Nothing happens unless a row is selected and the user confirms the prompt, which
            // shows the card's name.
            if (dgveMemberCard.SelectedRows.Count > 0)   //先判断是否有数据
            {
                if (MessageBox.Show(
                    string.Format("确定删除［{0}］吗？", dgveMemberCard.SelectedRows[0].Cells["Name"].Value.ToString()),
                    "提示：",
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    string identityCard = dgveMemberCard.SelectedRows[0].Cells["IdentityCard"].Value.ToString();
                    // The card is deleted by identity card number first. Only when that reports at
                    // least one affected row is the grid row removed and the card's fill-cash and
                    // consumption records deleted. If the card delete affects nothing, its history
                    // is kept.
                    if (memberCardFCD.DeleteMemberCard(identityCard) > 0)
                    {
                        dgveMemberCard.Rows.Remove(dgveMemberCard.SelectedRows[0]);
                        memberCardFCD.DeleteMemberFillCash(identityCard);
                        memberCardFCD.DeleteMemberConsumption(identityCard);
                    }
                }
            }
        }

        /// <summary>
        /// 将输入转换为查询条件中的数值
        /// </summary>
        private static string ToSqlNumber(string text)
        {
            // Turns user text into a number literal for the WHERE clause. It parses with the
            // current culture, falls back to 0 when parsing fails, and writes the result with the
            // invariant culture so the decimal separator is always '.'. For example, "abc" or ""
            // gives "0", and "12,5" under a culture whose separator is a comma gives "12.5". Only
            // this formatted number, never the raw text, goes into the Cash and Fraction
            // conditions.
            decimal number;
            if (!decimal.TryParse(text, out number))
            {
                number = 0;
            }
            return number.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endregion

        #region 按钮事件

        /// <summary>
        /// Opens the new-card dialog and reloads the grid afterwards, whatever the dialog returned.
        /// </summary>
        private void btnLogin_Click(object sender, EventArgs e)
        {
            try
            {
                MemberCardLogin mcl = new MemberCardLogin();
                mcl.ShowDialog();
                mnuItemRefresh_Click(null, null);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Opens the fill dialog with no card given, then reloads the grid.
        /// </summary>
        private void btnFill_Click(object sender, EventArgs e)
        {
            MemberCardFill mcf = new MemberCardFill();
            mcf.ShowDialog();
            mnuItemRefresh_Click(null, null);
        }

        /// <summary>
        /// Opens the log dialog in Lost mode without an identity card, unlike mnuItemLost_Click,
        /// which passes the selected card.
        /// </summary>
        private void btnLost_Click(object sender, EventArgs e)
        {
            try
            {
                MemberCardLog mcl = new MemberCardLog(MemberCardLog.FormType.Lost);
                mcl.ShowDialog();
                mnuItemRefresh_Click(null, null);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Opens the log dialog in Logout mode without an identity card, then reloads the grid.
        /// </summary>
        private void btnLogout_Click(object sender, EventArgs e)
        {
            try
            {
                MemberCardLog mcl = new MemberCardLog(MemberCardLog.FormType.Logout);
                mcl.ShowDialog();
                mnuItemRefresh_Click(null, null);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 查找
        /// </summary>
        private void btnFind_Click(object sender, EventArgs e)
        {
            try
            {
                // The search always shows the card tab. If this changes the index,
                // tabMember_SelectedIndexChanged runs, and its card-page case does nothing.
                tabMember.SelectedIndex = 0;

                DataTable datatbl = new DataTable();

                string strwhere = "";

                // The end bound is the midnight after dtpEndDate, so the whole end day is
                // included. The dates reach the SQL text through String.Format's default DateTime
                // formatting.
                if (chkCreateDate.Checked)
                {
                    strwhere = String.Format(" where LoginDate>='{0}' and LoginDate<'{1}' ", dtpBegain.Value, dtpEndDate.Value.AddDays(1));

                }

                // All five radio buttons sit in panel9, so they form one group and only one of
                // these separate ifs matches on a given search.
                if (rdoID.Checked)
                {
                    // An empty box falls back to the full list under the date filter and refreshes
                    // the state summary. A typed value uses the ID lookup and ignores the date
                    // window.
                    if (txtID.Text == "")
                    {
                        datatbl = memberCardFCD.GetMemberCard(strwhere);
                        lblRecord.Text = String.Format("诊疗卡数：{0} 人", datatbl.Rows.Count);
                        ShowData(datatbl);

                        ShowMemberCardsInfo();
                    }
                    else
                    {
                        datatbl = memberCardFCD.GetMemberCardByID(txtID.Text);
                        lblRecord.Text = String.Format("诊疗卡数：{0} 人", datatbl.Rows.Count);
                        ShowData(datatbl);
                    }
                }
                // Same pattern as the ID mode, keyed on the identity card number.
                if (rdoIdentityCard.Checked)
                {
                    if (txtIdentityCard.Text == "")
                    {
                        datatbl = memberCardFCD.GetMemberCard(strwhere);
                        lblRecord.Text = String.Format("诊疗卡数：{0} 人", datatbl.Rows.Count);
                        ShowData(datatbl);

                        ShowMemberCardsInfo();
                    }
                    else
                    {
                        datatbl = memberCardFCD.GetMemberCardByIdentity(txtIdentityCard.Text);
                        lblRecord.Text = String.Format("诊疗卡数：{0} 人", datatbl.Rows.Count);
                        ShowData(datatbl);
                    }
                }
                // Same pattern as the ID mode, keyed on the name.
                if (rdoName.Checked)
                {
                    if (txtName.Text == "")
                    {
                        datatbl = memberCardFCD.GetMemberCard(strwhere);
                        lblRecord.Text = String.Format("诊疗卡数：{0} 人", datatbl.Rows.Count);
                        ShowData(datatbl);

                        ShowMemberCardsInfo();
                    }
                    else
                    {
                        datatbl = memberCardFCD.GetMemberCardByName(txtName.Text);
                        lblRecord.Text = String.Format("诊疗卡数：{0} 人", datatbl.Rows.Count);
                        ShowData(datatbl);
                    }
                }
                // The Cash clause is appended to the date clause when that exists, or starts its
                // own " where" otherwise. The range is inclusive at both ends and sorted by Cash.
                // For example, start "0.00" and end "50.00" with the date filter off give " where
                // Cash>=0.00 and Cash<=50.00 order by Cash ".
                if (rdoCash.Checked)
                {
                    string sqlWhere = "";
                    // Equal texts produce a single equality test instead of a range. The
                    // comparison is on raw text, so "5" and "5.0" count as different and give the
                    // range 5..5, which matches the same rows.
                    if (this.txtEndCash.Text == this.txtStartCash.Text)
                    {
                        if (String.IsNullOrEmpty(strwhere))
                        {
                            sqlWhere = String.Format(" where Cash={0} order by Cash ", ToSqlNumber(txtEndCash.Text));
                        }
                        else
                        {
                            sqlWhere = strwhere + String.Format(" and Cash={0} order by Cash ", ToSqlNumber(txtEndCash.Text));
                        }
                    }
                    else
                    {
                        if (String.IsNullOrEmpty(strwhere))
                        {
                            sqlWhere = String.Format(" where Cash>={0} and Cash<={1} order by Cash ", ToSqlNumber(txtStartCash.Text), ToSqlNumber(txtEndCash.Text));
                        }
                        else
                        {
                            sqlWhere = strwhere + String.Format(" and Cash>={0} and Cash<={1} order by Cash ", ToSqlNumber(txtStartCash.Text), ToSqlNumber(txtEndCash.Text));
                        }
                    }

                    datatbl = memberCardFCD.GetMemberCard(sqlWhere);
                    // Both range modes report the count with the "会员数" wording instead of "诊疗卡数".
                    // Neither refreshes the state summary.
                    lblRecord.Text = String.Format("会员数：{0} 人", datatbl.Rows.Count);
                    ShowData(datatbl);
                }
                // Same construction as the Cash mode, applied to the points column Fraction.
                if (rdoFraction.Checked)
                {
                    string sqlWhere = "";
                    if (this.txtStartFraction.Text == this.txtEndFraction.Text)
                    {
                        if (String.IsNullOrEmpty(strwhere))
                        {
                            sqlWhere = String.Format(" where Fraction={0} order by Fraction ", ToSqlNumber(txtEndFraction.Text));
                        }
                        else
                        {
                            sqlWhere = strwhere + String.Format(" and Fraction={0} order by Fraction ", ToSqlNumber(txtEndFraction.Text));
                        }
                    }
                    else
                    {
                        if (String.IsNullOrEmpty(strwhere))
                        {
                            sqlWhere = String.Format(" where Fraction>={0} and Fraction<={1} order by Fraction ", ToSqlNumber(txtStartFraction.Text), ToSqlNumber(txtEndFraction.Text));
                        }
                        else
                        {
                            sqlWhere = strwhere + String.Format(" and Fraction>={0} and Fraction<={1} order by Fraction ", ToSqlNumber(txtStartFraction.Text), ToSqlNumber(txtEndFraction.Text));
                        }
                    }

                    datatbl = memberCardFCD.GetMemberCard(sqlWhere);
                    lblRecord.Text = String.Format("会员数：{0} 人", datatbl.Rows.Count);
                    ShowData(datatbl);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 启用
        /// </summary>
        private void btnEffective_Click(object sender, EventArgs e)
        {
            try
            {

                // After the dialog closes this calls btnFind_Click directly, which has the same
                // effect as mnuItemRefresh_Click.
                MemberCardLog mcl = new MemberCardLog(MemberCardLog.FormType.Enable);
                mcl.ShowDialog();
                btnFind_Click(null, null);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        /// <summary>
        /// CheckedChanged fires on the button being checked and on the one being unchecked, so the
        /// previous mode's text box is disabled as the new one is enabled.
        /// </summary>
        private void rdoID_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoID.Checked)
                this.txtID.Enabled = true;
            else
                this.txtID.Enabled = false;
        }

        /// <summary>
        /// Keeps the identity-card box usable only while its mode is selected.
        /// </summary>
        private void rdoIdentityCard_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoIdentityCard.Checked)
                this.txtIdentityCard.Enabled = true;
            else
                this.txtIdentityCard.Enabled = false;
        }

        /// <summary>
        /// Keeps the name box usable only while its mode is selected.
        /// </summary>
        private void rdoName_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoName.Checked)
                this.txtName.Enabled = true;
            else
                this.txtName.Enabled = false;
        }

        /// <summary>
        /// Loads the history for whichever tab is now shown, using the selected card. With no
        /// selection, the ID, identity card and name stay empty strings and are passed to the
        /// queries as they are.
        /// </summary>
        private void tabMember_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                string cardIDTxt = "", cardNoTxt = "", nameTxt = "";
                if (dgveMemberCard.SelectedRows.Count > 0)
                {
                    DataGridViewRow cardRow = dgveMemberCard.SelectedRows[0];
                    cardIDTxt = cardRow.Cells["ID"].Value.ToString();
                    cardNoTxt = cardRow.Cells["IdentityCard"].Value.ToString();
                    nameTxt = cardRow.Cells["Name"].Value.ToString();
                }

                switch (this.tabMember.TabPages[tabMember.SelectedIndex].Name)
                {
                    case "tabMemberCardPage":
                        break;
                    case "tabMemberFillCashPage":
                        // Fill history is looked up by identity card number alone, then the count
                        // and sum labels are refreshed.
                        dgvMemberFillCash.DataSource = memberCardFCD.GetMemberFillCashByIdentity(cardNoTxt);
                        ShowMemberFillInfo();
                        break;
                    case "tabMemberConsumptionPage":
                        // Search and report act on the selected card, so both are disabled when
                        // there is none.
                        if (dgveMemberCard.SelectedRows.Count > 0)
                        {
                            btnSearch.Enabled = true;
                            btnReport.Enabled = true;
                        }
                        else
                        {
                            btnSearch.Enabled = false;
                            btnReport.Enabled = false;
                        }
                        this.lblName.Text = nameTxt;
                        // Each time the tab is entered, the range resets to one year back through
                        // today. The query's end bound is the midnight after today, so today's
                        // consumption is included.
                        dtpEnd.Value = DateTime.Now.Date;
                        dtpStart.Value = DateTime.Now.Date.AddYears(-1);
                        dgvMemberConsumption.DataSource = memberCardFCD.GetMemberConsumption(cardIDTxt, cardNoTxt, dtpStart.Value, dtpEnd.Value.Date.AddDays(1));
                        ShowMemberConsumptionInfo();
                        break;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 鼠标单击表格处理
        /// </summary>
        private void dgveMemberCard_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Negative indexes mean a header was clicked, which has no card row to act on.
                if (e.RowIndex >= 0 & e.ColumnIndex >= 0)
                {
                    string identityCard = dgveMemberCard.Rows[e.RowIndex].Cells["IdentityCard"].Value.ToString();

                    // Only the Edit and Delete image columns react. Clicks on any other column are
                    // ignored after the identity card is read.
                    switch (dgveMemberCard.Columns[e.ColumnIndex].Name)
                    {
                        case "Delete":
                            Delete();
                            break;
                        // Opens the edit dialog for the clicked row. The grid is not updated when
                        // it closes, unlike after a double-click edit.
                        case "Edit":
                            MemberCardLogin memberCardLogin = new MemberCardLogin(identityCard);
                            memberCardLogin.ShowDialog();
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 鼠标双击修改当前诊疗卡
        /// </summary>
        private void dgveMemberCard_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex > -1)
                {
                    // Only roles with Edit permission can edit by double-clicking. The grid uses
                    // FullRowSelect without MultiSelect, so the double-clicked row is the selected
                    // row that ShowData writes into.
                    if (e.RowIndex >= 0 & memberPermission.Edit)
                    {
                        string identityCard = dgveMemberCard.Rows[e.RowIndex].Cells["IdentityCard"].Value.ToString();

                        MemberCardLogin memberCardLogin = new MemberCardLogin(identityCard);
                        // OK patches the row in place from CurMemberCard. Any other result reloads
                        // the whole grid.
                        if (memberCardLogin.ShowDialog() == DialogResult.OK)
                        {
                            ShowData(memberCardLogin.CurMemberCard);
                        }
                        else
                        {
                            mnuItemRefresh_Click(null, null);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void MemberCardFrm_Load(object sender, EventArgs e)
        {
            // Runs the search again after the constructor's Init, so the grid reflects the data as
            // the form is shown.
            btnFind_Click(null, null);
        }

        private void dgveMemberCard_MouseDown(object sender, MouseEventArgs e)
        {
            // The menu items are re-evaluated on every right-click so they match the current
            // selection. The mouse position is converted to the form's client coordinates, because
            // Show is given the form as its reference control.
            if (e.Button == MouseButtons.Right)
            {
                CheckMnuPermission();
                cmsMember.Show(this, PointToClient(Control.MousePosition));
            }
        }

        /// <summary>
        /// Opens the new-card dialog. The grid is not reloaded afterwards.
        /// </summary>
        private void mnuItemLogin_Click(object sender, EventArgs e)
        {
            MemberCardLogin memberCardLogin = new MemberCardLogin();
            memberCardLogin.ShowDialog();
        }

        private void mnuItemFill_Click(object sender, EventArgs e)
        {
            try
            {
                // Fills the selected card, passing its identity card to the dialog, then reloads
                // the grid.
                if (this.dgveMemberCard.SelectedRows.Count > 0)
                {
                    string identityCard = this.dgveMemberCard.SelectedRows[0].Cells["IdentityCard"].Value.ToString();
                    MemberCardFill memberCardFill = new MemberCardFill(identityCard);
                    memberCardFill.ShowDialog();
                    mnuItemRefresh_Click(null, null);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void mnuItemLost_Click(object sender, EventArgs e)
        {
            try
            {
                // Marks the selected card lost, then reruns the search directly.
                if (dgveMemberCard.SelectedRows.Count > 0)
                {
                    string identityCard = dgveMemberCard.SelectedRows[0].Cells["IdentityCard"].Value.ToString();
                    MemberCardLog mcl = new MemberCardLog(MemberCardLog.FormType.Lost,identityCard);
                    mcl.ShowDialog();
                    btnFind_Click(null, null);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void mnuItemEffective_Click(object sender, EventArgs e)
        {
            try
            {
                // Re-enables the selected card, then reloads the grid.
                if (dgveMemberCard.SelectedRows.Count > 0)
                {
                    string identityCard = dgveMemberCard.SelectedRows[0].Cells["IdentityCard"].Value.ToString();
                    MemberCardLog mcl = new MemberCardLog(MemberCardLog.FormType.Enable, identityCard);
                    mcl.ShowDialog();
                    mnuItemRefresh_Click(null, null);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void mnuItemLogout_Click(object sender, EventArgs e)
        {
            try
            {
                // Cancels the selected card, then reruns the search directly.
                if (dgveMemberCard.SelectedRows.Count > 0)
                {
                    string identityCard = dgveMemberCard.SelectedRows[0].Cells["IdentityCard"].Value.ToString();
                    MemberCardLog mcl = new MemberCardLog(MemberCardLog.FormType.Logout , identityCard);
                    mcl.ShowDialog();
                    btnFind_Click(null, null);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Used across the form as the common reload after a dialog closes. btnFind_Click already
        /// catches its own exceptions, so this outer handler rarely has anything to catch.
        /// </summary>
        private void mnuItemRefresh_Click(object sender, EventArgs e)
        {
            try
            {
                btnFind_Click(null, null);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Same OK-patches, otherwise-reload pattern as the double-click edit. Permission here
        /// comes from the menu item being enabled by CheckMnuPermission.
        /// </summary>
        private void mnuItemEdit_Click(object sender, EventArgs e)
        {
            try
            {
                if (dgveMemberCard.SelectedRows.Count > 0)
                {
                    string identityCard = dgveMemberCard.SelectedRows[0].Cells["IdentityCard"].Value.ToString();
                    MemberCardLogin memberCardLogin = new MemberCardLogin(identityCard);
                    if (memberCardLogin.ShowDialog() == DialogResult.OK)
                    {
                        ShowData(memberCardLogin.CurMemberCard);
                    }
                    else
                    {
                        mnuItemRefresh_Click(null, null);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Deletes the selected card after the same confirmation Delete always asks for.
        /// </summary>
        private void mnuItemDelete_Click(object sender, EventArgs e)
        {
            try
            {
                Delete();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        //按下多回车查找
        private void txtID_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                // Each search box is enabled only while its radio button is checked, so pressing
                // Enter searches in the mode that box belongs to.
                if (e.KeyCode == Keys.Return)
                {
                    btnFind_Click(null, null);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        //按下多回车查找
        private void txtIdentityCard_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    btnFind_Click(null, null);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        //按下多回车查找
        private void txtName_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    btnFind_Click(null, null);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void dgvMemberConsumption_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // The detail item needs only rows to exist. Export also needs ToExcel permission.
                if (dgvMemberConsumption.RowCount > 0)
                {
                    mnuItemDetail.Enabled = true;
                    mnuConsumExcel.Enabled = memberPermission.ToExcel;
                }
                else
                {
                    mnuItemDetail.Enabled = false;
                    mnuConsumExcel.Enabled = false;
                }
                cmsConsumption.Show(this, PointToClient(Control.MousePosition));
            }
        }

        private void mnuItemDetail_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens the item list for the selected consumption record by its ConsumptionID.
                if (dgvMemberConsumption.SelectedRows.Count > 0)
                {
                    string consumptionID = dgvMemberConsumption.SelectedRows[0].Cells["ConsumptionID"].Value.ToString();
                    RetailList rl = new RetailList(consumptionID);
                    rl.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void dgveMemberCard_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // KeyData includes modifier keys, so only a plain Delete press matches. For
                // example, Shift+Delete does nothing.
                if (e.KeyData == Keys.Delete)
                {
                    Delete();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Opens the rebate dialog without a card and does not reload the grid.
        /// </summary>
        private void btnReturnMoney_Click(object sender, EventArgs e)
        {
            ReturnMoneyFrm returnMoneyFrm = new ReturnMoneyFrm();
            returnMoneyFrm.ShowDialog();
        }

        private void mnuReturnMoney_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens the rebate dialog for the selected card, then reloads the grid.
                if (this.dgveMemberCard.SelectedRows.Count > 0)
                {
                    string identityCard = this.dgveMemberCard.SelectedRows[0].Cells["IdentityCard"].Value.ToString();
                    ReturnMoneyFrm returnMoneyFrm = new ReturnMoneyFrm(identityCard);
                    returnMoneyFrm.ShowDialog();
                    mnuItemRefresh_Click(null, null);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void mnuExcel_Click(object sender, EventArgs e)
        {
            // The file name is "诊疗卡记录" followed by the two-digit year, month and day. The form is
            // passed along with it.
            dgveMemberCard.ToExcel("诊疗卡记录" + DateTime.Now.ToString("yyMMdd"), this);
        }

        private void mnuConsumExcel_Click(object sender, EventArgs e)
        {
            try
            {
                // The consumption grid holds one card's records, so the first row's identity card
                // names the file. With no rows, the generic "诊疗卡" prefix is used.
                string identityCard = "诊疗卡";
                if (this.dgvMemberConsumption.RowCount > 0)
                    identityCard = this.dgvMemberConsumption.Rows[0].Cells["IdentityCard"].Value.ToString();

                dgvMemberConsumption.ToExcel(identityCard + "消费记录" + DateTime.Now.ToString("yyMMdd"), this);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void dgvMemberFillCash_MouseDown(object sender, MouseEventArgs e)
        {
            // Export is offered only when rows exist and the role has ToExcel permission.
            if (e.Button == MouseButtons.Right)
            {
                if (dgvMemberFillCash.RowCount > 0)
                    this.mnuFillExcel.Enabled = memberPermission.ToExcel;
                else
                    this.mnuFillExcel.Enabled = false;

                cmsFill.Show(this, PointToClient(Control.MousePosition));
            }
        }

        private void mnuFillExcel_Click(object sender, EventArgs e)
        {
            // Names the file after the first row's identity card, the fill caption and the current
            // date, or after "诊疗卡" when the grid is empty.
            string identityCard = "诊疗卡";
            if (this.dgvMemberFillCash.RowCount > 0)
            {
                identityCard = this.dgvMemberFillCash.Rows[0].Cells["IdentityCard"].Value.ToString();
            }

            dgvMemberFillCash.ToExcel(identityCard + fillCaption + "记录" + DateTime.Now.ToString("yyMMdd"), this);
        }

        /// <summary>
        /// Re-queries consumption for the currently selected card. The selection is read now, so it
        /// may differ from the card that was selected when the tab was opened.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            try
            {
                string cardIDTxt = "", cardNoTxt = "";
                if (dgveMemberCard.SelectedRows.Count > 0)
                {
                    DataGridViewRow cardRow = dgveMemberCard.SelectedRows[0];
                    cardIDTxt = cardRow.Cells["ID"].Value.ToString();
                    cardNoTxt = cardRow.Cells["IdentityCard"].Value.ToString();
                }

                // Uses whatever range is in the pickers, which may have been changed since the
                // page was opened. The end day is included: the bound is the midnight after it.
                dgvMemberConsumption.DataSource = memberCardFCD.GetMemberConsumption(cardIDTxt, cardNoTxt, dtpStart.Value, dtpEnd.Value.Date.AddDays(1));
                // Recomputes the count, points and amount labels for the newly bound rows.
                ShowMemberConsumptionInfo();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Prints the consumption report for the selected card. It uses the name label filled when
        /// the tab was entered and passes dtpEnd as picked, without the one-day extension the grid
        /// query adds; how that end bound is treated is up to MemberConsumptionReport.
        /// </summary>
        private void btnReport_Click(object sender, EventArgs e)
        {
            try
            {
                string cardIDTxt = "", cardNoTxt = "";
                if (dgveMemberCard.SelectedRows.Count > 0)
                {
                    DataGridViewRow cardRow = dgveMemberCard.SelectedRows[0];
                    cardIDTxt = cardRow.Cells["ID"].Value.ToString();
                    cardNoTxt = cardRow.Cells["IdentityCard"].Value.ToString();
                }

                ReportTemplate.MemberConsumptionReport(BRIMETEC_PaperSize.A4_Short, dtpStart.Value, dtpEnd.Value, this.lblName.Text, cardNoTxt, cardIDTxt);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void rdoFraction_CheckedChanged(object sender, EventArgs e)
        {
            // Both points bounds are editable only while the points mode is selected.
            this.txtStartFraction.Enabled = rdoFraction.Checked;
            this.txtEndFraction.Enabled = rdoFraction.Checked;
        }

        private void rdoCash_CheckedChanged(object sender, EventArgs e)
        {
            // Both balance bounds are editable only while the balance mode is selected.
            this.txtStartCash.Enabled = rdoCash.Checked;
            this.txtEndCash.Enabled = rdoCash.Checked;
        }

        private void btnClearFunction_Click(object sender, EventArgs e)
        {
            // Only role 0 sees this button, because GetRolePermission hides it for every other
            // role. It resets points for all cards through a call that takes no card argument,
            // then reloads the grid.
            if (MessageBox.Show("清０积分后将无法恢复当前积分，清０前建议备份。\n" +
                    "是否现在将积分全部清０？",
                    "提示",
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question) == DialogResult.Yes)
            {
                memberCardFCD.MemberCardClearFraction();
                btnFind_Click(null, null);
            }
        }

        private void chkCreateDate_CheckedChanged(object sender, EventArgs e)
        {
            // The pickers only follow the checkbox visually. btnFind_Click decides whether to
            // filter by reading chkCreateDate.Checked, not the pickers' Enabled state.
            dtpEndDate.Enabled = dtpBegain.Enabled = chkCreateDate.Checked;

        }
	}
}
