/*
 * Passes member-day inserts, deletes and queries straight through to a MemberDayDAL instance,
 * returning its results unchanged with no checks or conversions added here.
 */
using System;
using CalmeVik.BRIMETEC.DAL;
using System.Data;
namespace CalmeVik.BRIMETEC.BLL
{
    public class MemberDayBLL
    {
         /// <summary>
         /// Created per BLL object, so each instance talks to its own data-layer object.
         /// </summary>
         private MemberDayDAL memberDayDAL = new MemberDayDAL();

         public int Insert(DateTime start, DateTime end, DateTime create)
         {
             return memberDayDAL.Insert(start, end, create);
         }

         public int Delete(string id)
         {
             return memberDayDAL.Delete(id);
         }

         public DataTable GetMemberDay()
         {
             return memberDayDAL.GetMemberDay();
         }

         public DataTable GetMemberDay(string id)
         {
             return memberDayDAL.GetMemberDay(id);
         }

         public DataTable GetEnableMemberDay()
         {
             return memberDayDAL.GetEnableMemberDay();
         }
    }
}
