using System;
using System.Collections.Generic;
using System.Data;
using CalmeVik.BRIMETEC.Model;
using CalmeVik.BRIMETEC.DAL;

namespace CalmeVik.BRIMETEC.BLL
{
    /// <summary>
    /// 西药批次BLL
    /// </summary>
    public class MdcBatchBLL
    {
        private MdcBatchDAL mdcBatchDAL = new MdcBatchDAL();
        private RetailDAL retailDAL = new RetailDAL();

        public DataTable GetMdcBatch(string barCode)
        {
            return mdcBatchDAL.GetMdcBatch(barCode);
        }

        public int Delete()
        {
            return mdcBatchDAL.Delete();
        }

        /// <summary>
        /// 卖出: stock is taken from the sale line's own batch first, then from the other batches in
        /// storage order (先入先出); each batch used gets its own retail line. A shortfall is booked on
        /// the last batch.
        /// </summary>
        /// <returns>零售记录条数</returns>
        public int OutSell(string barCode, int count, Retail retail)
        {
            List<DataRow> batches = OrderBatches(mdcBatchDAL.GetOutSellGetMdcBatch(barCode), retail.InStorageDate);
            int result = 0;
            for (int i = 0; i < batches.Count && count > 0; i++)
            {
                int stock = Convert.ToInt32(batches[i]["Count"]);
                int take = (i == batches.Count - 1) ? count : Math.Min(count, Math.Max(stock, 0));
                if (take == 0) continue;
                DateTime inDate = Convert.ToDateTime(batches[i]["InStorageDate"]);
                mdcBatchDAL.Update(barCode, inDate, stock - take);
                if (!SameTime(inDate, retail.InStorageDate)) retail.InPrice = Convert.ToSingle(batches[i]["InPrice"]);
                retail.InStorageDate = inDate;
                retail.Count = take;
                result += retailDAL.Insert(retail);
                count -= take;
            }
            return result;
        }

        /// <summary>
        /// 退药: the count goes back to its batch; a batch cleared since is made again with its
        /// storage date and sale price.
        /// </summary>
        public int ReturnMdcRoom(string barCode, int count, float outPrice, DateTime inDate)
        {
            foreach (DataRow dr in mdcBatchDAL.GetOutSellGetMdcBatch(barCode).Rows)
            {
                DateTime batchDate = Convert.ToDateTime(dr["InStorageDate"]);
                if (SameTime(batchDate, inDate))
                    return mdcBatchDAL.Update(barCode, batchDate, Convert.ToInt32(dr["Count"]) + count);
            }
            MdcBatch mdcBatch = new MdcBatch();
            mdcBatch.BarCode = barCode;
            mdcBatch.Count = count;
            mdcBatch.OutPrice = outPrice;
            mdcBatch.InStorageDate = inDate;
            mdcBatch.ProductionDate = mdcBatch.EffectiveDate = DateTime.Parse("1753-01-01");
            mdcBatch.SupplyFactoryCode = mdcBatch.BatchNumber = mdcBatch.PriceCode = mdcBatch.Location = "";
            return mdcBatchDAL.Insert(mdcBatch);
        }

        /// <summary>
        /// Batch rows in storage order with the one stored at first (if any) moved to the front.
        /// </summary>
        internal static List<DataRow> OrderBatches(DataTable dt, DateTime first)
        {
            List<DataRow> rows = new List<DataRow>();
            foreach (DataRow dr in dt.Rows)
            {
                if (SameTime(Convert.ToDateTime(dr["InStorageDate"]), first)) rows.Insert(0, dr);
                else rows.Add(dr);
            }
            return rows;
        }

        /// <summary>
        /// A storage date that went through a grid cell as text has lost its milliseconds.
        /// </summary>
        internal static bool SameTime(DateTime a, DateTime b)
        {
            return Math.Abs((a - b).TotalSeconds) < 1;
        }
    }
}
