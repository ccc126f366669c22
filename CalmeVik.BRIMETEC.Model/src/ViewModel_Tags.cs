using System;

namespace CalmeVik.BRIMETEC.Model
{
    /// <summary>
    /// MdcPriceTag 的摘要说明
    /// </summary>
    public class MdcPriceTag
    {
        /// <summary>
        /// 管理编号
        /// </summary>
        public string BarCode = "";

        /// <summary>
        /// 药品类型
        /// </summary>
        public string Type = "";

        /// <summary>
        /// 名称
        /// </summary>
        public string Name = "";

        /// <summary>
        /// 批准文号
        /// </summary>
        public string LicenseTitle = "";

        /// <summary>
        /// 规格
        /// </summary>
        public string Standards = "";

        /// <summary>
        /// 生产厂家
        /// </summary>
        public string ProductionFactory = "";

        /// <summary>
        /// 药品单位
        /// </summary>
        public string Unit = "";

        /// <summary>
        /// 销售价格
        /// </summary>
        public float OutPrice = 0;

        /// <summary>
        /// 入库时间
        /// </summary>
        public DateTime InStorageDate = DateTime.Parse("1753-01-01");
    }

    /// <summary>
    /// MdcChsPriceTag 的摘要说明
    /// </summary>
    public class MdcChsPriceTag
    {
        /// <summary>
        /// 管理编号
        /// </summary>
        public string ID = "";

        /// <summary>
        /// 药品类型
        /// </summary>
        public string Type = "";

        /// <summary>
        /// 名称
        /// </summary>
        public string Name = "";

        /// <summary>
        /// 规格
        /// </summary>
        public string Standards = "";

        /// <summary>
        /// 产地
        /// </summary>
        public string ProductionArea = "";

        /// <summary>
        /// 药品单位
        /// </summary>
        public string Unit = "";

        /// <summary>
        /// 销售价格
        /// </summary>
        public float OutPrice = 0;

        /// <summary>
        /// 入库时间
        /// </summary>
        public DateTime InStorageDate = DateTime.Parse("1753-01-01");
    }
}
