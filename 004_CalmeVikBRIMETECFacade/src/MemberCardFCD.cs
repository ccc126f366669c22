using System;
using System.Data;
using CalmeVik.BRIMETEC.BLL;

namespace CalmeVik.BRIMETEC.Facade
{
    /// <summary>
    /// 会员卡业务层
    /// </summary>
    public class MemberCardFCD
    {
        private MemberCardBLL memberCardBLL = new MemberCardBLL();

        public int DeleteMemberCard(string identityCard)
        {
            return memberCardBLL.Delete(identityCard);
        }

        public int DeleteMemberFillCash(string identityCard)
        {
            return memberCardBLL.DeleteMemberFillCash(identityCard);
        }

        public int DeleteMemberConsumption(string identityCard)
        {
            return memberCardBLL.DeleteMemberConsumption(identityCard);
        }

        public DataTable GetMemberCardsStateInfo()
        {
            return memberCardBLL.GetMemberCardsStateInfo();
        }

        public DataTable GetMemberCard(string where)
        {
            return memberCardBLL.GetMemberCard(where);
        }

        public DataTable GetMemberCardByID(string id)
        {
            return memberCardBLL.GetMemberCardByID(id);
        }

        public DataTable GetMemberCardByIdentity(string identity)
        {
            return memberCardBLL.GetMemberCardByIdentity(identity);
        }

        public DataTable GetMemberCardByName(string name)
        {
            return memberCardBLL.GetMemberCardByName(name);
        }

        public DataTable GetMemberFillCashByIdentity(string identity)
        {
            return memberCardBLL.GetMemberFillCashByIdentity(identity);
        }

        public DataTable GetMemberConsumption(string id, string identityCard, DateTime start, DateTime end)
        {
            return memberCardBLL.GetMemberConsumption(id, identityCard, start, end);
        }

        /// <summary>
        /// 会员积分清零
        /// </summary>
        public DataTable MemberCardClearFraction()
        {
            return memberCardBLL.MemberCardClearFraction();
        }
    }
}
