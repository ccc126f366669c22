/*
 * Builds a pharmacy fee ticket from the form's grids, labels and combo boxes, and converts it into
 * the payment and retail-fee records. It also resets the fee screen, looks up fee items by code
 * and prices grid rows with member discounts. ToFeesTicket is the hub. It copies the header and
 * the general fee grid, then fills either a prescription block (RHPS tab) or the retail western
 * and herbal lists. When POSConfig.IsMdcFees is set, each block also becomes one summary fee line.
 * ToItemFees and the list overload of ToRetailFees read a ticket built this way, so they run after
 * it. FindMPCode guards re-entry with the oneTime field, and the grid methods depend on the column
 * names that InitGridOutPatientsFees creates.
 */
using System;
using System.Collections.Generic;
using System.Configuration.Install;
using System.Data;
using System.Windows.Forms;
using System.Data.Common;

using CalmeVik.BRIMETEC.Common;
using CalmeVik.BRIMETEC.Ctrl;
using CalmeVik.BRIMETEC.Facade;
using CalmeVik.BRIMETEC.Model;
using CalmeVik.BRIMETEC.Windows.POS.Print;
using CalmeVik.BRIMETEC.DBUtility;
using CalmeVik.CSharp.Ctrl;

namespace CalmeVik.BRIMETEC.Windows.POS
{
    /// <summary>
    /// 药房操作类
    /// </summary>
    public partial class SellMedicine : Form
    {
        /// <summary>
        /// 数据对象
        /// </summary>
        /// <returns></returns>
        private FeesTicket ToFeesTicket()
        {
            // Header values come straight from the screen. The pay date keeps only the day part,
            // and the upper-case amount text is produced by Tool.GetLargeMoney from the same
            // nebSum value that is stored in TotalSum.
            FeesTicket feesTicket = new FeesTicket();
            feesTicket.BillingClerk = UserLogin.UserName;
            feesTicket.ID = lblFeesID.Text;
            feesTicket.PatientID = lblPatientID.Text;
            feesTicket.LargeTotalSum = Tool.
                GetLargeMoney(Convert.ToDouble(nebSum.Value));
            feesTicket.TotalSum = nebSum.Value;
            feesTicket.PatientName = txtPatientName.Text;
            feesTicket.PayDate = DateTime.Now.Date;
            feesTicket.PayWay = cboPayWay.Text;
            // The pay-way code is taken from the combo's Tag rather than its selected text; the
            // as-cast yields null when the Tag is not a string.
            feesTicket.PayWayCode = cboPayWay.Tag as string;
            feesTicket.LoginID = UserLogin.UserID.ToString();
            feesTicket.LoginName = UserLogin.UserName;
            //开方医生
            Bind bind = cboDoctor.SelectedItem as Bind;
            // The selected doctor's Code packs three values separated by '|': doctor ID, subject
            // type code and subject type name. For example, "D01|K2|Dept" splits into D01, K2 and
            // Dept. The item must be a Bind whose Code has at least three parts, or the indexing
            // below throws.
            string strValue = bind.Code;
            string[] strArray = strValue.Split('|');
            feesTicket.PrescribingDoctorID = strArray[0];
            feesTicket.SubjectTypeCode = strArray[1];
            feesTicket.SubjectTypeName = strArray[2];
            // Each row of the general fee grid becomes one FeesItem. The cell names are the column
            // names created in InitGridOutPatientsFees. Every cell read with ToString must hold a
            // value; only MedicalInsuranceID falls back to "" when it is null.
            foreach (DataGridViewRow dgvRow in dgvInfos.Rows)
            {
                FeesItem feesItem = new FeesItem();
                feesItem.Count = Convert.ToInt32(dgvRow.Cells["Count"].Value);
                feesItem.Discount = Convert.ToSingle(dgvRow.Cells["Discount"].Value);
                feesItem.FeesType = dgvRow.Cells["Type"].Value.ToString();
                feesItem.ItemID = dgvRow.Cells["Code"].Value.ToString();
                feesItem.Name = dgvRow.Cells["Name"].Value.ToString();
                feesItem.Price = Convert.ToSingle(dgvRow.Cells["Price"].Value);
                feesItem.SubjectStudio = dgvRow.Cells["SubjectStudio"].Value.ToString();
                feesItem.Unit = dgvRow.Cells["Unit"].Value.ToString();
                feesItem.EndPrice = Convert.ToSingle(dgvRow.Cells["EndPrice"].Value);
                feesItem.MedicalInsuranceID = dgvRow.Cells["MedicalInsuranceID"].Value == null ? "" : dgvRow.Cells["MedicalInsuranceID"].Value.ToString();
                feesTicket.FeesItemList.Add(feesItem);
            }

            // The active tab picks the source. On the prescription tab, only dgvRHPSMdc feeds the
            // medicine blocks and the method returns inside this branch. Otherwise the two retail
            // grids are used.
            if (tabSellMdc.SelectedTab.Name == "tabRHPS")
            {
                // A prescription number containing 'X' fills the western-medicine block and one
                // containing 'Z' fills the herbal block. The two checks are independent, so a
                // number with both letters fills both blocks from the same grid and sum.
                if (lblRHPS_NO.Text.IndexOf('X') >= 0)
                {
                    feesTicket.MedicineFees.ID = lblRHPS_NO.Text;
                    feesTicket.MedicineFees.LargeTotalSum = Tool.
                       GetLargeMoney(Convert.ToDouble(numRHPSSum.Value));
                    feesTicket.MedicineFees.TotalSum = numRHPSSum.Value;

                    // The fraction is whatever CommonFCD.GetFraction reports for the prescription
                    // grid, stored as text.
                    feesTicket.MedicineFees.Fraction = CommonFCD.GetFraction(dgvRHPSMdc).ToString();
                    // With IsMdcFees on, the whole prescription also appears as a single fee line:
                    // count 1, discount 100 (full price) and price equal to the prescription sum.
                    // A sum of 36.50 gives one line of 1 × 36.50. The price is parsed from the
                    // control's text.
                    if (POSConfig.IsMdcFees)
                    {
                        FeesItem feesItem = new FeesItem();
                        feesItem.Count = 1;
                        feesItem.Discount = 100;
                        feesItem.FeesType = "药品费";
                        feesItem.ItemID = lblRHPS_NO.Text;
                        feesItem.Name = POSConfig.MdcFees;
                        feesItem.Price = Convert.ToSingle(numRHPSSum.Text);
                        feesItem.SubjectStudio = "药房";
                        feesItem.Unit = "次";
                        feesTicket.FeesItemList.Add(feesItem);
                    }
                    // Each prescription row becomes a MedicineR keyed by its BarCode cell. Every
                    // cell read here except MedicalInsuranceID must be non-null.
                    foreach (DataGridViewRow dgvRow in dgvRHPSMdc.Rows)
                    {
                        MedicineR mr = new MedicineR();
                        mr.ID = dgvRow.Cells["BarCode"].Value.ToString();
                        mr.Count = Convert.ToInt32(dgvRow.Cells["SellCount"].Value.ToString());
                        mr.Discount = Convert.ToSingle(dgvRow.Cells["Discount"].Value.ToString());
                        mr.Name = dgvRow.Cells["Name"].Value.ToString();
                        mr.Price = Convert.ToSingle(dgvRow.Cells["OutPrice"].Value.ToString());
                        mr.ProductionFactory = dgvRow.Cells["ProductionFactory"].Value.ToString();
                        mr.Standards = dgvRow.Cells["Standards"].Value.ToString();
                        mr.SUM = Convert.ToSingle(dgvRow.Cells["SUM"].Value.ToString());
                        mr.Unit = dgvRow.Cells["Unit"].Value.ToString();
                        mr.EndPrice = Convert.ToSingle(dgvRow.Cells["EndPrice"].Value);
                        mr.MedicalInsuranceID = dgvRow.Cells["MedicalInsuranceID"].Value == null ? "" : dgvRow.Cells["MedicalInsuranceID"].Value.ToString();
                        feesTicket.MedicineFees.MedicineList.Add(mr);
                    }
                }
                // The herbal block takes its ID and sum from the same prescription label and sum
                // control as the western block. The dose count comes from lblRHPSAmount, whose
                // text must parse as an integer.
                if (lblRHPS_NO.Text.IndexOf('Z') >= 0)
                {
                    // feesChineseMedicine gives a new herbal block for each ticket.
                    feesTicket.ChineseMedicineFees = feesChineseMedicine;


                    feesTicket.ChineseMedicineFees.ID = lblRHPS_NO.Text;
                    feesTicket.ChineseMedicineFees.LargeTotalSum = Tool
                        .GetLargeMoney(Convert.ToDouble(numRHPSSum.Value));
                    feesTicket.ChineseMedicineFees.Recipes = Convert.ToInt32(lblRHPSAmount.Text);
                    feesTicket.ChineseMedicineFees.TotalSum = numRHPSSum.Value;
                    feesTicket.ChineseMedicineFees.Fraction = CommonFCD.GetFraction(dgvRHPSMdc).ToString();
                    // The herbal summary line uses POSConfig.MdcChsFees as its name and "剂" as its
                    // unit; otherwise it mirrors the western summary line.
                    if (POSConfig.IsMdcFees)
                    {
                        FeesItem feesItem = new FeesItem();
                        // Here the count is one and the price is the full sum, which already
                        // covers every dose.
                        feesItem.Count = 1;
                        feesItem.Discount = 100;
                        feesItem.FeesType = "药品费";
                        feesItem.ItemID = lblRHPS_NO.Text;
                        feesItem.Name = POSConfig.MdcChsFees;
                        feesItem.Price = Convert.ToSingle(numRHPSSum.Text);
                        feesItem.SubjectStudio = "药房";
                        feesItem.Unit = "剂";
                        feesTicket.FeesItemList.Add(feesItem);
                    }
                    foreach (DataGridViewRow dgvRow in dgvRHPSMdc.Rows)
                    {
                        ChineseMedicineR cmr = new ChineseMedicineR();
                        // On a prescription, the quantity sold is the per-dose count times the
                        // number of doses. A SellCount of 10 with Amount 3 gives a Count of 30.
                        cmr.Count = Convert.ToInt32(dgvRow.Cells["SellCount"].Value)
                            * Convert.ToInt32(dgvRow.Cells["Amount"].Value);
                        cmr.Discount = Convert.ToSingle(dgvRow.Cells["Discount"].Value);
                        cmr.ID = dgvRow.Cells["ChsMdcID"].Value.ToString();
                        cmr.Name = dgvRow.Cells["Name"].Value.ToString();
                        cmr.Price = Convert.ToSingle(dgvRow.Cells["OutPrice"].Value);
                        // Standards and SUM are optional for herbs; a null cell leaves that
                        // property at its default instead of failing.
                        if (dgvRow.Cells["Standards"].Value != null)
                            cmr.Standards = dgvRow.Cells["Standards"].Value.ToString();
                        if (dgvRow.Cells["SUM"].Value != null)
                            cmr.SUM = Convert.ToSingle(dgvRow.Cells["SUM"].Value);
                        cmr.Unit = dgvRow.Cells["Unit"].Value.ToString();
                        cmr.EndPrice = Convert.ToSingle(dgvRow.Cells["EndPrice"].Value);
                        cmr.MedicalInsuranceID = dgvRow.Cells["MedicalInsuranceID"].Value == null ? "" : dgvRow.Cells["MedicalInsuranceID"].Value.ToString();
                        feesTicket.ChineseMedicineFees.MedicineList.Add(cmr);
                    }
                }
                // The ticket is returned here, so the retail grids below are never read while the
                // prescription tab is active.
                return feesTicket;
            }
            else
            {
                // Retail herbal sale: the block header and summary fee line are filled only when
                // dgvSellChsList has rows. The dose count comes from nudAmount.
                if (dgvSellChsList.Rows.Count > 0)
                {
                    feesTicket.ChineseMedicineFees = feesChineseMedicine;

                    feesTicket.ChineseMedicineFees.ID = lblChsConsumptionID.Text;
                    feesTicket.ChineseMedicineFees.LargeTotalSum = Tool
                        .GetLargeMoney(Convert.ToDouble(nebChsAllSum.Value));
                    feesTicket.ChineseMedicineFees.Recipes = Convert.ToInt32(nudAmount.Value);
                    feesTicket.ChineseMedicineFees.TotalSum = nebChsAllSum.Value;
                    feesTicket.ChineseMedicineFees.Fraction = CommonFCD.GetFraction(dgvSellChsList).ToString();
                    if (POSConfig.IsMdcFees)
                    {
                        FeesItem feesItem = new FeesItem();
                        feesItem.Count = 1;
                        feesItem.Discount = 100;
                        feesItem.FeesType = "药品费";
                        feesItem.ItemID = lblChsConsumptionID.Text;
                        feesItem.Name = POSConfig.MdcChsFees;
                        feesItem.Price = Convert.ToSingle(nebChsAllSum.Text);
                        feesItem.SubjectStudio = "药房";
                        feesItem.Unit = "次";
                        feesTicket.FeesItemList.Add(feesItem);
                    }
                }
                // In the retail path, Count is SellCount alone, with no multiplication by doses. A
                // SellCount of 10 with nudAmount 3 stays 10.
                foreach (DataGridViewRow dgvRow in dgvSellChsList.Rows)
                {
                    ChineseMedicineR cmr = new ChineseMedicineR();
                    cmr.Count = Convert.ToInt32(dgvRow.Cells["SellCount"].Value);
                    cmr.Discount = Convert.ToSingle(dgvRow.Cells["Discount"].Value);
                    cmr.ID = dgvRow.Cells["ChsMdcID"].Value.ToString();
                    cmr.Name = dgvRow.Cells["Name"].Value.ToString();
                    cmr.Price = Convert.ToSingle(dgvRow.Cells["OutPrice"].Value);
                    if (dgvRow.Cells["Standards"].Value != null)
                        cmr.Standards = dgvRow.Cells["Standards"].Value.ToString();
                    if (dgvRow.Cells["SUM"].Value != null)
                        cmr.SUM = Convert.ToSingle(dgvRow.Cells["SUM"].Value);
                    cmr.Unit = dgvRow.Cells["Unit"].Value.ToString();
                    cmr.EndPrice = Convert.ToSingle(dgvRow.Cells["EndPrice"].Value);
                    cmr.MedicalInsuranceID = dgvRow.Cells["MedicalInsuranceID"].Value == null ? "" : dgvRow.Cells["MedicalInsuranceID"].Value.ToString();
                    feesTicket.ChineseMedicineFees.MedicineList.Add(cmr);
                }
                // Retail western sale: the header and summary line are filled only when
                // dgvSellList has rows. Both retail blocks can end up on the same ticket.
                if (dgvSellList.Rows.Count > 0)
                {
                    feesTicket.MedicineFees.ID = lblConsumptionID.Text;
                    feesTicket.MedicineFees.LargeTotalSum = Tool
                        .GetLargeMoney(Convert.ToDouble(nebAllSum.Value));
                    feesTicket.MedicineFees.TotalSum = nebAllSum.Value;
                    feesTicket.MedicineFees.Fraction = CommonFCD.GetFraction(dgvSellList).ToString();

                    if (POSConfig.IsMdcFees)
                    {
                        FeesItem feesItem = new FeesItem();
                        feesItem.Count = 1;
                        feesItem.Discount = 100;
                        feesItem.FeesType = "药品费";
                        feesItem.ItemID = lblConsumptionID.Text;
                        feesItem.Name = POSConfig.MdcFees;
                        feesItem.Price = Convert.ToSingle(nebAllSum.Text);
                        feesItem.SubjectStudio = "药房";
                        feesItem.Unit = "次";
                        feesTicket.FeesItemList.Add(feesItem);
                    }
                }
                // Each retail row becomes a MedicineR in the same way as in the prescription path,
                // but it is read from dgvSellList.
                foreach (DataGridViewRow dgvRow in dgvSellList.Rows)
                {
                    MedicineR mr = new MedicineR();
                    mr.ID = dgvRow.Cells["BarCode"].Value.ToString();
                    mr.Count = Convert.ToInt32(dgvRow.Cells["SellCount"].Value.ToString());
                    mr.Discount = Convert.ToSingle(dgvRow.Cells["Discount"].Value.ToString());
                    mr.Name = dgvRow.Cells["Name"].Value.ToString();
                    mr.Price = Convert.ToSingle(dgvRow.Cells["OutPrice"].Value.ToString());
                    mr.ProductionFactory = dgvRow.Cells["ProductionFactory"].Value.ToString();
                    mr.Standards = dgvRow.Cells["Standards"].Value.ToString();
                    mr.SUM = Convert.ToSingle(dgvRow.Cells["SUM"].Value.ToString());
                    mr.Unit = dgvRow.Cells["Unit"].Value.ToString();
                    mr.EndPrice = Convert.ToSingle(dgvRow.Cells["EndPrice"].Value);
                    mr.MedicalInsuranceID = dgvRow.Cells["MedicalInsuranceID"].Value == null ? "" : dgvRow.Cells["MedicalInsuranceID"].Value.ToString();
                    feesTicket.MedicineFees.MedicineList.Add(mr);
                }
                return feesTicket;
            }

        }
        /// <summary>
        /// PatientItemFees转换
        /// </summary>
        /// <param name="ticket"></param>
        /// <returns></returns>
        private ItemFees ToItemFees(FeesTicket ticket)
        {
            // Payment header for the ticket. The amount is the ticket total converted to float,
            // the date is today's day part, PayWay holds the pay-way code rather than its display
            // text, and the billing clerk is recorded as the worker.
            ItemFees item = new ItemFees();
            item.ID = ticket.ID;
            item.Pay = Convert.ToSingle(ticket.TotalSum);
            item.PayDate = DateTime.Now.Date;
            item.PayWay = ticket.PayWayCode;
            item.Worker = ticket.BillingClerk;
            item.PatientName = ticket.PatientName;
            item.PatientID = ticket.PatientID;
            return item;
        }
        /// <summary>
        /// RetailFees数据转换
        /// </summary>
        /// <param name="feesItem"></param>
        /// <param name="payWay"></param>
        /// <returns></returns>
        private RetailFees ToRetailFees(FeesItem feesItem, string payWay, string keyData)
        {
            // Builds one retail-fee row from a single fee line. The fee ID comes from lblFeesID,
            // not from the line, so the label must still show the current ticket's ID when this
            // runs.
            RetailFees item = new RetailFees();
            item.Count = feesItem.Count;
            item.Discount = feesItem.Discount;
            item.FeesID = lblFeesID.Text;
            item.ItemID = feesItem.ItemID;
            item.PayDate = DateTime.Now.Date;
            item.Price = feesItem.Price;
            item.PayWayCode = payWay;
            item.KeyData = keyData;
            return item;
        }
        /// <summary>
        /// 数据转换
        /// </summary>
        /// <param name="ticket"></param>
        /// <returns></returns>
        private List<RetailFees> ToRetailFees(FeesTicket ticket)
        {
            // Produces one summary row per medicine block that has at least one medicine: count 1,
            // discount 100, and price equal to the block total. The result holds zero, one or two
            // rows, and each carries the ticket's pay-way code and Response_KeyData.
            List<RetailFees> list = new List<RetailFees>();
            RetailFees rf = new RetailFees();
            // Emptiness is judged by the block's MedicineList, not by its ID or total, so a block
            // with a header but no medicines adds no row.
            if (ticket.MedicineFees.MedicineList.Count > 0)
            {
                rf.Count = 1;
                rf.Discount = 100;
                rf.FeesID = lblFeesID.Text;
                rf.ItemID = ticket.MedicineFees.ID;
                rf.PayDate = DateTime.Now.Date;
                rf.Price = Convert.ToSingle(ticket.MedicineFees.TotalSum);
                rf.PayWayCode = ticket.PayWayCode;
                rf.KeyData = ticket.Response_KeyData;
                list.Add(rf);
            }
            if (ticket.ChineseMedicineFees.MedicineList.Count > 0)
            {
                // A fresh instance is needed here because the first row is already in the list;
                // reusing rf would overwrite it.
                rf = new RetailFees();
                rf.Count = 1;
                rf.Discount = 100;
                rf.FeesID = lblFeesID.Text;
                rf.ItemID = ticket.ChineseMedicineFees.ID;
                rf.PayDate = DateTime.Now.Date;
                rf.Price = Convert.ToSingle(ticket.ChineseMedicineFees.TotalSum);
                rf.PayWayCode = ticket.PayWayCode;
                rf.KeyData = ticket.Response_KeyData;
                list.Add(rf);
            }
            return list;
        }
        #region 初始化方法
        /// <summary>
        /// 重置收费界面
        /// </summary>
        private void ClearFees()
        {
            // Puts the fee screen back to a blank ticket. A new fee ID is fetched from
            // sellMedicineFCD each time, so every reset starts a new ticket number.
            txtPatientName.Text = "";
            txtMPChsCode.Text = "";
            txtMPName.Text = "";
            numCount.Text = "1";
            nebSum.Text = "";
            numFeesPrice.Text = "0";
            lblFeesID.Text = sellMedicineFCD.GetItemFeesNewID();
            dgvInfos.RowCount = 0;
            // Selecting index 0 requires the pay-way combo to hold at least one item.
            cboPayWay.SelectedIndex = 0;
            cboDoctor.Text = "无";
            // The other panels' reset methods run before the count and pay-way controls are locked
            // and the patient label is emptied.
            Clear();
            ClearChs();
            ClearMember();
            ClearRHPS();
            numCount.Enabled = false;
            cboPayWay.Enabled = false;
            lblPatientID.Text = "";
            nebSum.Text = "";
            numFeesPrice.Text = "0";
            // Focus goes to the search box of whichever patient tab is showing.
            if (tbpPerson.SelectedTab == tbpTodayPatient)
            {
                txtPatientInfoChsCode.Focus();
            }
            else
            {
                txtCardID.Focus();
            }
        }

