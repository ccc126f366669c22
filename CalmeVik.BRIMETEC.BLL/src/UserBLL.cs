/*
 * Wraps one UserInfoDAL for user-account reads and writes, and relays its completion notifications
 * as this class's own DBCompleted event. Handlers are kept in a private delegate, and DBCompeling
 * passes each value from the data layer on to them. GetPassword and GetMaxID each read a single
 * column from the first returned row.
 */
using System;
using System.Data;
using CalmeVik.BRIMETEC.DAL;
using CalmeVik.BRIMETEC.Model;

namespace CalmeVik.BRIMETEC.BLL
{
    public class UserBLL
    {
        public delegate void DBCompletedEventHandler(int value);//定义处理数据接收的事件委托
        private DBCompletedEventHandler dbCompleted;
        /// <summary>
        /// The data layer's event is subscribed only while this event has listeners, so a UserBLL
        /// without listeners keeps no handler on the static SQLHelper event.
        /// </summary>
        public event DBCompletedEventHandler DBCompleted//定义委托事件
        {
            add
            {
                // A delegate for DBCompeling is added only for the first subscriber, so the data
                // layer calls this object once per notification however many handlers are
                // attached.
                if (dbCompleted == null) userInfoDAL.DBCompleted += new UserInfoDAL.DBCompletedEventHandler(DBCompeling);
                dbCompleted += value;
            }
            remove
            {
                dbCompleted -= value;
                // Removing with a newly created delegate works because delegates with the same
                // target and method compare equal.
                if (dbCompleted == null) userInfoDAL.DBCompleted -= new UserInfoDAL.DBCompletedEventHandler(DBCompeling);
            }
        }
 
        private void DBCompeling(int value)
        {
            if (dbCompleted!=null)
                dbCompleted(value);
        }

        private UserInfoDAL userInfoDAL = new UserInfoDAL();

        public UserBLL()
        {
        }


        public DataTable GetUserInfo()
        {
            return userInfoDAL.GetUserInfo();
        }

        public DataTable GetUserInfo(int id)
        {
            return userInfoDAL.GetUserInfo(id);
        }

        public DataTable GetUserInfo(string userName)
        {
            return userInfoDAL.GetUserInfo(userName);
        }

        

        public int Insert(UserInfo user)
        {
            return userInfoDAL.Insert(user);
        }

        public int Update(UserInfo user)
        {
            return userInfoDAL.Update(user);
        }

        /// <summary>
        /// Throws if the lookup returns no rows, since row 0 is read directly.
        /// </summary>
        public string GetPassword(int id)
        {
            DataTable pwdTable=userInfoDAL.GetPassword(id);
            return pwdTable.Rows[0]["Password"].ToString();
        }

        public int UpdatePassword(int id, string pwd)
        {
            return userInfoDAL.UpdatePassword(id,pwd);
        }

        public int Delete()
        {
            return userInfoDAL.Delete();
        }

        public int Adjust()
        {
            return userInfoDAL.Adjust();
        }

        public bool IsExistName(string name)
        {
            // Reuses the name lookup and counts its rows, so any match gives true.
            return userInfoDAL.GetUserInfo(name).Rows.Count  > 0;
        }
        public int Delete(int id)
        {
            return userInfoDAL.Delete(id);
        }
      

        public int GetMaxID()
        {
            DataTable dt= userInfoDAL.GetMaxID();
            // A missing row throws, and so does a DBNull MaxID, through the empty string that
            // Convert.ToInt32 rejects.
            int id=Convert.ToInt32(dt.Rows[0]["MaxID"].ToString());
            return id;
        }
        
  
    }
}
