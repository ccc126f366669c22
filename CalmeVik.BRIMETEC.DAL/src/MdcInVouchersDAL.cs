/*
 * Reads and writes rows of the MdcInVouchers table through SQLHelper. Each method sends one fixed
 * statement and returns either ExecuteNonQuery's result or a DataTable. The lookup and navigation
 * queries add three computed columns: two names looked up in BaseInfo for the storage-type and
 * supplier codes, and one formatted date taken from InStorageHistory. Insert and Update share one
 * parameter builder, so both bind the same nine values. A batch backup copies matching vouchers
 * into a TempMdcInVouchers table, which DropCurBatch removes and RestoreCurBatch copies back.
 * Because SELECT INTO creates that table, the drop has to run before a second backup.
 */
namespace CalmeVik.BRIMETEC.DAL
{
    using CalmeVik.BRIMETEC.DBUtility;
    using CalmeVik.BRIMETEC.Model;
    using System;
    using System.Data;
    using System.Data.SqlClient;

    /// <summary>
    /// Has no instance fields apart from constants, and every method calls static SQLHelper
    /// members, so one instance can be shared freely.
    /// </summary>
    public class MdcInVouchersDAL
    {
        /// <summary>
        /// The join on TempInStorageHistory copies only vouchers that have a staged history row.
        /// DISTINCT keeps a single copy when several history rows point at the same voucher.
        /// </summary>
        private const string SQL_BACKUP_INSTORAGE_BATCH = "SELECT distinct MdcInVouchers.* into TempMdcInVouchers FROM MdcInVouchers,TempInStorageHistory where MdcInVouchers.ID=TempInStorageHistory.InStorageID";
        private const string SQL_DELETE = "delete  from MdcInVouchers";
        private const string SQL_DELETE_ID = "delete  from MdcInVouchers where ID=@ID";
        /// <summary>
        /// Checks sysobjects for the name first, so the statement skips the drop instead of failing
        /// when no backup table exists.
        /// </summary>
        private const string SQL_DROP_INSTORAGE_BATCH = "if exists(select   *   from  sysobjects  where   name='TempMdcInVouchers') drop table TempMdcInVouchers";
        private const string SQL_EDIT = "Update MdcInVouchers set SupplyFactoryCode=@SupplyFactoryCode,VoucherNo=@VoucherNo,InWorker=@InWorker,VoucherDate=@VoucherDate,IsIn=@IsIn,InStorageTypeCode=@InStorageTypeCode,[Memo]=@Memo,PayState=@PayState\r\n                                           where ID=@ID";
        /// <summary>
        /// The three subqueries add InStorageType (BaseInfo name where MdsType is 'C' and NodeType
        /// is 'RK'), SupplyFactory (BaseInfo name where MdsType is 'X' and NodeType is 'GY') and
        /// InStorageDate. In InStorageDate the sentinel date in the CASE becomes an empty string,
        /// and any other date becomes year-month-day without zero padding, so month 3, day 5 reads
        /// as Y-3-5. The other read queries repeat these same columns.
        /// </summary>
        private const string SQL_FIRST = "select  top 1 *,\r\n                                             (select Name from BaseInfo Where (MdsType='C' and NodeType='RK' and Code=MdcInVouchers.InStorageTypeCode)) as InStorageType,\r\n                                             (select Name from BaseInfo Where (MdsType='X' and NodeType='GY' and Code=MdcInVouchers.SupplyFactoryCode)) as SupplyFactory,\r\n                                             (select top 1 InStorageDate=case InStorageDate when '1753-01-01 00:00:00.000' then '' else cast( year(InStorageDate) as varchar (4) )+'-'+ cast( month(InStorageDate) as varchar (2))+ '-'+ cast( day(InStorageDate) as varchar (2))  end from InStorageHistory Where  InStorageHistory.InStorageID=ID) as InStorageDate\r\n                                         from MdcInVouchers order by ID";
        private const string SQL_INSERT = "INSERT INTO MdcInVouchers(SupplyFactoryCode,VoucherNo,InWorker,VoucherDate,IsIn,InStorageTypeCode,[Memo],PayState,ID)\r\n                                                                VALUES(@SupplyFactoryCode,@VoucherNo,@InWorker,@VoucherDate,@IsIn,@InStorageTypeCode,@Memo,@PayState,@ID)";
        private const string SQL_LAST = "select  top 1 *,\r\n                                                 (select Name from BaseInfo Where (MdsType='C' and NodeType='RK' and Code=MdcInVouchers.InStorageTypeCode)) as InStorageType,\r\n                                                 (select Name from BaseInfo Where (MdsType='X' and NodeType='GY' and Code=MdcInVouchers.SupplyFactoryCode)) as SupplyFactory,\r\n                                                 (select top 1 InStorageDate=case InStorageDate when '1753-01-01 00:00:00.000' then '' else cast( year(InStorageDate) as varchar (4) )+'-'+ cast( month(InStorageDate) as varchar (2))+ '-'+ cast( day(InStorageDate) as varchar (2))  end from InStorageHistory Where  InStorageHistory.InStorageID=ID) as InStorageDate\r\n                                        from MdcInVouchers order by ID desc";
        private const string SQL_NEXT = "select  top 1 *,\r\n                                                 (select Name from BaseInfo Where (MdsType='C' and NodeType='RK' and Code=MdcInVouchers.InStorageTypeCode)) as InStorageType,\r\n                                                 (select Name from BaseInfo Where (MdsType='X' and NodeType='GY' and Code=MdcInVouchers.SupplyFactoryCode)) as SupplyFactory,\r\n                                                 (select top 1 InStorageDate=case InStorageDate when '1753-01-01 00:00:00.000' then '' else cast( year(InStorageDate) as varchar (4) )+'-'+ cast( month(InStorageDate) as varchar (2))+ '-'+ cast( day(InStorageDate) as varchar (2))  end from InStorageHistory Where  InStorageHistory.InStorageID=ID) as InStorageDate\r\n                                        from MdcInVouchers where ID>@ID order by ID";
        private const string SQL_PREVIOUS = "select  top 1 *,\r\n                                                 (select Name from BaseInfo Where (MdsType='C' and NodeType='RK' and Code=MdcInVouchers.InStorageTypeCode)) as InStorageType,\r\n                                                 (select Name from BaseInfo Where (MdsType='X' and NodeType='GY' and Code=MdcInVouchers.SupplyFactoryCode)) as SupplyFactory,\r\n                                                 (select top 1 InStorageDate=case InStorageDate when '1753-01-01 00:00:00.000' then '' else cast( year(InStorageDate) as varchar (4) )+'-'+ cast( month(InStorageDate) as varchar (2))+ '-'+ cast( day(InStorageDate) as varchar (2))  end from InStorageHistory Where  InStorageHistory.InStorageID=ID) as InStorageDate\r\n                                            from MdcInVouchers where ID<@ID order by ID desc";
        private const string SQL_RESTORE_INSTORAGE_BATCH = "insert   into MdcInVouchers  select *  from TempMdcInVouchers";
        private const string SQL_SELECT = "SELECT  top 1 *,\r\n                                                     (select Name from BaseInfo Where (MdsType='C' and NodeType='RK' and Code=MdcInVouchers.InStorageTypeCode)) as InStorageType,\r\n                                                     (select Name from BaseInfo Where (MdsType='X' and NodeType='GY' and Code=MdcInVouchers.SupplyFactoryCode)) as SupplyFactory,\r\n                                                     (select top 1 InStorageDate=case InStorageDate when '1753-01-01 00:00:00.000' then '' else cast( year(InStorageDate) as varchar (4) )+'-'+ cast( month(InStorageDate) as varchar (2))+ '-'+ cast( day(InStorageDate) as varchar (2))  end from InStorageHistory Where  InStorageHistory.InStorageID=ID) as InStorageDate\r\n                                            FROM MdcInVouchers order by VoucherDate";
        private const string SQL_SELECT_COUNT = "SELECT  Count(*) as CountPage\r\n                                            FROM MdcInVouchers";
        private const string SQL_SELECT_ID = "select   *,\r\n                                                 (select Name from BaseInfo Where (MdsType='C' and NodeType='RK' and Code=MdcInVouchers.InStorageTypeCode)) as InStorageType,\r\n                                                 (select Name from BaseInfo Where (MdsType='X' and NodeType='GY' and Code=MdcInVouchers.SupplyFactoryCode)) as SupplyFactory,\r\n                                                 (select top 1 InStorageDate=case InStorageDate when '1753-01-01 00:00:00.000' then '' else cast( year(InStorageDate) as varchar (4) )+'-'+ cast( month(InStorageDate) as varchar (2))+ '-'+ cast( day(InStorageDate) as varchar (2))  end from InStorageHistory Where  InStorageHistory.InStorageID=ID) as InStorageDate\r\n                                            from MdcInVouchers where ID=@ID";
        private const string SQL_SELECT_MAXID = "select max(ID) as MaxID from MdcInVouchers where ID like @PreId+'%'";
        private const string SQL_SELECT_No = "select   *,\r\n                                                 (select Name from BaseInfo Where (MdsType='C' and NodeType='RK' and Code=MdcInVouchers.InStorageTypeCode)) as InStorageType,\r\n                                                 (select Name from BaseInfo Where (MdsType='X' and NodeType='GY' and Code=MdcInVouchers.SupplyFactoryCode)) as SupplyFactory,\r\n                                                 (select top 1 InStorageDate=case InStorageDate when '1753-01-01 00:00:00.000' then '' else cast( year(InStorageDate) as varchar (4) )+'-'+ cast( month(InStorageDate) as varchar (2))+ '-'+ cast( day(InStorageDate) as varchar (2))  end from InStorageHistory Where  InStorageHistory.InStorageID=ID) as InStorageDate\r\n                                            from MdcInVouchers where VoucherNo=@VoucherNo";
        private const string SQL_UPDATE_STATE = "Update MdcInVouchers set IsIn=1  where ID=@ID";