        private void OpenPatientPrescribe()
        {
            // The patient ID must be set before Open so that the pager loads that patient's
            // prescriptions. The pager is shown only when there is more than one page.
            prescriptionPage.PaientID = lblPatientID.Text;
            prescriptionPage.Open();
            if (prescriptionPage.PageCount > 1)
            {
                prescriptionPage.Visible = true;
            }
            else
            {
                prescriptionPage.Visible = false;
            }
        }
        private PatientInfoG ToMemberPatientInfo()
        {
            // Looks up a member card by the identity number typed in txtIdentity. With no match,
            // the returned PatientInfoG keeps its defaults and gets no new ID.
            PatientInfoG patientInfo = new PatientInfoG();
            DataTable dtMemberInfo = sellMedicineFCD.GetMemberCardByIdentity(txtIdentity.Text);
            if (dtMemberInfo.Rows.Count > 0)
            {
                DataRow dr = dtMemberInfo.Rows[0];
                patientInfo.Address = dr["Address"].ToString();
                // An empty birthday leaves Age unset. Otherwise the age is the difference of
                // calendar years only, so someone born in December and checked in January 23 years
                // later gets 23.
                if (!(dr["Birthday"].ToString()).Equals(""))
                {
                    DateTime birth = DateTime.Parse(dr["Birthday"].ToString());
                    patientInfo.Age = Convert.ToSingle(DateTime.Now.Year - birth.Year);
                }
                patientInfo.AgeUnit = "岁";
                patientInfo.ChsCode = Tool.ToChsCode(dr["Name"].ToString());
                patientInfo.HealthyID = "";
                // Each call fetches a fresh patient ID from sellMedicineFCD, so calling this twice
                // yields two different IDs.
                patientInfo.ID = sellMedicineFCD.GetPatientInfoNewID();
                patientInfo.LoginDate = DateTime.Now.Date;
                patientInfo.Name = dr["Name"].ToString();
                patientInfo.PersonID = txtIdentity.Text;
                // Sex defaults to false and becomes true only when the stored value is exactly
                // "男".
                patientInfo.Sex = false;
                if ((dr["Sex"].ToString()).Equals("男"))
                {
                    patientInfo.Sex = true;
                }
                patientInfo.Weight = 0;
                patientInfo.State = 1;
            }
            return patientInfo;
        }
        /// <summary>
        /// 初始化列
        /// </summary>
        private void InitGridOutPatientsFees()
        {
            // Clearing the columns and turning off auto-generation means the grid has exactly the
            // columns added below. Their Name values are the keys that ToFeesTicket, IsExistMPCode
            // and ComputePMRow look up.
            dgvInfos.Columns.Clear();
            dgvInfos.AutoGenerateColumns = false;

            DataGridViewTextBoxColumn colID = new DataGridViewTextBoxColumn();
            colID.HeaderText = "序号";
            colID.DataPropertyName = "ID";
            colID.Name = "ID";
            colID.SortMode = DataGridViewColumnSortMode.NotSortable;
            dgvInfos.Columns.Add(colID);

            DataGridViewTextBoxColumn colCode = new DataGridViewTextBoxColumn();
            colCode.HeaderText = "编号";
            colCode.DataPropertyName = "Code";
            colCode.Name = "Code";
            dgvInfos.Columns.Add(colCode);

            DataGridViewTextBoxColumn colName = new DataGridViewTextBoxColumn();
            colName.HeaderText = "收费项目";
            colName.DataPropertyName = "Name";
            colName.Name = "Name";
            dgvInfos.Columns.Add(colName);

            DataGridViewTextBoxColumn colChsCode = new DataGridViewTextBoxColumn();
            colChsCode.HeaderText = "拼音码";
            colChsCode.DataPropertyName = "ChsCode";
            colChsCode.Name = "ChsCode";
            dgvInfos.Columns.Add(colChsCode);


            DataGridViewTextBoxColumn colUnit = new DataGridViewTextBoxColumn();
            colUnit.HeaderText = "单位";
            colUnit.DataPropertyName = "Unit";
            colUnit.Name = "Unit";
            dgvInfos.Columns.Add(colUnit);

            DataGridViewTextBoxColumn colPrice = new DataGridViewTextBoxColumn();
            colPrice.HeaderText = "单价";
            colPrice.DataPropertyName = "Price";
            colPrice.Name = "Price";
            dgvInfos.Columns.Add(colPrice);

            DataGridViewTextBoxColumn colCount = new DataGridViewTextBoxColumn();
            colCount.HeaderText = "数量";
            colCount.DataPropertyName = "Count";
            colCount.Name = "Count";
            dgvInfos.Columns.Add(colCount);

            // Discount is a percentage with two decimals, where 100 means full price; ComputePMRow
            // divides it by 100.
            NumEditDataGridViewColumn colDiscount = new NumEditDataGridViewColumn();
            colDiscount.HeaderText = "折扣";
            colDiscount.DataPropertyName = "Discount";
            colDiscount.Name = "Discount";
            colDiscount.DecimalLength = 2;
            colDiscount.SortMode = DataGridViewColumnSortMode.NotSortable;

            dgvInfos.Columns.Add(colDiscount);

            // PeopleDiscount holds the non-member discount, which ComputePMRow copies into
            // Discount when no member discount applies.
            NumEditDataGridViewColumn colPDiscount = new NumEditDataGridViewColumn();
            colPDiscount.HeaderText = "大众折扣";
            colPDiscount.DataPropertyName = "PeopleDiscount";
            colPDiscount.Name = "PeopleDiscount";
            colPDiscount.DecimalLength = 2;
            colPDiscount.SortMode = DataGridViewColumnSortMode.NotSortable;

            dgvInfos.Columns.Add(colPDiscount);

            DataGridViewTextBoxColumn colIsMemberDiscount = new DataGridViewTextBoxColumn();
            colIsMemberDiscount.HeaderText = "是否折扣";
            colIsMemberDiscount.DataPropertyName = "IsMemberDiscount";
            colIsMemberDiscount.Name = "IsMemberDiscount";
            dgvInfos.Columns.Add(colIsMemberDiscount);

            DataGridViewTextBoxColumn colSubjectStudioCode = new DataGridViewTextBoxColumn();
            colSubjectStudioCode.HeaderText = "科室代码";
            colSubjectStudioCode.DataPropertyName = "SubjectStudioCode";
            colSubjectStudioCode.Name = "SubjectStudioCode";
            dgvInfos.Columns.Add(colSubjectStudioCode);

            DataGridViewTextBoxColumn colSubjectStudio = new DataGridViewTextBoxColumn();
            colSubjectStudio.HeaderText = "科室";
            colSubjectStudio.DataPropertyName = "SubjectStudio";
            colSubjectStudio.Name = "SubjectStudio";
            dgvInfos.Columns.Add(colSubjectStudio);

            DataGridViewTextBoxColumn colTypeCode = new DataGridViewTextBoxColumn();
            colTypeCode.HeaderText = "类别代码";
            colTypeCode.DataPropertyName = "TypeCode";
            colTypeCode.Name = "TypeCode";
            dgvInfos.Columns.Add(colTypeCode);

            DataGridViewTextBoxColumn colType = new DataGridViewTextBoxColumn();
            colType.HeaderText = "费用类别";
            colType.DataPropertyName = "Type";
            colType.Name = "Type";
            dgvInfos.Columns.Add(colType);

            NumEditDataGridViewColumn colSUM = new NumEditDataGridViewColumn();
            colSUM.HeaderText = "金额";
            colSUM.DataPropertyName = "SUM";
            colSUM.Name = "SUM";
            colSUM.DecimalLength = 2;
            colSUM.SortMode = DataGridViewColumnSortMode.NotSortable;
            dgvInfos.Columns.Add(colSUM);
            // EndPrice and MedicalInsuranceID stay hidden, but ToFeesTicket reads both for each
            // fee line.
            DataGridViewTextBoxColumn colEndPrice = new DataGridViewTextBoxColumn();
            colEndPrice.HeaderText = "成交价格";
            colEndPrice.DataPropertyName = "EndPrice";
            colEndPrice.Name = "EndPrice";
            colEndPrice.Visible = false;
            dgvInfos.Columns.Add(colEndPrice);
            DataGridViewTextBoxColumn colMedicalInsuranceID = new DataGridViewTextBoxColumn();
            colMedicalInsuranceID.HeaderText = "医保目录";
            colMedicalInsuranceID.DataPropertyName = "MedicalInsuranceID";
            colMedicalInsuranceID.Name = "MedicalInsuranceID";
            colMedicalInsuranceID.Visible = false;
            dgvInfos.Columns.Add(colMedicalInsuranceID);

            // Display order and widths can only be set after every column above has been added,
            // because they are looked up by name.
            GridOutPatientsFeesColumnsSort();
        }
        /// <summary>
        /// 初始化列显示及列宽
        /// </summary>
        private void GridOutPatientsFeesColumnsSort()
        {
            // Only the nine visible working columns get an explicit order; the lookup codes,
            // pinyin code and discount helpers are hidden but remain readable from code.
            dgvInfos.RowHeadersWidth = 25;
            dgvInfos.Columns["ID"].DisplayIndex = 0;
            dgvInfos.Columns["Code"].DisplayIndex = 1;
            dgvInfos.Columns["Name"].DisplayIndex = 2;
            dgvInfos.Columns["SubjectStudio"].DisplayIndex = 3;
            dgvInfos.Columns["Unit"].DisplayIndex = 4;
            dgvInfos.Columns["Price"].DisplayIndex = 5;
            dgvInfos.Columns["Count"].DisplayIndex = 6;
            dgvInfos.Columns["Discount"].DisplayIndex = 7;
            dgvInfos.Columns["SUM"].DisplayIndex = 8;

            dgvInfos.Columns["ChsCode"].Visible = false;
            dgvInfos.Columns["Type"].Visible = false;
            dgvInfos.Columns["TypeCode"].Visible = false;
            dgvInfos.Columns["SubjectStudioCode"].Visible = false;
            dgvInfos.Columns["Code"].Visible = false;
            dgvInfos.Columns["PeopleDiscount"].Visible = false;
            dgvInfos.Columns["IsMemberDiscount"].Visible = false;

            dgvInfos.Columns["ID"].Width = 40;
            dgvInfos.Columns["Discount"].Width = 60;
            dgvInfos.Columns["Count"].Width = 60;
            dgvInfos.Columns["Code"].Width = 40;
            dgvInfos.Columns["ChsCode"].Width = 80;
            dgvInfos.Columns["Price"].Width = 60;
            dgvInfos.Columns["Unit"].Width = 40;
            dgvInfos.Columns["Type"].Width = 80;
            dgvInfos.Columns["SubjectStudio"].Width = 80;
        }
        #endregion

