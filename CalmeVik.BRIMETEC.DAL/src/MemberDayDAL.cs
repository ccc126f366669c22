using System;
using System.Data;
using System.Data.SqlClient;
using CalmeVik.BRIMETEC.DBUtility;

namespace CalmeVik.BRIMETEC.DAL
{
    /// <summary>
    /// 数据访问接口层(会员日). The ID is given by the database; a member day is in force from StartDate
    /// to EndDate, both days included.
    /// </summary>
    public class MemberDayDAL
    {
        private const string SQL_INSERT = "INSERT INTO MemberDay(StartDate,EndDate,CreateDate) VALUES(@StartDate,@EndDate,@CreateDate)";
        private const string SQL_DELETE_ID = "delete MemberDay where ID=@ID";
        private const string SQL_SELECT = "Select ID,StartDate,EndDate,CreateDate from MemberDay order by StartDate";
        private const string SQL_SELECT_ID = "Select ID,StartDate,EndDate,CreateDate from MemberDay where ID=@ID";
        private const string SQL_SELECT_ENABLE = "Select ID,StartDate,EndDate,CreateDate from MemberDay where StartDate<@Tomorrow and EndDate>=@Today order by StartDate";

        private SqlParameter[] GetIDParam(string id)
        {
            return new SqlParameter[] { new SqlParameter("@ID", SqlDbType.Int) { Value = Convert.ToInt32(id) } };
        }

        /// <summary>
        /// 添加会员日
        /// </summary>
        public int Insert(DateTime start, DateTime end, DateTime create)
        {
            SqlParameter paramStart = new SqlParameter("@StartDate", SqlDbType.DateTime) { Value = start };
            SqlParameter paramEnd = new SqlParameter("@EndDate", SqlDbType.DateTime) { Value = end };
            SqlParameter paramCreate = new SqlParameter("@CreateDate", SqlDbType.DateTime) { Value = create };
            return SQLHelper.ExecuteNonQuery(CommandType.Text, SQL_INSERT, new SqlParameter[] { paramStart, paramEnd, paramCreate });
        }

        public int Delete(string id)
        {
            return SQLHelper.ExecuteNonQuery(CommandType.Text, SQL_DELETE_ID, GetIDParam(id));
        }

        public DataTable GetMemberDay()
        {
            return SQLHelper.ExecuteDataTable(SQL_SELECT, null);
        }

        public DataTable GetMemberDay(string id)
        {
            return SQLHelper.ExecuteDataTable(SQL_SELECT_ID, GetIDParam(id));
        }

        /// <summary>
        /// 今天有效的会员日
        /// </summary>
        public DataTable GetEnableMemberDay()
        {
            SqlParameter paramToday = new SqlParameter("@Today", SqlDbType.DateTime) { Value = DateTime.Today };
            SqlParameter paramTomorrow = new SqlParameter("@Tomorrow", SqlDbType.DateTime) { Value = DateTime.Today.AddDays(1) };
            return SQLHelper.ExecuteDataTable(SQL_SELECT_ENABLE, new SqlParameter[] { paramToday, paramTomorrow });
        }
    }
}
