namespace CalmeVik.BRIMETEC.Model
{
    /// <summary>
    /// 处方西药明细
    /// </summary>
    public class Medicine
    {
        /// <summary>
        /// 处方编号
        /// </summary>
        public string ID;

        /// <summary>
        /// 明细编号
        /// </summary>
        public string RelationID;

        /// <summary>
        /// 药品名称
        /// </summary>
        public string DrugName;

        /// <summary>
        /// 规格
        /// </summary>
        public string Standards;

        /// <summary>
        /// 数量
        /// </summary>
        public float Count;

        /// <summary>
        /// 单位
        /// </summary>
        public string Unit;

        /// <summary>
        /// 用法
        /// </summary>
        public string Usage;
    }

    /// <summary>
    /// 处方中药明细
    /// </summary>
    public class ChineseMedicine
    {
        /// <summary>
        /// 处方编号
        /// </summary>
        public string ID;

        /// <summary>
        /// 明细编号
        /// </summary>
        public string RelationID;

        /// <summary>
        /// 药品名称
        /// </summary>
        public string DrugName;

        /// <summary>
        /// 数量
        /// </summary>
        public float Count;

        /// <summary>
        /// 单位
        /// </summary>
        public string Unit;

        /// <summary>
        /// 用法
        /// </summary>
        public string Usage;
    }
}
