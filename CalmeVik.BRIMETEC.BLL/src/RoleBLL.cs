/*
 * Forwards role lookups, inserts, updates and deletions to one RoleDAL, and reads the highest role
 * ID as an int.
 */
using System;
using CalmeVik.BRIMETEC.DAL;
using CalmeVik.BRIMETEC.Model;
using System.Data;

namespace CalmeVik.BRIMETEC.BLL
{
    public class RoleBLL
    {
        private RoleDAL roleDAL = new RoleDAL();
        public DataTable GetRoleByName(string name)
        {
            return roleDAL.GetRoleByName(name);
        }
        public DataTable GetRole()
        {
            return roleDAL.GetRole();
        }

        public DataTable GetRole(int id)
        {
            return roleDAL.GetRole(id);
        }

        public int Insert(Role role)
        {
            return roleDAL.Insert(role);
        }

        public int Update(Role role)
        {
            return roleDAL.Update(role);
        }

        public int Delete()
        {
            return roleDAL.Delete();
        }

        public int Delete(int id)
        {
            return roleDAL.Delete(id);
        }

        /// <summary>
        /// Reads MaxID from the first row. With no rows the index throws, and a DBNull value
        /// becomes an empty string that Convert.ToInt32 rejects with a FormatException.
        /// </summary>
        public int GetMaxID()
        {
            DataTable dt = roleDAL.GetMaxID();
            int id = Convert.ToInt32(dt.Rows[0]["MaxID"].ToString());
            return id;
        }
    }
}
