/*
 * Reads and writes rows of MdcChsPrice, each keyed by a ChsMdcID and a PriceCode and holding a
 * float PriceValue, by handing constant SQL text and typed parameters to SQLHelper. Insert builds
 * sized parameters through GetParamArr, while the lookup, update and delete methods build unsized
 * ones and turn a null key into an empty string. The three batch methods share the TempMdcChsPrice
 * table: BackUpCurBatch creates and fills it with SELECT INTO, RestoreCurBatch appends its rows
 * back, and DropCurBatch removes it. Because SELECT INTO fails when the target table already
 * exists, a backup only succeeds after any earlier TempMdcChsPrice has been dropped.
 */
using System.Data.SqlClient;
using System.Data;
using CalmeVik.BRIMETEC.DBUtility;
using CalmeVik.BRIMETEC.Model;

namespace CalmeVik.BRIMETEC.DAL
{
    public class MdcChsPriceDAL
    {
        private const string SQL_INSERT = @"INSERT INTO MdcChsPrice(ChsMdcID,PriceCode,PriceValue)
                                                                VALUES(@ChsMdcID,@PriceCode,@PriceValue)";
        private const string SQL_DELETE = @"delete  from MdcChsPrice where ChsMdcID=@ChsMdcID";
        private const string SQL_DELETE_ALL = "delete  from MdcChsPrice ";
        private const string SQL_SELECT = "SELECT *  FROM MdcChsPrice  where ChsMdcID=@ChsMdcID";
        /// <summary>
        /// isnull turns a stored NULL PriceValue into 0, but a missing ChsMdcID/PriceCode pair
        /// still returns no rows rather than a 0.
        /// </summary>
        private const string SQL_SELECT_VALUE = "SELECT isnull(PriceValue,0) as Price  FROM MdcChsPrice  where ChsMdcID=@ChsMdcID and PriceCode=@PriceCode";
        private const string SQL_SELECT_PRICE = "SELECT *  FROM MdcChsPrice  where ChsMdcID=@ChsMdcID and PriceCode=@PriceCode";
        /// <summary>
        /// Changes only an existing pair; when no row matches, nothing is inserted.
        /// </summary>
        private const string SQL_SELECT_EDIT = "UPDATE  MdcChsPrice SET PriceValue=@PriceValue  WHERE  ChsMdcID=@ChsMdcID and PriceCode=@PriceCode";
        /// <summary>
        /// The join keeps only prices whose ChsMdcID equals an MdcChsBatch ID, and distinct copies
        /// a price once even when several batch rows match it.
        /// </summary>
        private const string SQL_BACKUP_RETAIL_BATCH = "select distinct MdcChsPrice.* into TempMdcChsPrice from MdcChsPrice ,MdcChsBatch where MdcChsPrice.ChsMdcID=MdcChsBatch.ID ";
        /// <summary>
        /// The existence check lets this run when no backup table is present.
        /// </summary>
        private const string SQL_DROP_RETAIL_BATCH = " if exists(select   *   from  sysobjects  where   name='TempMdcChsPrice')  drop table  TempMdcChsPrice";
        /// <summary>
        /// Columns line up by position because TempMdcChsPrice was built from MdcChsPrice.*; rows
        /// are appended without removing any already in MdcChsPrice.
        /// </summary>
        private const string SQL_RESTORE_RETAIL_BATCH = "insert   into MdcChsPrice   select *  from TempMdcChsPrice";


        /// <summary>
        /// A null ChsMdcID or PriceCode becomes an empty string, so the WHERE clause then matches
        /// only rows whose key is empty.
        /// </summary>
        public int UpdateMdcChsPrice(MdcChsPrice mdcChsPrice)
        {
            SqlParameter paramChsMdcID = new SqlParameter("@ChsMdcID", SqlDbType.VarChar);
            paramChsMdcID.Value = (object)mdcChsPrice.ChsMdcID ?? string.Empty;
            SqlParameter paramPriceCode = new SqlParameter("@PriceCode", SqlDbType.VarChar);
            paramPriceCode.Value = (object)mdcChsPrice.PriceCode ?? string.Empty;
            SqlParameter paramPriceValue = new SqlParameter("@PriceValue", SqlDbType.Float);
            paramPriceValue.Value = mdcChsPrice.PriceValue;
            return SQLHelper.ExecuteNonQuery(CommandType.Text, SQL_SELECT_EDIT,
                new SqlParameter[] { paramChsMdcID, paramPriceCode, paramPriceValue });
        }