        /// <summary>
        /// SQL Server rejects this statement if TempMdcInVouchers already exists, because SELECT
        /// INTO must create its target. Call DropCurBatch first when an earlier backup may still be
        /// there.
        /// </summary>
        public int BackUpCurBatch()
        {
            return SQLHelper.ExecuteNonQuery(CommandType.Text, "SELECT distinct MdcInVouchers.* into TempMdcInVouchers FROM MdcInVouchers,TempInStorageHistory where MdcInVouchers.ID=TempInStorageHistory.InStorageID", null);
        }

        /// <summary>
        /// Removes every voucher row with no filter. Only rows saved earlier by BackUpCurBatch can
        /// be brought back, through RestoreCurBatch.
        /// </summary>
        public int Delete()
        {
            return SQLHelper.ExecuteNonQuery(CommandType.Text, "delete  from MdcInVouchers", null);
        }

        /// <summary>
        /// Works whether or not the backup table exists, because of the existence check inside the
        /// batch.
        /// </summary>
        public int DropCurBatch()
        {
            return SQLHelper.ExecuteNonQuery(CommandType.Text, "if exists(select   *   from  sysobjects  where   name='TempMdcInVouchers') drop table TempMdcInVouchers", null);
        }

        /// <summary>
        /// Returns one row whose MaxID column holds the greatest ID that starts with preId. MAX on
        /// text compares as text: with prefix "AB", "AB010" beats "AB009", but "AB9" would beat
        /// "AB10". When nothing matches, the row still comes back with MaxID null. A null preId
        /// becomes an empty prefix, whose pattern '%' matches every ID.
        /// </summary>
        public DataTable GetMaxID(string preId)
        {
            SqlParameter parameter = new SqlParameter("@PreId", SqlDbType.VarChar) {
                Value = preId ?? string.Empty
            };
            return SQLHelper.ExecuteDataTable("select max(ID) as MaxID from MdcInVouchers where ID like @PreId+'%'", new SqlParameter[] { parameter });
        }

