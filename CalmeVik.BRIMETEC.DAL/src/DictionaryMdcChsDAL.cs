/*
 * Keeps the DictionaryMdcChs table of entries, each keyed by an integer No. Every list query
 * returns a DataTable and looks up the Unit and ProductionArea names in BaseInfo with subqueries:
 * codes under MdsType 'Z' use NodeType 'DW' for units and 'CD' for areas. Insert and Update share
 * GetParamArr, which maps an entry's fields onto the parameter names used by SQL_INSERT and
 * SQL_EDIT. GetDictionaryMdcChs also times its query and stores the result in Settings as the
 * value SQLHelper.SetOpenDBTime gets before the next full load.
 */
using System;
using System.Data;
using CalmeVik.BRIMETEC.DBUtility;
using CalmeVik.BRIMETEC.DAL.Properties;
using CalmeVik.BRIMETEC.Model;
using System.Data.SqlClient;
namespace CalmeVik.BRIMETEC.DAL
{
    /// <summary>
    /// 中西药字典
    /// </summary>
    public class DictionaryMdcChsDAL
    {
        #region 定义SQL常量字符
        /// <summary>
        /// 获取所有
        /// </summary>
        private const string SQL_SELECT_ALL = "SELECT   No,Name,ChsCode,UnitCode,(select Name from BaseInfo   WHERE MdsType='Z' AND NodeType='DW' and Code=UnitCode ) as Unit,Standards,ProductionAreaCode,(select Name from BaseInfo   WHERE MdsType='Z' AND NodeType='CD' and Code=ProductionAreaCode) as ProductionArea ,IsSysMdc FROM DictionaryMdcChs order by No desc";
        /// <summary>
        /// 获取中针新建的词条
        /// </summary>
        private const string SQL_SELECT_NEW = "SELECT   No,Name,ChsCode,UnitCode,(select Name from BaseInfo   WHERE MdsType='Z' AND NodeType='DW' and Code=UnitCode ) as Unit,Standards,ProductionAreaCode,(select Name from BaseInfo   WHERE MdsType='Z' AND NodeType='CD' and Code=ProductionAreaCode) as ProductionArea ,IsSysMdc FROM DictionaryMdcChs where IsSysMdc=0 order by No desc";


        /// <summary>
        /// 拼音过滤
        /// </summary>
        private const string SQL_SELECT_CHS = "SELECT   No,Name,ChsCode,UnitCode,(select Name from BaseInfo   WHERE MdsType='Z' AND NodeType='DW' and Code=UnitCode ) as Unit,Standards,ProductionAreaCode,(select Name from BaseInfo   WHERE MdsType='Z' AND NodeType='CD' and Code=ProductionAreaCode) as ProductionArea ,IsSysMdc FROM DictionaryMdcChs WHERE ChsCode like @ChsCode + '%' order by len(Name), Name";
        /// <summary>
        /// 查询是否存在该词条
        /// </summary>
        private const string SQL_SELECT_EXITS = "SELECT *  FROM DictionaryMdcChs WHERE Name =@Name and Standards =@Standards and ProductionAreaCode=@ProductionAreaCode and UnitCode=@UnitCode";
        /// <summary>
        /// 删除所有
        /// </summary>
        private const string SQL_DELETE_ALL = "delete  from   DictionaryMdcChs ";
        /// <summary>
        /// 新增
        /// </summary>
        private const string SQL_INSERT = "INSERT INTO DictionaryMdcChs([No],Name,ChsCode,UnitCode,Standards,ProductionAreaCode,IsSysMdc) VALUES(@No,@Name,@ChsCode,@UnitCode,@Standards,@ProductionAreaCode,@IsSysMdc)";



        /// <summary>
        /// 修改
        /// </summary>
        private const string SQL_EDIT = "UPDATE  DictionaryMdcChs SET Name=@Name,ChsCode=@ChsCode,UnitCode=@UnitCode,Standards=@Standards,ProductionAreaCode=@ProductionAreaCode,IsSysMdc=@IsSysMdc WHERE ([No]=@No)";

