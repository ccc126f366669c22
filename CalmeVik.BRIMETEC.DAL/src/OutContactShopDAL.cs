/*
 * Links consumption IDs to contact-shop codes in OutContactShop and can copy those links out to
 * TempOutContactShop and back. BackUpCurBatch keeps only links whose ConsumptionID appears in
 * TempConsumption, so that table must exist when it runs, and TempOutContactShop must not, because
 * SELECT INTO creates it. DropCurBatch removes the copy, and RestoreCurBatch appends the copied
 * rows to OutContactShop.
 */
using System.Data;
using System.Data.SqlClient;
using CalmeVik.BRIMETEC.DBUtility;

namespace CalmeVik.BRIMETEC.DAL
{
    /// <summary>
    /// 联营公司表
    /// </summary>
    public class OutContactShopDAL
    {
        private const string SQL_INSERT = "INSERT INTO OutContactShop(ConsumptionID,ContactShopCode) VALUES(@ConsumptionID,@ContactShopCode)";
        /// <summary>
        /// No WHERE clause, so Delete clears every link.
        /// </summary>
        private const string SQL_DELETE = @"delete OutContactShop";
        private const string SQL_BACKUP_OUT = "SELECT distinct OutContactShop.* into TempOutContactShop  FROM OutContactShop ,TempConsumption where  TempConsumption.ID= OutContactShop.ConsumptionID";
        private const string SQL_RESTORE_OUT = "insert   into OutContactShop   select *  from TempOutContactShop";
        private const string SQL_DROP_OUT = "if exists(select   *   from  sysobjects  where   name='TempOutContactShop') drop table TempOutContactShop";

        /// <summary>
        /// Values are sent as given, with sizes 18 and 8 and no null substitution.
        /// </summary>
        public int Insert(string consumptionID, string contactShopCode)
        {
            SqlParameter paramConsumptionID = new SqlParameter("@ConsumptionID", SqlDbType.VarChar, 18);
            paramConsumptionID.Value = consumptionID;

            SqlParameter paramContactShopCode = new SqlParameter("@ContactShopCode", SqlDbType.VarChar, 8);
            paramContactShopCode.Value = contactShopCode;

            SqlParameter[] param ={paramConsumptionID,paramContactShopCode};
            return SQLHelper.ExecuteNonQuery(CommandType.Text, SQL_INSERT, param);
        }

        public int Delete()
        {
            return SQLHelper.ExecuteNonQuery(CommandType.Text, SQL_DELETE, null);
        }

        public int BackUpCurBatch()
        {
            return SQLHelper.ExecuteNonQuery(CommandType.Text, SQL_BACKUP_OUT, null);
        }

        /// <summary>
        /// Columns match by position because the backup was made from OutContactShop.*.
        /// </summary>
        public int RestoreCurBatch()
        {
            return SQLHelper.ExecuteNonQuery(CommandType.Text, SQL_RESTORE_OUT, null);
        }

        public int DropCurBatch()
        {
            return SQLHelper.ExecuteNonQuery(CommandType.Text, SQL_DROP_OUT, null);
        }
    }
}
