using System;

namespace CalmeVik.BRIMETEC.Model
{
    /// <summary>
    /// InterChsPlan 的摘要说明
    /// </summary>
    public class InterChsPlan
    {
        /// <summary>
        /// 唯一标识
        /// </summary>
        public string ChsMdcID;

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
        public float Count;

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
        /// 供应商编码
        /// </summary>
        public string SupplyFactoryCode;

        /// <summary>
        /// 经销时间
        /// </summary>
        public DateTime InDate;

        /// <summary>
        /// 药品订购员
        /// </summary>
        public string Worker;
    }

    /// <summary>
    /// InterChsPlanView 的摘要说明
    /// </summary>
    public class InterChsPlanView : InterChsPlan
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
    }
}
