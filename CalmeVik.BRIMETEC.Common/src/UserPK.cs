using System;

namespace CalmeVik.BRIMETEC.Common
{
    /// <summary>
    /// 激活文件中的用户注册信息
    /// </summary>
    public class UserPK
    {
        public string Code;
        public string ArchivesID;
        public string ValidDate;
        public string State;
        public string User;
        public string Drugstore;
        public string Address;
        public string MailCode;
        public string Phone;
        public string IdentityNo;
    }
}
