/*
 * Reads, writes and clears rows of the RetailFees table through the static SQLHelper, with each
 * statement kept as a private constant and values bound as SqlParameter objects. Lookups key on
 * FeesID, ItemID or, through a join to ItemFees, on PatientID. Several queries keep only ItemIDs
 * that begin with X or Z. A few statements put the count, the state or a date into the SQL text
 * with string.Format before the parameters are bound. The class holds only constants, so its
 * methods share no state and can be called in any order.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using CalmeVik.BRIMETEC.DBUtility;
using CalmeVik.BRIMETEC.Model;

namespace CalmeVik.BRIMETEC.DAL
{
    public class RetailFeesDAL
    {
        #region 脚本
        #region Insert
        /// <summary>
        /// 数据插入的脚本
        /// </summary>
        private const string SQL_INSERT = @"INSERT INTO RetailFees(Price ,[Count] ,Discount ,PayDate,ItemID,FeesID ,State,PayWayCode,KeyData)
                                                                VALUES(@Price ,@Count ,@Discount ,@PayDate,@ItemID,@FeesID,0,@PayWayCode,@KeyData)";
        #endregion
        #region Delete
        /// <summary>
        /// 数据删除的脚本
        /// </summary>
        private const string SQL_DELETE = "delete  from RetailFees";
        /// <summary>
        ///  数据删除的脚本
        /// </summary>
        private const string SQL_DELETE_DATE = "delete  from RetailFees where PayDate<'{0}'";
        #endregion
      
        #region 查询脚本

        /// <summary>
        /// 数据查询的脚本
        /// </summary>
        private const string SQL_SELECT_COMP = " select * from RetailFees where FeesID=@FeesID and  (ItemID like 'X%' or ItemID like 'Z%') ";
        /// <summary>
        /// 数据查询的脚本
        /// </summary>
        private const string SQL_SELECT_FEES = " select * from RetailFees where   ItemID =@ItemID";
        #endregion
        #region 更新脚本
        /// <summary>
        /// 数据更新的脚本
        /// </summary>
        private const string SQL_EDIT_RETURN = "update RetailFees set Price=Price-@Price where  ItemID=@ItemID ";
       /// <summary>
       /// 更新数据的脚本
       /// </summary>
        private const string SQL_EDIT_STATE = "update RetailFees set State={0} where  ItemID=@ItemID ";
        /// <summary>
        /// 数据查询的脚本
        /// </summary>
        private const string SQL_EDIT_TAKE = "select RetailFees.* from RetailFees,ItemFees where RetailFees.FeesID =ItemFees.ID and ItemFees.PatientID=@PatientID and RetailFees.PayDate='{0}'  and (RetailFees.ItemID like 'X%' or RetailFees.ItemID like 'Z%') order by RetailFees.State desc ";

        /// <summary>
        /// Joins ItemFees to add PatientName and filters on one FeesID. string.Format turns the
        /// DateTime into text with the current culture's default format, time included, and places
        /// it inside the quotes. PayDate must therefore equal that value exactly, including its
        /// time part.
        /// </summary>
        private const string SQL_EDIT_TAKE_ID = "select RetailFees.*,ItemFees.PatientName from RetailFees,ItemFees where RetailFees.FeesID =ItemFees.ID and RetailFees.FeesID=@FeesID and RetailFees.PayDate='{0}'  and (RetailFees.ItemID like 'X%' or RetailFees.ItemID like 'Z%') ";
        #endregion
        #endregion
        #region Select
        /// <summary>
        /// TempFees holds every RetailFees row of the FeesID, and the inner join on
        /// OutPatientsFees.Code = ItemID drops any row without a matching code. BaseInfo supplies
        /// the names for studio (M/KS), type (M/LB) and pay way (C/JS). SUM reads Discount as a
        /// percentage: Count 2, Discount 80 and Price 10 give 2*80*10/100 = 16.
        /// </summary>
        private const string SQL_RETURN = @"select  Name,TempFees.Price ,Unit , ItemID as Code,TempFees.PayDate,
                                              (select Name from BaseInfo   WHERE MdsType='M' AND NodeType='KS' and Code=SubjectStudioCode ) as SubjectStudio  ,SubjectStudioCode,
                                              (select Name from BaseInfo   WHERE MdsType='M' AND NodeType='LB' and Code=TypeCode ) as Type  ,TypeCode, Count,Discount, Count*Discount*TempFees.Price/100 as SUM
                                             ,  (select Name from BaseInfo   WHERE MdsType='C' AND NodeType='JS' and Code=PayWayCode ) as PayWay,KeyData,MedicalInsuranceID
                                            from  OutPatientsFees, ( select *  from  RetailFees where FeesID=@FeesID ) as TempFees
                                          where OutPatientsFees.Code=TempFees.ItemID ";
        /// <summary>
        /// Unlike the prefix match in SQL_SELECT_COMP, '%X%' and '%Z%' match the letter anywhere in
        /// ItemID, so an ItemID such as 'AX1' is also returned.
        /// </summary>
        private const string SQL_EXMDC = "select *  from  RetailFees where FeesID=@FeesID and (ItemID like '%X%' or ItemID like '%Z%')";
        /// <summary>
        /// {0} receives the integer count as text, so every row of the FeesID gets the same Count.
        /// </summary>
        private const string SQL_EDIT_COUNT = "update RetailFees set Count={0} where  FeesID=@FeesID ";

        /// <summary>
        /// Builds a VarChar parameter with no explicit size. A null value is replaced by an empty
        /// string rather than sent as a database null, so a null id matches rows whose column holds
        /// ''.
        /// </summary>
        private static SqlParameter GetTextParam(string name, string value)
        {
            SqlParameter param = new SqlParameter(name, SqlDbType.VarChar);
            param.Value = value ?? string.Empty;
            return param;
        }

        /// <summary>
        /// 根据费用ID获取划价单
        /// </summary>
        public DataTable GetRetailFees(string feesID)
        {
            // The scalar subquery resolves PayWayCode through BaseInfo (MdsType C, NodeType JS). A
            // code with no match yields NULL in PayWay, but the row is still returned.
            string sql = @" select (select Name from BaseInfo   WHERE MdsType='C' AND NodeType='JS' and Code=PayWayCode ) as PayWay,[FeesID],[ItemID],[Price],[Count],[Discount],[PayDate],[State],[PayWayCode],[KeyData]
                    from  RetailFees where FeesID=@FeesID ";
            return SQLHelper.ExecuteDataTable(sql, new SqlParameter[] { GetTextParam("@FeesID", feesID) });
        }
        /// <summary>
        /// 统一修改划价数量
        /// </summary>
        public int SetRetailFeesCount(int count, string feesID)
        {
            // The count goes into the statement text and the FeesID is bound. The result is
            // whatever SQLHelper.ExecuteNonQuery returns.
            return SQLHelper.ExecuteNonQuery(CommandType.Text, string.Format(SQL_EDIT_COUNT, count), new SqlParameter[] { GetTextParam("@FeesID", feesID) });
        }

        /// <summary>
        /// 显示甲类乙类
        /// </summary>
        public DataTable GetRetailFeesExistMDC(string feesID)
        {
            return SQLHelper.ExecuteDataTable(SQL_EXMDC, new SqlParameter[] { GetTextParam("@FeesID", feesID) });
        }
        /// <summary>
        ///  获取划价单
        /// </summary>
        public DataTable GetRetailFeesItems(string feesID)
        {
            return SQLHelper.ExecuteDataTable(SQL_RETURN, new SqlParameter[] { GetTextParam("@FeesID", feesID) });
        }
        /// <summary>
        ///  获取药品划价信息
        /// </summary>
        public DataTable GetRetailFeesTakeByFeesID(string feesID, DateTime date)
        {
            // The date is formatted into SQL_EDIT_TAKE_ID's quoted literal, so only rows whose
            // PayDate equals that date-and-time text are returned.
            return SQLHelper.ExecuteDataTable(string.Format(SQL_EDIT_TAKE_ID, date), new SqlParameter[] { GetTextParam("@FeesID", feesID) });
        }
        /// <summary>
        ///  获取药品划价信息
        /// </summary>
        public DataTable GetRetailFeesTake(string pid, DateTime date)
        {
            // Finds the patient's rows through ItemFees.PatientID on the formatted date. "order by
            // State desc" lists rows with higher State values first.
            return SQLHelper.ExecuteDataTable(string.Format(SQL_EDIT_TAKE, date), new SqlParameter[] { GetTextParam("@PatientID", pid) });
        }
        /// <summary>
        ///  更新药品状态
        /// </summary>
        public int UpdateState(string itemID,int state)
        {
            // The state is formatted into the text. Every row with this ItemID is updated,
            // whatever its FeesID.
            return SQLHelper.ExecuteNonQuery(CommandType.Text, string.Format(SQL_EDIT_STATE, state), new SqlParameter[] { GetTextParam("@ItemID", itemID) });
        }
        /// <summary>
        ///  收回划价药品
        /// </summary>
        public int ReturnRetailFees(string conpID,float pay)
        {
            // The float argument is bound as a SQL float. SQL_EDIT_RETURN subtracts it from Price
            // on each row with the ItemID; for example, Price 30 and pay 12.5 leave 17.5.
            SqlParameter paramPrice = new SqlParameter("@Price", SqlDbType.Float);
            paramPrice.Value = pay;

            SqlParameter[] sqlParams = new SqlParameter[]{
                paramPrice, GetTextParam("@ItemID", conpID)
            };
            return SQLHelper.ExecuteNonQuery(CommandType.Text,SQL_EDIT_RETURN,sqlParams);
        }
        /// <summary>
        ///  获取药品划价信息
        /// </summary>
        public DataTable GetRetailFeesMdc(string itemID) 
        {
            // The argument is bound as @FeesID, so SQL_SELECT_COMP compares it with FeesID, not
            // ItemID, and keeps only X- or Z-prefixed items.
            return SQLHelper.ExecuteDataTable(SQL_SELECT_COMP, new SqlParameter[] { GetTextParam("@FeesID", itemID) });
        }
        /// <summary>
        ///  获取药品划价信息
        /// </summary>
        public DataTable GetRetailFeesByMdc(string conpID)
        {
            // Returns every row with this ItemID, with no prefix filter and no join.
            return SQLHelper.ExecuteDataTable(SQL_SELECT_FEES, new SqlParameter[] { GetTextParam("@ItemID", conpID) });
        }
        #endregion
        #region Delete
        /// <summary>
        /// 清除数据
        /// </summary>
        public int DeleteDateBefore(DateTime date)
        {
            // date.Date drops the time, so the cutoff is midnight of that day. Rows dated that day
            // are kept, and only rows with an earlier PayDate are removed.
            return SQLHelper.ExecuteNonQuery(CommandType.Text, string.Format(SQL_DELETE_DATE, date.Date), null);
        }
        /// <summary>
        /// 清除数据
        /// </summary>
        public int Delete()
        {
            // SQL_DELETE has no WHERE clause, so every RetailFees row is removed.
            return SQLHelper.ExecuteNonQuery(CommandType.Text, SQL_DELETE, null);
        }
        #endregion
        #region Insert
        /// <summary>
        /// Builds the parameter set for SQL_INSERT. SqlClient binds text-command parameters by
        /// name, so the array order does not have to match the VALUES list.
        /// </summary>
        private SqlParameter[] GetParamArr(RetailFees retailFees)
        {
            // Sizes 18, 10 and 30 on the VarChar parameters cap how many characters of each string
            // are sent.
            SqlParameter paramItemID = new SqlParameter("@ItemID", SqlDbType.VarChar, 18);
            paramItemID.Value = retailFees.ItemID;

            SqlParameter paramFeesID = new SqlParameter("@FeesID", SqlDbType.VarChar, 18);
            paramFeesID.Value = retailFees.FeesID;

            SqlParameter paramPayDate = new SqlParameter("@PayDate", SqlDbType.DateTime);
            paramPayDate.Value = retailFees.PayDate;

            SqlParameter paramPrice = new SqlParameter("@Price", SqlDbType.Float);
            paramPrice.Value = retailFees.Price;

            SqlParameter paramCount= new SqlParameter("@Count", SqlDbType.Int);
            paramCount.Value = retailFees.Count;

            // Discount is bound as Real, a single-precision value, while Price is bound as a
            // double-precision Float.
            SqlParameter paramDis = new SqlParameter("@Discount", SqlDbType.Real);
            paramDis.Value = retailFees.Discount;

            SqlParameter paramPayWayCode = new SqlParameter("@PayWayCode", SqlDbType.VarChar, 10);
            paramPayWayCode.Value = retailFees.PayWayCode;

            SqlParameter paramKeyData = new SqlParameter("@KeyData", SqlDbType.VarChar, 30);
            paramKeyData.Value = retailFees.KeyData;
            

            SqlParameter[] sqlParams = new SqlParameter[]{
                paramPrice,paramCount,paramDis ,paramPayDate                 ,paramItemID,paramFeesID ,paramPayWayCode,paramKeyData
            };

            return sqlParams;
        }
        /// <summary>
        /// 结账
        /// </summary>
        /// <param name="retailFees">划价单</param>
        /// <returns>影响行数</returns>
        public int Insert(RetailFees retailFees)
        {
            // SQL_INSERT writes State as the literal 0 rather than a parameter, so each new row
            // starts at State 0 until UpdateState changes it.
            return SQLHelper.ExecuteNonQuery(CommandType.Text, SQL_INSERT, this.GetParamArr(retailFees));
        }
        #endregion
    }
}
