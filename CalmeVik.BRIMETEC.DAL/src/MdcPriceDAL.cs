/*
 * Stores price rows in MdcPrice, which every query here addresses by bar code and price code,
 * through SQLHelper. It also copies the prices tied to MdcBatch into a TempMdcPrice table and
 * back. Writes return ExecuteNonQuery's result and reads return DataTables. A backup cycle runs
 * DropCurBatch, then BackUpCurBatch, and later RestoreCurBatch. BackUpCurBatch uses SELECT INTO,
 * which creates TempMdcPrice and cannot target a table that already exists.
 */
namespace CalmeVik.BRIMETEC.DAL
{
    using CalmeVik.BRIMETEC.DBUtility;
    using CalmeVik.BRIMETEC.Model;
    using System.Data;
    using System.Data.SqlClient;

    public class MdcPriceDAL
    {
        private const string SQL_BACKUP_RETAIL_BATCH = "select distinct MdcPrice.* into TempMdcPrice from MdcPrice ,MdcBatch where MdcPrice.BarCode=MdcBatch.BarCode";
        private const string SQL_DELETE = "delete  from MdcPrice where BarCode=@BarCode";
        private const string SQL_DELETE_ALL = "delete  from MdcPrice";
        private const string SQL_DROP_RETAIL_BATCH = "  if exists(select   *   from  sysobjects  where   name='TempMdcPrice')  drop table TempMdcPrice";
        private const string SQL_INSERT = "INSERT INTO MdcPrice(BarCode,PriceCode,PriceValue)\r\n                                                                VALUES(@BarCode,@PriceCode,@PriceValue)";
        private const string SQL_RESTORE_RETAIL_BATCH = "insert   into MdcPrice   select *  from TempMdcPrice";
        private const string SQL_SELECT = "SELECT *  FROM MdcPrice  where BarCode=@BarCode";
        private const string SQL_SELECT_EDIT = "UPDATE  MdcPrice SET PriceValue=@PriceValue  WHERE  BarCode=@BarCode and PriceCode=@PriceCode";
        private const string SQL_SELECT_PRICE = "SELECT *  FROM MdcPrice  where BarCode=@BarCode and PriceCode=@PriceCode";
        private const string SQL_SELECT_VALUE = "SELECT isnull(PriceValue,0) as Price  FROM MdcPrice  where BarCode=@BarCode and PriceCode=@PriceCode";

        /// <summary>
        /// Copies only prices whose BarCode also appears in MdcBatch. DISTINCT removes the
        /// duplicates the join produces when one bar code has several batch rows.
        /// </summary>
        public int BackUpCurBatch()
        {
            return SQLHelper.ExecuteNonQuery(CommandType.Text, "select distinct MdcPrice.* into TempMdcPrice from MdcPrice ,MdcBatch where MdcPrice.BarCode=MdcBatch.BarCode", null);
        }

        /// <summary>
        /// Clears the whole price table, whatever the bar code.
        /// </summary>
        public int Delete()
        {
            return SQLHelper.ExecuteNonQuery(CommandType.Text, "delete  from MdcPrice", null);
        }

        /// <summary>
        /// Deletes every price code stored for one bar code. A null barCode becomes an empty
        /// string.
        /// </summary>
        public int Delete(string barCode)
        {
            SqlParameter parameter = new SqlParameter("@BarCode", SqlDbType.VarChar) {
                Value = barCode ?? string.Empty
            };
            return SQLHelper.ExecuteNonQuery(CommandType.Text, "delete  from MdcPrice where BarCode=@BarCode", new SqlParameter[] { parameter });
        }

        /// <summary>
        /// The existence check in the batch lets this run whether or not a backup table is present.
        /// </summary>
        public int DropCurBatch()
        {
            return SQLHelper.ExecuteNonQuery(CommandType.Text, "  if exists(select   *   from  sysobjects  where   name='TempMdcPrice')  drop table TempMdcPrice", null);
        }

        /// <summary>
        /// Returns all price rows for the bar code, one row for each stored price code.
        /// </summary>
        public DataTable GetMdcPrice(string barCode)
        {
            SqlParameter parameter = new SqlParameter("@BarCode", SqlDbType.VarChar) {
                Value = barCode ?? string.Empty
            };
            return SQLHelper.ExecuteDataTable("SELECT *  FROM MdcPrice  where BarCode=@BarCode", new SqlParameter[] { parameter });
        }