        /// <summary>
        /// 删除
        /// </summary>
        private const string SQL_DELETE = "DELETE  DictionaryMdcChs  WHERE  ([No]={0})";

        /// <summary>
        /// 获取No最大值
        /// </summary>
        private const string SQL_SELECT_MAX_NO = "SELECT  isnull(max(No),0) as MaxNo  FROM DictionaryMdcChs ";
        #endregion

        #region 私有方法

        /// <summary>
        /// 获取字典参数数组
        /// </summary>
        /// <param name="dictionaryMdc"></param>
        /// <returns></returns>
        private SqlParameter[] GetParamArr(DictionaryMdcChs dictionaryMdc)
        {
            // No is the key that SQL_EDIT matches on, so for Update it picks the row and is not
            // changed itself.
            SqlParameter spNo = new SqlParameter("@No", SqlDbType.Int);
            spNo.Value = dictionaryMdc.No;
            // The varchar sizes sent here are 40 for names and standards, 20 for ChsCode and 8 for
            // the two codes.
            SqlParameter spName = new SqlParameter("@Name", SqlDbType.VarChar, 40);
            spName.Value = dictionaryMdc.Name;
            SqlParameter spChsCode = new SqlParameter("@ChsCode", SqlDbType.VarChar, 20);
            spChsCode.Value = dictionaryMdc.ChsCode;
            SqlParameter spUnitCode = new SqlParameter("@UnitCode", SqlDbType.VarChar, 8);
            spUnitCode.Value = dictionaryMdc.UnitCode;
            SqlParameter spStandards = new SqlParameter("@Standards", SqlDbType.VarChar, 40);
            spStandards.Value = dictionaryMdc.Standards;
            SqlParameter spProductionArea = new SqlParameter("@ProductionAreaCode", SqlDbType.VarChar, 8);
            spProductionArea.Value = dictionaryMdc.ProductionAreaCode;
            SqlParameter spIsSysMdc = new SqlParameter("@IsSysMdc", SqlDbType.Bit); 
            spIsSysMdc.Value = dictionaryMdc.IsSysMdc;

            // Insert and Update both use this array. SQL_EDIT and SQL_INSERT use all seven names.
            return new SqlParameter[] { spNo, spName, spChsCode,spUnitCode, spStandards, spProductionArea, spIsSysMdc };
        }


        #endregion

        /// <summary>
        /// 查询是否存在该词条
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public DataTable IsExistDictionaryMdcChs(String name, string standards, string productionAreaCode, string unitCode)
        {

            // An entry exists only when name, standards, production area code and unit code all
            // match exactly. A null argument leaves its parameter without a value.
            SqlParameter spName = new SqlParameter("@Name", SqlDbType.VarChar, 40);
            spName.Value = name;
            SqlParameter spUnitCode = new SqlParameter("@UnitCode", SqlDbType.VarChar, 8);
            spUnitCode.Value = unitCode;
            SqlParameter spStandards = new SqlParameter("@Standards", SqlDbType.VarChar, 40);
            spStandards.Value = standards;
            SqlParameter spProductionArea = new SqlParameter("@ProductionAreaCode", SqlDbType.VarChar, 8);
            spProductionArea.Value = productionAreaCode;
            // Callers test for existence by the row count: an empty table means no entry matches.
            return SQLHelper.ExecuteDataTable(SQL_SELECT_EXITS, spName, spUnitCode,spStandards, spProductionArea);
        }
        /// <summary>
        /// 查询中西药词典,卡片库为速查卡片新增的词条
        /// </summary>
        /// <returns></returns>
        public DataTable GetNewDictionaryMdcChs() 
        {
            // Only entries with IsSysMdc equal to 0 are returned, newest No first.
            return SQLHelper.ExecuteDataTable(SQL_SELECT_NEW);
        }

        #region 公共方法