        /// <summary>
        /// Returns at most one row: the voucher with the earliest VoucherDate, plus the computed
        /// name and date columns. The query gives no order among vouchers that share that date.
        /// </summary>
        public DataTable GetMdcInVouchers()
        {
            return SQLHelper.ExecuteDataTable("SELECT  top 1 *,\r\n                                                     (select Name from BaseInfo Where (MdsType='C' and NodeType='RK' and Code=MdcInVouchers.InStorageTypeCode)) as InStorageType,\r\n                                                     (select Name from BaseInfo Where (MdsType='X' and NodeType='GY' and Code=MdcInVouchers.SupplyFactoryCode)) as SupplyFactory,\r\n                                                     (select top 1 InStorageDate=case InStorageDate when '1753-01-01 00:00:00.000' then '' else cast( year(InStorageDate) as varchar (4) )+'-'+ cast( month(InStorageDate) as varchar (2))+ '-'+ cast( day(InStorageDate) as varchar (2))  end from InStorageHistory Where  InStorageHistory.InStorageID=ID) as InStorageDate\r\n                                            FROM MdcInVouchers order by VoucherDate", null);
        }

        /// <summary>
        /// Matches the ID exactly and returns every row with that ID. A null id becomes an empty
        /// string, which matches only a row whose ID is empty.
        /// </summary>
        public DataTable GetMdcInVouchers(string id)
        {
            SqlParameter parameter = new SqlParameter("@ID", SqlDbType.VarChar) {
                Value = id ?? string.Empty
            };
            return SQLHelper.ExecuteDataTable("select   *,\r\n                                                 (select Name from BaseInfo Where (MdsType='C' and NodeType='RK' and Code=MdcInVouchers.InStorageTypeCode)) as InStorageType,\r\n                                                 (select Name from BaseInfo Where (MdsType='X' and NodeType='GY' and Code=MdcInVouchers.SupplyFactoryCode)) as SupplyFactory,\r\n                                                 (select top 1 InStorageDate=case InStorageDate when '1753-01-01 00:00:00.000' then '' else cast( year(InStorageDate) as varchar (4) )+'-'+ cast( month(InStorageDate) as varchar (2))+ '-'+ cast( day(InStorageDate) as varchar (2))  end from InStorageHistory Where  InStorageHistory.InStorageID=ID) as InStorageDate\r\n                                            from MdcInVouchers where ID=@ID", new SqlParameter[] { parameter });
        }

