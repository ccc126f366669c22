/*
 * Business layer for member cards over MemberCardDAL, covering cards, fill-cash records, card
 * consumption records and state changes. Most methods forward to the DAL unchanged.
 * GetMemberIdentityCardMaxID builds the next identity code from the highest one stored.
 * GetMemberCardByPhone chooses between the mobile lookup and the general phone lookup from the
 * shape of the number. AdjustMember deletes each logged-out card along with its fill-cash and
 * consumption rows. GetMemberConsumption maps one row onto a MemberConsumption object.
 */
using System;
using System.Data;
using CalmeVik.BRIMETEC.Model;
using CalmeVik.BRIMETEC.DAL;
using CalmeVik.BRIMETEC.BLL;

namespace CalmeVik.BRIMETEC.BLL
{
    /// <summary>
    /// 会员卡信息BLL
    /// </summary>
    public class MemberCardBLL
    {
        /// <summary>
        /// All methods share this single DAL instance, and the class keeps no other state.
        /// </summary>
        MemberCardDAL memberCardDAL = new MemberCardDAL();

        /// <summary>
        ///  顾客基本条码最大值
        /// </summary>
        /// <param name="pres">条码头 HL</param>
        /// <returns></returns>
        public string GetMemberIdentityCardMaxID(string pres)
        {
            // Builds the next identity code. If the stored code is longer than 15 characters,
            // every occurrence of pres in it is replaced with a space, and the result is trimmed
            // and parsed. A shorter or missing code leaves the base at 0. The number plus one is
            // left-padded with zeros to 18 minus the prefix length, and the prefix goes in front.
            // Example with pres HL: HL0000000000000041 parses to 41, becomes 42, pads to 16 digits
            // and returns HL0000000000000042. With no stored code, the result is HL, then fifteen
            // zeros, then 1.
            double MaxID = 0;
            DataTable dtMaxID = memberCardDAL.GetMemberIdentityCardMaxID(pres);
            if (dtMaxID.Rows.Count > 0)
            {
                string MaxCode = dtMaxID.Rows[0]["IdentityCard"].ToString();
                if (MaxCode.Length > 15)
                {                    
                    MaxID = double.Parse(MaxCode.Replace(pres, " ").Trim());
                }
            }
            MaxID = MaxID + 1;
            // PadLeft never truncates. A number wider than 18 minus pres.Length therefore makes
            // the code longer than 18 characters.
            string pre = MaxID.ToString().PadLeft(18 - pres.Length, '0');
            return pres + pre;
        }

        /// <summary>
        /// 会员卡零头清零
        /// </summary>
        /// <returns></returns>
        public DataTable MemberCardClearFraction()
        {
            DataTable dt = memberCardDAL.MemberCardClearFraction();
            return dt;
        }

        /// <summary>
        /// 根据药品名字查询会员消费卡
        /// </summary>
        /// <returns></returns>
        public DataTable GetMemberCardByDrugName(string name)
        {
            DataTable dt = memberCardDAL.GetMemberCardByDrugName(name);
            return dt;
        }


        /// <summary>
        /// 根据手机号查询会员消费卡
        /// </summary>
        /// <returns></returns>
        public DataTable GetMemberCardByPhone(string phone)
        {
            // An 11-character value that starts with 1 goes to the mobile lookup, for example 1
            // followed by ten digits. Any other 11-character value falls through to the general
            // phone lookup. A null phone throws NullReferenceException on Length.
            if (phone.Length == 11)
            {
                if (phone.IndexOf("1") == 0)
                {
                    return memberCardDAL.GetMemberCardByMobilephone(phone);
                }
            }

            // An empty input is replaced by the literal NO before the general lookup, so the DAL
            // never receives an empty phone string.
            if (phone.Length == 0)
            {
                return memberCardDAL.GetMemberCardByPhone("NO");
            }
            else
            {
                return memberCardDAL.GetMemberCardByPhone(phone);
            }
        }


        /// <summary>
        /// 获得制定时间的会员管理充值信息
        /// </summary>
        /// <param name="userid">充值员工</param>
        /// <param name="date">充值时间</param>
        /// <returns></returns>
        public DataTable GetUserFillMemberCash(string userid, DateTime date)
        {
            // These two similarly named queries call different DAL methods, so tell them apart by
            // the DAL method each one reaches.
            return memberCardDAL.GetUserFillMemberCash(userid, date);
        }

        /// <summary>
        /// 获得某一给定时间内会员充值信息
        /// </summary>
        /// <param name="userid">员工</param>
        /// <param name="date">时间</param>
        /// <returns></returns>
        public DataTable GetUserMemberFillCash(string userid, DateTime date)
        {
            return memberCardDAL.GetUserMemberFillCash(userid, date);
        }

