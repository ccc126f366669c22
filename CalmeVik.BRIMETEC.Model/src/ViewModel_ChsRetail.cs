using System;

namespace CalmeVik.BRIMETEC.Model
{
    /// <summary>
    /// RetailChs 的摘要说明
    /// </summary>
    public class RetailChs
    {
        /// <summary>
        /// 唯一标识
        /// </summary>
        public string ChsMdcID;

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
    }

    /// <summary>
    /// 药品标价
    /// </summary>
    public class MdcPrice
    {
        /// <summary>
        /// 管理编号
        /// </summary>
        public string BarCode;

        /// <summary>
        /// 价格编码
        /// </summary>
        public string PriceCode;

        /// <summary>
        /// 价格值
        /// </summary>
        public float PriceValue;
    } 


    /// <summary>
    /// 药品批次
    /// </summary>
    public class MdcChsBatch
    {
        /// <summary>
        /// 自动编号
        /// </summary>
        public string ID;

        /// <summary>
        /// 进价
        /// </summary>
        public float InPrice;

        /// <summary>
        /// 售价
        /// </summary>
        public float OutPrice;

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
        /// 存放货架
        /// </summary>
        public string Location;
    }

    /// <summary>
    /// 药品批次信息
    /// </summary>
    public class MdcChsBatchView : MdcChsBatch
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
