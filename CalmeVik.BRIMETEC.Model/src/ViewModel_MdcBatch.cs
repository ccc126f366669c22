using System;

namespace CalmeVik.BRIMETEC.Model
{
    /// <summary>
    /// 药品批次
    /// </summary>
    public class MdcBatch
    {
        /// <summary>
        /// 管理编号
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
        /// 批号
        /// </summary>
        public string BatchNumber;

        /// <summary>
        /// 生产日期
        /// </summary>
        public DateTime ProductionDate;

        /// <summary>
        /// 有效日期
        /// </summary>
        public DateTime EffectiveDate;

        /// <summary>
        /// 供应商编码
        /// </summary>
        public string SupplyFactoryCode;

        /// <summary>
        /// 入库时间
        /// </summary>
        public DateTime InStorageDate;

        /// <summary>
        /// 数量
        /// </summary>
        public int Count;

        /// <summary>
        /// 剩余数量
        /// </summary>
        public int InCount;

        /// <summary>
        /// 价格编码
        /// </summary>
        public string PriceCode;

        /// <summary>
        /// 存放货架
        /// </summary>
        public string Location;

        /// <summary>
        /// 药品监管码
        /// </summary>
        public string SupervisionCode = "";
    }

    /// <summary>
    /// 药品批次信息
    /// </summary>
    public class MdcBatchView : MdcBatch
    {
        /// <summary>
        /// 供应商
        /// </summary>
        public string SupplyFactory;

        /// <summary>
        /// 价格
        /// </summary>
        public string PriceName;
    }
}
