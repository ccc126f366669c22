/*
 * Reads and writes the UserInfo table through parameterized statements run by SQLHelper, returning
 * DataTables or affected-row counts. Insert and Update share GetParamArr, though the update
 * statement leaves the password out. UpdatePassword and GetPassword handle the password on their
 * own. Delete(int) only clears IsEffective, and Adjust deletes all rows whose IsEffective is
 * cleared. The class also relays SQLHelper's static DBCompleted notifications to its own
 * subscribers, and holds that static subscription only while it has listeners.
 */
using System.Data;
using System.Data.SqlClient;
using CalmeVik.BRIMETEC.DBUtility;
using CalmeVik.BRIMETEC.Model;
namespace CalmeVik.BRIMETEC.DAL
{
    /// <summary>
    /// 数据访问接口层(用户管理)
    /// </summary>
    public class UserInfoDAL
    {
        public UserInfoDAL()
        {
            // The static SQLHelper event is subscribed only while this instance has listeners of
            // its own, so an instance without listeners is not kept alive by SQLHelper.
        }

        /// <summary>
        /// Receives the integer that SQLHelper passes with its completion notification.
        /// </summary>
        public delegate void DBCompletedEventHandler(int value);
        /// <summary>
        /// Backing delegate for DBCompleted; it is null exactly when this instance has no
        /// subscribers.
        /// </summary>
        private DBCompletedEventHandler dbCompleted;
        public event DBCompletedEventHandler DBCompleted
        {
            add
            {
                // Hooks the static SQLHelper event only for the first subscriber, so later adds do
                // not register DBCompeling again.
                if (dbCompleted == null) SQLHelper.DBCompleted += new SQLHelper.DBCompletedEventHandler(DBCompeling);
                dbCompleted += value;
            }
            remove
            {
                dbCompleted -= value;
                // Removes the static hook once the last subscriber leaves. A new delegate for the
                // same instance method compares equal, so the earlier registration is the one
                // removed.
                if (dbCompleted == null) SQLHelper.DBCompleted -= new SQLHelper.DBCompletedEventHandler(DBCompeling);
            }
        }

        private void DBCompeling(int value)
        {
            // Copies the field first, so a subscriber removed between the null check and the call
            // cannot leave a null delegate to invoke.
            DBCompletedEventHandler handler = dbCompleted;
            if (handler != null) handler(value);
        }

        #region SQL语句

        /// <summary>
        /// Writes all seven columns, including the password as given. GetParamArr binds IsEffective
        /// and UserType as bits.
        /// </summary>
        private const string SQL_INSERT = "INSERT INTO UserInfo(ID,Name,Password,RoleID,IsEffective,UserType,SubjectTypeCode) VALUES(@ID,@Name,@Password,@RoleID,@IsEffective,@UserType,@SubjectTypeCode)";

        private const string SQL_EDIT = "UPDATE  UserInfo SET Name=@Name,RoleID=@RoleID,IsEffective=@IsEffective,UserType=@UserType,SubjectTypeCode=@SubjectTypeCode WHERE ID=@ID";

        /// <summary>
        /// The only statement in this class that rewrites Password.
        /// </summary>
        private const string SQL_EDIT_PSWD = "UPDATE  UserInfo SET Password=@Password WHERE ID=@ID";

        /// <summary>
        /// 按ID删除UserInfo表中的数据
        /// </summary>
        private const string SQL_DELETE_ID = "UPDATE  UserInfo SET IsEffective='0'  where ID=@ID";
        /// <summary>
        /// 删除UserInfo表中的无效数据
        /// </summary>
        private const string SQL_ADJUST = "delete UserInfo where IsEffective='0'";

        /// <summary>
        /// 删除 UserInfo 表的所有数据
        /// </summary>
        private const string SQL_DELETE = "delete UserInfo";


