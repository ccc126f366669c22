using System;
using System.Data;
using CalmeVik.BRIMETEC.Model;
using CalmeVik.BRIMETEC.DAL;

namespace CalmeVik.BRIMETEC.BLL
{
    /// <summary>
    /// 西药供应目录BLL
    /// </summary>
    public class SupplyMdcBLL
    {
        private SupplyMdcDAL supplyMdcDAL = new SupplyMdcDAL();

        public int InsertSupplyMdc(SupplyMdc supplyMdc)
        {
            return supplyMdcDAL.InsertSupplyMdc(supplyMdc);
        }

        public int UpdateSupplyMdc(SupplyMdc supplyMdc)
        {
            return supplyMdcDAL.UpdateSupplyMdc(supplyMdc);
        }

        public DataTable GetSupplyMdc(string strSqlWhere)
        {
            return supplyMdcDAL.GetSupplyMdc(strSqlWhere);
        }

        public int DeleteSupplyMdc(string strSqlWhere)
        {
            return supplyMdcDAL.DeleteSupplyMdc(strSqlWhere);
        }

        public int GetMaxID()
        {
            return supplyMdcDAL.GetMaxID();
        }
    }
}
