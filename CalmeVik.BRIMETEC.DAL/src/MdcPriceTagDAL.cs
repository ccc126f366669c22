/*
 * Maps MdcPriceTag rows to and from SQL Server through SQLHelper, with BarCode as the column that
 * picks out a single tag. Insert and Update both take their parameters from GetParamArr, so the
 * column list, types and sizes are set in one place for both statements. Delete and the single-row
 * GetMdcPriceTag use GetBarCodeParam for their one @BarCode value. The class keeps no state
 * between calls: each method builds new parameter objects and runs one statement.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using CalmeVik.BRIMETEC.DBUtility;//Please add references
using CalmeVik.BRIMETEC.Model;
namespace CalmeVik.BRIMETEC.DAL
{
	/// <summary>
	/// 商品二维码标签
	/// </summary>
	public  class MdcPriceTagDAL
	{
        #region  sqlString

        /// <summary>
        /// Every column written here, BarCode included, is filled from GetParamArr, so adding a
        /// column means changing both this text and that method.
        /// </summary>
        const string SQL_INSERT = @"INSERT INTO MdcPriceTag(Type,Name,LicenseTitle  ,Standards  ,ProductionFactory  ,Unit  ,OutPrice ,BarCode )
                                                                VALUES(@Type,@Name,@LicenseTitle  ,@Standards  ,@ProductionFactory  ,@Unit  ,@OutPrice,@BarCode)";

        /// <summary>
        /// BarCode appears only in the WHERE clause, so an update can change every other field but
        /// never the bar code itself; if no row has that bar code, nothing changes.
        /// </summary>
        const string SQL_EDIT = "UPDATE  MdcPriceTag SET Type=@Type,Name=@Name,LicenseTitle=@LicenseTitle  ,Standards =@Standards ,ProductionFactory=@ProductionFactory  ,Unit=@Unit  ,OutPrice=@OutPrice  WHERE  BarCode=@BarCode";

        const string SQL_DELETE = "delete  from MdcPriceTag where BarCode=@BarCode";

        /// <summary>
        /// With no WHERE clause this removes every tag in the table.
        /// </summary>
        const string SQL_DELETE_ALL = "delete  from MdcPriceTag";

        const string SQL_SELECT = "select *  from MdcPriceTag";

        /// <summary>
        /// The select * means the returned DataTable's columns follow the table's current schema,
        /// not the parameter list above.
        /// </summary>
        const string SQL_SELECT_ID = "select *  from MdcPriceTag where BarCode=@BarCode";


        #endregion

        #region private SqlParameter[] GetParamArr(MdcPriceTag mdcPrice)
        /// <summary>
        /// 参数化sql
        /// </summary>
        /// <param name="mdcPrice"></param>
        /// <returns></returns>
        private SqlParameter[] GetParamArr(MdcPriceTag mdcPrice)
        {
            // For variable-length types an input SqlParameter sends at most Size characters, so a
            // 45-character name would reach the database as its first 40.
            SqlParameter spType = new SqlParameter("@Type", SqlDbType.VarChar, 30);
            spType.Value = mdcPrice.Type;

            SqlParameter spName = new SqlParameter("@Name", SqlDbType.VarChar, 40);
            spName.Value = mdcPrice.Name;

            SqlParameter spLicenseTitle = new SqlParameter("@LicenseTitle", SqlDbType.VarChar, 60);
            spLicenseTitle.Value = mdcPrice.LicenseTitle;

            SqlParameter spStandards = new SqlParameter("@Standards", SqlDbType.VarChar, 40);
            spStandards.Value = mdcPrice.Standards;

            SqlParameter spProductionFactory = new SqlParameter("@ProductionFactory", SqlDbType.VarChar, 60);
            spProductionFactory.Value = mdcPrice.ProductionFactory;

            SqlParameter spUnit = new SqlParameter("@Unit", SqlDbType.VarChar, 10);
            spUnit.Value = mdcPrice.Unit;


            // SqlDbType.Float is SQL Server's 8-byte float, the counterpart of a .NET double.
            SqlParameter spOutPrice = new SqlParameter("@OutPrice", SqlDbType.Float);
            spOutPrice.Value = mdcPrice.OutPrice;

            SqlParameter spBarCode = new SqlParameter("@BarCode", SqlDbType.VarChar, 30);
            spBarCode.Value = mdcPrice.BarCode;


         

            // New parameter objects are made on each call because a SqlParameter can belong to
            // only one parameter collection at a time; the order here does not matter, since the
            // statements bind by name.
            return new[]
				       	{
							spType,
                            spName,
                            spLicenseTitle,
                            spStandards,
                            spProductionFactory,
                            spUnit,
                            spOutPrice,
                            spBarCode


						};
        }

        private SqlParameter GetBarCodeParam(string barCode)
        {
            SqlParameter spBarCode = new SqlParameter("@BarCode", SqlDbType.VarChar, 30);
            // A null bar code is sent as an empty string rather than a database null, so
            // Delete(null) and GetMdcPriceTag(null) act on rows whose BarCode is '' and, because
            // the WHERE clause uses =, never on rows where it is NULL.
            spBarCode.Value = (object)barCode ?? string.Empty;
            return spBarCode;
        }

        #endregion

        #region public int Insert(MdcPriceTag mdcPrice)
        /// <summary>
        /// 新增
        /// </summary>
        /// <param name="mdcPrice"></param>
        /// <returns></returns>
        public int Insert(MdcPriceTag mdcPrice)
        {
            return SQLHelper.ExecuteNonQuery(CommandType.Text, SQL_INSERT, GetParamArr(mdcPrice));
        }


        #endregion

        #region public int Update(MdcPriceTag mdcPrice)
        /// <summary>
        /// 更新
        /// </summary>
        /// <param name="mdcPrice"></param>
        /// <returns></returns>
        public int Update(MdcPriceTag mdcPrice)
        {
            // Uses the same parameter set as Insert; here the @BarCode value serves only as the
            // row key.
            return SQLHelper.ExecuteNonQuery(CommandType.Text, SQL_EDIT, GetParamArr(mdcPrice));
        }


        #endregion




        #region public int Delete()
        /// <summary>
        /// 删除全部标签
        /// </summary>
        /// <returns></returns>
        public int Delete()
        {
            return SQLHelper.ExecuteNonQuery(CommandType.Text, SQL_DELETE_ALL);
        }
        #endregion

        #region public int Delete(string barCode)
        /// <summary>
        /// 按条码删除标签
        /// </summary>
        /// <param name="barCode"></param>
        /// <returns></returns>
        public int Delete(string barCode)
        {
            // Removes only rows whose bar code equals the argument, which is more than one row if
            // the table holds duplicates of it.
            return SQLHelper.ExecuteNonQuery(CommandType.Text, SQL_DELETE, GetBarCodeParam(barCode));
        }
        #endregion




        #region GetMdcPriceTag

        #region public DataTable GetMdcPriceTag(string barCode)
        /// <summary>
        /// 得到
        /// </summary>
        /// <param name="barCode"></param>
        /// <returns></returns>
        public DataTable GetMdcPriceTag(string barCode)
        {
            // Filters on the same BarCode key as Update and Delete, with a null argument turned
            // into '' by GetBarCodeParam.
            return SQLHelper.ExecuteDataTable(SQL_SELECT_ID, new[] { GetBarCodeParam(barCode) });
        }


        /// <summary>
        /// 得到全部标签
        /// </summary>
        /// <returns></returns>
        public DataTable GetMdcPriceTag()
        {
            // Reads the whole table with no filter or ORDER BY, so the row order is whatever the
            // server returns.
            return SQLHelper.ExecuteDataTable(SQL_SELECT);
        }
        #endregion

        #endregion
    }
}