        /// <summary>
        /// 按name查找 表的数据
        /// </summary>
        private const string SQL_SELECT_NAME = "Select ID,Name,RoleID ,(select Name from Role where ID=RoleID) as RoleName,IsEffective,\r\n                                                 (select Name from BaseInfo Where (MdsType='M' and NodeType='KS' and Code=SubjectTypeCode)) as SubjectTypeName,SubjectTypeCode, UserType  from  UserInfo where Name=@Name and IsEffective ='1'";
        /// <summary>
        /// 按ID查找 表的数据
        /// </summary>
        private const string SQL_SELECT_ID = "Select ID,Name,RoleID ,(select Name from Role where ID=RoleID) as RoleName,IsEffective,\r\n                                               (select Name from BaseInfo Where (MdsType='M' and NodeType='KS' and Code=SubjectTypeCode)) as SubjectTypeName, UserType,SubjectTypeCode from  UserInfo where ID=@ID";
        /// <summary>
        /// 查找 表的数据
        /// </summary>
        private const string SQL_SELECT = "Select ID,Name,RoleID ,(select Name from Role where ID=RoleID) as RoleName,IsEffective,\r\n                                               (select Name from BaseInfo Where (MdsType='M' and NodeType='KS' and Code=SubjectTypeCode)) as SubjectTypeName, UserType,SubjectTypeCode from  UserInfo where IsEffective='1'  or ID='0'";

        /// <summary>
        /// 按ID查找 表的数据
        /// </summary>
        private const string SQL_SELECT_PSWD = "Select Password from  UserInfo where ID=@ID";

        /// <summary>
        /// Always returns one row; MaxID is NULL when the table is empty.
        /// </summary>
        private const string SQL_SELECT_MAXID = "Select max(ID) as MaxID from  UserInfo";

        #endregion
        #region 方法
        /// <summary>
        /// Builds the seven parameters used by Insert and Update. Values come from user unchanged,
        /// with no null handling.
        /// </summary>
        private SqlParameter[] GetParamArr(UserInfo user)
        {
            SqlParameter idParam = new SqlParameter("@ID", SqlDbType.Int)
            {
                Value = user.ID
            };
            SqlParameter nameParam = new SqlParameter("@Name", SqlDbType.VarChar, 20)
            {
                Value = user.Name
            };
            // Password is sent as the Text type, with no parameter length limit.
            SqlParameter pswdParam = new SqlParameter("@Password", SqlDbType.Text)
            {
                Value = user.Password
            };
            SqlParameter roleIDParam = new SqlParameter("@RoleID", SqlDbType.Int)
            {
                Value = user.RoleID
            };
            SqlParameter isEffectiveParam = new SqlParameter("@IsEffective", SqlDbType.Bit)
            {
                Value = user.IsEffective
            };
            SqlParameter subjectTypeCodeParam = new SqlParameter("@SubjectTypeCode", SqlDbType.VarChar, 8)
            {
                Value = user.SubjectTypeCode
            };
            SqlParameter userTypeParam = new SqlParameter("@UserType", SqlDbType.Bit)
            {
                Value = user.UserType
            };
            return new SqlParameter[] { idParam, nameParam, pswdParam, roleIDParam, isEffectiveParam, subjectTypeCodeParam,userTypeParam };
        }
        /// <summary>
        /// 根据ID取用户密码
        /// </summary>
        /// <param name="id">ID</param>
        /// <returns>用户密码</returns>
        public DataTable GetPassword(int id)
        {
            SqlParameter idParam = new SqlParameter("@ID", SqlDbType.Int)
            {
                Value = id
            };

            SqlParameter[] paramArr = { idParam };

            // The result has a single Password column and no row when the ID does not exist.
            DataTable dtUserInfo = SQLHelper.ExecuteDataTable(
                                                  SQL_SELECT_PSWD,
                                                  paramArr
                                         );


            return dtUserInfo;
        }
        public DataTable GetMaxID()
        {

            // Passes null for the parameter list because the query has no parameters.
            DataTable dt = SQLHelper.ExecuteDataTable(

                                                    SQL_SELECT_MAXID,
                                                    null
                                           );

            return dt;
        }

