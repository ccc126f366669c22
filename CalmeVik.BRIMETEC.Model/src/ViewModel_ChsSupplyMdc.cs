using System;

namespace CalmeVik.BRIMETEC.Model
{
    /// <summary>
    /// SupplyMdcChs 的摘要说明
    /// </summary>
    public class SupplyMdcChs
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
        /// 规格
        /// </summary>
        public string Standards;

        /// <summary>
        /// 产地编码
        /// </summary>
        public string ProductionAreaCode;

        /// <summary>
        /// 供应商编码
        /// </summary>
        public string SupplyFactoryCode;

        /// <summary>
        /// 登记时间
        /// </summary>
        public DateTime LoginDate;
    }

    /// <summary>
    /// SupplyMdcChsView 的摘要说明
    /// </summary>
    public class SupplyMdcChsView : SupplyMdcChs
    {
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
    }
}
