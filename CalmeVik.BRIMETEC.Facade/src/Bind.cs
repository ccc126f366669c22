namespace CalmeVik.BRIMETEC.Facade
{
    /// <summary>
    /// 绑定用的Bind类用于区分 显示TEXT与名称不一致的情况
    /// </summary>
    public class Bind
    {
        private string strName;
        private string strCode;
        private object objTag;

        public Bind(string name, string code)
        {
            strName = name;
            strCode = code;
        }

        public Bind(string name, string code, object tag)
            : this(name, code)
        {
            objTag = tag;
        }

        /// <summary>
        /// 显示名称
        /// </summary>
        public string Name
        {
            get { return strName; }
        }

        /// <summary>
        /// 编码
        /// </summary>
        public string Code
        {
            get { return strCode; }
        }

        /// <summary>
        /// 附带对象
        /// </summary>
        public object Tag
        {
            get { return objTag; }
        }

        /// <summary>
        /// 按编码在列表中查找，找不到返回null
        /// </summary>
        public static Bind Find(string code, Bind[] list)
        {
            foreach (Bind bind in list)
            {
                if (bind != null && bind.Code == code)
                    return bind;
            }
            return null;
        }

        public override string ToString()
        {
            return strName;
        }
    }
}
