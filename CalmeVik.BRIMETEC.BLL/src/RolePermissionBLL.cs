/*
 * Forwards role-permission links to one RolePermissionDAL: root codes and sub-codes for a role,
 * all links or one by ID, and insert, update and delete, with nothing added on the way.
 */
using CalmeVik.BRIMETEC.DAL;
using System.Data;
using CalmeVik.BRIMETEC.Model;


namespace CalmeVik.BRIMETEC.BLL
{
    public class RolePermissionBLL
    {
        private RolePermissionDAL rolePermissionDAL = new RolePermissionDAL();

        /// <summary>
        /// Takes both the role ID and a parent code, while GetRootCode below takes only the role
        /// ID.
        /// </summary>
        public DataTable GetSubCode(int roleID,string preCode)
        {
            return rolePermissionDAL.GetSubCode(roleID, preCode);
        }

        public DataTable GetRolePermission()
        {
            return rolePermissionDAL.GetRolePermission();
        }

        public DataTable GetRootCode(int roleID)
        {
            return rolePermissionDAL.GetRootCode(roleID);
        }

        public DataTable GetRolePermission(int id)
        {
            return rolePermissionDAL.GetRolePermission( id);
        }

        public int Insert(RolePermission rolePermission)
        {
            return rolePermissionDAL.Insert(rolePermission);
        }

        public int Update(RolePermission rolePermission)
        {
            return rolePermissionDAL.Update(rolePermission);
        }

        /// <summary>
        /// Delete() takes no key and Delete(int id) takes one; both forward unchanged and return
        /// the data layer's int.
        /// </summary>
        public int Delete()
        {
            return rolePermissionDAL.Delete();
        }

        public int Delete(int id)
        {
            return rolePermissionDAL.Delete(id);
        }


    }
}