        #region 药品函数

        /// <summary>
        /// 是否存在MPCode
        /// </summary>
        /// <returns></returns>
        private bool IsExistMPCode(string code)
        {
            // Compares the code with each row's Code cell in order and stops at the first match.
            // It selects that row's first cell so the existing line is highlighted.
            foreach (DataGridViewRow dgvRow in dgvInfos.Rows)
            {
                string str = dgvRow.Cells["Code"].Value.ToString();
                if (code == str)
                {
                    dgvRow.Cells[0].Selected = true;
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// 检索收费项目
        /// </summary>
        /// <returns></returns>
        private bool FindMPCode(string code)
        {
            float price = 0;
            // oneTime blocks a second lookup while one is running. It is set before the query and
            // cleared again on each return path below.
            if (oneTime) return false;
            oneTime = true;
            DataTable dt = sellMedicineFCD.GetOutPatientsFeesByCode(code);
            if (dt.Rows.Count > 0)
            {
                // An empty price cell leaves the price at 0, so it is treated the same as an
                // explicit zero: the item is rejected as unpriced.
                if (dt.Rows[0]["Price"].ToString() != "")
                    price = float.Parse(dt.Rows[0]["Price"].ToString());
                if (price == 0)
                {
                    MessageBox.Show("未定价！", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txtMPChsCode.Focus();
                    oneTime = false;
                    return false;
                }
                // An item already in the grid is updated instead of added again. A new item starts
                // with a sell count of 1 before its row is added.
                if (IsExistMPCode(code))
                    UpdateMPRow();
                else
                {
                    nebSellCount.Text = "1";
                    AddMPRow(dt.Rows[0]);
                }
                // The unit price is sent to the serial output formatted with two decimals, for
                // example 12.5 becomes "12.50". A failure there is swallowed and the method still
                // returns true, because the row is already in the grid.
                try
                {
                    if (!POSConfig.PoleDisplayer)
                    {
                        SerialPortOutput.UnitPrice(price.ToString("0.00"));
                    }
                    oneTime = false;
                }
                catch
                {
                    oneTime = false;
                    return true;
                }
            }
            else
            {
                MessageBox.Show("未找到该条形码的药品！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                oneTime = false;
                return false;
            }
            return true;
        }
        /// <summary>
        /// 计算会员折扣
        /// </summary>
        /// <param name="curRow"></param>
        private void ComputePMRow(DataGridViewRow curRow)
        {
            // The IsMemberDiscount cell must hold text that Boolean.Parse accepts, such as "True"
            // or "False".
            bool isMemberDiscount = Boolean.Parse(curRow.Cells["IsMemberDiscount"].Value.ToString());
            if (IsMember && isMemberDiscount)//如果会员且需要折扣
            {
                // For a member on a discountable item, the member discount from nebDiscount is
                // used. A zero there means no reduction, so 100 is written instead.
                if (nebDiscount.Value != 0)
                {
                    curRow.Cells["Discount"].Value = nebDiscount.Text;
                }
                else
                {
                    curRow.Cells["Discount"].Value = 100;
                }
            }
            else
            {
                // Everyone else gets the item's public discount from the hidden PeopleDiscount
                // column.
                curRow.Cells["Discount"].Value = curRow.Cells["PeopleDiscount"].Value;
            }
            float price = 0;
            if (curRow.Cells["Price"].Value.ToString() != "")
                price = float.Parse(curRow.Cells["Price"].Value.ToString());
            float count = 0;
            if (curRow.Cells["Count"].Value.ToString() != "")
                count = float.Parse(curRow.Cells["Count"].Value.ToString());
            // The line total is price × count × discount/100, and EndPrice is the unit price after
            // discount. For example, price 20, count 3 and discount 85 give SUM 51 and EndPrice
            // 17.
            float dis = float.Parse(curRow.Cells["Discount"].Value.ToString()) / 100;
            curRow.Cells["SUM"].Value = price * count * dis;
            curRow.Cells["EndPrice"].Value = price * dis;
        }
        #endregion


    }
}
