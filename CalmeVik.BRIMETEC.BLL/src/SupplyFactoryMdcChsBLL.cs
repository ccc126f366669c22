/*
 * Business layer over SupplyFactoryMdcChsDAL. The queries build a SQL where clause as text and
 * hand it to the DAL's Select. String inputs pass through EscapeSqlValue first, while the date
 * reminder formats its own value. The insert, update and delete calls are forwarded unchanged.
 */
using System;
using System.Data;
using CalmeVik.BRIMETEC.Model;
using CalmeVik.BRIMETEC.DAL;

namespace CalmeVik.BRIMETEC.BLL
{
    public class SupplyFactoryMdcChsBLL
    {
        private SupplyFactoryMdcChsDAL supplyFactoryMdcDAL = new SupplyFactoryMdcChsDAL();
        #region 供应商提醒=====
        /// <summary>
        /// 供应商提醒
        /// </summary>
        /// <param name="date">当前日期</param>
        /// <returns></returns>
        public DataTable GetCompanyEffect(DateTime date)
        {
            // Returns rows where LicenceEnableDate or GSPEnableDate falls before the day one month
            // after date. That day is formatted as yyyy-MM-dd and placed into both placeholders.
            // AddMonths clamps to the end of the month, so day 31 becomes the last day of a
            // shorter following month.
            return supplyFactoryMdcDAL.Select(string.Format
                    (" where LicenceEnableDate<'{0}' or GSPEnableDate<'{0}' ", date.AddMonths(1).ToString("yyyy-MM-dd")));
        }
        #endregion

        #region Select
        /// <summary>
        /// 获得供应商信息
        /// </summary>
        /// <returns></returns>
        public DataTable GetSupplyFactoryInfo(string SupplyFactoryCode)
        {
            // Single quotes in the code are doubled, so the value stays inside its quoted literal.
            return supplyFactoryMdcDAL.Select(string.Format
                    (" where  SupplyFactoryCode ='{0}'", EscapeSqlValue(SupplyFactoryCode)));
        }
        #endregion

        public int InsertALL(SupplyFactoryMdc sfMdc)
        {
            return supplyFactoryMdcDAL.InsertALL(sfMdc);
        }

        public int UpdateALL(SupplyFactoryMdc sfMdc)
        {
            return supplyFactoryMdcDAL.UpdateALL(sfMdc);
        }

        /// <summary>
        /// 插入
        /// </summary>
        /// <param name="sfMdc"></param>
        /// <returns></returns>
        public int Insert(SupplyFactoryMdc sfMdc)
        {
            return supplyFactoryMdcDAL.Insert(sfMdc);
        }

        /// <summary>
        /// 更新
        /// </summary>
        /// <param name="sfMdc"></param>
        /// <returns></returns>
        public int Update(SupplyFactoryMdc sfMdc)
        {
            return supplyFactoryMdcDAL.Update(sfMdc);
        }

        /// <summary>
        /// 删除（所有）
        /// </summary>
        /// <returns></returns>
        public int Delete()
        {
            return supplyFactoryMdcDAL.Delete();
        }

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="strSqlWhere"></param>
        /// <returns></returns>
        public int Delete(string strSqlWhere)
        {
            // The clause text goes to the DAL exactly as given, so callers build and quote any
            // values inside it themselves.
            return supplyFactoryMdcDAL.Delete(strSqlWhere);
        }

        public DataTable Select()
        {
            return supplyFactoryMdcDAL.Select();
        }

        /// <summary>
        /// 判断是否有重复编号的供应商
        /// </summary>
        /// <param name="SupplyFactoryCode"></param>
        /// <returns></returns>
        public bool IsExistSupplyFactory(string SupplyFactoryCode)
        {
            // This is the same escaped lookup as GetSupplyFactoryInfo, and any row at all counts
            // as a duplicate.
            DataTable dtId = supplyFactoryMdcDAL.Select(string.Format
                    (" where  SupplyFactoryCode ='{0}'", EscapeSqlValue(SupplyFactoryCode)));
            if (dtId.Rows.Count > 0)
            {
                return true;
            }
            return false;
        }

        private static string EscapeSqlValue(string value)
        {
            // Doubles every single quote; for example, a'b becomes a''b. Null is returned as null,
            // and string.Format then inserts nothing in its place.
            return value == null ? value : value.Replace("'", "''");
        }

    }
}
