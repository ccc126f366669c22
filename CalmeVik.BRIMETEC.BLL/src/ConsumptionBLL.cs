/*
 * Business-layer wrapper over ConsumptionDAL for consumption records, for single-batch back-up and
 * restore, and for guide-staff records. Nearly every method passes its arguments to the same-named
 * ConsumptionDAL method and returns that method's integer result unchanged. The only logic here is
 * in GetMaxID and IsExitsID. Both read the single MaxID row that the DAL returns for a sub-ID.
 * GetMaxID parses a sequence number out of that row, and IsExitsID only tests whether a value is
 * there.
 */
using System;
using System.Data;
using CalmeVik.BRIMETEC.Model;
using CalmeVik.BRIMETEC.DAL;
using CalmeVik.BRIMETEC.BLL;
namespace CalmeVik.BRIMETEC.BLL
{
    public class ConsumptionBLL
    {
        /// <summary>
        /// This is the only state the class holds, and every method below goes through this one DAL
        /// instance.
        /// </summary>
        ConsumptionDAL consumptionDAL = new ConsumptionDAL();

        public int Delete()
        {
            return consumptionDAL.Delete();
        }

        /// <summary>
        /// 取得最大编号医疗
        /// </summary>
        /// <returns></returns>
        public int GetNewMdcConsumptionID(string subID)
        {
            // Returns the current highest sequence number exactly as GetMaxID does, without adding
            // one. The Chs variant below is identical.
            return GetMaxID(subID);
        }

        /// <summary>
        /// 取得最大编号中药
        /// </summary>
        /// <returns></returns>
        public int GetNewMdcChsConsumptionID(string subID)
        {
            return GetMaxID(subID);
        }

        public int ReturnALL(string consumptionId)
        {
            return consumptionDAL.ReturnALL(consumptionId);
        }

        /// <summary>
        /// Parses the numeric tail of the MaxID value for subID. When subID starts with C or P, it
        /// takes four digits at offset 10. Otherwise it takes five digits at offset 9. Both slices
        /// end at the 14th character, so MaxCode must be at least 14 characters long. Example: with
        /// prefix C and characters 10-13 equal to 0042, the result is 42. No rows, or a MaxID that
        /// prints empty (a database null does), gives 0. subID must be non-empty, and a non-numeric
        /// slice throws FormatException.
        /// </summary>
        public int GetMaxID(string subID)
        {
            int MaxID = 0;
            DataTable dtMaxID = consumptionDAL.GetMaxID(subID);
            if (dtMaxID.Rows.Count > 0)
            {
                string MaxCode = dtMaxID.Rows[0]["MaxID"].ToString();
                if (MaxCode != "")
                {
                    if (subID.Substring(0, 1).Equals("C") | subID.Substring(0, 1).Equals("P")) MaxID = int.Parse(MaxCode.Substring(10, 4));
                    else MaxID = int.Parse(MaxCode.Substring(9, 5));
                }
            }
            return MaxID;
        }

        /// <summary>
        /// Returns true only when the same MaxID query gives a row with a non-empty value. flag is
        /// never set, so every other path returns false.
        /// </summary>
        public bool IsExitsID(string subID)
        {
            bool flag = false;
            DataTable dtMaxID = consumptionDAL.GetMaxID(subID);
            if (dtMaxID.Rows.Count > 0)
            {
                string MaxCode = dtMaxID.Rows[0]["MaxID"].ToString();
                if (!string.IsNullOrEmpty(MaxCode))
                {
                    return true;
                }
            }
            return flag;
        }

        /// <summary>
        /// 插入
        /// </summary>
        /// <param name="consumption"></param>
        /// <returns></returns>
        public int Insert(Consumption consumption)
        {
            return consumptionDAL.Insert(consumption);
        }
        /// <summary>
        /// 还原存储信息（退药）
        /// </summary>
        /// <param name="consumption">消费对象</param>
        /// <returns></returns>
        public int ReturnConsumption(Consumption consumption)
        {
            return consumptionDAL.ReturnConsumption(consumption);
        }

        #region 单药退货备份
        /// <summary>
        /// 备份药品存储信息
        /// </summary>
        /// <returns></returns>
        public int BackUpCurBatch(bool isMdc)
        {
            return consumptionDAL.BackUpCurBatch(isMdc);
        }

        public int RestoreCurBatch()
        {
            return consumptionDAL.RestoreCurBatch();
        }

        public int DropCurBatch()
        {
            return consumptionDAL.DropCurBatch();
        }

        #endregion

        #region 药品导购员功能
        /// <summary>
        /// 写入药品导购员记录数据
        /// </summary>
        /// <param name="ConsumptionID"></param>
        /// <param name="guider"></param>
        /// <returns></returns>
        public int InsertGuideRecord(string ConsumptionID, int guider)
        {
            return consumptionDAL.InsertGuideRecord(ConsumptionID, guider);
        }

        /// <summary>
        /// 删除药品导购员记录数据
        /// </summary>
        /// <returns></returns>
        public int DeleteGuideRecord()
        {
            return consumptionDAL.DeleteGuideRecord();
        }

        #region 药品导购员单药退货备份
        /// <summary>
        /// 备份药品存储信息
        /// </summary>
        /// <returns></returns>
        public int BackUpCurBatchGuideRecord()
        {
            return consumptionDAL.BackUpCurBatchGuideRecord();
        }

        public int RestoreCurBatchGuideRecord()
        {
            return consumptionDAL.RestoreCurBatchGuideRecord();
        }

        public int DropCurBatchGuideRecord()
        {
            return consumptionDAL.DropCurBatchGuideRecord();
        }

        #endregion
        #endregion
    }
}
