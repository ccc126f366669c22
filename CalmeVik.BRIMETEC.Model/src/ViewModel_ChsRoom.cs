namespace CalmeVik.BRIMETEC.Model
{
    /// <summary>
    /// DictionaryMdcChs 的摘要说明
    /// </summary>
    public class DictionaryMdcChs
    {
        /// <summary>
        /// 码号
        /// </summary>
        public int No;

        /// <summary>
        /// 中药材名
        /// </summary>
        public string Name;

        /// <summary>
        /// 中药材拼音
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
        /// 产地
        /// </summary>
        public string ProductionAreaCode;

        /// <summary>
        /// 系统字典
        /// </summary>
        public bool IsSysMdc;

        /// <summary>
        /// 云端编号
        /// </summary>
        public string CloundID;

        /// <summary>
        /// 医保统筹ID
        /// </summary>
        public string MedicalInsuranceID;
    }

    /// <summary>
    /// DictionaryMdcChsView 的摘要说明
    /// </summary>
    public class DictionaryMdcChsView : DictionaryMdcChs
    {
        /// <summary>
        /// 单位
        /// </summary>
        public string Unit;

        /// <summary>
        /// 产地
        /// </summary>
        public string ProductionArea;
    }
}
