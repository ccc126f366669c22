/*
 * Forwards permission reads and writes to one PermissionDAL with no added logic. It covers a root
 * list, sub-items under a parent code, all permissions or one by numeric code, and insert, update
 * and delete.
 */
using CalmeVik.BRIMETEC.DAL;
using System.Data;
using CalmeVik.BRIMETEC.Model;

namespace CalmeVik.BRIMETEC.BLL
{
    public class PermissionBLL
    {
        private PermissionDAL permissionDAL = new PermissionDAL();

        public DataTable GetPermissionSubItem(string preCode)
        {
            return permissionDAL.GetPermissionSubItem(preCode);
        }
        public DataTable GetPermissionRoot()
        {
            return permissionDAL.GetPermissionRoot();
        }
        public DataTable GetPermission()
        {
            return permissionDAL.GetPermission();
        }
        public DataTable GetPermission(int Code)
        {
            return permissionDAL.GetPermission(Code);
        }

        public int Insert(Permission permission)
        {
            return permissionDAL.Insert(permission);
        }

        public int Update(Permission permission)
        {
            return permissionDAL.Update(permission);
        }
        
        /// <summary>
        /// The parameterless Delete and Delete(code) both forward as is; the lookup above takes an
        /// int Code, while this delete takes the code as a string.
        /// </summary>
        public int Delete()
        {
            return permissionDAL.Delete();
        }

        public int Delete(string code)
        {
            return permissionDAL.Delete(code);
        }


    }
}
