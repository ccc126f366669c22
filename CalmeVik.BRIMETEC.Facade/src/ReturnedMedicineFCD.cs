/*
 * Backs the medicine-return workflow: patient and fee lookups, retail and stock return updates,
 * and consumption, payment and member-card adjustments, each forwarded to its BLL with arguments
 * unchanged. Two methods work on DataGridViewRow values directly. ComputeRow fills the SUM, Cost
 * and Fraction cells from prices, return count and discount. SaveReturnedMedicine turns a row into
 * a ReturnedMedicine record and inserts it. No method here calls another, so the caller decides
 * which return steps run and in what order.
 */
using System;
using System.Data;
using System.Windows.Forms;
using CalmeVik.BRIMETEC.BLL;
using CalmeVik.BRIMETEC.Model;

namespace CalmeVik.BRIMETEC.Facade
{
    /// <summary>
    /// 退药Facde
    /// </summary>
    public class ReturnedMedicineFCD
    {
        /// <summary>
        /// 获取患者信息
        /// </summary>
        /// <param name="healthID"></param>
        /// <returns></returns>
        public DataTable GetPatientInfo(string healthID)
        {
            // GetPatientInfo looks up by health ID and GetPatientInfoByPMCID by pmcID, both
            // through patientInfoBLL.
            return patientInfoBLL.GetPatientInfo(healthID);
        }

        /// <summary>
        /// 按PMCID获取患者信息
        /// </summary>
        /// <param name="pmcID"></param>
        /// <returns></returns>
        public DataTable GetPatientInfoByPMCID(string pmcID)
        {
            return patientInfoBLL.GetPatientInfoByPMCID(pmcID);
        }

        /// <summary>
        /// 获取患者门诊操作
        /// </summary>
        /// <param name="patientID"></param>
        /// <returns></returns>
        public DataTable GetItemFeesByPatientID(string patientID)
        {
            return itemFeesBLL.GetItemFeesByPatientID(patientID);
        }

        /// <summary>
        /// 补交医保门诊退药费用
        /// </summary>
        /// <param name="cash"></param>
        /// <returns></returns>
        public int MemberCardFillCash(MemberFillCash cash)
        {
            // Writes a MemberFillCash record through memberCardBLL and returns its int result.
            return memberCardBLL.InsertMemberFillCash(cash);
        }

        /// <summary>
        /// 设置门诊实收修改后的PAY值，改变Type类型
        /// </summary>
        /// <param name="itemID">ID</param>
        /// <param name="pay">单一操作修改后的支付总额</param>
        /// <returns></returns>
        public int EditItemFeesPay(string itemID, float pay)
        {
            return itemFeesBLL.EditItemFeesPay(itemID, pay);
        }

        /// <summary>
        /// 设置门诊划价数量
        /// </summary>
        /// <param name="count"></param>
        /// <param name="feesID"></param>
        /// <returns></returns>
        public int SetRetailFeesCount(int count, string feesID)
        {
            // Argument order is count first, then feesID, both forwarded unchanged.
            return retailFeesBLL.SetRetailFeesCount(count, feesID);
        }

