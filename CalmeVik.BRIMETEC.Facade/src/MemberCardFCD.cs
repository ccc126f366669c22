using System;
using System.Data;
using CalmeVik.BRIMETEC.BLL;
using CalmeVik.BRIMETEC.Model;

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

        /// <summary>
        /// 申请诊疗卡
        /// </summary>
        public int Insert(MemberCard memberCard)
        {
            return memberCardBLL.Insert(memberCard);
        }

        /// <summary>
        /// 修改诊疗卡（按身份证号）
        /// </summary>
        public int Update(MemberCard memberCard)
        {
            return memberCardBLL.Update(memberCard);
        }

        public bool IsExistIdentity(string identity)
        {
            return memberCardBLL.IsExistIdentity(identity);
        }

        /// <summary>
        /// 挂失、注销、启用
        /// </summary>
        public int UpdateMemberCardState(string identityCard, bool isEffective, char cardState, DateTime stateChangeDate, string worker)
        {
            return memberCardBLL.Update(identityCard, isEffective, cardState, stateChangeDate, worker);
        }

        /// <summary>
        /// 修改卡内余额和积分
        /// </summary>
        public int UpdateMemberCard(string id, string identityCard, float cash, float fraction)
        {
            return memberCardBLL.Update(id, identityCard, cash, fraction);
        }

        /// <summary>
        /// 充值记录
        /// </summary>
        public int InsertMemberFillCash(MemberFillCash memberFillCash)
        {
            return memberCardBLL.InsertMemberFillCash(memberFillCash);
        }
    }
}
