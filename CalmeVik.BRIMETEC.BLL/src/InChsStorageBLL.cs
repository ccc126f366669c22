using System;
using System.Data;
using CalmeVik.BRIMETEC.Model;
using CalmeVik.BRIMETEC.DAL;

namespace CalmeVik.BRIMETEC.BLL
{
    /// <summary>
    /// 中药入库单BLL
    /// </summary>
    public class InChsStorageBLL
    {
        private InChsStorageDAL inChsStorageDAL = new InChsStorageDAL();

        public int Delete()
        {
            return inChsStorageDAL.Delete();
        }
    }
}
