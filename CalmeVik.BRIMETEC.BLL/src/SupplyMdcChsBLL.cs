using System;
using System.Data;
using CalmeVik.BRIMETEC.Model;
using CalmeVik.BRIMETEC.DAL;

namespace CalmeVik.BRIMETEC.BLL
{
    /// <summary>
    /// 中药供应目录BLL
    /// </summary>
    public class SupplyMdcChsBLL
    {
        private SupplyMdcChsDAL supplyMdcChsDAL = new SupplyMdcChsDAL();

        public int InsertSupplyMdcChs(SupplyMdcChs supplyMdc)
        {
            return supplyMdcChsDAL.InsertSupplyMdcChs(supplyMdc);
        }

        public int UpdateSupplyMdcChs(SupplyMdcChs supplyMdc)
        {
            return supplyMdcChsDAL.UpdateSupplyMdcChs(supplyMdc);
        }

        public DataTable GetSupplyMdcChs(string strSqlWhere)
        {
            return supplyMdcChsDAL.GetSupplyMdcChs(strSqlWhere);
        }

        public int DeleteSupplyMdcChs(string strSqlWhere)
        {
            return supplyMdcChsDAL.DeleteSupplyMdcChs(strSqlWhere);
        }

        public int GetMaxID()
        {
            return supplyMdcChsDAL.GetMaxID();
        }
    }
}
