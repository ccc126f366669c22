using System;
using System.Data;
using CalmeVik.BRIMETEC.Model;
using CalmeVik.BRIMETEC.DAL;

namespace CalmeVik.BRIMETEC.BLL
{
    /// <summary>
    /// 门诊划价BLL
    /// </summary>
    public class RetailFeesBLL
    {
        private RetailFeesDAL retailFeesDAL = new RetailFeesDAL();

        public DataTable GetRetailFeesByMdc(string conpID)
        {
            return retailFeesDAL.GetRetailFeesByMdc(conpID);
        }

        public DataTable GetRetailFeesTakeByFeesID(string feesID, DateTime date)
        {
            return retailFeesDAL.GetRetailFeesTakeByFeesID(feesID, date);
        }

        public int UpdateState(string itemID, int state)
        {
            return retailFeesDAL.UpdateState(itemID, state);
        }

        public DataTable GetRetailFeesTake(string pid, DateTime date)
        {
            return retailFeesDAL.GetRetailFeesTake(pid, date);
        }

        public int Delete()
        {
            return retailFeesDAL.Delete();
        }

        public int Insert(RetailFees retailFees)
        {
            return retailFeesDAL.Insert(retailFees);
        }

        public DataTable GetRetailFeesExistMDC(string feesID)
        {
            return retailFeesDAL.GetRetailFeesExistMDC(feesID);
        }

        public int SetRetailFeesCount(int count, string feesID)
        {
            return retailFeesDAL.SetRetailFeesCount(count, feesID);
        }

        public DataTable GetRetailFeesItems(string feesID)
        {
            return retailFeesDAL.GetRetailFeesItems(feesID);
        }

        public DataTable GetRetailFees(string feesID)
        {
            return retailFeesDAL.GetRetailFees(feesID);
        }

        public int ReturnRetailFees(string conpID, float pay)
        {
            return retailFeesDAL.ReturnRetailFees(conpID, pay);
        }

        /// <summary>
        /// 消费流水号所在的划价记录ID ("" if none)
        /// </summary>
        public string GetRetailFeesID(string conpID)
        {
            DataTable dt = retailFeesDAL.GetRetailFeesByMdc(conpID);
            return dt.Rows.Count > 0 ? dt.Rows[0]["FeesID"].ToString() : "";
        }

        /// <summary>
        /// 划价记录中药品的消费流水号 ("" if none)
        /// </summary>
        public string GetRetailFeesConsumptionID(string itemID)
        {
            DataTable dt = retailFeesDAL.GetRetailFeesMdc(itemID);
            return dt.Rows.Count > 0 ? dt.Rows[0]["ItemID"].ToString() : "";
        }
    }
}
