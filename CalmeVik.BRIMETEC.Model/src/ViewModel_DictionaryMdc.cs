namespace CalmeVik.BRIMETEC.Model
{
    /// <summary>
    /// DictionaryMdc 的摘要说明
    /// </summary>
    public class DictionaryMdc
    {
        /// <summary>
        /// 码号
        /// </summary>
        public int No;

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
        /// 系统字典
        /// </summary>
        public bool IsSysMdc;

        /// <summary>
        /// 剂型编号
        /// </summary>
        public string DrugFormCode;

        /// <summary>
        /// 条形码
        /// </summary>
        public string BarCode = "";
    }

    /// <summary>
    /// DictionaryMdcView 的摘要说明
    /// </summary>
    public class DictionaryMdcView : DictionaryMdc
    {
        /// <summary>
        /// 单位
        /// </summary>
        public string Unit;

        /// <summary>
        /// 生产厂家
        /// </summary>
        public string ProductionFactory;

        /// <summary>
        /// 剂型
        /// </summary>
        public string DrugForm;

    }
}
