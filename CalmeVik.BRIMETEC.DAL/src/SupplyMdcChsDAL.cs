/*
 * Reads, inserts, updates and deletes rows of the SupplyMdcChs table through SQLHelper. Insert and
 * update share the parameter set from GetParameterArr and identify rows by ID, which the caller
 * supplies. GetMaxID reports the current highest ID, or 0 for an empty table. Reads and deletes
 * take a SQL fragment from the caller rather than parameters.
 */
using System;
using System.Data;
using System.Data.SqlClient;

using CalmeVik.BRIMETEC.DBUtility;
using System.Xml.Serialization;

using CalmeVik.BRIMETEC.Model;
using System.Data.Common;

namespace CalmeVik.BRIMETEC.DAL
{
    public class SupplyMdcChsDAL
    {
        /// <summary>
        /// The {0} placeholder comes right after the table name, so the text given to
        /// GetSupplyMdcChs must begin with WHERE, ORDER BY or similar, or be empty. The three name
        /// lookups use MdsType 'Z', and each must find at most one BaseInfo row.
        /// </summary>
        private const string SQL_SELECT_ALL = @"SELECT  (select Name from BaseInfo Where (MdsType='Z' and NodeType='DW' and Code=UnitCode)) as Unit,
                                                       (select Name from BaseInfo Where (MdsType='Z' and NodeType='CD' and Code=ProductionAreaCode)) as ProductionArea,
                                                       (select Name from BaseInfo Where (MdsType='Z' and NodeType='GY' and Code=SupplyFactoryCode)) as SupplyFactory,
                                                       SupplyMdcChs.*
                                             FROM SupplyMdcChs {0}";
        /// <summary>
        /// 插入一条记录
        /// </summary>
        private const string SQL_INSERT = @"INSERT INTO SupplyMdcChs(Name,ChsCode,Price,UnitCode,Standards,ProductionAreaCode,SupplyFactoryCode,LoginDate,ID) VALUES(@Name,@ChsCode,@Price,@UnitCode,@Standards,@ProductionAreaCode,@SupplyFactoryCode,@LoginDate,@ID)";
        /// <summary>
        /// 修改一条记录
        /// </summary>

        private const string SQL_EDIT = @"UPDATE  SupplyMdcChs SET Name=@Name,ChsCode=@ChsCode,Price=@Price,UnitCode=@UnitCode,Standards=@Standards,ProductionAreaCode=@ProductionAreaCode,SupplyFactoryCode=@SupplyFactoryCode,LoginDate=@LoginDate WHERE ID=@ID";
        /// <summary>
        /// 删除一组记录
        /// </summary>
        private const string SQL_DELETE = @"delete  from  SupplyMdcChs  {0}";
        /// <summary>
        /// 记录的最大ID
        /// </summary>
        private const string SQL_SELECT_ID = @"SELECT  IsNull(max(ID), 0) as MaxID FROM SupplyMdcChs";
        
        /// <summary>
        /// 插入和修改记录的参数
        /// </summary>
        /// <param name="supplyMdc">记录的实体</param>
        /// <returns>插入和修改记录的参数</returns>
        private SqlParameter[] GetParameterArr(SupplyMdcChs supplyMdc)
        {
            SqlParameter parameter_0 = new SqlParameter("@Name", SqlDbType.VarChar, 40);
            parameter_0.Value = supplyMdc.Name;
            SqlParameter parameter_1 = new SqlParameter("@ChsCode", SqlDbType.VarChar, 20);
            parameter_1.Value = supplyMdc.ChsCode;
            SqlParameter parameter_2 = new SqlParameter("@Price", SqlDbType.Float);
            parameter_2.Value = supplyMdc.Price;
            SqlParameter parameter_3 = new SqlParameter("@UnitCode", SqlDbType.VarChar, 8);
            parameter_3.Value = supplyMdc.UnitCode;
            SqlParameter parameter_4 = new SqlParameter("@Standards", SqlDbType.VarChar, 40);
            parameter_4.Value = supplyMdc.Standards;
            SqlParameter parameter_5 = new SqlParameter("@ProductionAreaCode", SqlDbType.VarChar, 8);
            parameter_5.Value = supplyMdc.ProductionAreaCode;
            SqlParameter parameter_6 = new SqlParameter("@SupplyFactoryCode", SqlDbType.VarChar, 8);
            parameter_6.Value = supplyMdc.SupplyFactoryCode;
            SqlParameter parameter_7 = new SqlParameter("@LoginDate", SqlDbType.DateTime);
            parameter_7.Value = supplyMdc.LoginDate;
            // @ID is sent as VarChar(30). SQL_INSERT stores it, while SQL_EDIT uses it only to
            // find the row, so an update never changes ID.
            SqlParameter parameter_8 = new SqlParameter("@ID", SqlDbType.VarChar, 30);
            parameter_8.Value = supplyMdc.ID;
            SqlParameter[] arrParameters = { parameter_0, parameter_1, parameter_2, parameter_3, parameter_4, parameter_5, parameter_6, parameter_7 ,parameter_8 };
            return arrParameters;
        }

        /// <summary>
        /// 插入一条记录
        /// </summary>
        /// <param name="supplyMdc">插入的记录</param>
        /// <returns>影响的记录条数</returns>
        public int InsertSupplyMdcChs(SupplyMdcChs supplyMdc)
        {
            return SQLHelper.ExecuteNonQuery(CommandType.Text, SQL_INSERT, GetParameterArr(supplyMdc));
        }
        /// <summary>
        /// 修改一条记录
        /// </summary>
        /// <param name="supplyMdc">修改的记录</param>
        /// <returns>影响的记录条数</returns>
        public int UpdateSupplyMdcChs(SupplyMdcChs supplyMdc)
        {
            return SQLHelper.ExecuteNonQuery(CommandType.Text, SQL_EDIT, GetParameterArr(supplyMdc));
        }
        /// <summary>
        /// 按条件获取记录
        /// </summary>
        /// <param name="strSQLWhere">检索条件</param>
        /// <returns>符合条件的记录</returns>
        public DataTable GetSupplyMdcChs(string strSQLWhere)
        {
            // strSQLWhere is placed verbatim after "FROM SupplyMdcChs". An empty string returns
            // every row, and "WHERE ID=3" returns only the row with that ID.
            return SQLHelper.ExecuteDataTable(string.Format(SQL_SELECT_ALL, strSQLWhere), null);
        }
        /// <summary>
        /// 按条件删除记录
        /// </summary>
        /// <param name="strSqlWhere">删除条件</param>
        /// <returns>影响的记录条数</returns>
        public int DeleteSupplyMdcChs(string strSqlWhere)
        {
            // The fragment is placed the same way as in GetSupplyMdcChs, so an empty string
            // deletes every row in the table.
            return SQLHelper.ExecuteNonQuery(CommandType.Text, string.Format(SQL_DELETE, strSqlWhere), null);
        }
        /// <summary>
        /// 获取数据库记录的最大ID
        /// </summary>
        /// <returns>记录的最大ID</returns>
        public int GetMaxID() 
        {
            int maxID = 0;
            // IsNull turns the MAX of an empty table into 0, so the query returns one row even
            // then. With IDs 1, 2 and 7 present, MaxID is 7.
            DataTable retDT = SQLHelper.ExecuteDataTable(SQL_SELECT_ID, null);
            if (retDT.Rows.Count > 0) 
            {
                // The value is parsed from its text form, so it must be a whole number within int
                // range.
                maxID = int.Parse(retDT.Rows[0]["MaxID"].ToString());
            }
            return maxID;
        }
    }
}
