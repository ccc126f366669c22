using System;

namespace CalmeVik.BRIMETEC.Model
{
    /// <summary>
    /// InStorage 的摘要说明
    /// </summary>
    public class InStorage
    {
        /// <summary>
        /// 管理码
        /// </summary>
        public string BarCode;

        /// <summary>
        /// 类别
        /// </summary>
        public string TypeCode;

        /// <summary>
        /// 药品名称
        /// </summary>
        public string Name;

        /// <summary>
        /// 拼音
        /// </summary>
        public string ChsCode;

        /// <summary>
        /// 进价
        /// </summary>
        public float Price;

        /// <summary>
        /// 数量
        /// </summary>
        public int Count;

        /// <summary>
        /// 单位编码
        /// </summary>
        public string UnitCode;

        /// <summary>
        /// 批准文号
        /// </summary>
        public string LicenseTitle;

        /// <summary>
        /// 规格
        /// </summary>
        public string Standards;

        /// <summary>
        /// 批号
        /// </summary>
        public string BatchNumber;

        /// <summary>
        /// 生产日期
        /// </summary>
        public DateTime ProductionDate;

        /// <summary>
        /// 有效期
        /// </summary>
        public DateTime EffectiveDate;

        /// <summary>
        /// 入库日期
        /// </summary>
        public DateTime InDate;

        /// <summary>
        /// 生产厂家编码
        /// </summary>
        public string ProductionFactoryCode;

        /// <summary>
        /// 入库编号
        /// </summary>
        public string InStorageID;

        /// <summary>
        /// 供应商
        /// </summary>
        public string SupplyFactoryCode;

        /// <summary>
        /// 入库人员
        /// </summary>
        public string Worker;

        /// <summary>
        /// 剂型编号
        /// </summary>
        public string DrugFormCode;

        /// <summary>
        /// 药物管理地址
        /// </summary>
        public string Location;

        /// <summary>
        /// 药品监管码
        /// </summary>
        public string SupervisionCode = "";
    }

    /// <summary>
    /// InStorageHistory 的摘要说明
    /// </summary>
    public class InStorageHistory: InStorage
    {
        /// <summary>
        /// 入库起始日期
        /// </summary>
        public DateTime InStorageDate;

        /// <summary>
        /// 价格状态
        /// </summary>
        public int PriceState = 0;
    }

    /// <summary>
    /// InStorageView 的摘要说明
    /// </summary>
    public class InStorageView: InStorage
    {
        /// <summary>
        /// 类别
        /// </summary>
        public string Type;

        /// <summary>
        /// 单位
        /// </summary>
        public string Unit;

        /// <summary>
        /// 生产厂家
        /// </summary>
        public string ProductionFactory;

        /// <summary>
        /// 供应商
        /// </summary>
        public string SupplyFactory;

        /// <summary>
        /// 剂型
        /// </summary>
        public string DrugForm;

        /// <summary>
        /// 身份码
        /// </summary>
        public string IDCode;
    }
    /// <summary>
    /// InStorageHistoryView 的摘要说明
    /// </summary>
    public class InStorageHistoryView : InStorageHistory
    {
        /// <summary>
        /// 类别
        /// </summary>
        public string Type;

        /// <summary>
        /// 单位
        /// </summary>
        public string Unit;

        /// <summary>
        /// 生产厂家
        /// </summary>
        public string ProductionFactory;

        /// <summary>
        /// 供应商
        /// </summary>
        public string SupplyFactory;


        /// <summary>
        /// 剂型
        /// </summary>
        public string DrugForm;
    }
}
