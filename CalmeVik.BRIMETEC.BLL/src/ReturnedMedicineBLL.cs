/*
 * Wraps ReturnedMedicineDAL with two per-user sum queries, an insert, a delete, and the back-up,
 * restore and drop batch group. The sum queries read the ReturnSum column of the first row and
 * fall back to 0.
 */
using System;
using System.Data;
using CalmeVik.BRIMETEC.Model;
using CalmeVik.BRIMETEC.DAL;
using CalmeVik.BRIMETEC.BLL;
namespace CalmeVik.BRIMETEC.BLL
{
    public class ReturnedMedicineBLL
    {
        public decimal GetReturnMdcSum(string userName)
        {
            decimal returnSum = 0;
            DataTable dt = returnedMedicineDAL.GetReturnMdcSum(userName);
            if (dt.Rows.Count > 0)
            {
                // An empty or database-null ReturnSum prints as an empty string and is skipped. No
                // rows and no value therefore both give 0, and the Chs variant below follows the
                // same rule.
                if (!string.IsNullOrEmpty(dt.Rows[0]["ReturnSum"].ToString()))
                {
                    returnSum = Convert.ToDecimal(dt.Rows[0]["ReturnSum"]);
                }
            }
            return returnSum;
        }

        public decimal GetReturnMdcChsSum(string userName)
        {
            decimal returnSum = 0;
            DataTable dt = returnedMedicineDAL.GetReturnMdcChsSum(userName);
            if (dt.Rows.Count > 0)
            {
                if (!string.IsNullOrEmpty(dt.Rows[0]["ReturnSum"].ToString()))
                {
                    returnSum = Convert.ToDecimal(dt.Rows[0]["ReturnSum"]);
                }
            }
            return returnSum;
        }

        /// <summary>
        /// This field is declared after the methods that use it. Field initializers run when the
        /// object is constructed, so it is set before any call.
        /// </summary>
        private ReturnedMedicineDAL returnedMedicineDAL = new ReturnedMedicineDAL();
        public int Insert(ReturnedMedicine returnedMedicine)
        {
            return returnedMedicineDAL.Insert(returnedMedicine);
        }
        public int Delete()
        {
            return returnedMedicineDAL.Delete();
        }

        #region 单药退货备份
        /// <summary>
        /// 备份药品存储信息
        /// </summary>
        /// <returns></returns>
        public int BackUpCurBatch()
        {
            return returnedMedicineDAL.BackUpCurBatch();
        }

        public int RestoreCurBatch()
        {
            return returnedMedicineDAL.RestoreCurBatch();
        }

        public int DropCurBatch()
        {
            return returnedMedicineDAL.DropCurBatch();
        }


        #endregion

    }
}
