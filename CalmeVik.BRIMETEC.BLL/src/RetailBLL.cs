/*
 * Forwards retail sale queries and changes to one RetailDAL. These include lists by consumption
 * ID, bar-code lookups with an optional in-date and consumption-ID prefix, check and outbound
 * views, sums, free-text searches and three batch operations. No values are changed or checked on
 * the way through.
 */
using System;
using CalmeVik.BRIMETEC.DAL;
using CalmeVik.BRIMETEC.Model;
using System.Data;
namespace CalmeVik.BRIMETEC.BLL
{
    public class RetailBLL
    {
        /// <summary>
        /// Despite the name, this holds the RetailDAL that every method below calls.
        /// </summary>
        private RetailDAL retailBLL = new RetailDAL();
        public int GetUnSellCount()
        {
            return retailBLL.GetUnSellCount();
        }
        public DataTable GetRetailList(string consumptionID)
        {
            return retailBLL.GetRetailList(consumptionID);
        }
        public int Update(string id, string barCode, string consumptionID, int count, DateTime inDate)
        {
            return retailBLL.Update(id, barCode, consumptionID, count, inDate );
        }
        public int Delete()
        {
            return retailBLL.Delete();
        }
        public DataTable GetRetail(string barCode)
        {
            return retailBLL.GetRetail(barCode);
        }
        /// <summary>
        /// GetRetail has three overloads that narrow the same bar-code lookup: bar code only, bar
        /// code plus an in-date, and both plus a consumption-ID prefix code. GetSumRetail takes the
        /// same three arguments.
        /// </summary>
        public DataTable GetRetail(string barCode, DateTime inDate, string preConsumptionIDCode)
        {
            return retailBLL.GetRetail(barCode, inDate, preConsumptionIDCode);
        }
        public DataTable GetCheckRetail(string barCode, DateTime inDate)
        {
            return retailBLL.GetCheckRetail(barCode, inDate);
        }
        public DataTable GetOutRetail(string barCode, DateTime inDate)
        {
            return retailBLL.GetOutRetail(barCode, inDate);
        }

        public DataTable GetReturnMedicine(string consumptionID)
        {
            return retailBLL.GetReturnMedicine(consumptionID);
        }
        public int Insert(Retail retail)
        {
            return retailBLL.Insert(retail);
        }
        public DataTable GetRetail(string barCode, DateTime inDate)
        {
            return retailBLL.GetRetail(barCode, inDate);
        }

        /// <summary>
        /// FindSell and FindOutStorage pass the where text straight to the data layer, so the
        /// caller writes the whole condition.
        /// </summary>
        public DataTable FindSell(string where)
        {
            return retailBLL.FindSell(where);
        }

        public DataTable FindOutStorage(string where)
        {
            return retailBLL.FindOutStorage(where);
        }

        public DataTable GetSumRetail(string barCode, DateTime inDate, string preConsumptionIDCode)
        {
            return retailBLL.GetSumRetail(barCode, inDate, preConsumptionIDCode);
        }

        /// <summary>
        /// BackUpCurBatch, RestoreCurBatch and DropCurBatch each return the data layer's int result
        /// unchanged; nothing here enforces an order among them.
        /// </summary>
        public int BackUpCurBatch()
        {
            return retailBLL.BackUpCurBatch();
        }
        public int RestoreCurBatch()
        {
            return retailBLL.RestoreCurBatch();
        }
        public int DropCurBatch()
        {
            return retailBLL.DropCurBatch();
        }
    }
}
