using System;

namespace CalmeVik.BRIMETEC.Model
{
    /// <summary>
    /// Retail 的摘要说明
    /// </summary>
    public class Retail
    {
        /// <summary>
        /// 唯一标识
        /// </summary>
        public string BarCode;

        /// <summary>
        /// 数量
        /// </summary>
        public int Count;

        /// <summary>
        /// 计量单位
        /// </summary>
        public string UnitCode;

        /// <summary>
        /// 进价
        /// </summary>
        public float InPrice;

        /// <summary>
        /// 售价
        /// </summary>
        public float OutPrice;

        /// <summary>
        /// 消费编号
        /// </summary>
        public string ConsumptionID;

        /// <summary>
        /// 折扣
        /// </summary>
        public float Discount;

        /// <summary>
        /// 零售日期
        /// </summary>
        public DateTime RetailDate;

        /// <summary>
        /// 入库日期
        /// </summary>
        public DateTime InStorageDate;

        /// <summary>
        /// 价格编码
        /// </summary>
        public string PriceCode;

        /// <summary>
        /// 药品监管码
        /// </summary>
        public string SupervisionCode = "";

        /// <summary>
        /// 药品监管序号
        /// </summary>
        public string SNO = "";
    }
}
