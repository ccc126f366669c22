using System.Collections.Generic;
using System.Data;
using CalmeVik.BRIMETEC.BLL;

namespace CalmeVik.BRIMETEC.Facade
{
    /// <summary>
    /// 登录用户业务层
    /// </summary>
    public class LoginFCD
    {
        private UserBLL userBLL = new UserBLL();

        /// <summary>
        /// 取得有科室的员工（医生）列表，Code为"员工编号|科室编码|科室名称"
        /// </summary>
        public Bind[] GetUserInfoSubjectType()
        {
            List<Bind> list = new List<Bind>();
            foreach (DataRow dr in userBLL.GetUserInfo().Rows)
            {
                string subjectTypeCode = dr["SubjectTypeCode"].ToString().Trim();
                if (subjectTypeCode == "") continue;
                list.Add(new Bind(dr["Name"].ToString(),
                    dr["ID"].ToString() + "|" + subjectTypeCode + "|" + dr["SubjectTypeName"].ToString()));
            }
            return list.ToArray();
        }
    }
}
