using System;

namespace CalmeVik.BRIMETEC.Model
{
    /// <summary>
    /// MdcChsPrice 的摘要说明
    /// </summary>
    public class MdcChsPrice
    {
        /// <summary>
        /// 唯一标识
        /// </summary>
        public string ChsMdcID;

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
    /// MdcChsRoom 的摘要说明
    /// </summary>
    public class MdcChsRoom
    {
        /// <summary>
        /// 自动编号
        /// </summary>
        public string ID;

        /// <summary>
        /// 类型
        /// </summary>
        public string TypeCode;

        /// <summary>
        /// 药品名
        /// </summary>
        public string Name;

        /// <summary>
        /// 药品拼音
        /// </summary>
        public string ChsCode;

        /// <summary>
        /// 单位编码
        /// </summary>
        public string UnitCode;

        /// <summary>
        /// 规格
        /// </summary>
        public string Standards;

        /// <summary>
        /// 产地编码
        /// </summary>
        public string ProductionAreaCode;

        /// <summary>
        /// 最小库存
        /// </summary>
        public int MinStorage;

        /// <summary>
        /// 最大库存
        /// </summary>
        public int MaxStorage;

        /// <summary>
        /// 小数开关
        /// </summary>
        public bool IsFraction;

        /// <summary>
        /// 折扣开关
        /// </summary>
        public bool IsDiscount;

        /// <summary>
        /// 显示开关
        /// </summary>
        public bool IsUnSell;

        /// <summary>
        /// 小数基数
        /// </summary>
        public float FractionBase;

        /// <summary>
        /// 折扣数
        /// </summary>
        public int Discount;

        /// <summary>
        /// 厂家编码
        /// </summary>
        public string ProductionFactoryCode;
    }

    /// <summary>
    /// MdcChsRoomView 的摘要说明
    /// </summary>
    public class MdcChsRoomView : MdcChsRoom
    {
        /// <summary>
        /// 药品类别
        /// </summary>
        public string Type;

        /// <summary>
        /// 药品单位
        /// </summary>
        public string Unit;

        /// <summary>
        /// 药品产地
        /// </summary>
        public string ProductionArea;

        /// <summary>
        /// 生产厂商
        /// </summary>
        public string ProductionFactory;
    }

    /// <summary>
    /// InChsStorage 的摘要说明
    /// </summary>
    public class InChsStorage
    {
        /// <summary>
        /// 唯一标识
        /// </summary>
        public string ChsMdcID;

        /// <summary>
        /// 药品类别
        /// </summary>
        public string TypeCode;

        /// <summary>
        /// 药品名称
        /// </summary>
        public string Name;

        /// <summary>
        /// 药品拼音
        /// </summary>
        public string ChsCode;

        /// <summary>
        /// 进价
        /// </summary>
        public float Price;

        /// <summary>
        /// 数量
        /// </summary>
        public float Count;

        /// <summary>
        /// 药品单位编码
        /// </summary>
        public string UnitCode;

        /// <summary>
        /// 规格
        /// </summary>
        public string Standards;

        /// <summary>
        /// 药品产地编码
        /// </summary>
        public string ProductionAreaCode;

        /// <summary>
        /// 供应商编码
        /// </summary>
        public string SupplyFactoryCode;

        /// <summary>
        /// 入库编号
        /// </summary>
        public string InStorageID;

        /// <summary>
        /// 入库时间
        /// </summary>
        public DateTime InDate;

        /// <summary>
        /// 入库人
        /// </summary>
        public string Worker;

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
        /// 生产厂家编码
        /// </summary>
        public string ProductionFactoryCode;

        /// <summary>
        /// 药物存放地址
        /// </summary>
        public string Location;
    }

    /// <summary>
    /// InChsStorageView 的摘要说明
    /// </summary>
    public class InChsStorageView : InChsStorage
    {
        /// <summary>
        /// 药品类别
        /// </summary>
        public string Type;

        /// <summary>
        /// 药品单位
        /// </summary>
        public string Unit;

        /// <summary>
        /// 药品产地
        /// </summary>
        public string ProductionArea;

        /// <summary>
        /// 供应商
        /// </summary>
        public string SupplyFactory;

        /// <summary>
        /// 生产厂商
        /// </summary>
        public string ProductionFactory;
    }

    /// <summary>
    /// InChsStorageHistory 的摘要说明
    /// </summary>
    public class InChsStorageHistory : InChsStorage
    {
        /// <summary>
        /// 入库起始时间
        /// </summary>
        public DateTime InStorageDate;

        /// <summary>
        /// 药品价格状态
        /// </summary>
        public int PriceState = 0;
    }

    /// <summary>
    /// InChsStorageHistoryView 的摘要说明
    /// </summary>
    public class InChsStorageHistoryView : InChsStorageHistory
    {
        /// <summary>
        /// 药品类别
        /// </summary>
        public string Type;

        /// <summary>
        /// 药品单位
        /// </summary>
        public string Unit;

        /// <summary>
        /// 药品产地
        /// </summary>
        public string ProductionArea;

        /// <summary>
        /// 供应商
        /// </summary>
        public string SupplyFactory;

        /// <summary>
        /// 生产厂商
        /// </summary>
        public string ProductionFactory;
    }
}
