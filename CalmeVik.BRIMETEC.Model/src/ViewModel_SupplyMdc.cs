using System;

namespace CalmeVik.BRIMETEC.Model
{
    /// <summary>
    /// Supply record for a drug offered by a supplier. ID is a string that starts as "0" rather
    /// than null, so a new, unsaved record always carries a value. SupplyMdcView extends it with
    /// the display names for the unit, factory, supplier and drug form codes.
    /// </summary>
    public class SupplyMdc
    {
        /// <summary>
        /// 记录流水号
        /// </summary>
        public string ID = "0";
        /// <summary>
        /// 名称
        /// </summary>
        public string Name;
        /// <summary>
        /// 拼音码
        /// </summary>
        public string ChsCode;
        /// <summary>
        /// 价格
        /// </summary>
        public float Price;
        /// <summary>
        /// 药品单位编码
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
        /// 药品登记时间
        /// </summary>
        public DateTime LoginDate;

        /// <summary>
        /// 剂型编号
        /// </summary>
        public string DrugFormCode;
    }

    /// <summary>
    /// SupplyMdcView 展示供药信息视图
    /// </summary>
    public class SupplyMdcView : SupplyMdc
    {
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
