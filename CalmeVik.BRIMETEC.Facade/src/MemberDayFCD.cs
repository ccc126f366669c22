/*
 * Forwards member-day add, delete and read requests unchanged to one MemberDayBLL object created
 * with each facade instance, and adds only a yes/no check built on the enabled-member-day list.
 */
using System;
using System.Data;
using CalmeVik.BRIMETEC.Model;
using CalmeVik.BRIMETEC.BLL;

namespace CalmeVik.BRIMETEC.Facade
{
    public class MemberDayFCD
    {
        /// <summary>
        /// Each MemberDayFCD creates its own business-layer object here, and every method below
        /// calls it.
        /// </summary>
        private MemberDayBLL memberDayFCD = new MemberDayBLL();

        /// <summary>
        /// 添加会员日
        /// </summary>
        public int Insert(DateTime start, DateTime end, DateTime create)
        {
            return memberDayFCD.Insert(start, end, create);
        }
        
        /// <summary>
        /// 删除会员日
        /// </summary>
        public int Delete(String id) {
            return memberDayFCD.Delete(id);
        }
        
        /// <summary>
        /// 读取会员日
        /// </summary>
        public DataTable GetMemberDay()
        {
            return memberDayFCD.GetMemberDay();
        }
        
        /// <summary>
        /// 读取会员日
        /// </summary>
        public DataTable GetMemberDay(String id) 
        {
            return memberDayFCD.GetMemberDay(id);
        }
        
        /// <summary>
        /// 读取已启用的会员日列表
        /// </summary>
        public DataTable GetEnableMemberDay()
        {
            return memberDayFCD.GetEnableMemberDay();
        }
        
        /// <summary>
        /// 判断是否有已启用的会员日
        /// </summary>
        public Boolean IsEnableMemberDay()
        {
            // Loads the whole enabled list just to count its rows: one or more rows gives true,
            // and an empty table gives false.
            if (memberDayFCD.GetEnableMemberDay().Rows.Count > 0)
                return true;
            else return false;
        }
    }
}