        /// <summary>
        /// Filters on VoucherNo instead of ID, so several rows come back if the same voucher number
        /// is stored more than once.
        /// </summary>
        public DataTable GetMdcInVouchersByNo(string no)
        {
            SqlParameter parameter = new SqlParameter("@VoucherNo", SqlDbType.VarChar) {
                Value = no ?? string.Empty
            };
            return SQLHelper.ExecuteDataTable("select   *,\r\n                                                 (select Name from BaseInfo Where (MdsType='C' and NodeType='RK' and Code=MdcInVouchers.InStorageTypeCode)) as InStorageType,\r\n                                                 (select Name from BaseInfo Where (MdsType='X' and NodeType='GY' and Code=MdcInVouchers.SupplyFactoryCode)) as SupplyFactory,\r\n                                                 (select top 1 InStorageDate=case InStorageDate when '1753-01-01 00:00:00.000' then '' else cast( year(InStorageDate) as varchar (4) )+'-'+ cast( month(InStorageDate) as varchar (2))+ '-'+ cast( day(InStorageDate) as varchar (2))  end from InStorageHistory Where  InStorageHistory.InStorageID=ID) as InStorageDate\r\n                                            from MdcInVouchers where VoucherNo=@VoucherNo", new SqlParameter[] { parameter });
        }

        /// <summary>
        /// Returns a single row whose CountPage column holds the total number of vouchers, or 0 for
        /// an empty table.
        /// </summary>
        public DataTable GetVouchersCount()
        {
            return SQLHelper.ExecuteDataTable("SELECT  Count(*) as CountPage\r\n                                            FROM MdcInVouchers", null);
        }

        /// <summary>
        /// Binds all nine columns through GetParamArr. Null text fields are stored as database
        /// NULL, while VoucherDate and IsIn are bound directly from the model.
        /// </summary>
        public int Insert(MdcInVouchers mdcInVouchers)
        {
            return SQLHelper.ExecuteNonQuery(CommandType.Text, "INSERT INTO MdcInVouchers(SupplyFactoryCode,VoucherNo,InWorker,VoucherDate,IsIn,InStorageTypeCode,[Memo],PayState,ID)\r\n                                                                VALUES(@SupplyFactoryCode,@VoucherNo,@InWorker,@VoucherDate,@IsIn,@InStorageTypeCode,@Memo,@PayState,@ID)", this.GetParamArr(mdcInVouchers));
        }

        /// <summary>
        /// First, Last, Next and Previous walk the table in ID order, which is text order for these
        /// varchar IDs. This one returns the lowest ID, or an empty table when there are no
        /// vouchers.
        /// </summary>
        public DataTable FirstInVouchers()
        {
            return SQLHelper.ExecuteDataTable("select  top 1 *,\r\n                                             (select Name from BaseInfo Where (MdsType='C' and NodeType='RK' and Code=MdcInVouchers.InStorageTypeCode)) as InStorageType,\r\n                                             (select Name from BaseInfo Where (MdsType='X' and NodeType='GY' and Code=MdcInVouchers.SupplyFactoryCode)) as SupplyFactory,\r\n                                             (select top 1 InStorageDate=case InStorageDate when '1753-01-01 00:00:00.000' then '' else cast( year(InStorageDate) as varchar (4) )+'-'+ cast( month(InStorageDate) as varchar (2))+ '-'+ cast( day(InStorageDate) as varchar (2))  end from InStorageHistory Where  InStorageHistory.InStorageID=ID) as InStorageDate\r\n                                         from MdcInVouchers order by ID", null);
        }

