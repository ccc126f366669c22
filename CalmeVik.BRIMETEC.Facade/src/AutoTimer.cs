/*
 * Converts each member's accumulated points into cash. One table of member rows is read, and each
 * row is handled in turn: its Fraction is split by SysDispositionFCD.ReturnBase into whole cash
 * units and a remainder, the card is updated with the new cash and that remainder, and a fill-cash
 * record is inserted. Before each row the Completeing event is raised with the share of rows done
 * so far.
 */
using System;
using System.Timers;
using System.Data;
using CalmeVik.BRIMETEC.BLL;
using CalmeVik.BRIMETEC.Model;
namespace CalmeVik.BRIMETEC.Facade
{

    /// <summary>
    /// 自动任务类
    /// 
    /// 提供系统各种需要自动完成的任务功能的实现
    /// </summary>
    public class AutoTimer
    {
        //定时器，定时触发任务
        private Timer timerTrigger = new Timer();

        public delegate void CompleteHandler(int present);

        /// <summary>
        /// Receives an integer percentage of rows started, from 0 up to below 100. The loop never
        /// raises it with 100.
        /// </summary>
        public static event CompleteHandler Completeing;

        /// <summary>
        /// 自动返款
        /// </summary>
        public static void AutoMemberReturnMoney()
        {
            
            MemberCardBLL memberCard = new MemberCardBLL();

            
            //自动返款
            DataTable dtAutoWork = memberCard.GetMemberAutoFraction(SysDispositionFCD.ReturnBase);
            int icount = dtAutoWork.Rows.Count;
            foreach (DataRow row in dtAutoWork.Rows)
            {
                // Integer arithmetic on the row's position: with 3 rows, p is 0, 33 and 66. The
                // loop body only runs when icount is above zero, so the division is never by zero.
                int p=(dtAutoWork.Rows.IndexOf(row))*100/icount;
                Completeing(p);
                // The points are split into whole cash units and a remainder. With ReturnBase 100
                // and Fraction 250, 2 is added to cash and the remainder left is 50.
                float sum = (float)Math.Floor(float.Parse(row["Fraction"].ToString()) / SysDispositionFCD.ReturnBase);
                float fsurplus = float.Parse(row["Fraction"].ToString()) % SysDispositionFCD.ReturnBase;
                float totalcash = float.Parse(row["Cash"].ToString()) + sum;
                string id = row["ID"].ToString();
                string identitycard = row["IdentityCard"].ToString();
                // The stored cash becomes old cash plus whole units, and Fraction is replaced by
                // the remainder.
                memberCard.Update(id, identitycard, totalcash, fsurplus);

                MemberFillCash mbrcash = new MemberFillCash();
                mbrcash.CardID = id;
                mbrcash.IdentityCard = identitycard;
                mbrcash.Cash = sum;
                mbrcash.Date = DateTime.Now;
                // Surplus holds the cash balance from before this conversion, not the new total.
                mbrcash.Surplus = float.Parse(row["Cash"].ToString());
                mbrcash.Worker = "SS";
                memberCard.InsertMemberFillCash(mbrcash);
            }
        }

    }
}
