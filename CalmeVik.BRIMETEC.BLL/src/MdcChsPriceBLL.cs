/*
 * Business-layer wrapper over MdcChsPriceDAL for prices keyed by a chsMdcID. Apart from the float
 * lookup, each method forwards to the same-named DAL method and returns its result. The three
 * batch methods make up a back-up, restore and drop group that is handled entirely in the DAL.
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
    public class MdcChsPriceBLL
    {
        private MdcChsPriceDAL mdcPriceDAL = new MdcChsPriceDAL();

        /// <summary>
        /// 更新药品价格
        /// </summary>
        /// <param name="mdcPrice">药品对象</param>
        /// <returns></returns>
        public int UpdateMdcChsPrice(MdcChsPrice mdcPrice)
        {
            return mdcPriceDAL.UpdateMdcChsPrice(mdcPrice);
        }

        /// <summary>
        /// 获得药品价格
        /// </summary>
        /// <param name="id">药品编号</param>
        /// <param name="code">医保和磁卡对应药品编码</param>
        /// <returns></returns>
        public DataTable SelectMdcChsPrice(string id, string code)
        {
            return mdcPriceDAL.SelectMdcChsPrice(id, code);
        }

        public int Insert(MdcChsPrice mdcPrice)
        {
            return mdcPriceDAL.Insert(mdcPrice);
        }

        public int Delete()
        {
            return mdcPriceDAL.Delete();
        }

        public int Delete(string chsMdcID)
        {
            return mdcPriceDAL.Delete(chsMdcID);
        }

        public DataTable GetMdcChsPrice(string chsMdcID)
        {
            return mdcPriceDAL.GetMdcChsPrice(chsMdcID);
        }

        /// <summary>
        /// 获得制定药品和价格类型的价格
        /// </summary>
        /// <param name="chsMdcID">药品编号</param>
        /// <param name="value">类型</param>
        /// <returns></returns>
        public float GetMdcChsPrice(string chsMdcID, string value)
        {
            // Takes the Price column of the first row for this ID and price type. With no row the
            // result is 0, so callers see a missing price and a stored zero as the same thing. A
            // database null in Price makes Convert.ToSingle throw InvalidCastException instead of
            // returning 0.
            float price = 0;
            DataTable dt = mdcPriceDAL.GetMdcChsPrice(chsMdcID, value);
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
