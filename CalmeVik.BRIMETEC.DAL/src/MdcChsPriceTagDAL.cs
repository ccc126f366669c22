/*
 * Stores price-tag rows in MdcChsPriceTag, keyed by a string ID, through SQLHelper. Insert and
 * Update share one parameter builder, so both send the same seven typed and sized values; reads
 * and deletes work either on one ID or on the whole table.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using CalmeVik.BRIMETEC.DBUtility;
using CalmeVik.BRIMETEC.Model;

namespace CalmeVik.BRIMETEC.DAL
{
    public class MdcChsPriceTagDAL
    {
        private const string SQL_INSERT = @"INSERT INTO MdcChsPriceTag(Type,Name,Standards  ,ProductionArea,Unit  ,OutPrice ,ID )
                                                                VALUES(@Type,@Name,@Standards  ,@ProductionArea  ,@Unit  ,@OutPrice,@ID)";
        /// <summary>
        /// ID appears only in the WHERE clause, so Update finds a row by its ID and cannot change
        /// that ID.
        /// </summary>
        private const string SQL_EDIT = @"UPDATE  MdcChsPriceTag SET Type=@Type,Name=@Name,Standards =@Standards ,ProductionArea=@ProductionArea    ,Unit=@Unit  ,OutPrice=@OutPrice  WHERE  ID=@ID";
        private const string SQL_DELETE = @"delete  from MdcChsPriceTag where ID=@ID";
        private const string SQL_DELETE_ALL = "delete  from MdcChsPriceTag";
        private const string SQL_SELECT = "select *  from MdcChsPriceTag";
        private const string SQL_SELECT_ID = "select *  from MdcChsPriceTag where ID=@ID";
        /// <summary>
        /// Builds the seven parameters that SQL_INSERT and SQL_EDIT both use; the string sizes (30,
        /// 40, 40, 60, 10, 30) set how much of each value is sent, and values go in as given, with
        /// no null substitution.
        /// </summary>
        private SqlParameter[] GetParamArr(MdcChsPriceTag mdcPrice)
        {
            SqlParameter paramType = new SqlParameter("@Type", SqlDbType.VarChar, 30);
            paramType.Value = mdcPrice.Type;

            SqlParameter paramName = new SqlParameter("@Name", SqlDbType.VarChar, 40);
            paramName.Value = mdcPrice.Name;

            SqlParameter paramStandards = new SqlParameter("@Standards", SqlDbType.VarChar, 40);
            paramStandards.Value = mdcPrice.Standards;
            SqlParameter paramProductionArea = new SqlParameter("@ProductionArea", SqlDbType.VarChar, 60);
            paramProductionArea.Value = mdcPrice.ProductionArea;

            SqlParameter paramUnit = new SqlParameter("@Unit", SqlDbType.VarChar, 10);
            paramUnit.Value = mdcPrice.Unit;

            SqlParameter paramOutPrice = new SqlParameter("@OutPrice", SqlDbType.Float);
            paramOutPrice.Value = mdcPrice.OutPrice;

            SqlParameter paramID = new SqlParameter("@ID", SqlDbType.VarChar, 30);
            paramID.Value = mdcPrice.ID;


            SqlParameter[] param ={paramType,paramName,paramStandards,paramProductionArea,
                                  paramUnit,paramOutPrice,paramID};
            return param;
        }

        public int Insert(MdcChsPriceTag mdcPrice)
        {
            return SQLHelper.ExecuteNonQuery(CommandType.Text, SQL_INSERT, GetParamArr(mdcPrice));
        }

        public int Update(MdcChsPriceTag mdcPrice)
        {
            return SQLHelper.ExecuteNonQuery(CommandType.Text, SQL_EDIT, GetParamArr(mdcPrice));
        }

        /// <summary>
        /// No WHERE clause, so every price tag is removed.
        /// </summary>
        public int Delete()
        {
            return SQLHelper.ExecuteNonQuery(CommandType.Text, SQL_DELETE_ALL, null);
        }

        /// <summary>
        /// A null id becomes an empty string and matches only a row whose ID is empty.
        /// </summary>
        public int Delete(string id)
        {
            SqlParameter paramID = new SqlParameter("@ID", SqlDbType.VarChar);
            paramID.Value = id ?? string.Empty;
            return SQLHelper.ExecuteNonQuery(CommandType.Text, SQL_DELETE, new SqlParameter[] { paramID });
        }

        /// <summary>
        /// Returns the one matching row, or an empty table when the ID is absent.
        /// </summary>
        public DataTable GetMdcPriceTag(string id)
        {
            SqlParameter paramID = new SqlParameter("@ID", SqlDbType.VarChar);
            paramID.Value = id ?? string.Empty;
            return SQLHelper.ExecuteDataTable(SQL_SELECT_ID, new SqlParameter[] { paramID });
        }

        /// <summary>
        /// Returns every price tag, with no filter or ordering.
        /// </summary>
        public DataTable GetMdcPriceTag()
        {
            return SQLHelper.ExecuteDataTable(SQL_SELECT, null);
        }
    }
}
