/*
 * Thin wrapper over OutMdcChsStorageDAL. Each method forwards its chsMdcID, out price and sell
 * count unchanged and returns the DAL's result, with no checks of its own.
 */
using System.Data;
using CalmeVik.BRIMETEC.Model;
using CalmeVik.BRIMETEC.DAL;
using CalmeVik.BRIMETEC.BLL;

namespace CalmeVik.BRIMETEC.BLL
{
    public class OutMdcChsStorageBLL
    {
        OutMdcChsStorageDAL outMdcStorageDAL = new OutMdcChsStorageDAL();

        public DataTable GetOutMdcChsStorage()
        {
            return outMdcStorageDAL.GetOutMdcChsStorage();
        }

        public int Insert(string chsMdcID, float outPrice, int sellCount)
        {
            return outMdcStorageDAL.Insert(chsMdcID, outPrice, sellCount);
        }

        public int Update(string chsMdcID, float outPrice, int sellCount)
        {
            return outMdcStorageDAL.Update(chsMdcID, outPrice, sellCount);
        }

        public int Delete(string chsMdcID)
        {
            return outMdcStorageDAL.Delete(chsMdcID);
        }

        /// <summary>
        /// Takes no arguments, unlike Delete(chsMdcID) above, which targets a single ID.
        /// </summary>
        public int Delete()
        {
            return outMdcStorageDAL.Delete();
        }


    }
}