        /// <summary>
        /// 获得会员送积分
        /// </summary>
        /// <param name="fraction"></param>
        /// <returns></returns>
        public DataTable GetMemberAutoFraction(float fraction)
        {
            // Forwards the fraction value to the DAL and returns its table unchanged.
            return memberCardDAL.GetMemberAutoFraction(fraction);
        }

        /// <summary>
        /// 会员卡余额冲值
        /// </summary>
        /// <param name="memberFillCash">会员卡冲值对象</param>
        /// <returns></returns>
        public int InsertMemberFillCash(MemberFillCash memberFillCash)
        {
            return memberCardDAL.InsertMemberFillCash(memberFillCash);
        }

        /// <summary>
        /// 获得冲值记录
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public DataTable GetMemberFillCashByID(string id)
        {
            return memberCardDAL.GetMemberFillCashByID(id);
        }

        /// <summary>
        /// 获得冲值记录
        /// </summary>
        /// <param name="identity"></param>
        /// <returns></returns>
        public DataTable GetMemberFillCashByIdentity(string identity)
        {
            return memberCardDAL.GetMemberFillCashByIdentity(identity);
        }


        /// <summary>
        /// 删除会员卡冲值记录
        /// </summary>
        /// <param name="identityCard">会员卡ID</param>
        /// <returns></returns>
        public int DeleteMemberFillCash(string identityCard)
        {
            // Deleting by identity card removes that one card's fill-cash records. The overload
            // below calls a DAL delete with no arguments.
            return memberCardDAL.DeleteMemberFillCash(identityCard);
        }

        public int DeleteMemberFillCash()
        {
            return memberCardDAL.DeleteMemberFillCash();
        }

        /// <summary>
        /// 删除会员卡消费记录
        /// </summary>
        /// <param name="identityCard">会员卡ID</param>
        /// <returns></returns>
        public int DeleteMemberConsumption(string identityCard)
        {
            return memberCardDAL.DeleteMemberConsumption(identityCard);
        }

        public int DeleteMemberConsumption()
        {
            return memberCardDAL.DeleteMemberConsumption();
        }

        /// <summary>
        /// 获得会员卡状态个数
        /// </summary>
        /// <returns></returns>
        public DataTable GetMemberCardsStateInfo()
        {
            return memberCardDAL.GetMemberCardsStateInfo();
        }

        /// <summary>
        /// Fetches the logged-out cards. For each one with a non-empty IdentityCard, it deletes the
        /// card, then its fill-cash records, then its consumption records. Rows whose IdentityCard
        /// is empty or a database null are skipped. The three deletes are separate DAL calls with
        /// no transaction here, so a failure leaves the earlier deletes in place.
        /// </summary>
        public void AdjustMember()
        {
            DataTable dt = memberCardDAL.GetMemberCardLogout();
            foreach (DataRow dr in dt.Rows)
            {
                string memberIdentityCard = dr["IdentityCard"].ToString();
                if (memberIdentityCard != "")
                {
                    memberCardDAL.Delete(memberIdentityCard);
                    memberCardDAL.DeleteMemberFillCash(memberIdentityCard);
                    memberCardDAL.DeleteMemberConsumption(memberIdentityCard);
                }
            }
        }

        /// <summary>
        /// 获得会员卡
        /// </summary>
        /// <returns></returns>
        public DataTable GetMemberCard()
        {
            // The no-argument overload returns the DAL's full card query, and the overload below
            // forwards the where text unchanged.
            return memberCardDAL.GetMemberCard();

        }

        /// <summary>
        /// 按不同字段查找会员卡信息
        /// </summary>
        /// <returns></returns>
        public DataTable GetMemberCard(string where)
        {
            return memberCardDAL.GetMemberCard(where);
        }

        /// <summary>
        /// 按条形码获得会员卡
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public DataTable GetMemberCardByID(string id)
        {
            // Looks up by ID. The next method looks up by identity card, which is the value that
            // IsExistIdentity and the delete methods key on.
            return memberCardDAL.GetMemberCardByID(id);

        }

        /// <summary>
        /// 按条形码获得会员卡
        /// </summary>
        /// <param name="identity"></param>
        /// <returns></returns>
        public DataTable GetMemberCardByIdentity(string identity)
        {
            return memberCardDAL.GetMemberCardByIdentity(identity);
        }

        /// <summary>
        /// 按姓名获得会员卡
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public DataTable GetMemberCardByName(string name)
        {
            return memberCardDAL.GetMemberCardByName(name);
        }

        /// <summary>
        /// 插入记录
        /// </summary>
        /// <param name="memberCard">会员卡对象</param>
        /// <returns></returns>
        public int Insert(MemberCard memberCard)
        {
            return memberCardDAL.Insert(memberCard);
        }

