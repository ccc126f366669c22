/*
 * Mirrors the retail wrapper for Chs items, keyed by a Chs ID instead of a bar code. It covers
 * sums, lookups, check and outbound views, consumption lists, returns, free-text searches and the
 * same three batch operations. Each is forwarded unchanged to one RetailChsDAL.
 */
using System;
using CalmeVik.BRIMETEC.DAL;
using CalmeVik.BRIMETEC.Model;
using System.Data;
 
namespace CalmeVik.BRIMETEC.BLL
{
    public class RetailChsBLL
    {
        private RetailChsDAL retailChsDAL = new RetailChsDAL();
        /// <summary>
        /// 获取中药方子总价
        /// </summary>
        public DataTable GetSumRetailChs(string chsMdcID, DateTime inDate, string preConsumptionIDCode)
        {
            return retailChsDAL.GetSumRetailChs(chsMdcID, inDate, preConsumptionIDCode);
        }
        public int Delete()
        {
            return retailChsDAL.Delete();
        }

        /// <summary>
        /// Unlike the retail Update, this takes no separate id, only the bar code, consumption ID,
        /// count and in-date.
        /// </summary>
        public int Update(string barCode, string consumptionID, int count, DateTime inDate)
        {
            return retailChsDAL.Update(barCode, consumptionID, count, inDate);
        }
        
        /// <summary>
        /// This first GetRetailChs overload names its key barCode, while the other two call it
        /// chsMdcID; all three reach data-layer methods of the same name.
        /// </summary>
        public DataTable GetRetailChs(string barCode)
        {
            return retailChsDAL.GetRetailChs(barCode);
        }

        public DataTable GetReturnMedicine(string consumptionID)
        {
            return retailChsDAL.GetReturnMedicine( consumptionID);
        }
        public int Insert(RetailChs retailChs)
        {
            return retailChsDAL.Insert(retailChs);
        }

        public DataTable GetRetailChs(string chsMdcID, DateTime inDate)
        {
            return retailChsDAL.GetRetailChs(chsMdcID,inDate);
        }

        public DataTable GetRetailChs(string chsMdcID, DateTime inDate,string preConsumptionIDCode)
        {
            return retailChsDAL.GetRetailChs(chsMdcID, inDate, preConsumptionIDCode);
        }

        public DataTable GetCheckRetailChs(string chsMdcID,DateTime inDate)
        {
            return retailChsDAL.GetCheckRetailChs(chsMdcID, inDate);
        }

        public DataTable GetOutRetailChs(string chsMdcID, DateTime inDate)
        {
            return retailChsDAL.GetOutRetailChs(chsMdcID,inDate);
        }
         
        public DataTable GetRetailChsList(string consumptionID)
        {
            return retailChsDAL.GetRetailChsList(consumptionID);
        }


        /// <summary>
        /// Both Find methods hand the where text through unchanged, leaving the whole condition to
        /// the caller.
        /// </summary>
        public DataTable FindRetailChs(string where)
        {
            return retailChsDAL.FindRetailChs(where);
        }

        public DataTable FindOutChsStorage(string where)
        {
            return retailChsDAL.FindOutChsStorage(where);
        }

        /// <summary>
        /// The batch methods return the data layer's int as is and keep no record here of which one
        /// was last called.
        /// </summary>
        public int BackUpCurBatch()
        {
            return retailChsDAL.BackUpCurBatch();
        }
        public int RestoreCurBatch()
        {
            return retailChsDAL.RestoreCurBatch();
        }
        public int DropCurBatch()
        {
            return retailChsDAL.DropCurBatch();
        }

    }
}
