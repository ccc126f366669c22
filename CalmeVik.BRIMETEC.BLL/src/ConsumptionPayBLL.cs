using System;
using System.Data;
using CalmeVik.BRIMETEC.Model;
using CalmeVik.BRIMETEC.DAL;

namespace CalmeVik.BRIMETEC.BLL
{
    /// <summary>
    /// 消费支付BLL
    /// </summary>
    public class ConsumptionPayBLL
    {
        private ConsumptionPayDAL consumptionPayDAL = new ConsumptionPayDAL();

        public int Insert(ConsumptionPay consumptionPay)
        {
            return consumptionPayDAL.Insert(consumptionPay);
        }

        public int Delete()
        {
            return consumptionPayDAL.Delete();
        }

        public int DropCurBatch()
        {
            return consumptionPayDAL.DropCurBatch();
        }

        public int BackUpCurBatch()
        {
            return consumptionPayDAL.BackUpCurBatch();
        }

        public int RestoreCurBatch()
        {
            return consumptionPayDAL.RestoreCurBatch();
        }

        /// <summary>
        /// 某人某天的西药收款, 按支付方式汇总
        /// </summary>
        public DataTable GetPayMdc(DateTime payDate, string worker)
        {
            return consumptionPayDAL.GetPay(payDate, worker, "X");
        }

        /// <summary>
        /// 某人某天的中药收款, 按支付方式汇总
        /// </summary>
        public DataTable GetPayChsMdc(DateTime payDate, string worker)
        {
            return consumptionPayDAL.GetPay(payDate, worker, "Z");
        }

        /// <summary>
        /// 退药后更新支付记录: pay is what stays paid for the consumption; it is laid over the payment
        /// ways in order (each keeps at most what it had, the last takes the rest), so 0 clears them all.
        /// </summary>
        public int ReturnPay(string consumptionID, float pay)
        {
            DataTable dt = consumptionPayDAL.GetConsumptionPayDAL(consumptionID);
            int result = 0;
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                float newPay = (i == dt.Rows.Count - 1) ? pay : Math.Min(Convert.ToSingle(dt.Rows[i]["Pay"]), pay);
                pay -= newPay;
                result += consumptionPayDAL.Update(consumptionID, newPay, dt.Rows[i]["PayWay"].ToString());
            }
            return result;
        }
    }
}