        /// <summary>
        /// 门诊划价是否关联有价格的药品
        /// </summary>
        /// <param name="feesID"></param>
        /// <returns></returns>
        public bool GetRetailFeesExistMDC(string feesID)
        {
            // Any medicine row with a price above 0 counts as a priced medicine; no such row, false.
            DataTable dtRFDID = retailFeesBLL.GetRetailFeesExistMDC(feesID);

            // Stops at the first positive price; prices 0, 0, 3.5 return true at the third row. A
            // DBNull price makes Convert.ToSingle throw InvalidCastException.
            foreach (DataRow row in dtRFDID.Rows)
            {
                float price = Convert.ToSingle(row["Price"]);

                if (price > 0)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 获取门诊划价信息中药品记录集
        /// </summary>
        /// <param name="feesID"></param>
        /// <returns></returns>
        public DataTable GetRetailFeesItems(string feesID)
        {
            return retailFeesBLL.GetRetailFeesItems(feesID);
        }

        /// <summary>
        /// 获取门诊划价信息
        /// </summary>
        /// <param name="feesID"></param>
        /// <returns></returns>
        public DataTable GetRetailFees(string feesID)
        {
            return retailFeesBLL.GetRetailFees(feesID);
        }

        /// <summary>
        /// 门诊挂号费用退款
        /// </summary>
        /// <param name="itemID"></param>
        /// <param name="pay"></param>
        /// <returns></returns>
        public int ReturnItemFees(string itemID, float pay)
        {
            // ReturnItemFees goes through itemFeesBLL by item ID, while ReturnRetailFees below
            // goes through retailFeesBLL by consumption ID.
            return itemFeesBLL.ReturnItemFees(itemID, pay);
        }

        /// <summary>
        /// 门诊划价信息退款
        /// </summary>
        /// <param name="conpID"></param>
        /// <param name="pay"></param>
        /// <returns></returns>
        public int ReturnRetailFees(string conpID, float pay)
        {
            return retailFeesBLL.ReturnRetailFees(conpID, pay);
        }

        /// <summary>
        /// 获取门诊划价记录ID
        /// </summary>
        /// <param name="conpID"></param>
        /// <returns></returns>
        public string GetRetailFeesID(string conpID)
        {
            // The two lookups run opposite ways: GetRetailFeesID takes a consumption ID, and
            // GetRetailFeesConsumptionID takes an item ID.
            return retailFeesBLL.GetRetailFeesID(conpID);
        }

        /// <summary>
        /// 获取门诊划价记录的consumptionID
        /// </summary>
        /// <param name="itemID"></param>
        /// <returns></returns>
        public string GetRetailFeesConsumptionID(string itemID)
        {
            return retailFeesBLL.GetRetailFeesConsumptionID(itemID);
        }

        /// <summary>
        /// 计算选中药房每行
        /// </summary>
        /// <param name="curRow"></param>
        public void ComputeRow(DataGridViewRow curRow)
        {
            // The OutPrice and InPrice cells must not be null, since ToString is called on them
            // directly; an empty string leaves the price at 0.
            float OutPrice = 0f;
            if (curRow.Cells["OutPrice"].Value.ToString() != "")
                OutPrice = float.Parse(curRow.Cells["OutPrice"].Value.ToString());
            float InPrice = 0f;
            if (curRow.Cells["InPrice"].Value.ToString() != "")
                InPrice = float.Parse(curRow.Cells["InPrice"].Value.ToString());
            float ReturnCount = 0;
            // ReturnCount alone accepts null as well as empty, giving 0 and so a SUM and Cost of
            // 0.
            if (curRow.Cells["ReturnCount"].Value != null && curRow.Cells["ReturnCount"].Value.ToString() != "")
                ReturnCount = float.Parse(curRow.Cells["ReturnCount"].Value.ToString());
            // Discount is held as a percentage: 80 becomes 0.8. With OutPrice 12.5 and ReturnCount
            // 2, SUM is 12.5 × 2 × 0.8 = 20. The cell must hold a number.
            float Discount = float.Parse(curRow.Cells["Discount"].Value.ToString()) / 100;
            curRow.Cells["SUM"].Value = OutPrice * ReturnCount * Discount;

            // Cost ignores the discount: InPrice 8 with ReturnCount 2 gives 16.
            curRow.Cells["Cost"].Value = InPrice * ReturnCount;
            // IsFraction must read as 'True' or 'False'; when it is false, Fraction is set to 0.
            if (bool.Parse(curRow.Cells["IsFraction"].Value.ToString()))
            {
                float fractionPrice = 0.0f;
                if (curRow.Cells["FractionBase"].Value != null)
                {
                    fractionPrice = float.Parse(curRow.Cells["FractionBase"].Value.ToString());
                }
                // Fraction is only written when the base shows as nonzero at two decimals. A null
                // base stays 0, and a base like 0.004 prints as '0.00', so Fraction keeps its
                // previous value. Otherwise SUM is read back from its cell and divided, so 20 / 5
                // gives 4, and 23 / 5 = 4.6 truncates to 4.
                if (fractionPrice.ToString("0.00") != "0.00")
                    curRow.Cells["Fraction"].Value = Math.Truncate(Convert.ToDecimal(float.Parse(curRow.Cells["SUM"].Value.ToString()) / fractionPrice));
            }
            else
                curRow.Cells["Fraction"].Value = 0;
        }

        /// <summary>
        /// 保存退药信息
        /// </summary>
        /// <param name="dataRow">退药行</param>
        /// <param name="reason">退药原因</param>
        public void SaveReturnedMedicine(DataGridViewRow dataRow, string reason)
        {
            // A new ReturnedMedicineBLL is created for each call rather than held in a field.
            ReturnedMedicineBLL returnedMedicine = new ReturnedMedicineBLL();
            ReturnedMedicine returnedMed = new ReturnedMedicine();
            returnedMed.ConsumptionID = dataRow.Cells["ConsumptionID"].Value.ToString();
            // ReturnCount must be an integer here, though ComputeRow accepts empty or fractional
            // text; '' or '1.5' throws FormatException, and nothing is inserted.
            returnedMed.Count = int.Parse(dataRow.Cells["ReturnCount"].Value.ToString());
            // Discount is stored as the percentage from the cell, such as 80, not the 0.8 factor
            // that ComputeRow multiplies by.
            returnedMed.Discount = float.Parse(dataRow.Cells["Discount"].Value.ToString());
            returnedMed.InPrice = float.Parse(dataRow.Cells["InPrice"].Value.ToString());
            returnedMed.OutPrice = float.Parse(dataRow.Cells["OutPrice"].Value.ToString());
            returnedMed.PayWay = dataRow.Cells["PayWayCode"].Value.ToString();
            returnedMed.RetailDate = DateTime.Parse(dataRow.Cells["RetailDate"].Value.ToString());
            returnedMed.RetailWorker = dataRow.Cells["RetailWorker"].Value.ToString();
            // ReturnDate is today's date at midnight and ReturnWorker the logged-in user; neither
            // comes from the row.
            returnedMed.ReturnDate = DateTime.Now.Date;
            returnedMed.ReturnWorker = UserLogin.UserName;
            returnedMed.UnitCode = dataRow.Cells["UnitCode"].Value.ToString();
            returnedMed.Reason = reason;
            returnedMed.InStorageDate = DateTime.Parse(dataRow.Cells["InStorageDate"].Value.ToString());
            
            // The barcode column depends on the consumption ID: one containing 'X' reads the
            // BarCode cell and any other reads ChsMdcID, so the row needs whichever column its
            // branch uses.
            if (returnedMed.ConsumptionID.IndexOf('X') >= 0)
            {
                returnedMed.BarCode = dataRow.Cells["BarCode"].Value.ToString();
            }
            else
            {
                returnedMed.BarCode = dataRow.Cells["ChsMdcID"].Value.ToString();
            }
            // The insert result is not passed back, since the method returns void.
            returnedMedicine.Insert(returnedMed);
        }

        /// <summary>
        /// 药品根据存储ID退药，中药药房
        /// </summary>
        /// <param name="ID"></param>
        /// <param name="count"></param>
        /// <returns></returns>
        public int ReturnMdcChsRoom(string ID, int count)
        {
            // Chs stock is returned by a storage ID and count, while ReturnMdcRoom below needs
            // barcode, count, out price and in date.
            return mdcChsBatchBLL.ReturnMdcRoom(ID, count);
        }

        /// <summary>
        /// 更改门诊中药消费明细
        /// </summary>
        /// <param name="barCode"></param>
        /// <param name="consumptionID"></param>
        /// <param name="count"></param>
        /// <param name="inDate"></param>
        /// <returns></returns>
        public int UpdateRetailChs(string barCode, string consumptionID, int count, System.DateTime inDate)
        {
            // Chs retail details are updated by barcode, consumption ID, count and in date;
            // UpdateRetail below also takes an id.
            return retailChsBLL.Update(barCode, consumptionID, count, inDate);
        }

        /// <summary>
        /// 获取门诊中药退药信息，用于退药
        /// </summary>
        /// <param name="consumptionID"></param>
        /// <returns></returns>
        public DataTable GetReturnMedicineChs(string consumptionID)
        {
            // Builds a fresh RetailChsBLL for this call instead of using the retailChsBLL field;
            // GetReturnMedicine does the same with RetailBLL.
            RetailChsBLL retailChs = new RetailChsBLL();
            return retailChs.GetReturnMedicine(consumptionID);
        }

        /// <summary>
        /// 获取门诊退药信息，用于退药
        /// </summary>
        /// <param name="consumptionID"></param>
        /// <returns></returns>
        public DataTable GetReturnMedicine(string consumptionID)
        {
            RetailBLL retail = new RetailBLL();
            return retail.GetReturnMedicine(consumptionID);
        }

        /// <summary>
        /// 根据条码退西药
        /// </summary>
        /// <param name="barCode"></param>
        /// <param name="count"></param>
        /// <param name="outPrice"></param>
        /// <param name="inDate"></param>
        /// <returns></returns>
        public int ReturnMdcRoom(string barCode, int count, float outPrice, System.DateTime inDate)
        {
            return mdcBatchBLL.ReturnMdcRoom(barCode, count, outPrice, inDate);
        }

        /// <summary>
        /// 在零售金额为0的情况下：  
        /// 更改门诊消费明细
        /// </summary>
        /// <param name="id"></param>
        /// <param name="barCode"></param>
        /// <param name="consumptionID"></param>
        /// <param name="count"></param>
        /// <param name="inDate"></param>
        public int UpdateRetail(string id, string barCode, string consumptionID, int count, System.DateTime inDate)
        {
            return retailBLL.Update(id, barCode, consumptionID, count, inDate);
        }

        /// <summary>
        /// 退药——更新消费表
        /// </summary>
        /// <param name="consumption"></param>
        public int ReturnConsumption(Consumption consumption)
        {
            // ReturnConsumption applies a Consumption object, while ReturnConsumptionAll below
            // needs only the consumption ID.
            return consumptionBLL.ReturnConsumption(consumption);
        }

        /// <summary>
        /// 退药——整单退完，消费表清零
        /// </summary>
        /// <param name="consumptionID"></param>
        public int ReturnConsumptionAll(string consumptionID)
        {
            return consumptionBLL.ReturnALL(consumptionID);
        }

        /// <summary>
        /// 退药——更新支付记录
        /// </summary>
        /// <param name="consumptionID"></param>
        /// <param name="pay"></param>
        public void ReturnPay(string consumptionID, float pay)
        {
            // Unlike the other return steps, this wrapper is void, so the caller gets no count
            // back.
            consumptionPayBLL.ReturnPay(consumptionID, pay);
        }

        /// <summary>
        /// 医保门诊退药
        /// </summary>
        /// <param name="id"></param>
        /// <param name="identityCard"></param>
        /// <param name="cash"></param>
        /// <param name="fraction"></param>
        /// <returns></returns>
        public int UpdateMemberCard(string id, string identityCard, float cash, float fraction)
        {
            // Argument order is id, identityCard, cash, fraction, forwarded unchanged to
            // memberCardBLL.
            return memberCardBLL.Update(id, identityCard, cash, fraction);
        }

        /// <summary>
        /// 医保消费记录表退药
        /// </summary>
        /// <param name="consumptionID"></param>
        /// <param name="fraction"></param>
        /// <param name="consumption"></param>
        public int ReturnMemberConsumption(string consumptionID, float fraction, float consumption)
        {
            // Takes fraction before consumption; both are floats, so swapping them still compiles.
            return memberCardBLL.ReturnMemberConsumption(consumptionID, fraction, consumption);
        }

        public MemberConsumption GetMemberConsumption(string consumptionID)
        {
            // Member-card reads and writes all go through the one memberCardBLL field.
            return memberCardBLL.GetMemberConsumption(consumptionID);
        }

        public DataTable GetMemberCardByIdentity(string identity)
        {
            return memberCardBLL.GetMemberCardByIdentity(identity);
        }

        /// <summary>
        /// Each instance builds its own BLL objects through these initializers; GetReturnMedicine,
        /// GetReturnMedicineChs and SaveReturnedMedicine create further ones on each call.
        /// </summary>
        private MdcBatchBLL mdcBatchBLL = new MdcBatchBLL();
        private RetailBLL retailBLL = new RetailBLL();
        private MdcChsBatchBLL mdcChsBatchBLL = new MdcChsBatchBLL();
        private RetailChsBLL retailChsBLL = new RetailChsBLL();
        private ConsumptionBLL consumptionBLL = new ConsumptionBLL();
        private ConsumptionPayBLL consumptionPayBLL = new ConsumptionPayBLL();
        private MemberCardBLL memberCardBLL = new MemberCardBLL();
        private RetailFeesBLL retailFeesBLL = new RetailFeesBLL();
        private ItemFeesBLL itemFeesBLL = new ItemFeesBLL();
        private PatientInfoBLL patientInfoBLL = new PatientInfoBLL();
    }
}
