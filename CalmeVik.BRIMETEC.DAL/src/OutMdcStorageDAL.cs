/*
 * Reads and writes rows of the OutMdcStorage table, keyed by BarCode and carrying OutPrice and
 * SellCount. Each public method takes one fixed SQL constant, attaches SqlParameter values where
 * the statement needs them, and hands both to SQLHelper, returning whatever that call returns.
 * GetParamArr builds the one three-parameter set that Insert and Update share. No state is kept
 * between calls.
 */
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using CalmeVik.BRIMETEC.DBUtility;
using CalmeVik.BRIMETEC.Model;

namespace CalmeVik.BRIMETEC.DAL
{
    /// <summary>
    /// 出售药品库存
    /// </summary>
    public class OutMdcStorageDAL
    {
        //查询所有出售药品存储信息
        private const string SQL_SELECT_ALL = @"select * from OutMdcStorage";
        //删除所有出售药品存储信息
        private const string SQL_DELETE_ALL = @"DELETE OutMdcStorage ";
        //删除指定条件的出售药品存储信息
		private const string SQL_DELETE = @"DELETE OutMdcStorage  WHERE (BarCode=@BarCode)";
        //添加新的出售药品存储信息
		private const string SQL_INSERT = @"INSERT INTO OutMdcStorage(BarCode,OutPrice,SellCount)
                                                              VALUES(@BarCode,@OutPrice,@SellCount)";
        //编辑已有的出售药品存储信息
		private const string SQL_EDIT = @"UPDATE  OutMdcStorage SET OutPrice=@OutPrice ,SellCount=@SellCount
                                              WHERE (BarCode=@BarCode)";

		//参数字段
        private SqlParameter[] GetParamArr(string barCode, float outPrice, int sellCount)
        {
            // BarCode goes out as VarChar of size 30, the same type and size Delete uses, so every
            // statement matches on the same kind of value.
            SqlParameter param1 = new SqlParameter("@BarCode", SqlDbType.VarChar, 30);
            param1.Value = barCode;
            // OutPrice arrives as a C# float and is sent as SqlDbType.Float, the server's
            // double-precision type.
            SqlParameter param2 = new SqlParameter("@OutPrice", SqlDbType.Float);
            param2.Value = outPrice;
            SqlParameter param3 = new SqlParameter("@SellCount", SqlDbType.Int);
            param3.Value = sellCount;
            return new SqlParameter[] { param1, param2, param3 };
        }

        /// <summary>
        /// 取得完整出售药品存储信息，返回DataTable
        /// </summary>
        /// <returns></returns>
        public DataTable GetOutMdcStorage()
        {
            string strSQL = SQL_SELECT_ALL;
            // The select-all query has no placeholders, so null is passed in place of a parameter
            // array.
            return SQLHelper.ExecuteDataTable(strSQL, null);
        }

		/// <summary>
        /// 添加新的出售药品存储信息
        /// </summary>
        /// <returns></returns>
        public int Insert(string barCode, float outPrice, int sellCount)
        {
            string strSQL = SQL_INSERT;
            return SQLHelper.ExecuteNonQuery(CommandType.Text, strSQL, GetParamArr(barCode,outPrice,sellCount));
        }

		/// <summary>
        /// 编辑出售药品存储信息
        /// </summary>
        /// <returns></returns>
        public int Update(string barCode, float outPrice, int sellCount)
        {
            string strSQL = SQL_EDIT;
            // The UPDATE only touches rows whose BarCode matches; an unknown code changes nothing
            // and adds no row, so new codes must go through Insert.
            return SQLHelper.ExecuteNonQuery(CommandType.Text, strSQL, GetParamArr(barCode,outPrice,sellCount));
        }

		/// <summary>
        /// 删除指定某一出售药品入库信息
        /// </summary>
        /// <returns></returns>
        public int Delete(string barCode)
        {
            string strSQL = SQL_DELETE;
            SqlParameter param = new SqlParameter("@BarCode", SqlDbType.VarChar, 30);
            // A null barCode is sent as an empty string, so the WHERE compares BarCode to '' and
            // never matches rows whose BarCode is NULL.
            param.Value = (object)barCode ?? string.Empty;
            return SQLHelper.ExecuteNonQuery(CommandType.Text, strSQL, new SqlParameter[] { param });
        }

        /// <summary>
        /// 删除所有出售药品入库信息
        /// </summary>
        /// <returns></returns>
        public int Delete()
        {
            // SQL_DELETE_ALL has no WHERE clause, so this removes every row in OutMdcStorage.
            return SQLHelper.ExecuteNonQuery(CommandType.Text, SQL_DELETE_ALL, null);
        }
    }

}
