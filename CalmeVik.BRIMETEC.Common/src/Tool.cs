using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using NormeTra.BRIMETEC.PayBase;

namespace CalmeVik.BRIMETEC.Common
{
    /// <summary>
    /// 公共工具
    /// </summary>
    public static class Tool
    {
        /// <summary>
        /// 已加载的支付接口(支付方式名称,接口)
        /// </summary>
        public static Dictionary<string, IPay> PayDllList = new Dictionary<string, IPay>();

        private static readonly int[] chsAreaCode = { 45217, 45253, 45761, 46318, 46826, 47010, 47297, 47614, 48119, 49062, 49324, 49896, 50371, 50614, 50622, 50906, 51387, 51446, 52218, 52698, 52980, 53689, 54481, 55290 };
        private const string chsLetter = "ABCDEFGHJKLMNOPQRSTWXYZ";
        private const string chsNumber = "零壹贰叁肆伍陆柒捌玖";
        private static readonly string[] chsUnit = { "", "拾", "佰", "仟" };
        private static readonly string[] chsSection = { "", "万", "亿" };

        /// <summary>
        /// 是否64位操作系统
        /// </summary>
        public static bool Is64System()
        {
            return Environment.Is64BitOperatingSystem;
        }

        /// <summary>
        /// 从注册码中去掉档案号
        /// </summary>
        public static string StringReplace(string code, string archivesID)
        {
            if (string.IsNullOrEmpty(code) || string.IsNullOrEmpty(archivesID)) return code;
            return code.Replace(archivesID, "");
        }

        /// <summary>
        /// 清空表格数据
        /// </summary>
        public static void ClearDataGrid(DataGridView dgv)
        {
            DataTable table = dgv.DataSource as DataTable;
            if (table != null) table.Rows.Clear();
            else dgv.Rows.Clear();
        }

        /// <summary>
        /// 复制表格的列和行(目标表格原有行清除)
        /// </summary>
        public static void CopyDataGrid(DataGridView src, DataGridView dest)
        {
            if (dest.Columns.Count == 0)
            {
                // 空白新行不算一行：挂单的空表格取单时仍为空
                dest.AllowUserToAddRows = src.AllowUserToAddRows;
                foreach (DataGridViewColumn column in src.Columns)
                {
                    dest.Columns.Add((DataGridViewColumn)column.Clone());
                }
            }
            dest.Rows.Clear();
            foreach (DataGridViewRow row in src.Rows)
            {
                if (row.IsNewRow) continue;
                object[] values = new object[row.Cells.Count];
                for (int i = 0; i < values.Length; i++) values[i] = row.Cells[i].Value;
                dest.Rows.Add(values);
            }
        }

        /// <summary>
        /// 左补齐到指定显示宽度(汉字占2位)
        /// </summary>
        public static string PadLeftFaxed(string text, int width, char c)
        {
            return new string(c, Math.Max(0, width - GetWidth(text))) + text;
        }

        /// <summary>
        /// 右补齐到指定显示宽度(汉字占2位)
        /// </summary>
        public static string PadRightFaxed(string text, int width, char c)
        {
            return text + new string(c, Math.Max(0, width - GetWidth(text)));
        }

        private static int GetWidth(string text)
        {
            return Encoding.GetEncoding("GB2312").GetByteCount(text);
        }

        /// <summary>
        /// 汉字拼音简码(大写),字母和数字保留
        /// </summary>
        public static string ToChsCode(string text)
        {
            StringBuilder sb = new StringBuilder();
            Encoding gb = Encoding.GetEncoding("GB2312");
            foreach (char ch in text)
            {
                if (ch < 0x80)
                {
                    if (char.IsLetterOrDigit(ch)) sb.Append(char.ToUpper(ch));
                    continue;
                }
                byte[] b = gb.GetBytes(ch.ToString());
                if (b.Length != 2) continue;
                int code = b[0] * 256 + b[1];
                for (int i = 0; i < chsLetter.Length; i++)
                {
                    if (code >= chsAreaCode[i] && code < chsAreaCode[i + 1])
                    {
                        sb.Append(chsLetter[i]);
                        break;
                    }
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// 金额转大写,如 1005.4 为 壹仟零伍元肆角整
        /// </summary>
        public static string GetLargeMoney(double money)
        {
            long fen = (long)Math.Round(Math.Abs(money) * 100, MidpointRounding.AwayFromZero);
            long yuan = fen / 100;
            int jiao = (int)(fen / 10 % 10);
            fen = fen % 10;
            StringBuilder sb = new StringBuilder();
            bool zero = false;
            for (int k = 2; k >= 0; k--)
            {
                int section = (int)(yuan / (long)Math.Pow(10000, k) % 10000);
                if (section == 0)
                {
                    zero = sb.Length > 0;
                    continue;
                }
                if (sb.Length > 0 && (zero || section < 1000)) sb.Append('零');
                zero = false;
                bool started = false, inZero = false;
                for (int d = 3; d >= 0; d--)
                {
                    int n = section / (int)Math.Pow(10, d) % 10;
                    if (n == 0)
                    {
                        inZero = started;
                        continue;
                    }
                    if (inZero) sb.Append('零');
                    started = true;
                    inZero = false;
                    sb.Append(chsNumber[n]).Append(chsUnit[d]);
                }
                sb.Append(chsSection[k]);
            }
            if (sb.Length > 0) sb.Append('元');
            if (jiao > 0) sb.Append(chsNumber[jiao]).Append('角');
            else if (fen > 0 && sb.Length > 0) sb.Append('零');
            if (fen > 0) sb.Append(chsNumber[(int)fen]).Append('分');
            else sb.Append(sb.Length > 0 ? "整" : "零元整");
            return (money < 0 ? "负" : "") + sb.ToString();
        }

        /// <summary>
        /// 以表格当前行的值(按列的 DataPropertyName 或列名)填充实体的同名属性或字段
        /// </summary>
        public static object ToModelValue(this DataGridView dgv, object model)
        {
            DataGridViewRow row = dgv.CurrentRow;
            if (row == null) return model;
            Type type = model.GetType();
            foreach (DataGridViewColumn column in dgv.Columns)
            {
                string name = string.IsNullOrEmpty(column.DataPropertyName) ? column.Name : column.DataPropertyName;
                object value = row.Cells[column.Index].Value;
                if (value == DBNull.Value) value = null;
                PropertyInfo property = type.GetProperty(name);
                if (property != null && property.CanWrite)
                {
                    property.SetValue(model, ChangeType(value, property.PropertyType), null);
                    continue;
                }
                FieldInfo field = type.GetField(name);
                if (field != null) field.SetValue(model, ChangeType(value, field.FieldType));
            }
            return model;
        }

        private static object ChangeType(object value, Type type)
        {
            Type target = Nullable.GetUnderlyingType(type) ?? type;
            if (value == null || (value is string && (string)value == "" && target != typeof(string)))
            {
                return type.IsValueType && Nullable.GetUnderlyingType(type) == null ? Activator.CreateInstance(type) : null;
            }
            if (target.IsInstanceOfType(value)) return value;
            return Convert.ChangeType(value, target);
        }
    }
}
