/*
 * Reads and writes rows of the MdcChsInVouchers table through SQLHelper, using fixed SQL text with
 * named parameters. Insert and Update share one parameter builder, and lookups by ID, voucher
 * number or ID prefix share a single-string helper that turns null into an empty string. The read
 * queries return DataTables that also carry names looked up from BaseInfo and a formatted
 * InStorageDate text column. First, Next, Previous and Last step through the rows one at a time in
 * string order of ID. A backup pair copies matching rows into TempMdcChsInVouchers and back, and
 * that table has to be dropped before each new backup.
 */
using System;
using System.Data.SqlClient;
using System.Data;

using CalmeVik.BRIMETEC.Model;
using CalmeVik.BRIMETEC.DBUtility;

namespace CalmeVik.BRIMETEC.DAL
{
    /// <summary>
    /// Holds no state: each method runs one statement through the SQLHelper type, so any instance
    /// serves as well as another.
    /// </summary>
    public class MdcChsInVouchersDAL
    {
        #region  SQL 语句
        //中药入库申请单sql

        private const string SQL_INSERT = @"INSERT INTO MdcChsInVouchers(SupplyFactoryCode,VoucherNo,InWorker,VoucherDate,IsIn,InStorageTypeCode,[Memo],PayState,ID)
                                                                VALUES(@SupplyFactoryCode,@VoucherNo,@InWorker,@VoucherDate,@IsIn,@InStorageTypeCode,@Memo,@PayState,@ID)";

        /// <summary>
        /// Rewrites every column except ID, which is only the key, so Update returns 0 when no row
        /// has that ID.
        /// </summary>
        private const string SQL_EDIT = @"Update MdcChsInVouchers set SupplyFactoryCode=@SupplyFactoryCode,VoucherNo=@VoucherNo,InWorker=@InWorker,VoucherDate=@VoucherDate,IsIn=@IsIn,InStorageTypeCode=@InStorageTypeCode,[Memo]=@Memo,PayState=@PayState
                                           where ID=@ID";

        /// <summary>
        /// There is no WHERE clause, so every voucher row is removed.
        /// </summary>
        private const string SQL_DELETE = "delete  from MdcChsInVouchers ";

        private const string SQL_DELETE_ID = "delete  from MdcChsInVouchers where ID=@ID";

        /// <summary>
        /// Changes only IsIn, setting it to 1; nothing else in the row is touched.
        /// </summary>
        private const string SQL_UPDATE_STATE = "Update MdcChsInVouchers set IsIn=1  where ID=@ID";

        /// <summary>
        /// Always yields one row, with column CountPage holding 0 for an empty table.
        /// </summary>
        private const string SQL_SELECT_COUNT = @"SELECT  Count(*) as CountPage
                                            FROM MdcChsInVouchers";

        /// <summary>
        /// TOP 1 with ORDER BY VoucherDate gives at most one row, the one with the earliest voucher
        /// date. InStorageType and SupplyFactory come from BaseInfo rows filtered by the
        /// MdsType/NodeType pairs shown, and each is NULL when no code matches. InStorageDate is an
        /// empty string when the stored value equals the timestamp in the CASE. Otherwise it is
        /// year-month-day joined with '-' and no zero padding, so month 3 and day 5 end in "-3-5".
        /// </summary>
        private const string SQL_SELECT = @"SELECT  top 1 *,
                                                     (select Name from BaseInfo Where (MdsType='C' and NodeType='RK' and Code=MdcChsInVouchers.InStorageTypeCode)) as InStorageType,
                                                     (select Name from BaseInfo Where (MdsType='Z' and NodeType='GY' and Code=MdcChsInVouchers.SupplyFactoryCode)) as SupplyFactory,
                                                     (select top 1 InStorageDate=case InStorageDate when '1753-01-01 00:00:00.000' then '' else cast( year(InStorageDate) as varchar (4) )+'-'+ cast( month(InStorageDate) as varchar (2))+ '-'+ cast( day(InStorageDate) as varchar (2))  end from InStorageHistory Where  InStorageHistory.InStorageID=ID) as InStorageDate
                                            FROM MdcChsInVouchers order by VoucherDate";

