using System.Drawing;

namespace CalmeVik.BRIMETEC.Common
{
    /// <summary>
    /// 系统界面颜色
    /// </summary>
    public static class BRIMETECColor
    {
        /// <summary>
        /// 提示(必填项)背景色
        /// </summary>
        public static Color Info = Color.FromArgb(255, 255, 225);
    }
}
