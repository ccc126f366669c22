namespace CalmeVik.BRIMETEC.Model
{
    /// <summary>
    /// One record shape serves every base-data node. MdsType and NodeType together decide which
    /// list a Code belongs to.
    /// </summary>
    public class BaseInfo
    {
        /// <summary>
        /// 药品类型:(Me)中药材,(M)药品
        /// </summary>
        public string MdsType;

        /// <summary>
        /// 节点类型:(Mp)药品剂型，(Mu)药品单位，(Mtp)药品类型
        /// </summary>
        public string NodeType;

        /// <summary>
        /// 编号
        /// </summary>
        public string Code;

        /// <summary>
        /// 名称
        /// </summary>
        public string Name;

        /// <summary>
        /// 拼音
        /// </summary>
        public string ChsCode;
    }
}
