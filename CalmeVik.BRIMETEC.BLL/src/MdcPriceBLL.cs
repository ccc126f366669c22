/*
 * Business-layer wrapper over MdcPriceDAL for prices keyed by bar code. It mirrors MdcChsPriceBLL,
 * with the bar code in place of the chsMdcID. Every method except the float price lookup forwards
 * to the DAL. The three batch methods make up the back-up, restore and drop group that is handled
 * in the DAL.
 */
using System;
using System.Data;
using CalmeVik.BRIMETEC.Model;
using CalmeVik.BRIMETEC.DAL;
using CalmeVik.BRIMETEC.BLL;

namespace CalmeVik.BRIMETEC.BLL
{
    /// <summary>
    /// 药品价格管理信息BLL
    /// </summary>
    public class MdcPriceBLL
    {
        private MdcPriceDAL mdcPriceDAL = new MdcPriceDAL();
        /// <summary>
        /// 更新药品价格
        /// </summary>
        /// <param name="mdcPrice">药品价格对象</param>
        /// <returns></returns>
        public int UpdateMdcPrice(MdcPrice mdcPrice)
        {
            return mdcPriceDAL.UpdateMdcPrice(mdcPrice);
        }

        /// <summary>
        /// 获得药品价格
        /// </summary>
        /// <param name="barCode">药品当前条码</param>
        /// <param name="code">医保和磁卡对应药品编码</param>
        /// <returns></returns>
        public DataTable SelectMdcPrice(string barCode, string code)
        {
            return mdcPriceDAL.SelectMdcPrice(barCode, code);
        }

        public int Insert(MdcPrice mdcPrice)
        {
            return mdcPriceDAL.Insert(mdcPrice);
        }

        public int Delete()
        {
            return mdcPriceDAL.Delete();
        }

        public int Delete(string barCode)
        {
            return mdcPriceDAL.Delete(barCode);
        }

        /// <summary>
        /// Returns the whole price table for the bar code. The overload below narrows it to one
        /// price type and a single value.
        /// </summary>
        public DataTable GetMdcPrice(string barCode)
        {
            return mdcPriceDAL.GetMdcPrice(barCode);
        }

        /// <summary>
        /// 获得制定药品和价格类型的价格
        /// </summary>
        /// <param name="barCode">药品条形码</param>
        /// <param name="value">类型</param>
        /// <returns></returns>
        public float GetMdcPrice(string barCode, string value)
        {
            // Reads Price from the first matching row for the bar code and price type. It returns
            // 0 when nothing matches, which callers can't tell apart from a stored zero. A
            // database null makes Convert.ToSingle throw InvalidCastException.
            float price = 0;
            DataTable dt = mdcPriceDAL.GetMdcPrice(barCode, value);
            if (dt.Rows.Count > 0)
            {
                price = Convert.ToSingle(dt.Rows[0]["Price"]);
            }
            return price;
        }

        #region 单药退货备份
        /// <summary>
        /// 备份药品存储信息
        /// </summary>
        /// <returns></returns>
        public int BackUpCurBatch()
        {
            return mdcPriceDAL.BackUpCurBatch();
        }

        public int RestoreCurBatch()
        {
            return mdcPriceDAL.RestoreCurBatch();
        }

        public int DropCurBatch()
        {
            return mdcPriceDAL.DropCurBatch();
        }

        #endregion
    }
}
