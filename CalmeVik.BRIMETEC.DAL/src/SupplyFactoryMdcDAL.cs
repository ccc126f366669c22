/*
 * Manages detail rows in SupplyFactoryMdc, keyed by SupplyFactoryCode, which is matched against
 * Code in BaseInfo entries with MdsType 'X' and NodeType 'GY' to get a supplier name. Insert and
 * Update write only the three contact columns through GetParamArr. InsertALL and UpdateALL write
 * all 18 columns through GetParamArrALL. Select() starts from BaseInfo, so it lists every such
 * BaseInfo entry whether or not it has a detail row. Select(string) and Delete(string) paste
 * caller-written clause text into their SQL.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using CalmeVik.BRIMETEC.DBUtility;
using CalmeVik.BRIMETEC.Model;
namespace CalmeVik.BRIMETEC.DAL
{
	/// <summary>
	/// 表SupplyFactoryMdc数据访问类
	/// </summary>
	public class SupplyFactoryMdcDAL 
	{
		#region SQL语句
		/// <summary>
		/// 插入SQL语句
		/// </summary>
		private const string SQL_INSERT = @"INSERT INTO SupplyFactoryMdc(Telephone,ContactPerson,[Memo],SupplyFactoryCode)
                                                                VALUES(@Telephone,@ContactPerson,@Memo,@SupplyFactoryCode)";
		/// <summary>
		/// 删除SQL语句
		/// </summary>
		private const string SQL_DELETE= "delete  from  SupplyFactoryMdc {0}";
		/// <summary>
		/// 查询SQL语句
		/// </summary>
		private const string SQL_SELECT= @"SELECT   (select Name from BaseInfo Where (MdsType='X' and NodeType='GY' and Code=SupplyFactoryCode)) as SupplyFactory,SupplyFactoryMdc.* from SupplyFactoryMdc {0}";
		/// <summary>
		/// 更新SQL语句
		/// </summary>
		private const string SQL_UPDATE="UPDATE  SupplyFactoryMdc SET [Telephone]=@Telephone, [ContactPerson]=@ContactPerson,[Memo]=@Memo WHERE  SupplyFactoryCode=@SupplyFactoryCode";
        /// <summary>
        /// 查询SQL语句
        /// </summary>
        private const string SQL_VIEW = @"SELECT    SupplyFactoryTemp.Name as SupplyFactory,SupplyFactoryMdc.* from SupplyFactoryMdc right join (select * from BaseInfo Where MdsType='X' and NodeType='GY' ) as SupplyFactoryTemp  on SupplyFactoryMdc.SupplyFactoryCode= SupplyFactoryTemp.Code";
		#endregion
	    #region   insertAll
		/// <summary>
		/// Inserts a full detail row, with SupplyFactoryCode as the key column; GetParamArrALL
		/// supplies one parameter for each of the 18 columns.
		/// </summary>
		private const string SQL_INSERT_ALL=@"INSERT INTO SupplyFactoryMdc(Telephone,ContactPerson,[Memo],UnitName ,Address ,LicenceEnableDate,LicenceName ,LicenceID , LicenceSendDate ,RegisterNo ,RegisterCash ,RegisterPerson ,RegisterDate ,GSPNo ,GSPEnableDate,ManageRange,FirstManageDate
,SupplyFactoryCode)
                                                                VALUES(@Telephone,@ContactPerson,@Memo,@UnitName ,@Address ,@LicenceEnableDate,@LicenceName ,@LicenceID , @LicenceSendDate ,@RegisterNo ,@RegisterCash ,@RegisterPerson ,@RegisterDate ,@GSPNo ,@GSPEnableDate,@ManageRange,@FirstManageDate
,@SupplyFactoryCode)";
        /// <summary>
        /// 构造参数数组
        /// </summary>
        private SqlParameter[] GetParamArrALL(SupplyFactoryMdc sfMdc)
        {
            // The date values are sent unchanged, time included, unlike the prescription date,
            // which is cut to its day.
            SqlParameter paraTelephone = new SqlParameter("@Telephone", SqlDbType.VarChar, 16);
            paraTelephone.Value = sfMdc.Telephone;
            SqlParameter paraContactPerson = new SqlParameter("@ContactPerson", SqlDbType.VarChar, 20);
            paraContactPerson.Value = sfMdc.ContactPerson;
            SqlParameter paraMemo = new SqlParameter("@Memo", SqlDbType.VarChar, 200);
            paraMemo.Value = sfMdc.Memo;
            SqlParameter paraUnitName = new SqlParameter("@UnitName", SqlDbType.VarChar, 40);
            paraUnitName.Value = sfMdc.UnitName;
            SqlParameter paraAddress = new SqlParameter("@Address", SqlDbType.VarChar, 50);
            paraAddress.Value = sfMdc.Address;
            SqlParameter paraLicenceEnableDate = new SqlParameter("@LicenceEnableDate", SqlDbType.DateTime);
            paraLicenceEnableDate.Value = sfMdc.LicenceEnableDate;
            SqlParameter paraLicenceName = new SqlParameter("@LicenceName", SqlDbType.VarChar, 40);
            paraLicenceName.Value = sfMdc.LicenceName;
            SqlParameter paraLicenceID = new SqlParameter("@LicenceID", SqlDbType.VarChar, 40);
            paraLicenceID.Value = sfMdc.LicenceID;
            SqlParameter paraLicenceSendDate = new SqlParameter("@LicenceSendDate ", SqlDbType.DateTime);
            paraLicenceSendDate.Value = sfMdc.LicenceSendDate;
            SqlParameter paraRegisterNo = new SqlParameter("@RegisterNo", SqlDbType.VarChar, 30);
            paraRegisterNo.Value = sfMdc.RegisterNo;
            SqlParameter paraRegisterCash = new SqlParameter("@RegisterCash", SqlDbType.VarChar, 30);
            paraRegisterCash.Value = sfMdc.RegisterCash;
            SqlParameter paraRegisterPerson = new SqlParameter("@RegisterPerson", SqlDbType.VarChar, 20);
            paraRegisterPerson.Value = sfMdc.RegisterPerson;
            SqlParameter paraRegisterDate = new SqlParameter("@RegisterDate", SqlDbType.DateTime);
            paraRegisterDate.Value =sfMdc.RegisterDate;
            SqlParameter paraGSPNo = new SqlParameter("@GSPNo", SqlDbType.VarChar, 30);
            paraGSPNo.Value = sfMdc.GSPNo;
            SqlParameter paraGSPEnableDate = new SqlParameter("@GSPEnableDate", SqlDbType.DateTime);
            paraGSPEnableDate.Value = sfMdc.GSPEnableDate;
            SqlParameter paraManageRange = new SqlParameter("@ManageRange", SqlDbType.VarChar, 255);
            paraManageRange.Value =sfMdc.ManageRange;
            SqlParameter paraFirstManageDate = new SqlParameter("@FirstManageDate", SqlDbType.DateTime);
            paraFirstManageDate.Value =sfMdc.FirstManageDate;
            // SupplyFactoryCode is limited to 8 characters and is the key that both UPDATE
            // statements use in their WHERE clause.
            SqlParameter paraSupplyFactoryCode = new SqlParameter("@SupplyFactoryCode", SqlDbType.VarChar, 8);
            paraSupplyFactoryCode.Value = sfMdc.SupplyFactoryCode;

            // Parameters bind by name, so the same array serves SQL_INSERT_ALL and SQL_UPDATE_ALL
            // even though the code appears in different places in the two statements.
            SqlParameter[] parameters = {paraTelephone,           paraContactPerson,            paraMemo,          paraUnitName,
                                            paraAddress ,paraLicenceEnableDate,           paraLicenceName,          paraLicenceID ,
                                            paraLicenceSendDate  ,paraRegisterNo,          paraRegisterCash ,       paraRegisterPerson ,
                                            paraRegisterDate,paraGSPNo,           paraGSPEnableDate ,       paraManageRange,
                                           paraFirstManageDate                     ,paraSupplyFactoryCode};		
            return parameters;

        }
        /// <summary>
        /// 增加新记录
        /// </summary>
        /// <param name="sfMdc">SupplyFactoryMdc实体类</param>
        /// <returns></returns>
        public int InsertALL(SupplyFactoryMdc sfMdc)
        {
            // Adds a new row. A code that already has a detail row should go through UpdateALL
            // instead.
            return SQLHelper.ExecuteNonQuery(CommandType.Text, SQL_INSERT_ALL, GetParamArrALL(sfMdc));
        }
        
		#endregion
		#region   UPDATEall
		/// <summary>
		/// Updates every column except SupplyFactoryCode, which selects the row. If no row has that
		/// code, nothing is changed and nothing is inserted.
		/// </summary>
		private const string SQL_UPDATE_ALL = @"UPDATE  SupplyFactoryMdc SET [Telephone]=@Telephone, [ContactPerson]=@ContactPerson,[Memo]=@Memo,UnitName=@UnitName ,Address=@Address ,LicenceEnableDate=@LicenceEnableDate,LicenceName =@LicenceName,LicenceID =@LicenceID, LicenceSendDate =@LicenceSendDate,RegisterNo=@RegisterNo ,RegisterCash=@RegisterCash ,RegisterPerson =@RegisterPerson,RegisterDate=@RegisterDate ,GSPNo=@GSPNo ,GSPEnableDate=@GSPEnableDate,ManageRange=@ManageRange,FirstManageDate=@FirstManageDate
 WHERE  SupplyFactoryCode=@SupplyFactoryCode";
        /// <summary>
        /// 更新一条数据
        /// </summary>
        /// <param name="sfMdc">SupplyFactoryMdc实体类</param>
        /// <returns></returns>
        public int UpdateALL(SupplyFactoryMdc sfMdc)
        {
            // The count it returns is how a caller can tell that no row existed for the code.
            return SQLHelper.ExecuteNonQuery(CommandType.Text, SQL_UPDATE_ALL, GetParamArrALL(sfMdc));
        }
        #endregion
		#region   insertUpdatedeleteselectorder
		/// <summary>
		/// 构造参数数组
		/// </summary>
		private SqlParameter[] GetParamArr(SupplyFactoryMdc sfMdc)
		{
			// Only four parameters are built, matching the four columns in SQL_INSERT and
			// SQL_UPDATE.
			SqlParameter paraTelephone = new SqlParameter("@Telephone", SqlDbType.VarChar, 16);
			paraTelephone.Value = sfMdc.Telephone;
			SqlParameter paraContactPerson = new SqlParameter("@ContactPerson", SqlDbType.VarChar, 20);
			paraContactPerson.Value = sfMdc.ContactPerson;
			SqlParameter paraMemo = new SqlParameter("@Memo", SqlDbType.VarChar, 200);
			paraMemo.Value = sfMdc.Memo;
			SqlParameter paraSupplyFactoryCode = new SqlParameter("@SupplyFactoryCode", SqlDbType.VarChar, 8);
			paraSupplyFactoryCode.Value = sfMdc.SupplyFactoryCode;

			// Each call builds a new array, because a SqlParameter can belong to only one
			// SqlParameterCollection at a time.
			SqlParameter[] parameters = { paraTelephone,paraContactPerson,paraMemo,paraSupplyFactoryCode };		
			return parameters;

		}
		/// <summary>
		/// 增加新记录
		/// </summary>
		/// <param name="sfMdc">SupplyFactoryMdc实体类</param>
		/// <returns></returns>
		public int Insert(SupplyFactoryMdc sfMdc)
		{
			// Fills only Telephone, ContactPerson, Memo and the code; the other detail columns get
			// whatever the table gives them by default.
			return  SQLHelper.ExecuteNonQuery(CommandType.Text, SQL_INSERT, GetParamArr(sfMdc)); 
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		/// <param name="sfMdc">SupplyFactoryMdc实体类</param>
		/// <returns></returns>
		public  int Update( SupplyFactoryMdc sfMdc)
		{
			// Changes only the three contact columns, so values written by UpdateALL or InsertALL
			// in the other columns stay as they are.
			return  SQLHelper.ExecuteNonQuery(CommandType.Text, SQL_UPDATE, GetParamArr(sfMdc)); 
		}
		/// <summary>
		/// 删除所有记录
		/// </summary>
		/// <returns></returns>
		public  int Delete()
		{
			// An empty string leaves SQL_DELETE with no WHERE clause, so every row is deleted.
			return   SQLHelper.ExecuteNonQuery(CommandType.Text, string.Format(SQL_DELETE,""), null);			
		} 
		/// <summary>
		/// 删除符合条件记录
		/// </summary>
		/// <returns></returns>
		public int Delete(string strSqlWhere)
		{
			// The text is pasted after the table name, so it must include the WHERE keyword. For
			// example, "where SupplyFactoryCode='A1'" removes one row, and an empty string removes
			// every row, the same as Delete().
			return   SQLHelper.ExecuteNonQuery(CommandType.Text, string.Format(SQL_DELETE,strSqlWhere), null); 

		}
        /// <summary>
        /// 获取所有记录
        /// </summary>
        /// <returns></returns>
        public DataTable Select()
        {
            // The right join returns one row for each BaseInfo supplier entry. Entries with no
            // detail row have null SupplyFactoryMdc columns, and detail rows with no matching
            // entry are left out.
            return SQLHelper.ExecuteDataTable(SQL_VIEW, null);
        }
        /// <summary>
        /// 根据条件获取记录
        /// </summary>
        /// <param name="strSqlWhere"></param>
        /// <returns></returns>
        public DataTable Select(string strSqlWhere)
        {
            // This query starts from SupplyFactoryMdc, so only rows that have details are
            // returned. The subquery gives a null name when no BaseInfo entry matches, and SQL
            // Server raises an error if more than one entry matches a code.
            return SQLHelper.ExecuteDataTable(string.Format(SQL_SELECT,strSqlWhere), null);
        }
		#endregion
	}
}
