using System;
using System.Data;
using CalmeVik.BRIMETEC.Model;
using CalmeVik.BRIMETEC.DAL;

namespace CalmeVik.BRIMETEC.BLL
{
    /// <summary>
    /// 西药供应商BLL
    /// </summary>
    public class SupplyFactoryMdcBLL
    {
        private SupplyFactoryMdcDAL supplyFactoryMdcDAL = new SupplyFactoryMdcDAL();

        public int Insert(SupplyFactoryMdc sfMdc)
        {
            return supplyFactoryMdcDAL.Insert(sfMdc);
        }

        public int Update(SupplyFactoryMdc sfMdc)
        {
            return supplyFactoryMdcDAL.Update(sfMdc);
        }

        public int Delete()
        {
            return supplyFactoryMdcDAL.Delete();
        }

        public int Delete(string strSqlWhere)
        {
            return supplyFactoryMdcDAL.Delete(strSqlWhere);
        }

        public DataTable Select()
        {
            return supplyFactoryMdcDAL.Select();
        }

        /// <summary>
        /// 判断是否有重复编号的供应商
        /// </summary>
        public bool IsExistSupplyFactory(string SupplyFactoryCode)
        {
            DataTable dtId = supplyFactoryMdcDAL.Select(string.Format
                    (" where  SupplyFactoryCode ='{0}'", SupplyFactoryCode == null ? null : SupplyFactoryCode.Replace("'", "''")));
            return dtId.Rows.Count > 0;
        }
    }
}
