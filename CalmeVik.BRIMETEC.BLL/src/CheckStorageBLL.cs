/*
 * Exposes stock-check queries on storage records to callers above the data layer. Each method
 * hands its arguments unchanged to one shared CheckStorageDAL and returns its DataTable as is. The
 * methods come in groups of overloads: one narrowed by a type code, ID, code or bar code plus a
 * date range, one with only the date range, and a parallel set for the separate Chs storage. No
 * state is kept beyond the data-layer object, so calls may come in any order.
 */
using System;
using CalmeVik.BRIMETEC.DAL;
using CalmeVik.BRIMETEC.Model;
using System.Data;

namespace CalmeVik.BRIMETEC.BLL
{
    public class CheckStorageBLL
    {
        /// <summary>
        /// Created once per CheckStorageBLL and used by every method below; nothing here catches
        /// its exceptions, so data-layer failures reach the caller unchanged.
        /// </summary>
        private CheckStorageDAL checkStorageDAL = new CheckStorageDAL();
        private MdcBatchDAL mdcBatchDAL = new MdcBatchDAL();
        /// <summary>
        /// Both GetUnCheckStorage overloads take the same start and end dates; this one adds the
        /// typeCode filter, while the two-argument overload that follows sends only the dates.
        /// </summary>
        public DataTable GetUnCheckStorage(string typeCode,DateTime startDate, DateTime endDate)
        {
            return checkStorageDAL.GetUnCheckStorage(typeCode, startDate, endDate);
        }

        public DataTable GetUnCheckStorage(DateTime startDate, DateTime endDate)
        {
            return checkStorageDAL.GetUnCheckStorage(startDate, endDate);
        }


        /// <summary>
        /// The public name says Checked but it forwards to the data layer's GetCheckStorage; the
        /// same pairing of a typeCode overload with a dates-only overload applies here.
        /// </summary>
        public DataTable GetCheckedStorage(string typeCode, DateTime startDate, DateTime endDate)
        {
            return checkStorageDAL.GetCheckStorage(typeCode, startDate, endDate);
        }

        public DataTable GetCheckedStorage(DateTime startDate, DateTime endDate)
        {
            return checkStorageDAL.GetCheckStorage(startDate, endDate);
        }

        public DataTable GetUnCheckStorageItem(string barCode)
        {
            return checkStorageDAL.GetUnCheckStorageItem(barCode);
        }
        public DataTable GetChsUnCheckStorage(string id, DateTime startDate, DateTime endDate)
        {
            return checkStorageDAL.GetChsUnCheckStorage(id, startDate, endDate);
        }

        public DataTable GetChsUnCheckStorage(DateTime startDate, DateTime endDate)
        {
            return checkStorageDAL.GetChsUnCheckStorage(startDate, endDate);
        }

        public DataTable GetChsUnCheckStorage(string id)
        {
            return checkStorageDAL.GetChsUnCheckStorage(id);
        }
        public DataTable GetCheckChsStorage(string typeCode, DateTime startDate, DateTime endDate)
        {
            return checkStorageDAL.GetCheckChsStorage(typeCode, startDate, endDate);
        }

        public DataTable GetCheckChsStorage(DateTime startDate, DateTime endDate)
        {
            return checkStorageDAL.GetCheckChsStorage(startDate, endDate);
        }

        /// <summary>
        /// The where text goes to the data layer exactly as received, with nothing built or changed
        /// here, so the caller shapes the whole condition.
        /// </summary>
        public DataTable FindCheckStorage(string where)
        {
            return checkStorageDAL.FindCheckStorage(where);
        }

        public DataTable FindCheckChsStorage(string where)
        {
            return checkStorageDAL.FindCheckChsStorage(where);
        }
        public DataTable GetUnCheckStorageByBarCode(string barCode, DateTime startDate, DateTime endDate)
        {
            return checkStorageDAL.GetUnCheckStorageByBarCode(barCode, startDate, endDate);
        }

        public DataTable GetUnCheckStorageByCode(string code, DateTime startDate, DateTime endDate)
        {
            return checkStorageDAL.GetUnCheckStorageByCode(code, startDate, endDate);
        }

        public DataTable GetCheckChsStorageByID(string id, DateTime startDate, DateTime endDate)
        {
            return checkStorageDAL.GetCheckChsStorageByID(id, startDate,endDate);
        }

        public DataTable GetCheckChsStorageByCode(string code, DateTime startDate, DateTime endDate)
        {
            return checkStorageDAL.GetCheckChsStorageByCode(code, startDate, endDate);
        }

     
        public DataTable GetUnCheckChsStorageByID(string id, DateTime startDate, DateTime endDate)
        {
            return checkStorageDAL.GetUnCheckChsStorageByID(id, startDate, endDate);
        }

        public DataTable GetUnCheckChsStorageByCode(string code, DateTime startDate, DateTime endDate)
        {
            return checkStorageDAL.GetUnCheckChsStorageByCode(code, startDate, endDate);
        }
      

        public DataTable GetCheckStorageByBarCode(string barCode, DateTime startDate, DateTime endDate)
        {
            return checkStorageDAL.GetCheckStorageByBarCode(barCode,  startDate,endDate);
        }

        public DataTable GetCheckStorageByCode(string code,DateTime startDate,DateTime endDate)
        {
            return checkStorageDAL.GetCheckStorageByCode(code, startDate, endDate);
        }

        /// <summary>
        /// Unlike the range queries, this takes a single inStorage date alongside the bar code; the
        /// Chs counterpart below pairs an id with inStorageDate in the same way.
        /// </summary>
        public DataTable GetCheckBatchStorageItem(string barCode, DateTime inStorage)
        { 

            return checkStorageDAL.GetCheckBatchStorageItem(barCode, inStorage);
        }

        public DataTable GetCheckBatchChsStorageItem(string id, DateTime inStorageDate)
        {

            return checkStorageDAL.GetCheckBatchChsStorageItem(id, inStorageDate);
        }

    }
}