        /// <summary>
        /// Returns all columns of the row for one ChsMdcID/PriceCode pair, where
        /// GetMdcChsPrice(string, string) returns only the Price column.
        /// </summary>
        public DataTable SelectMdcChsPrice(string chsMdcID, string code)
        {
            SqlParameter paramChsMdcID = new SqlParameter("@ChsMdcID", SqlDbType.VarChar);
            paramChsMdcID.Value = chsMdcID ?? string.Empty;
            SqlParameter paramPriceCode = new SqlParameter("@PriceCode", SqlDbType.VarChar);
            paramPriceCode.Value = code ?? string.Empty;
            return SQLHelper.ExecuteDataTable(SQL_SELECT_PRICE, new SqlParameter[] { paramChsMdcID, paramPriceCode });
        }

        /// <summary>
        /// The ChsMdcID and PriceCode values are passed as given, with no empty-string
        /// substitution; the sizes 30 and 8 set how much of each string is sent.
        /// </summary>
        private SqlParameter[] GetParamArr(MdcChsPrice mdcPrice)
        {
            SqlParameter paramChsMdcID = new SqlParameter("@ChsMdcID", SqlDbType.VarChar, 30);
            paramChsMdcID.Value = mdcPrice.ChsMdcID;

            SqlParameter paramPriceCode = new SqlParameter("@PriceCode", SqlDbType.VarChar, 8);
            paramPriceCode.Value = mdcPrice.PriceCode;

            SqlParameter paramPriceValue = new SqlParameter("@PriceValue", SqlDbType.Float);
            paramPriceValue.Value = mdcPrice.PriceValue;         

            SqlParameter[] param ={paramChsMdcID,paramPriceCode,paramPriceValue};
            return param;
        }

        public int Insert(MdcChsPrice mdcPrice)
        {
            return SQLHelper.ExecuteNonQuery(CommandType.Text, SQL_INSERT, GetParamArr(mdcPrice));
        }

        /// <summary>
        /// No WHERE clause, so every price row is removed.
        /// </summary>
        public int Delete()
        {
            return SQLHelper.ExecuteNonQuery(CommandType.Text, SQL_DELETE_ALL, null);
        }

        /// <summary>
        /// Removes every PriceCode row of one ChsMdcID.
        /// </summary>
        public int Delete(string chsMdcID)
        {
            SqlParameter paramChsMdcID = new SqlParameter("@ChsMdcID", SqlDbType.VarChar);
            paramChsMdcID.Value = chsMdcID ?? string.Empty;
            return SQLHelper.ExecuteNonQuery(CommandType.Text, SQL_DELETE, new SqlParameter[] { paramChsMdcID });
        }

        public DataTable GetMdcChsPrice(string chsMdcID)
        {
            SqlParameter paramChsMdcID = new SqlParameter("@ChsMdcID", SqlDbType.VarChar);
            paramChsMdcID.Value = chsMdcID ?? string.Empty;
            return SQLHelper.ExecuteDataTable(SQL_SELECT, new SqlParameter[] { paramChsMdcID });
        }

        public DataTable GetMdcChsPrice(string chsMdcID, string value)
        {
            SqlParameter paramChsMdcID = new SqlParameter("@ChsMdcID", SqlDbType.VarChar);
            paramChsMdcID.Value = chsMdcID ?? string.Empty;
            SqlParameter paramPriceCode = new SqlParameter("@PriceCode", SqlDbType.VarChar);
            paramPriceCode.Value = value ?? string.Empty;
            return SQLHelper.ExecuteDataTable(SQL_SELECT_VALUE, new SqlParameter[] { paramChsMdcID, paramPriceCode });
        }

        /// <summary>
        /// Throws from SQL Server if TempMdcChsPrice still exists, since SELECT INTO must create
        /// it.
        /// </summary>
        public int BackUpCurBatch()
        {
            return SQLHelper.ExecuteNonQuery(CommandType.Text, SQL_BACKUP_RETAIL_BATCH, null);
        }

        public int RestoreCurBatch()
        {
            return SQLHelper.ExecuteNonQuery(CommandType.Text, SQL_RESTORE_RETAIL_BATCH, null);
        }

        public int DropCurBatch()
        {
            return SQLHelper.ExecuteNonQuery(CommandType.Text, SQL_DROP_RETAIL_BATCH, null);
        }
    }
}
