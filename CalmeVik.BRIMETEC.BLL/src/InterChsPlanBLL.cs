using System;
using System.Data;
using CalmeVik.BRIMETEC.Model;
using CalmeVik.BRIMETEC.DAL;

namespace CalmeVik.BRIMETEC.BLL
{
    /// <summary>
    /// 中药进货计划BLL
    /// </summary>
    public class InterChsPlanBLL
    {
        private InterChsPlanDAL interChsPlanDAL = new InterChsPlanDAL();

        public int Update(InterChsPlan interPlan, string id, string name)
        {
            return interChsPlanDAL.Update(interPlan, id, name);
        }

        public DataTable GetInterChsPlanBySFNull()
        {
            return interChsPlanDAL.GetInterChsPlanBySFNull();
        }

        public DataTable GetInterChsPlanBySFNull(string typeCode)
        {
            return interChsPlanDAL.GetInterChsPlanBySFNull(typeCode);
        }

        public DataTable GetInterChsPlanBySF(string supplyFactoryCode)
        {
            return interChsPlanDAL.GetInterChsPlanBySF(supplyFactoryCode);
        }

        public DataTable GetInterChsPlanBySF(string typeCode, string supplyFactoryCode)
        {
            return interChsPlanDAL.GetInterChsPlanBySF(typeCode, supplyFactoryCode);
        }

        public int Delete()
        {
            return interChsPlanDAL.Delete();
        }

        public DataTable GetInterChsPlanByChsCode(string chsCode)
        {
            return interChsPlanDAL.GetInterChsPlanByChsCode(chsCode);
        }

        public DataTable GetInterChsPlan()
        {
            return interChsPlanDAL.GetInterChsPlan();
        }

        public DataTable GetInterChsPlan(string typeCode)
        {
            return interChsPlanDAL.GetInterChsPlan(typeCode);
        }

        public int Delete(string id, string name)
        {
            return interChsPlanDAL.Delete(id, name);
        }

        public bool IsExistName(string id, string name)
        {
            return interChsPlanDAL.IsExistName(id, name);
        }

        public int Update(InterChsPlan interPlan)
        {
            return interChsPlanDAL.Update(interPlan);
        }

        public int Insert(InterChsPlan interPlan)
        {
            return interChsPlanDAL.Insert(interPlan);
        }
    }
}
