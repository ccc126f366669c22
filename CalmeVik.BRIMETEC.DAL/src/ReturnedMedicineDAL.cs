/*
 * Reads and writes the ReturnedMedicine table through SQLHelper, using fixed SQL text. Insert maps
 * one ReturnedMedicine object onto named parameters. The two sum queries total the value a worker
 * returned today, filtered by ConsumptionID prefix. The batch methods share a TempReturnedMedicine
 * table. BackUpCurBatch creates it with SELECT INTO, so the table must not already exist
 * (DropCurBatch removes it), and TempConsumption must already exist. RestoreCurBatch needs the
 * table to be present.
 */
using System;
using System.Linq;
using CalmeVik.BRIMETEC.Model;
using System.Data.SqlClient;
using CalmeVik.BRIMETEC.DBUtility;
using System.Data;

namespace CalmeVik.BRIMETEC.DAL
{
    public class ReturnedMedicineDAL
    {
        #region SQLString

        /// <summary>
        /// Values bind by parameter name, so the order of the array built in GetParamArr does not
        /// have to match this column list.
        /// </summary>
        private const string SQL_INSERT = @"INSERT INTO ReturnedMedicine(ConsumptionID,BarCode,InPrice,OutPrice,Count,UnitCode,Discount,PayWay,RetailDate,RetailWorker,ReturnDate,ReturnWorker,Reason,InStorageDate)
                                                                VALUES(@ConsumptionID,@BarCode,@InPrice,@OutPrice,@Count,@UnitCode,@Discount,@PayWay,@RetailDate,@RetailWorker,@ReturnDate,@ReturnWorker,@Reason,@InStorageDate)";

        /// <summary>
        /// Has no WHERE clause, so every row in ReturnedMedicine is removed.
        /// </summary>
        private const string SQL_DELETE = @"delete ReturnedMedicine";

        /// <summary>
        /// The join keeps only rows whose ConsumptionID appears as an ID in TempConsumption, and it
        /// creates TempReturnedMedicine from those rows.
        /// </summary>
        private const string SQL_BACKUP_REMDC = @"SELECT  ReturnedMedicine.* into TempReturnedMedicine  FROM ReturnedMedicine ,TempConsumption where  TempConsumption.ID= ReturnedMedicine.ConsumptionID";
        //挑选出属于当前批次的退药单列表

        private const string SQL_RESTORE_REMDC = @"insert   into ReturnedMedicine   select *  from TempReturnedMedicine";

        /// <summary>
        /// The existence check makes this do nothing when the temporary table is absent, instead of
        /// raising an error.
        /// </summary>
        private const string SQL_DROP_REMDC = @"if exists(select   *   from  sysobjects  where   name='TempReturnedMedicine') drop table TempReturnedMedicine";

        /// <summary>
        /// Discount is a percentage. For example, Discount 90, OutPrice 10 and Count 3 give
        /// 90*10*3/100 = 27. Only items sold before today and returned today by this worker count.
        /// When no row matches, SUM returns one row holding NULL.
        /// </summary>
        private const string SQL_USER_RETURN = "select sum(ReturnedMedicine.Discount*ReturnedMedicine.OutPrice*ReturnedMedicine.[Count]/100 ) as ReturnSum from ReturnedMedicine where ReturnWorker=@ReturnWorker and ReturnDate=@ReturnDate and RetailDate<@ReturnDate and  (ReturnedMedicine.ConsumptionID like @FirstPrefix or  ReturnedMedicine.ConsumptionID like @SecondPrefix)";

        #endregion

        /// <summary>
        /// Both prefixes are "X", so only ConsumptionIDs starting with X are summed.
        /// </summary>
        public DataTable GetReturnMdcSum(string userName)
        {
            //取当前用户退药单总和(非退费单)
            DataTable myTable = SQLHelper.ExecuteDataTable(SQL_USER_RETURN, GetUserReturnParamArr(userName, "X", "X"));
            return myTable;
        }

        /// <summary>
        /// The prefixes are "X" and "Z", so ConsumptionIDs starting with either letter are summed.
        /// </summary>
        public DataTable GetReturnMdcChsSum(string userName)
        {
            //取当前用户退药单总和(非退费单)
            DataTable myTable = SQLHelper.ExecuteDataTable(SQL_USER_RETURN, GetUserReturnParamArr(userName, "X", "Z"));
            return myTable;
        }

        #region Mehtod