        /// <summary>
        /// 查找所有数据
        /// </summary>
        public DataTable GetUserInfo()
        {
            // Lists users whose IsEffective is '1', plus the row with ID 0 whether active or not.
            // RoleName comes from Role and SubjectTypeName from BaseInfo (MdsType 'M', NodeType
            // 'KS'); either is NULL when there is no match.
            return SQLHelper.ExecuteDataTable(

                                                    SQL_SELECT,
                                                    null
                                           );
        }
        /// <summary>
        /// 按ID查找
        /// </summary>
        public DataTable GetUserInfo(int id)
        {
            SqlParameter idParam = new SqlParameter("@ID", SqlDbType.Int)
            {
                Value = id
            };

            SqlParameter[] paramArr = { idParam };
            // Finds the user by ID even when IsEffective is cleared, unlike the by-name lookup and
            // the full list.
            return SQLHelper.ExecuteDataTable(

                                                    SQL_SELECT_ID,
                                                    paramArr
                                           );
        }

        /// <summary>
        /// 按姓名查询用户
        /// </summary>
        /// <param name="name">姓名</param>
        /// <returns>用户列表</returns>
        public DataTable GetUserInfo(string name)
        {
            SqlParameter nameParam = new SqlParameter("@Name", SqlDbType.VarChar, 20)
            {
                Value = name
            };

            SqlParameter[] paramArr = { nameParam };

            // Only users with IsEffective '1' match, and the table holds every such row with
            // exactly that name.
            return SQLHelper.ExecuteDataTable(

                                                    SQL_SELECT_NAME,
                                                    paramArr
                                          );

        }
        /// <summary>
        /// 保存用户表的数据
        /// </summary>
        /// <param name="user">user对象</param>
        public int Insert(UserInfo user)
        {

            return
                SQLHelper.ExecuteNonQuery(CommandType.Text, SQL_INSERT, GetParamArr(user));
        }
        /// <summary>
        /// 更新用户表的数据
        /// </summary>
        /// <param name="user">user</param>
        /// <returns>受影响条数</returns>
        public int Update(UserInfo user)
        {
            // Locates the row by user.ID; the @Password parameter is sent but not used by this
            // statement.
            return
                SQLHelper.ExecuteNonQuery(
                                            CommandType.Text,
                                            SQL_EDIT,
                                            GetParamArr(user)
                                          );
        }


        /// <summary>
        /// 按ID更新用户表的用户密码
        /// </summary>
        /// <param name="id">ID</param>
        /// <returns>受影响条数</returns>
        public int UpdatePassword(int id,string pwd)
        {
            SqlParameter idParam = new SqlParameter("@ID", SqlDbType.Int)
            {
                Value = id
            };

            SqlParameter pswdParam = new SqlParameter("@Password", SqlDbType.Text)
            {
                Value = pwd
            };

            SqlParameter[] paramArr = { idParam, pswdParam };
            // Changes only Password for the given ID and returns SQLHelper's affected-row count.
            return
                SQLHelper.ExecuteNonQuery(
                                            CommandType.Text,
                                            SQL_EDIT_PSWD,
                                            paramArr
                                          );
        }
        /// <summary>
        /// 删除所有数据
        /// </summary>
        public int Delete()
        {
            // Removes every user row, active or not, including ID 0.
            return
                SQLHelper.ExecuteNonQuery(CommandType.Text, SQL_DELETE, null);
        }


        /// <summary>
        /// 删除无效数据
        /// </summary>
        public int Adjust()
        {
            // Physically removes the rows that Delete(int) marked with IsEffective '0'.
            return
                SQLHelper.ExecuteNonQuery(CommandType.Text, SQL_ADJUST, null);
        }

        /// <summary>
        /// 按ID删除数据
        /// </summary>
        /// <param name="id" >ID</param>
        /// <returns>受影响条数</returns>
        public int Delete(int id)
        {
            SqlParameter idParam = new SqlParameter("@ID", SqlDbType.Int)
            {
                Value = id
            };

            SqlParameter[] paramArr = { idParam };
            // Does not remove the row; it sets IsEffective to '0'. That hides the user from
            // GetUserInfo() and the by-name lookup, but not from GetUserInfo(int). Adjust removes
            // such rows later.
            return
                SQLHelper.ExecuteNonQuery
                (
                 CommandType.Text,
                 SQL_DELETE_ID,
                 paramArr
                );
        }
        #endregion
    }

}