        /// <summary>
        /// The ID must start with the prefix. MAX on text compares as strings, so IDs "A9" and
        /// "A10" under prefix "A" give "A9". A prefix with no match still returns one row with
        /// MaxID NULL.
        /// </summary>
        private const string SQL_SELECT_MAXID = "select max(ID) as MaxID from MdcChsInVouchers where ID like @PreID + '%'";

        /// <summary>
        /// Takes the row with the lowest ID, with the same extra columns as SQL_SELECT.
        /// </summary>
        private const string SQL_FIRST = @"select  top 1 *,
                                             (select Name from BaseInfo Where (MdsType='C' and NodeType='RK' and Code=MdcChsInVouchers.InStorageTypeCode)) as InStorageType,
                                             (select Name from BaseInfo Where (MdsType='Z' and NodeType='GY' and Code=MdcChsInVouchers.SupplyFactoryCode)) as SupplyFactory,
                                             (select top 1 InStorageDate=case InStorageDate when '1753-01-01 00:00:00.000' then '' else cast( year(InStorageDate) as varchar (4) )+'-'+ cast( month(InStorageDate) as varchar (2))+ '-'+ cast( day(InStorageDate) as varchar (2))  end from InStorageHistory Where  InStorageHistory.InStorageID=ID) as InStorageDate
                                         from MdcChsInVouchers order by ID";

        private const string SQL_NEXT = @"select  top 1 *,
                                                 (select Name from BaseInfo Where (MdsType='C' and NodeType='RK' and Code=MdcChsInVouchers.InStorageTypeCode)) as InStorageType,
                                                 (select Name from BaseInfo Where (MdsType='Z' and NodeType='GY' and Code=MdcChsInVouchers.SupplyFactoryCode)) as SupplyFactory,
                                                 (select top 1 InStorageDate=case InStorageDate when '1753-01-01 00:00:00.000' then '' else cast( year(InStorageDate) as varchar (4) )+'-'+ cast( month(InStorageDate) as varchar (2))+ '-'+ cast( day(InStorageDate) as varchar (2))  end from InStorageHistory Where  InStorageHistory.InStorageID=ID) as InStorageDate
                                        from MdcChsInVouchers where ID>@ID order by ID";
        /// <summary>
        /// Takes the row with the highest ID.
        /// </summary>
        private const string SQL_LAST = @"select  top 1 *,
                                                 (select Name from BaseInfo Where (MdsType='C' and NodeType='RK' and Code=MdcChsInVouchers.InStorageTypeCode)) as InStorageType,
                                                 (select Name from BaseInfo Where (MdsType='Z' and NodeType='GY' and Code=MdcChsInVouchers.SupplyFactoryCode)) as SupplyFactory,
                                                 (select top 1 InStorageDate=case InStorageDate when '1753-01-01 00:00:00.000' then '' else cast( year(InStorageDate) as varchar (4) )+'-'+ cast( month(InStorageDate) as varchar (2))+ '-'+ cast( day(InStorageDate) as varchar (2))  end from InStorageHistory Where  InStorageHistory.InStorageID=ID) as InStorageDate
                                        from MdcChsInVouchers order by ID desc";

