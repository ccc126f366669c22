using System;

namespace CalmeVik.BRIMETEC.Model
{
    /// <summary>
    /// InterPlan 的摘要说明
    /// </summary>
    public class InterPlan
    {
        /// <summary>
        /// 管理编号
        /// </summary>
        public string BarCode;

        /// <summary>
        /// 类别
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
        /// 价格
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
        /// 生产厂家编码
        /// </summary>
        public string ProductionFactoryCode;

        /// <summary>
        /// 供应商编码
        /// </summary>
        public string SupplyFactoryCode;

        /// <summary>
        /// 经销时间
        /// </summary>
        public DateTime InDate;

        /// <summary>
        /// 剂型编号
        /// </summary>
        public string DrugFormCode;

        /// <summary>
        /// 药品订购员
        /// </summary>
        public string Worker;
    }

    /// <summary>
    /// InterPlanView 的摘要说明
    /// </summary>
    public class InterPlanView : InterPlan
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
        /// 生产厂家
        /// </summary>
        public string ProductionFactory;

        /// <summary>
        /// 供应商
        /// </summary>
        public string SupplyFactory;

        /// <summary>
        /// 药品剂型
        /// </summary>
        public string DrugForm;
    }
}