        /// <summary>
        /// Builds the parameters shared by Insert and Update. Parameter names, not array positions,
        /// tie them to the statements, so the array order does not matter. Text fields fall back to
        /// DBNull.Value because a parameter whose Value is null would not be sent.
        /// </summary>
        private SqlParameter[] GetParamArr(MdcInVouchers mdcInVouchers)
        {
            SqlParameter parameter6 = new SqlParameter("@ID", SqlDbType.VarChar, 20) {
                Value = mdcInVouchers.ID
            };
            SqlParameter parameter = new SqlParameter("@SupplyFactoryCode", SqlDbType.VarChar, 8) {
                Value = (object)mdcInVouchers.SupplyFactoryCode ?? DBNull.Value
            };
            SqlParameter parameter2 = new SqlParameter("@VoucherNo", SqlDbType.VarChar, 20) {
                Value = (object)mdcInVouchers.VoucherNo ?? DBNull.Value
            };
            SqlParameter parameter3 = new SqlParameter("@InWorker", SqlDbType.VarChar, 20) {
                Value = (object)mdcInVouchers.InWorker ?? DBNull.Value
            };
            SqlParameter parameter4 = new SqlParameter("@VoucherDate", SqlDbType.DateTime) {
                Value = mdcInVouchers.VoucherDate
            };
            SqlParameter parameter5 = new SqlParameter("@IsIn", SqlDbType.Bit) {
                Value = mdcInVouchers.IsIn
            };
            SqlParameter parameter7 = new SqlParameter("@InStorageTypeCode", SqlDbType.VarChar, 8) {
                Value = (object)mdcInVouchers.InStorageTypeCode ?? DBNull.Value
            };
            SqlParameter parameter8 = new SqlParameter("@Memo", SqlDbType.VarChar, 100) {
                Value = (object)mdcInVouchers.Memo ?? DBNull.Value
            };
            SqlParameter parameter9 = new SqlParameter("@PayState", SqlDbType.VarChar, 10) {
                Value = (object)mdcInVouchers.PayState ?? DBNull.Value
            };
            return new SqlParameter[] { parameter6, parameter, parameter2, parameter3, parameter4, parameter5, parameter7, parameter8, parameter9 };
        }

        /// <summary>
        /// Returns the voucher with the highest ID in text order, or an empty table when there are
        /// no vouchers.
        /// </summary>
        public DataTable LastInVouchers()
        {
            return SQLHelper.ExecuteDataTable("select  top 1 *,\r\n                                                 (select Name from BaseInfo Where (MdsType='C' and NodeType='RK' and Code=MdcInVouchers.InStorageTypeCode)) as InStorageType,\r\n                                                 (select Name from BaseInfo Where (MdsType='X' and NodeType='GY' and Code=MdcInVouchers.SupplyFactoryCode)) as SupplyFactory,\r\n                                                 (select top 1 InStorageDate=case InStorageDate when '1753-01-01 00:00:00.000' then '' else cast( year(InStorageDate) as varchar (4) )+'-'+ cast( month(InStorageDate) as varchar (2))+ '-'+ cast( day(InStorageDate) as varchar (2))  end from InStorageHistory Where  InStorageHistory.InStorageID=ID) as InStorageDate\r\n                                        from MdcInVouchers order by ID desc", null);
        }