        private const string SQL_PREVIOUS = @"select  top 1 *,
                                                 (select Name from BaseInfo Where (MdsType='C' and NodeType='RK' and Code=MdcChsInVouchers.InStorageTypeCode)) as InStorageType,
                                                 (select Name from BaseInfo Where (MdsType='Z' and NodeType='GY' and Code=MdcChsInVouchers.SupplyFactoryCode)) as SupplyFactory,
                                                 (select top 1 InStorageDate=case InStorageDate when '1753-01-01 00:00:00.000' then '' else cast( year(InStorageDate) as varchar (4) )+'-'+ cast( month(InStorageDate) as varchar (2))+ '-'+ cast( day(InStorageDate) as varchar (2))  end from InStorageHistory Where  InStorageHistory.InStorageID=ID) as InStorageDate
                                            from MdcChsInVouchers where ID<@ID order by ID desc";
        /// <summary>
        /// Has no TOP, so every row with that ID is returned.
        /// </summary>
        private const string SQL_SELECT_ID = @"select  *,
                                                 (select Name from BaseInfo Where (MdsType='C' and NodeType='RK' and Code=MdcChsInVouchers.InStorageTypeCode)) as InStorageType,
                                                 (select Name from BaseInfo Where (MdsType='Z' and NodeType='GY' and Code=MdcChsInVouchers.SupplyFactoryCode)) as SupplyFactory,
                                                 (select top 1 InStorageDate=case InStorageDate when '1753-01-01 00:00:00.000' then '' else cast( year(InStorageDate) as varchar (4) )+'-'+ cast( month(InStorageDate) as varchar (2))+ '-'+ cast( day(InStorageDate) as varchar (2))  end from InStorageHistory Where  InStorageHistory.InStorageID=ID) as InStorageDate
                                            from MdcChsInVouchers where ID=@ID";

        /// <summary>
        /// Matches on VoucherNo rather than ID, so a repeated number returns several rows.
        /// </summary>
        private const string SQL_SELECT_No = @"select  *,
                                                 (select Name from BaseInfo Where (MdsType='C' and NodeType='RK' and Code=MdcChsInVouchers.InStorageTypeCode)) as InStorageType,
                                                 (select Name from BaseInfo Where (MdsType='Z' and NodeType='GY' and Code=MdcChsInVouchers.SupplyFactoryCode)) as SupplyFactory,
                                                 (select top 1 InStorageDate=case InStorageDate when '1753-01-01 00:00:00.000' then '' else cast( year(InStorageDate) as varchar (4) )+'-'+ cast( month(InStorageDate) as varchar (2))+ '-'+ cast( day(InStorageDate) as varchar (2))  end from InStorageHistory Where  InStorageHistory.InStorageID=ID) as InStorageDate
                                            from MdcChsInVouchers where VoucherNo=@VoucherNo";

        /// <summary>
        /// SELECT INTO creates the table, so it fails if TempMdcChsInVouchers already exists. Only
        /// vouchers with at least one TempInChsStorageHistory row are copied. DISTINCT keeps a
        /// voucher joined to several history rows to one copy.
        /// </summary>
        private const string SQL_BACKUP_INSTORAGE_BATCH = "SELECT distinct MdcChsInVouchers.* into TempMdcChsInVouchers FROM MdcChsInVouchers,TempInChsStorageHistory where MdcChsInVouchers.ID=TempInChsStorageHistory.InStorageID";

        //如果表存在先删除数据
        private const string SQL_DROP_INSTORAGE_BATCH = "if exists(select   *   from  sysobjects  where   name='TempMdcChsInVouchers') drop table TempMdcChsInVouchers";

        /// <summary>
        /// SELECT * relies on the temporary table's columns matching MdcChsInVouchers in order,
        /// which holds because SQL_BACKUP_INSTORAGE_BATCH built it from MdcChsInVouchers.*.
        /// </summary>
        private const string SQL_RESTORE_INSTORAGE_BATCH = "insert   into MdcChsInVouchers  select *  from TempMdcChsInVouchers";

        #endregion

        /// <summary>
        /// 修改
        /// </summary>
        /// <param name="mdcInVouchers">中药入库申请单信息</param>
        /// <returns>修改影响的行数</returns>
        public int Update(MdcChsInVouchers mdcInVouchers)
        {
            // Returns the number of rows changed.
            return SQLHelper.ExecuteNonQuery(CommandType.Text, SQL_EDIT, GetParamArr(mdcInVouchers));
        }

        /// <summary>
        /// 备份当前正在操作的批次；
        /// </summary>
        /// <returns></returns>
        public int BackUpCurBatch()
        {
            // Call DropCurBatch first; otherwise the SELECT INTO fails on the existing table.
            return SQLHelper.ExecuteNonQuery(CommandType.Text, SQL_BACKUP_INSTORAGE_BATCH, null);
        }

