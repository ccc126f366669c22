using System;

namespace CalmeVik.BRIMETEC.Model
{
    /// <summary>
    /// ReturnedMedicine 的摘要说明
    /// </summary>
    public class ReturnedMedicine
    {
        /// <summary>
        /// 消费编号
        /// </summary>
        public string ConsumptionID;

        /// <summary>
        /// 管理码
        /// </summary>
        public string BarCode;

        /// <summary>
        /// 进价
        /// </summary>
        public float InPrice;

        /// <summary>
        /// 售价
        /// </summary>
        public float OutPrice;

        /// <summary>
        /// 数量
        /// </summary>
        public int Count;

        /// <summary>
        /// 折扣
        /// </summary>
        public float Discount;

        /// <summary>
        /// 支付方式
        /// </summary>
        public string PayWay;

        /// <summary>
        /// 零售时间
        /// </summary>
        public DateTime RetailDate;

        /// <summary>
        /// 零售人员
        /// </summary>
        public string RetailWorker;

        /// <summary>
        /// 回收时间
        /// </summary>
        public DateTime ReturnDate;

        /// <summary>
        /// 回收人员
        /// </summary>
        public string ReturnWorker;

        /// <summary>
        /// 计量单位编号
        /// </summary>
        public string UnitCode;

        /// <summary>
        /// 回收原因
        /// </summary>
        public string Reason;

        /// <summary>
        /// 入库时间
        /// </summary>
        public DateTime InStorageDate;
    }
}