        /// <summary>
        /// Here value is the price code. Returns a single Price column, with a stored null price
        /// turned into 0. If the pair has no row the table is empty, so callers must check the row
        /// count before reading Price.
        /// </summary>
        public DataTable GetMdcPrice(string barCode, string value)
        {
            SqlParameter parameter = new SqlParameter("@BarCode", SqlDbType.VarChar) {
                Value = barCode ?? string.Empty
            };
            SqlParameter parameter2 = new SqlParameter("@PriceCode", SqlDbType.VarChar) {
                Value = value ?? string.Empty
            };
            return SQLHelper.ExecuteDataTable("SELECT isnull(PriceValue,0) as Price  FROM MdcPrice  where BarCode=@BarCode and PriceCode=@PriceCode", new SqlParameter[] { parameter, parameter2 });
        }

        /// <summary>
        /// Builds the three insert parameters; Insert is its only caller in this class.
        /// </summary>
        private SqlParameter[] GetParamArr(MdcPrice mdcPrice)
        {
            SqlParameter parameter = new SqlParameter("@BarCode", SqlDbType.VarChar, 30) {
                Value = mdcPrice.BarCode
            };
            SqlParameter parameter2 = new SqlParameter("@PriceCode", SqlDbType.VarChar, 8) {
                Value = mdcPrice.PriceCode
            };
            SqlParameter parameter3 = new SqlParameter("@PriceValue", SqlDbType.Float) {
                Value = mdcPrice.PriceValue
            };
            return new SqlParameter[] { parameter, parameter2, parameter3 };
        }

        public int Insert(MdcPrice mdcPrice)
        {
            return SQLHelper.ExecuteNonQuery(CommandType.Text, "INSERT INTO MdcPrice(BarCode,PriceCode,PriceValue)\r\n                                                                VALUES(@BarCode,@PriceCode,@PriceValue)", this.GetParamArr(mdcPrice));
        }

        /// <summary>
        /// Appends the saved rows by column position; the columns line up because TempMdcPrice was
        /// created from MdcPrice.*. Existing rows are kept; nothing is cleared first.
        /// </summary>
        public int RestoreCurBatch()
        {
            return SQLHelper.ExecuteNonQuery(CommandType.Text, "insert   into MdcPrice   select *  from TempMdcPrice", null);
        }

        /// <summary>
        /// Uses the same filter as GetMdcPrice(barCode, value) but returns every column. This tells
        /// a present row with a null PriceValue apart from a missing row.
        /// </summary>
        public DataTable SelectMdcPrice(string barCode, string code)
        {
            SqlParameter parameter = new SqlParameter("@BarCode", SqlDbType.VarChar) {
                Value = barCode ?? string.Empty
            };
            SqlParameter parameter2 = new SqlParameter("@PriceCode", SqlDbType.VarChar) {
                Value = code ?? string.Empty
            };
            return SQLHelper.ExecuteDataTable("SELECT *  FROM MdcPrice  where BarCode=@BarCode and PriceCode=@PriceCode", new SqlParameter[] { parameter, parameter2 });
        }

        /// <summary>
        /// Changes only PriceValue for the matching pair and never creates a row. It returns 0 when
        /// the pair is absent, so Insert is needed for a new price.
        /// </summary>
        public int UpdateMdcPrice(MdcPrice mdcPrice)
        {
            SqlParameter parameter = new SqlParameter("@BarCode", SqlDbType.VarChar) {
                Value = mdcPrice.BarCode ?? string.Empty
            };
            SqlParameter parameter2 = new SqlParameter("@PriceCode", SqlDbType.VarChar) {
                Value = mdcPrice.PriceCode ?? string.Empty
            };
            SqlParameter parameter3 = new SqlParameter("@PriceValue", SqlDbType.Float) {
                Value = mdcPrice.PriceValue
            };
            return SQLHelper.ExecuteNonQuery(CommandType.Text, "UPDATE  MdcPrice SET PriceValue=@PriceValue  WHERE  BarCode=@BarCode and PriceCode=@PriceCode", new SqlParameter[] { parameter, parameter2, parameter3 });
        }
    }
}
