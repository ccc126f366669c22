using System;
using System.Data;
using CalmeVik.BRIMETEC.Model;
using CalmeVik.BRIMETEC.DAL;

namespace CalmeVik.BRIMETEC.BLL
{
    /// <summary>
    /// 出售药品库存BLL
    /// </summary>
    public class OutMdcStorageBLL
    {
        private OutMdcStorageDAL outMdcStorageDAL = new OutMdcStorageDAL();

        public int Delete()
        {
            return outMdcStorageDAL.Delete();
        }
    }
}
