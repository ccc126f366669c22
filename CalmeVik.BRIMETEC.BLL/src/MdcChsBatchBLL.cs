using System;
using System.Collections.Generic;
using System.Data;
using CalmeVik.BRIMETEC.Model;
using CalmeVik.BRIMETEC.DAL;

namespace CalmeVik.BRIMETEC.BLL
{
    /// <summary>
    /// 中药批次BLL
    /// </summary>
    public class MdcChsBatchBLL
    {
        private MdcChsBatchDAL mdcChsBatchDAL = new MdcChsBatchDAL();
        private RetailChsDAL retailChsDAL = new RetailChsDAL();

        public int Delete(string id)
        {
            return mdcChsBatchDAL.Delete(id);
        }

        public int Delete()
        {
            return mdcChsBatchDAL.Delete();
        }

        /// <summary>
        /// 卖出: as MdcBatchBLL.OutSell, by herbal ID.
        /// </summary>
        /// <returns>零售记录条数</returns>
        public int OutSell(string id, int count, RetailChs retail)
        {
            List<DataRow> batches = MdcBatchBLL.OrderBatches(mdcChsBatchDAL.GetOutSellGetMdcChsBatch(id), retail.InStorageDate);
            int result = 0;
            for (int i = 0; i < batches.Count && count > 0; i++)
            {
                int stock = Convert.ToInt32(batches[i]["Count"]);
                int take = (i == batches.Count - 1) ? count : Math.Min(count, Math.Max(stock, 0));
                if (take == 0) continue;
                DateTime inDate = Convert.ToDateTime(batches[i]["InStorageDate"]);
                mdcChsBatchDAL.Update(id, inDate, stock - take);
                if (!MdcBatchBLL.SameTime(inDate, retail.InStorageDate)) retail.InPrice = Convert.ToSingle(batches[i]["InPrice"]);
                retail.InStorageDate = inDate;
                retail.Count = take;
                result += retailChsDAL.Insert(retail);
                count -= take;
            }
            return result;
        }

        /// <summary>
        /// 退药: the count goes back to the first batch in storage order (sold first again).
        /// </summary>
        public int ReturnMdcRoom(string id, int count)
        {
            DataTable dt = mdcChsBatchDAL.GetOutSellGetMdcChsBatch(id);
            if (dt.Rows.Count == 0) return 0;
            return mdcChsBatchDAL.Update(id, Convert.ToDateTime(dt.Rows[0]["InStorageDate"]), Convert.ToInt32(dt.Rows[0]["Count"]) + count);
        }
    }
}
