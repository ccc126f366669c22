/*
 * Reads and writes SupplyMdc rows through SQLHelper, with names for four code columns looked up in
 * BaseInfo under MdsType 'X'. Insert and update share GetParameterArr and identify a row by ID.
 * The read and delete methods take a clause built by the caller, which string.Format places after
 * the table name. GetMaxID reports the largest ID present, or 0 for an empty table.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using CalmeVik.BRIMETEC.DBUtility;  //SQLHelper的命名空间
using CalmeVik.BRIMETEC.Model;

namespace CalmeVik.BRIMETEC.DAL
{
    /// <summary>
    /// 数据层 - 区域药剂(SupplyMdc)
    /// </summary>
    public class SupplyMdcDAL
    {
        #region 具体操作

        #region 查询

        /// <summary>
        /// 查询数据(全部)
        /// </summary>
        private const string SQL_SELECT_ALL = @"SELECT   (select Name from BaseInfo Where (MdsType='X' and NodeType='DW' and Code=UnitCode)) as Unit,
                                                       (select Name from BaseInfo Where (MdsType='X' and NodeType='SC' and Code=ProductionFactoryCode)) as ProductionFactory,
                                                       (select Name from BaseInfo Where (MdsType='X' and NodeType='GY' and Code=SupplyFactoryCode)) as SupplyFactory,
                                                       (select Name from BaseInfo Where (MdsType='X' and NodeType='JX' and Code=DrugFormCode)) as DrugForm,SupplyMdc.*
                                             FROM SupplyMdc {0}";                                            

        #endregion

        /// <summary>
        /// 插入一条数据
        /// </summary>
        private const string SQL_INSERT = "INSERT INTO SupplyMdc(Name,ChsCode,Price,UnitCode,LicenseTitle,Standards,ProductionFactoryCode,SupplyFactoryCode,LoginDate,DrugFormCode,ID) VALUES(@Name,@ChsCode,@Price,@UnitCode,@LicenseTitle,@Standards,@ProductionFactoryCode,@SupplyFactoryCode,@LoginDate,@DrugFormCode,@ID)";

        /// <summary>
        /// 编辑数据
        /// </summary>
        private const string SQL_EDIT = "UPDATE  SupplyMdc SET Name=@Name,ChsCode=@ChsCode,Price=@Price,UnitCode=@UnitCode,LicenseTitle=@LicenseTitle,Standards=@Standards,ProductionFactoryCode=@ProductionFactoryCode,SupplyFactoryCode=@SupplyFactoryCode,LoginDate=@LoginDate,DrugFormCode=@DrugFormCode WHERE ID=@ID";
        
        /// <summary>
        /// 删除一条数据
        /// </summary>
        private const string SQL_DELETE = "delete  from  SupplyMdc  {0}";
        
        //查询唯一键（最大ID）
        private const string SQL_SELECT_ID =  @"SELECT   IsNull(max(ID), 0) as MaxID FROM SupplyMdc";

        #endregion

        #region 参数集合
        /// <summary>
        /// 参数集合
        /// </summary>
        private SqlParameter[] GetParameterArr(SupplyMdc supplyMdc)
        {
            
            // Builds the eleven named parameters used by both SQL_INSERT and SQL_EDIT; SQL_EDIT
            // uses @ID only in its WHERE, so an update never changes ID. Declared sizes limit the
            // text sent, for example Name to 40 and LicenseTitle to 60 characters.
            SqlParameter springName = new SqlParameter("@Name", SqlDbType.VarChar, 40);
            springName.Value = supplyMdc.Name;
            SqlParameter springCode = new SqlParameter("@ChsCode", SqlDbType.VarChar, 20);
            springCode.Value = supplyMdc.ChsCode;
            SqlParameter springPrice = new SqlParameter("@Price", SqlDbType.Float);
            springPrice.Value = supplyMdc.Price;
            SqlParameter springUnit = new SqlParameter("@UnitCode", SqlDbType.VarChar, 8);
            springUnit.Value = supplyMdc.UnitCode;
            SqlParameter licenseTitle = new SqlParameter("@LicenseTitle", SqlDbType.VarChar, 60);
            licenseTitle.Value = supplyMdc.LicenseTitle;
            SqlParameter springStd = new SqlParameter("@Standards", SqlDbType.VarChar, 40);
            springStd.Value = supplyMdc.Standards;
            SqlParameter mdcFactory = new SqlParameter("@ProductionFactoryCode", SqlDbType.VarChar, 8);
            mdcFactory.Value = supplyMdc.ProductionFactoryCode;
            SqlParameter springFactory = new SqlParameter("@SupplyFactoryCode", SqlDbType.VarChar, 8);
            springFactory.Value = supplyMdc.SupplyFactoryCode;
            SqlParameter loginDate = new SqlParameter("@LoginDate", SqlDbType.DateTime);
            loginDate.Value = supplyMdc.LoginDate;
            SqlParameter springHard = new SqlParameter("@DrugFormCode", SqlDbType.VarChar, 8);
            springHard.Value = supplyMdc.DrugFormCode;
            SqlParameter springCodeID = new SqlParameter("@ID", SqlDbType.VarChar, 30);
            springCodeID.Value = supplyMdc.ID;

            SqlParameter[] parameters = { springName, springCode, springPrice, springUnit, licenseTitle, springStd, mdcFactory, springFactory, loginDate, springHard, springCodeID };
            return parameters;
        }
        #endregion

        #region 提供外界调用方法
        #region 增加
        /// <summary>
        /// 插入一条数据
        /// </summary>
        public int InsertSupplyMdc(SupplyMdc supplyMdc)
        {
            // Returns the affected-row count, 1 when the row was inserted.
            return SQLHelper.ExecuteNonQuery(CommandType.Text, SQL_INSERT, GetParameterArr(supplyMdc));

        }
        #endregion
        #region 修改
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public int UpdateSupplyMdc(SupplyMdc supplyMdc)
        {

            // Overwrites every column except ID in the row whose ID equals supplyMdc.ID; returns 0
            // when no row has that ID.
            return SQLHelper.ExecuteNonQuery(CommandType.Text, SQL_EDIT, GetParameterArr(supplyMdc));

        }
        #endregion
        #region 查询
        /// <summary>
        /// 查询数据(全部)
        /// </summary>
        public DataTable GetSupplyMdc(string strSQLWhere)
        {

            // strSQLWhere replaces {0} as is, so it must be a complete clause such as "WHERE ..."
            // or "ORDER BY ..."; an empty string returns every row. Each name column is NULL where
            // no BaseInfo row matches its code.
            return SQLHelper.ExecuteDataTable(string.Format(SQL_SELECT_ALL, strSQLWhere), null);

        }

        #endregion
        #region 删除
        /// <summary>
        /// 删除一条或者多条数据       
        /// </summary>
        public int DeleteSupplyMdc(string strSqlWhere)
        {

            // strSqlWhere is inserted as is after the table name, so an empty string deletes every
            // row. Returns the number of rows deleted.
            return SQLHelper.ExecuteNonQuery(CommandType.Text, string.Format(SQL_DELETE,strSqlWhere), null);

        }
        #endregion

        #region myRegion
        /// <summary>
        /// GetMaxID
        /// </summary>
        public int GetMaxID()
        {
            // IsNull makes the query return 0 rather than NULL for an empty table, so one row
            // always comes back. If no row came back, the row-count check would leave maxID at 0.
            int maxID = 0;

            DataTable dt = SQLHelper.ExecuteDataTable(SQL_SELECT_ID, null);
            if (dt.Rows.Count > 0)
            {
                // The value is read through its string form; int.Parse throws FormatException if
                // that text is not a whole number within int range.
                maxID = int.Parse(dt.Rows[0]["MaxID"].ToString());
            }

            return maxID;

        }
        #endregion
        #endregion
    }
}
