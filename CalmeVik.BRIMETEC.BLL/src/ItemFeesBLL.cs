/*
 * Forwards item-fee reads, inserts, payment edits, returns and deletions to one ItemFeesDAL. Only
 * IsExitsItemFeesID adds logic, reusing GetMaxID to answer whether an ID with a given prefix
 * exists.
 */
using System;
using CalmeVik.BRIMETEC.DAL;
using System.Data;
using CalmeVik.BRIMETEC.Model;

namespace CalmeVik.BRIMETEC.BLL
{
    public class ItemFeesBLL
    {
        private ItemFeesDAL itemFeesDAL = new ItemFeesDAL();
        public int EditItemFeesPay(string itemID, float pay)
        {
            return itemFeesDAL.EditItemFeesPay(itemID, pay);          

        }

        public int ReturnItemFees(string itemID, float pay)
        {
            return itemFeesDAL.ReturnItemFees(itemID, pay);          
 

        }



        public DataTable GetItemFeesPaySum(string sqlWhere)
        {
            return itemFeesDAL.GetItemFeesPaySum(sqlWhere);
 
        }

        /// <summary>
        /// The date goes unchanged to the data layer, which decides how rows before it are matched.
        /// </summary>
        public int DeleteDateBefore(DateTime date)
        {
            return itemFeesDAL.DeleteDateBefore(date);


        
        }
        public int Delete()
        {
            return itemFeesDAL.Delete();
        }

        public DataTable GetItemFees(string id)
        {
            return itemFeesDAL.GetItemFees(id);
        }

        public DataTable GetMaxID(string subPreID)
        {
            return itemFeesDAL.GetMaxID(subPreID);
        }

        /// <summary>
        /// Returns true only if GetMaxID yields a row whose MaxID is not empty. For example, a row
        /// holding DBNull becomes an empty string through ToString and gives false, as does a table
        /// with no rows.
        /// </summary>
        public bool IsExitsItemFeesID(string subPreID)
        {
            DataTable dt = itemFeesDAL.GetMaxID(subPreID);
            if (dt.Rows.Count > 0)
            {
                if (!string.IsNullOrEmpty(dt.Rows[0]["MaxID"].ToString()))
                {
                    return true;
                }

            }
            return false;
        }

        public DataTable GetItemFeesByPatientID(string patientID)
        {
            return itemFeesDAL.GetItemFeesByPatientID(patientID);
        }


        public int Insert(ItemFees itemFees)
        {
            return itemFeesDAL.Insert(itemFees);
        }

    }
}