        /// <summary>
        /// 恢复当前正在操作的批次；
        /// </summary>
        /// <returns></returns>
        public int RestoreCurBatch()
        {
            // Copies every row of TempMdcChsInVouchers back; the temporary table stays until
            // DropCurBatch runs.
            return SQLHelper.ExecuteNonQuery(CommandType.Text, SQL_RESTORE_INSTORAGE_BATCH, null);
        }

        /// <summary>
        /// 删除备份的临时表；
        /// </summary>
        /// <returns></returns>
        public int DropCurBatch()
        {
            // The sysobjects check lets this run whether or not the table exists.
            return SQLHelper.ExecuteNonQuery(CommandType.Text, SQL_DROP_INSTORAGE_BATCH, null);
        }

        /// <summary>
        /// 清空所有记录
        /// </summary>
        /// <returns></returns>
        public int Delete()
        {
            return SQLHelper.ExecuteNonQuery(CommandType.Text, SQL_DELETE, null);
        }

        /// <summary>
        /// 获取单个字符串参数
        /// </summary>
        /// <param name="name">参数名</param>
        /// <param name="value">参数值</param>
        /// <returns></returns>
        private SqlParameter[] GetTextParamArr(string name, string value)
        {
            // No size is given, so the length is taken from the value.
            SqlParameter param = new SqlParameter(name, SqlDbType.VarChar);
            // A null becomes an empty string, so a null ID matches only rows whose key is empty,
            // and a null prefix in GetMaxID matches every ID.
            param.Value = value ?? string.Empty;

            SqlParameter[] parameters = { param };
            return parameters;
        }

        /// <summary>
        /// 显示通过批次号指定的入库记录
        /// </summary>
        /// <param name="no"></param>
        public DataTable GetMdcChsInVouchersByNo(string no)
        {
            // Returns every voucher with this number, each with the lookup columns added.
            return SQLHelper.ExecuteDataTable(SQL_SELECT_No, GetTextParamArr("@VoucherNo", no));
        }

        /// <summary>
        /// id中药入库申请单数据
        /// </summary>
        /// <param name="id">申请单编号</param>
        public DataTable GetMdcChsInVouchers(string id)
        {
            // Returns an empty table when no row has that ID.
            return SQLHelper.ExecuteDataTable(SQL_SELECT_ID, GetTextParamArr("@ID", id));
        }

        /// <summary>
        /// 获取记录总数
        /// </summary>
        /// <returns></returns>
        public DataTable GetVouchersCount()
        {
            // Callers read the total from CountPage in the first row.
            return SQLHelper.ExecuteDataTable(SQL_SELECT_COUNT, null);
        }

        /// <summary>
        /// 显示首页中药入库申请单数据
        /// </summary>
        /// <returns></returns>
        public DataTable FirstInVouchers()
        {
            return SQLHelper.ExecuteDataTable(SQL_FIRST, null);
        }

        /// <summary>
        ///显示下一页中药入库申请单数据
        /// </summary>
        public DataTable NextInVouchers(string id)
        {
            // Passing each returned ID back in walks forward one row per call.
            return SQLHelper.ExecuteDataTable(SQL_NEXT, GetTextParamArr("@ID", id));
        }

        /// <summary>
        /// 显示上一页中药入库申请单数据
        /// </summary>
        public DataTable PreviousInVouchers(string id)
        {
            // Returns an empty table when id is already the lowest.
            return SQLHelper.ExecuteDataTable(SQL_PREVIOUS, GetTextParamArr("@ID", id));
        }

        /// <summary>
        /// 显示尾页中药入库申请单数据
        /// </summary>
        public DataTable LastInVouchers()
        {
            // Returns an empty table only when the table itself is empty.
            return SQLHelper.ExecuteDataTable(SQL_LAST, null);

        }

        /// <summary>
        /// 中药入库申请单数据
        /// </summary>
        public DataTable GetMdcChsInVouchers()
        {
            // Although it takes no filter, SQL_SELECT limits the result to one row.
            return SQLHelper.ExecuteDataTable( SQL_SELECT, null);
        }

