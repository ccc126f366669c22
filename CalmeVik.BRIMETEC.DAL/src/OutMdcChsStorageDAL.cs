/*
 * Data access for the OutMdcChsStorage table: fixed SQL text and parameter names are held as
 * constants, and each public method hands one statement to SQLHelper, which runs it. Insert and
 * Update both build their three parameters through GetParamArr, since their statements use the
 * same ChsMdcID, OutPrice and SellCount placeholders, while the single-row Delete builds only the
 * ID parameter. Reads return the whole table as a DataTable, and writes return the affected row
 * count from SQLHelper.ExecuteNonQuery. No state is kept between calls.
 */
using System.Data;

using System.Data.SqlClient;

using CalmeVik.BRIMETEC.DBUtility;

using CalmeVik.BRIMETEC.Model;

namespace CalmeVik.BRIMETEC.DAL
{
    /// <summary>

    /// OutMdcChsStorage 数据表数据访问层

    /// </summary>

    public class OutMdcChsStorageDAL
    {
        #region OutMdcChsStorage表SQL语句常量

        /// <summary>

        /// 查询返回所有记录的Sql

        /// </summary>

        private const string SQL_SELECT_ALL = "select * from OutMdcChsStorage";

        /// <summary>

        /// 删除多条记录的Sql语句

        /// </summary>

        private const string SQL_DELETE_ALL ="DELETE OutMdcChsStorage ";


        /// <summary>
        /// 删除单条记录的Sql 语句
        /// </summary>
        private const string SQL_DELETE = "DELETE OutMdcChsStorage " +

                                 " WHERE (ChsMdcID=@ChsMdcID)";

        /// <summary>

        /// 插入记录Sql语句

        /// </summary>

        private const string SQL_INSERT = @"INSERT INTO OutMdcChsStorage(ChsMdcID,OutPrice,SellCount)
                                                              VALUES(@ChsMdcID,@OutPrice,@SellCount)";

        /// <summary>

        /// 修改记录Sql语句 
        /// </summary>

        private const string SQL_EDIT = @"UPDATE  OutMdcChsStorage SET OutPrice=@OutPrice ,SellCount=@SellCount
                                              WHERE (ChsMdcID=@ChsMdcID)";

       

        #endregion

        #region OutMdcChsStorage表SQL语句参数常量

        /// <summary>

        /// @ChsMdcID

        /// </summary>

        private const string PARM_ChsMdcID = "@ChsMdcID";

        /// <summary>

        /// @OutPrice

        /// </summary>

        private const string PARM_OutPrice = "@OutPrice";

        /// <summary>

        /// @SellCount

        /// </summary>

        private const string PARM_SellCount = "@SellCount";

      

        #endregion

        #region 私有方法 获取参数

        /// <summary>

        /// 获取Sql参数 OutMdcChsStorage表

        /// </summary>

        /// <param name="barCode">ChsMdcID</param>

        /// <param name="outPrice">OutPrice</param>

        /// <param name="sellCount">SellCount</param>

        /// <returns>参数数组</returns>

        private SqlParameter[] GetParamArr(string barCode,float outPrice,int sellCount)
        {
          

            // ChsMdcID is sent as VarChar of length 30, and the parameter name must match the
            // @ChsMdcID placeholder used in SQL_INSERT, SQL_EDIT and SQL_DELETE.
            SqlParameter parm2 = new SqlParameter(PARM_ChsMdcID, SqlDbType.VarChar, 30);

            parm2.Value = barCode;

            SqlParameter parm3 = new SqlParameter(PARM_OutPrice, SqlDbType.Float);

            // The float argument is widened to the double that SqlDbType.Float holds, so for
            // example 12.5f is sent as 12.5.
            parm3.Value = outPrice;

            SqlParameter parm4 = new SqlParameter(PARM_SellCount, SqlDbType.Int);

            parm4.Value = sellCount;



            // SqlClient binds these by name, so the array order does not need to match the column
            // order in the statements.
            SqlParameter[] _arrPara = { parm2, parm3, parm4 };

            return _arrPara;

        }

        #endregion

        #region 查询

        /// <summary>

        /// 获取OutMdcChsStorage表中的所有数据

        /// </summary>

        /// <returns>DataTable</returns>

        public DataTable GetOutMdcChsStorage()
        {



            // Runs with no parameters and no WHERE clause, so every row and every column comes
            // back in one DataTable.
            return SQLHelper.ExecuteDataTable(SQL_SELECT_ALL);

        }


        #endregion

        #region 增删改

        /// <summary>

        /// 向OutMdcChsStorage表中插入一行记录

        /// </summary>


        /// <param name="chsMdcID">ChsMdcID</param>

        /// <param name="outPrice">OutPrice</param>

        /// <param name="sellCount">SellCount</param>

        /// <returns>受影响行数</returns>

        public int Insert(string chsMdcID,float outPrice,int sellCount)
        {



            // No existence check is made first, and the row count from SQLHelper is passed
            // straight back, which is 1 when the single-row insert succeeds.
            return SQLHelper.ExecuteNonQuery(CommandType.Text, SQL_INSERT, GetParamArr(chsMdcID,outPrice,sellCount));

        }

        /// <summary>

        /// 修改OutMdcChsStorage表中一行数据

        /// </summary>

        /// <param name="chsMdcID">ChsMdcID</param>

        /// <param name="outPrice">OutPrice</param>

        /// <param name="sellCount">SellCount</param>

        /// <returns>受影响行数</returns>

        public int Update(string chsMdcID, float outPrice, int sellCount)
        {

          

            // Matches on ChsMdcID only, so if no row has that ID nothing changes and 0 is
            // returned, letting callers tell a missing row from a successful update.
            return SQLHelper.ExecuteNonQuery(CommandType.Text, SQL_EDIT, GetParamArr(chsMdcID, outPrice, sellCount));

        }

        /// <summary>

        /// 删除OutMdcChsStorage中一行数据

        /// </summary>

        /// <param name="chsMdcID">ChsMdcID</param>

        /// <returns>受影响的行数</returns>

        public int Delete(string chsMdcID)
        {

            SqlParameter parm = new SqlParameter(PARM_ChsMdcID, SqlDbType.VarChar, 30);

            // A null ID is replaced so that the parameter always carries a value rather than being
            // left unset.
            parm.Value = chsMdcID ?? string.Empty;


            return SQLHelper.ExecuteNonQuery(CommandType.Text, SQL_DELETE, new SqlParameter[] { parm });

        }

        /// <summary>

        /// 删除OutMdcChsStorage表中所有数据

        /// </summary>

        /// <returns>受影响的行数</returns>

        public int Delete()
        {



            // SQL_DELETE_ALL has no WHERE clause and no parameters, so this removes every row in
            // the table and returns how many were deleted.
            return SQLHelper.ExecuteNonQuery(CommandType.Text, SQL_DELETE_ALL);

        }
        #endregion


    }
}
