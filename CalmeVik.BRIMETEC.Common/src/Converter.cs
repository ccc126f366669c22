using System;

namespace CalmeVik.BRIMETEC.Common
{
    /// <summary>
    /// 类型转换
    /// </summary>
    public static class Converter
    {
        /// <summary>
        /// 字符串转整数,不能转换时为0
        /// </summary>
        public static int StrToInt(string value)
        {
            int result;
            return int.TryParse(value, out result) ? result : 0;
        }
    }
}