        /// <summary>
        /// 获取参数数组
        /// </summary>
        /// <param name="mdcInVouchers"></param>
        /// <returns></returns>
        private SqlParameter[] GetParamArr(MdcChsInVouchers mdcInVouchers)
        {

            // ID is assigned as it stands, without the DBNull fallback used for the text fields
            // below.
            SqlParameter paramId = new SqlParameter("@ID", SqlDbType.VarChar, 20);
            paramId.Value = mdcInVouchers.ID;

            SqlParameter paramSFCode = new SqlParameter("@SupplyFactoryCode", SqlDbType.VarChar, 8);
            // The cast to object lets ?? choose between a string and DBNull.Value, so a null field
            // is stored as SQL NULL.
            paramSFCode.Value = (object)mdcInVouchers.SupplyFactoryCode ?? DBNull.Value;

            SqlParameter paramVoucherNo = new SqlParameter("@VoucherNo", SqlDbType.VarChar, 20);
            paramVoucherNo.Value = (object)mdcInVouchers.VoucherNo ?? DBNull.Value;

            SqlParameter paramInWorker = new SqlParameter("@InWorker", SqlDbType.VarChar, 20);
            paramInWorker.Value = (object)mdcInVouchers.InWorker ?? DBNull.Value;


            SqlParameter paramVoucherDate = new SqlParameter("@VoucherDate", SqlDbType.DateTime);
            // VoucherDate and IsIn are passed straight through with no null handling.
            paramVoucherDate.Value = mdcInVouchers.VoucherDate;

            SqlParameter paramIsIn = new SqlParameter("@IsIn", SqlDbType.Bit);
            paramIsIn.Value = mdcInVouchers.IsIn;

            SqlParameter paramInStorageTypeCode = new SqlParameter("@InStorageTypeCode", SqlDbType.VarChar, 8);
            paramInStorageTypeCode.Value = (object)mdcInVouchers.InStorageTypeCode ?? DBNull.Value;

            SqlParameter paramMemo = new SqlParameter("@Memo", SqlDbType.VarChar, 100);
            paramMemo.Value = (object)mdcInVouchers.Memo ?? DBNull.Value;

            SqlParameter paramPayState = new SqlParameter("@PayState", SqlDbType.VarChar, 10);
            paramPayState.Value = (object)mdcInVouchers.PayState ?? DBNull.Value;

            // Serves both SQL_INSERT and SQL_EDIT, which use the same nine names. SqlClient binds
            // parameters by name, so the order of this array does not matter.
            SqlParameter[] parameters = { paramId, paramSFCode, paramVoucherNo, paramInWorker,paramVoucherDate,paramIsIn,paramInStorageTypeCode,paramMemo,paramPayState};
            return parameters;
        }

        /// <summary>
        /// 类型中药入库申请单
        /// </summary>
        /// <param name="mdcInVouchers">mdcInVouchers</param>
        public int Insert(MdcChsInVouchers mdcInVouchers)
        {
            // Returns the number of rows inserted.
            return SQLHelper.ExecuteNonQuery(CommandType.Text, SQL_INSERT, GetParamArr(mdcInVouchers));
        }

        /// <summary>
        /// 通过id删除中药入库申请单
        /// </summary>
        /// <param name="id">id</param>
        public int Delete(string id)
        {
            // Removes the voucher from MdcChsInVouchers only; returns 0 when no row has that ID.
            return SQLHelper.ExecuteNonQuery(CommandType.Text, SQL_DELETE_ID, GetTextParamArr("@ID", id));
        }

        /// <summary>
        ///通过id设置入库标记
        /// </summary>
        public void UpdateIn(string id)
        {
            // The affected-row count is discarded, so the caller cannot tell whether the ID
            // matched.
            SQLHelper.ExecuteNonQuery(CommandType.Text, SQL_UPDATE_STATE, GetTextParamArr("@ID", id));
        }


        /// <summary>
        /// 获取指定前缀中的最大ID值
        /// </summary>
        /// <param name="preId">前缀</param>
        /// <returns></returns>
        public DataTable GetMaxID(string preId)
        {
            // Callers read MaxID from the first row; it may be DBNull when nothing matches.
            return SQLHelper.ExecuteDataTable(SQL_SELECT_MAXID, GetTextParamArr("@PreID", preId));
        }
    }
}