        /// <summary>
        /// Returns the voucher whose ID comes next after id in text order, or an empty table at the
        /// end; id does not have to exist in the table. A null or empty id yields the lowest
        /// non-empty ID, because every such ID sorts after the empty string.
        /// </summary>
        public DataTable NextInVouchers(string id)
        {
            SqlParameter parameter = new SqlParameter("@ID", SqlDbType.VarChar) {
                Value = id ?? string.Empty
            };
            return SQLHelper.ExecuteDataTable("select  top 1 *,\r\n                                                 (select Name from BaseInfo Where (MdsType='C' and NodeType='RK' and Code=MdcInVouchers.InStorageTypeCode)) as InStorageType,\r\n                                                 (select Name from BaseInfo Where (MdsType='X' and NodeType='GY' and Code=MdcInVouchers.SupplyFactoryCode)) as SupplyFactory,\r\n                                                 (select top 1 InStorageDate=case InStorageDate when '1753-01-01 00:00:00.000' then '' else cast( year(InStorageDate) as varchar (4) )+'-'+ cast( month(InStorageDate) as varchar (2))+ '-'+ cast( day(InStorageDate) as varchar (2))  end from InStorageHistory Where  InStorageHistory.InStorageID=ID) as InStorageDate\r\n                                        from MdcInVouchers where ID>@ID order by ID", new SqlParameter[] { parameter });
        }

        /// <summary>
        /// Returns the closest lower ID, or an empty table at the start. A null or empty id returns
        /// nothing, because no ID sorts below the empty string.
        /// </summary>
        public DataTable PreviousInVouchers(string id)
        {
            SqlParameter parameter = new SqlParameter("@ID", SqlDbType.VarChar) {
                Value = id ?? string.Empty
            };
            return SQLHelper.ExecuteDataTable("select  top 1 *,\r\n                                                 (select Name from BaseInfo Where (MdsType='C' and NodeType='RK' and Code=MdcInVouchers.InStorageTypeCode)) as InStorageType,\r\n                                                 (select Name from BaseInfo Where (MdsType='X' and NodeType='GY' and Code=MdcInVouchers.SupplyFactoryCode)) as SupplyFactory,\r\n                                                 (select top 1 InStorageDate=case InStorageDate when '1753-01-01 00:00:00.000' then '' else cast( year(InStorageDate) as varchar (4) )+'-'+ cast( month(InStorageDate) as varchar (2))+ '-'+ cast( day(InStorageDate) as varchar (2))  end from InStorageHistory Where  InStorageHistory.InStorageID=ID) as InStorageDate\r\n                                            from MdcInVouchers where ID<@ID order by ID desc", new SqlParameter[] { parameter });
        }

        /// <summary>
        /// Appends every row of TempMdcInVouchers by column position. The columns line up because
        /// BackUpCurBatch created the temp table from MdcInVouchers.*. Rows already in
        /// MdcInVouchers are kept; nothing is cleared first.
        /// </summary>
        public int RestoreCurBatch()
        {
            return SQLHelper.ExecuteNonQuery(CommandType.Text, "insert   into MdcInVouchers  select *  from TempMdcInVouchers", null);
        }

        /// <summary>
        /// Rewrites every non-key column of the row whose ID matches the model. Returns the number
        /// of rows changed, which is 0 when no row has that ID.
        /// </summary>
        public int Update(MdcInVouchers mdcInVouchers)
        {
            return SQLHelper.ExecuteNonQuery(CommandType.Text, "Update MdcInVouchers set SupplyFactoryCode=@SupplyFactoryCode,VoucherNo=@VoucherNo,InWorker=@InWorker,VoucherDate=@VoucherDate,IsIn=@IsIn,InStorageTypeCode=@InStorageTypeCode,[Memo]=@Memo,PayState=@PayState\r\n                                           where ID=@ID", this.GetParamArr(mdcInVouchers));
        }

        /// <summary>
        /// Removes the rows with the given ID. A null id becomes an empty string, which matches
        /// only a row whose ID is empty.
        /// </summary>
        public int Delete(string id)
        {
            SqlParameter parameter = new SqlParameter("@ID", SqlDbType.VarChar) {
                Value = id ?? string.Empty
            };
            return SQLHelper.ExecuteNonQuery(CommandType.Text, "delete  from MdcInVouchers where ID=@ID", new SqlParameter[] { parameter });
        }

        /// <summary>
        /// Sets IsIn to 1 for the voucher. The row count is discarded, so callers cannot tell
        /// whether the ID existed.
        /// </summary>
        public void UpdateIn(string id)
        {
            SqlParameter parameter = new SqlParameter("@ID", SqlDbType.VarChar) {
                Value = id ?? string.Empty
            };
            SQLHelper.ExecuteNonQuery(CommandType.Text, "Update MdcInVouchers set IsIn=1  where ID=@ID", new SqlParameter[] { parameter });
        }
    }
}
