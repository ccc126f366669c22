using System;

namespace CalmeVik.BRIMETEC.Model
{
    /// <summary>
    /// Consumption 的摘要说明
    /// </summary>
    public class Consumption
    {
        /// <summary>
        /// 编号
        /// </summary>
        public string ID;

        /// <summary>
        /// 消费
        /// </summary>
        public float Cost;

        /// <summary>
        /// 实付
        /// </summary>
        public float RealPay;

        /// <summary>
        /// 付款时间
        /// </summary>
        public DateTime PayDate;

        /// <summary>
        /// 人次
        /// </summary>
        public Int16 Amount;

        /// <summary>
        /// 收款员
        /// </summary>
        public string Worker;

        /// <summary>
        /// 是否处方
        /// </summary>
        public bool IsPrescribe = false;
    }
    /// <summary>
    /// ConsumptionPay 的摘要说明
    /// </summary>
    public class ConsumptionPay
    {
        /// <summary>
        /// 消费编号
        /// </summary>
        public string ConsumptionID;

        /// <summary>
        /// 消费费用
        /// </summary>
        public float Pay;

        /// <summary>
        /// 支付方式
        /// </summary>
        public string PayWay;
    }
}
