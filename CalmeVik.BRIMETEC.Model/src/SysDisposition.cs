namespace CalmeVik.BRIMETEC.Model
{
    /// <summary>
    /// SysDisposition 的摘要说明
    /// </summary>
    public class SysDisposition
    {
        /// <summary>
        /// 序号
        /// </summary>
        public int ID;

        /// <summary>
        /// 键码
        /// </summary>
        public string KeyCode;

        /// <summary>
        /// 名称
        /// </summary>
        public string Name;

        /// <summary>
        /// 键值
        /// </summary>
        public string Value;
    }
}