        /// <summary>
        /// 获取字典
        /// </summary>
        /// <returns></returns>
        public DataTable GetDictionaryMdcChs()
        {
            // The stored seconds from the last full load are passed to SQLHelper before this query
            // runs.
            SQLHelper.SetOpenDBTime(Settings.Default.DictionaryMdcChsTime);
            DateTime startTime = DateTime.Now;
            DataTable dt = SQLHelper.ExecuteDataTable(SQL_SELECT_ALL);
            TimeSpan span = DateTime.Now-startTime;
            // Convert.ToInt32 rounds the seconds to the nearest whole number, with ties to even,
            // so 2.5 becomes 2 and 3.6 becomes 4.
            int time = Convert.ToInt32(span.TotalSeconds);
            // The stored value is kept only while it lies from time to time+1. For example, with 5
            // stored and a 3-second query, 5 > 4, so 3 is stored. With 4 stored, 4 stays. The
            // single bar evaluates both comparisons.
            if (Settings.Default.DictionaryMdcChsTime < time | Settings.Default.DictionaryMdcChsTime>(time + 1))
            {
                Settings.Default.DictionaryMdcChsTime = time;
                // Save writes the new seconds to the settings store, so the next run starts with
                // them. SetOpenDBTime then applies them at once.
                Settings.Default.Save();
                SQLHelper.SetOpenDBTime(Settings.Default.DictionaryMdcChsTime);
            }
            return dt;
        }
        /// <summary>
        /// 词条最大值
        /// </summary>
        /// <returns></returns>
        public DataTable GetDictionaryMdcChsMaxNo()
        {
            // ISNULL makes an empty table report 0, so MaxNo is never DBNull.
            return SQLHelper.ExecuteDataTable(SQL_SELECT_MAX_NO);
        }
        /// <summary>
        /// 修改词条
        /// </summary>
        /// <returns></returns>
        public int Update(DictionaryMdcChs dictionaryMdc)
        {
            // The result is the number of rows changed, 0 when no entry has that No.
            return SQLHelper.ExecuteNonQuery(CommandType.Text, SQL_EDIT, GetParamArr(dictionaryMdc));
        }

        /// <summary>
        /// 新增词条
        /// </summary>
        /// <returns></returns>
        public int Insert(DictionaryMdcChs dictionaryMdc)
        {
            // No is written as given, so callers must supply one that is unused, for example from
            // GetDictionaryMdcChsMaxNo.
            return SQLHelper.ExecuteNonQuery(CommandType.Text, SQL_INSERT, GetParamArr(dictionaryMdc));
        }

        /// <summary>
        /// 删除词条
        /// </summary>
        /// <returns></returns>
        public int Delete(int id)
        {
            // The integer is formatted as plain digits into the SQL text, so Delete(7) runs DELETE
            // ... WHERE ([No]=7).
            return SQLHelper.ExecuteNonQuery(CommandType.Text, string.Format(SQL_DELETE,id));
        }
        /// <summary>
        /// 根据拼音过滤
        /// </summary>
        /// <returns></returns>
        public DataTable GetGetDictionaryMdcChsByChsCode(string chsCode)
        {
            // A null code becomes an empty string, and LIKE '%' then matches every entry.
            SqlParameter spChsCode = new SqlParameter("@ChsCode", SqlDbType.VarChar);
            spChsCode.Value = chsCode ?? string.Empty;
            // Results are ordered by name length, then by name, so shorter names come first: "AB"
            // comes before "AAA".
            return SQLHelper.ExecuteDataTable(SQL_SELECT_CHS, spChsCode); 
        }
        /// <summary>
        /// 删除所有词条
        /// </summary>
        /// <returns></returns>
        public int Delete()
        {
            // DELETE removes every entry, keeps the table and its identity settings, and returns
            // the number of rows removed.
            return SQLHelper.ExecuteNonQuery(CommandType.Text, SQL_DELETE_ALL);
        }
        #endregion
    }
}