        /// <summary>
        /// 更新记录
        /// </summary>
        /// <param name="memberCard">会员卡对象</param>
        /// <returns></returns>
        public int Update(MemberCard memberCard)
        {
            return memberCardDAL.Update(memberCard);
        }

        /// <summary>
        /// The Update overloads differ in what they pass: the identity card and cash, an ID with
        /// identity card, cash and fraction, or the validity state with the change date and the
        /// worker. Each one is a direct DAL call.
        /// </summary>
        public int Update(string identityCard, float cash)
        {
            return memberCardDAL.Update(identityCard, cash);
        }

        public int Update(string id, string identityCard, float cash, float fraction)
        {
            return memberCardDAL.Update(id, identityCard, cash, fraction);
        }

        /// <summary>
        /// 更新会员卡有效状态
        /// </summary>
        /// <param name="identityCard">会员卡ID</param>
        /// <param name="isEffective">有无效性</param>
        /// <returns></returns>
        public int Update(string identityCard, bool isEffective, char cardState, DateTime stateChangeDate, string worker)
        {
            return memberCardDAL.Update(identityCard, isEffective, cardState, stateChangeDate, worker);
        }

        /// <summary>
        /// 删除会员卡
        /// </summary>
        /// <param name="identityCard">会员卡ID</param>
        /// <returns></returns>
        public int Delete(string identityCard)
        {
            return memberCardDAL.Delete(identityCard);
        }

        public int Delete()
        {
            return memberCardDAL.Delete();
        }

        /// <summary>
        /// 更改标识卡号
        /// </summary>
        /// <param name="curIdentityID"></param>
        /// <param name="newIdentityID"></param>
        /// <returns></returns>
        public int UpdateIdentityCard(string curIdentityID, string newIdentityID)
        {
            return memberCardDAL.UpdateIdentityCard(curIdentityID, newIdentityID);
        }

        /// <summary>
        /// 判断是否有重复编号的会员卡
        /// </summary>
        /// <param name="identity"></param>
        /// <returns></returns>
        public bool IsExistIdentity(string identity)
        {
            // Any row for the identity counts as existing. The lookup is the same one that
            // GetMemberCardByIdentity uses.
            DataTable dtId = memberCardDAL.GetMemberCardByIdentity(identity);
            if (dtId.Rows.Count > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 根据条件获取消费记录
        /// </summary>
        /// <param name="id">消费流水号</param>
        /// <param name="identityCard"> 标识卡号</param>
        /// <param name="start">起始日期</param>
        /// <param name="end">终止日期</param>
        /// <returns></returns>
        public DataTable GetMemberConsumption(string id, string identityCard, DateTime start, DateTime end)
        {
            return memberCardDAL.GetMemberConsumption(id, identityCard, start, end);
        }

        public DataTable GetMemberConsumption(string id, string identityCard)
        {
            return memberCardDAL.GetMemberConsumption(id, identityCard);
        }

        /// <summary>
        /// 按照消费id号查询
        /// </summary>
        /// <param name="consumptionID"></param>
        /// <returns></returns>
        public MemberConsumption GetMemberConsumption(string consumptionID)
        {
            // The returned object always carries the requested consumptionID, even when no row
            // matches. In that case the other fields stay at their defaults.
            MemberConsumption memberConsumption = new MemberConsumption();
            memberConsumption.ConsumptionID = consumptionID;
            DataTable dt = memberCardDAL.GetMemberConsumption(consumptionID);
            if (dt.Rows.Count > 0)
            {
                memberConsumption.CardID = dt.Rows[0]["CardID"].ToString();
                // float.Parse uses the current culture. It throws FormatException on a database
                // null, because that prints as an empty string.
                memberConsumption.Consumption = float.Parse(dt.Rows[0]["Consumption"].ToString());
                memberConsumption.Fraction = float.Parse(dt.Rows[0]["Fraction"].ToString());
                memberConsumption.IdentityCard = dt.Rows[0]["IdentityCard"].ToString();
            }
            return memberConsumption;
        }

        /// <summary>
        /// 插入会员卡消费信息
        /// </summary>
        /// <param name="memberConsumption">会员卡消费对象</param>
        /// <returns></returns>
        public int Insert(MemberConsumption memberConsumption)
        {
            return memberCardDAL.Insert(memberConsumption);

        }

        /// <summary>
        /// 会员卡退货（还原）
        /// </summary>
        /// <param name="consumptionID">会员卡销售ID</param>
        /// <param name="fraction">分数</param>
        /// <param name="consumption">消费</param>
        /// <returns></returns>
        public int ReturnMemberConsumption(string consumptionID, float fraction, float consumption)
        {
            // Forwards the consumption ID, fraction and consumption amounts to the DAL's
            // ReturnMemberConsumption and returns its result.
            return memberCardDAL.ReturnMemberConsumption(consumptionID, fraction, consumption);
        }
    }
}