        /// <summary>
        /// ReturnDate is today's date at midnight. The equality test therefore matches only rows
        /// stored with a zero time part, and RetailDate before midnight means the sale was on an
        /// earlier day. A null userName becomes an empty string.
        /// </summary>
        private SqlParameter[] GetUserReturnParamArr(string userName, string firstPrefix, string secondPrefix)
        {
            SqlParameter workerParam = new SqlParameter("@ReturnWorker", SqlDbType.VarChar, 20);
            workerParam.Value = userName ?? string.Empty;
            SqlParameter dateParam = new SqlParameter("@ReturnDate", SqlDbType.DateTime);
            dateParam.Value = DateTime.Now.Date;
            SqlParameter firstParam = new SqlParameter("@FirstPrefix", SqlDbType.VarChar, 20);
            firstParam.Value = firstPrefix + "%";
            SqlParameter secondParam = new SqlParameter("@SecondPrefix", SqlDbType.VarChar, 20);
            secondParam.Value = secondPrefix + "%";

            SqlParameter[] paramArr = { workerParam, dateParam, firstParam, secondParam };
            return paramArr;
        }

        /// <summary>
        /// Each parameter's type and size mirror the column it fills. Discount is a SmallInt
        /// percentage, used as shown in the return sum.
        /// </summary>
        private SqlParameter[] GetParamArr(ReturnedMedicine returnedMedicine)
        {
            SqlParameter idParam = new SqlParameter("@ConsumptionID", SqlDbType.VarChar, 18);
            idParam.Value = returnedMedicine.ConsumptionID;
            SqlParameter bcParam = new SqlParameter("@BarCode", SqlDbType.VarChar, 30);
            bcParam.Value = returnedMedicine.BarCode;
            SqlParameter inpParam = new SqlParameter("@InPrice", SqlDbType.Float);
            inpParam.Value = returnedMedicine.InPrice;
            SqlParameter outpParam = new SqlParameter("@OutPrice", SqlDbType.Float);
            outpParam.Value = returnedMedicine.OutPrice;
            SqlParameter cParam = new SqlParameter("@Count", SqlDbType.Int);
            cParam.Value = returnedMedicine.Count;
            SqlParameter ucParam = new SqlParameter("@UnitCode", SqlDbType.VarChar, 8);
            ucParam.Value = returnedMedicine.UnitCode;
            SqlParameter dsParam = new SqlParameter("@Discount", SqlDbType.SmallInt);
            dsParam.Value = returnedMedicine.Discount;
            SqlParameter pwParam = new SqlParameter("@PayWay", SqlDbType.VarChar, 8);
            pwParam.Value = returnedMedicine.PayWay;
            SqlParameter rdParam = new SqlParameter("@RetailDate", SqlDbType.DateTime);
            rdParam.Value = returnedMedicine.RetailDate;
            SqlParameter rwParam = new SqlParameter("@RetailWorker", SqlDbType.VarChar, 20);
            rwParam.Value = returnedMedicine.RetailWorker;
            SqlParameter rtdParam = new SqlParameter("@ReturnDate", SqlDbType.DateTime);
            rtdParam.Value = returnedMedicine.ReturnDate;
            SqlParameter rtwParam = new SqlParameter("@ReturnWorker", SqlDbType.VarChar, 20);
            rtwParam.Value = returnedMedicine.ReturnWorker;
            SqlParameter rsParam = new SqlParameter("@Reason", SqlDbType.Text);
            rsParam.Value = returnedMedicine.Reason;
            SqlParameter isdParam = new SqlParameter("@InStorageDate", SqlDbType.DateTime);
            isdParam.Value = returnedMedicine.InStorageDate;

            SqlParameter[] paramArr = { bcParam, cParam, ucParam, inpParam, outpParam, idParam, rdParam
                                                      ,dsParam, pwParam, rwParam, rtdParam, rtwParam, rsParam ,isdParam};
            return paramArr;
        }

        /// <summary>
        /// Returns the number of rows inserted, normally 1.
        /// </summary>
        public int Insert(ReturnedMedicine returnedMedicine)
        {
            return SQLHelper.ExecuteNonQuery(CommandType.Text, SQL_INSERT, GetParamArr(returnedMedicine));
        }

        public int Delete()
        {
            ///清空退药表
            return SQLHelper.ExecuteNonQuery(CommandType.Text, SQL_DELETE, (SqlParameter[])null);
        }

        /// <summary>
        /// Returns the number of rows copied into the new TempReturnedMedicine table.
        /// </summary>
        public int BackUpCurBatch()
        {
            return SQLHelper.ExecuteNonQuery(CommandType.Text, SQL_BACKUP_REMDC, (SqlParameter[])null);
        }

        /// <summary>
        /// The SELECT * inserts by column position, which works because TempReturnedMedicine was
        /// created from ReturnedMedicine's own columns.
        /// </summary>
        public int RestoreCurBatch()
        {
            return SQLHelper.ExecuteNonQuery(CommandType.Text, SQL_RESTORE_REMDC, (SqlParameter[])null);
        }

        public int DropCurBatch()
        {
            return SQLHelper.ExecuteNonQuery(CommandType.Text, SQL_DROP_REMDC, (SqlParameter[])null);
        }
        #endregion
    }
}
