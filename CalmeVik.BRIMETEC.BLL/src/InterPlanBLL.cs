using System;
using System.Data;
using CalmeVik.BRIMETEC.Model;
using CalmeVik.BRIMETEC.DAL;

namespace CalmeVik.BRIMETEC.BLL
{
    /// <summary>
    /// 西药进货计划BLL
    /// </summary>
    public class InterPlanBLL
    {
        private InterPlanDAL interPlanDAL = new InterPlanDAL();

        public int Update(InterPlan interPlan, string barCode, string name)
        {
            return interPlanDAL.Update(interPlan, barCode, name);
        }

        public DataTable GetInterPlanBySFNull()
        {
            return interPlanDAL.GetInterPlanBySFNull();
        }

        public DataTable GetInterPlanBySFNull(string typeCode)
        {
            return interPlanDAL.GetInterPlanBySFNull(typeCode);
        }

        public DataTable GetInterPlanBySF(string supplyFactoryCode)
        {
            return interPlanDAL.GetInterPlanBySF(supplyFactoryCode);
        }

        public DataTable GetInterPlanBySF(string typeCode, string supplyFactoryCode)
        {
            return interPlanDAL.GetInterPlanBySF(typeCode, supplyFactoryCode);
        }

        public int Delete()
        {
            return interPlanDAL.Delete();
        }

        public DataTable GetInterPlan()
        {
            return interPlanDAL.GetInterPlan();
        }

        public DataTable GetInterPlan(string typeCode)
        {
            return interPlanDAL.GetInterPlan(typeCode);
        }

        public int Delete(string barCode, string name)
        {
            return interPlanDAL.Delete(barCode, name);
        }

        public DataTable GetInterPlanByChsCode(string chsCode)
        {
            return interPlanDAL.GetInterPlanByChsCode(chsCode);
        }

        public bool IsExistName(string barCode, string name)
        {
            return interPlanDAL.IsExistName(barCode, name);
        }

        public int Update(InterPlan interPlan)
        {
            return interPlanDAL.Update(interPlan);
        }

        public int Insert(InterPlan interPlan)
        {
            return interPlanDAL.Insert(interPlan);
        }
    }
}
