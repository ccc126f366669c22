// Stands in for DataGridExtend of the maker's control library CalmeVik.CSharp.Ctrl (not available):
// a grid that exports to Excel (.xls, through the NuGet package NPOI) or CSV and reads an Excel sheet back.
using System;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;

namespace CalmeVik.CSharp.Ctrl
{
    public class DataGridExtend : DataGridView
    {
        public delegate void CompleteHandler(int present);
        /// <summary>
        /// 导出进度（百分比）
        /// </summary>
        public event CompleteHandler ExcelCompelete;

        /// <summary>
        /// The sheet read by ExecleDs, for Excel_GetColIndex and Excel_GetCellValue.
        /// </summary>
        DataTable excelTable;

        public DataGridExtend()
        {
        }

        public DataGridExtend(IContainer container)
        {
            container.Add(this);
        }

        /// <summary>
        /// 选择保存的文件（.xls 或 .csv）
        /// </summary>
        public bool IsSaveFile(out string fileName, string defaultFileName)
        {
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Title = "导出";
            sfd.Filter = "Excel文件(*.xls)|*.xls|CSV文件(*.csv)|*.csv";
            sfd.FileName = defaultFileName;
            sfd.RestoreDirectory = true;
            bool ok = sfd.ShowDialog() == DialogResult.OK;
            fileName = ok ? sfd.FileName : "";
            return ok;
        }

        /// <summary>
        /// 导出表格的可见列
        /// </summary>
        public void ToExcel(string defaultFileName, Form owner)
        {
            string fileName;
            if (!IsSaveFile(out fileName, defaultFileName)) return;
            if (fileName.EndsWith(".csv", StringComparison.OrdinalIgnoreCase))
                ToCSV(GridTable(), fileName, owner);
            else
                ToExcel(GridTable(), fileName, owner);
        }

        /// <summary>
        /// The visible data columns in display order; numbers stay numbers (except NumTextColumn), the rest as shown.
        /// </summary>
        DataTable GridTable()
        {
            DataTable table = new DataTable();
            DataGridViewColumn[] columns = new DataGridViewColumn[Columns.Count];
            Columns.CopyTo(columns, 0);
            Array.Sort(columns, (a, b) => a.DisplayIndex.CompareTo(b.DisplayIndex));
            foreach (DataGridViewColumn column in columns)
            {
                if (!column.Visible || column is DataGridViewImageColumn || column is DataGridViewButtonColumn) continue;
                table.Columns.Add(column.Name, typeof(object)).Caption = column.HeaderText;
            }
            foreach (DataGridViewRow row in Rows)
            {
                if (row.IsNewRow) continue;
                DataRow dr = table.NewRow();
                foreach (DataColumn dc in table.Columns)
                {
                    DataGridViewCell cell = row.Cells[dc.ColumnName];
                    dr[dc] = IsNumber(cell.Value) && !(cell.OwningColumn is NumTextColumn) ? cell.Value : cell.FormattedValue;
                }
                table.Rows.Add(dr);
            }
            return table;
        }

        static bool IsNumber(object value)
        {
            return value is int || value is long || value is short || value is byte || value is float || value is double || value is decimal;
        }

        void Completing(int present)
        {
            if (ExcelCompelete != null) ExcelCompelete(present);
        }

        /// <summary>
        /// 导出到Excel文件（.xls）
        /// </summary>
        public void ToExcel(DataTable table, string fileName, Form owner)
        {
            Cursor cursor = owner.Cursor;
            try
            {
                owner.Cursor = Cursors.WaitCursor;
                HSSFWorkbook book = new HSSFWorkbook();
                ISheet sheet = book.CreateSheet("Sheet1");
                IRow head = sheet.CreateRow(0);
                for (int c = 0; c < table.Columns.Count; c++)
                    head.CreateCell(c).SetCellValue(table.Columns[c].Caption);
                for (int r = 0; r < table.Rows.Count; r++)
                {
                    IRow row = sheet.CreateRow(r + 1);
                    for (int c = 0; c < table.Columns.Count; c++)
                    {
                        object value = table.Rows[r][c];
                        if (IsNumber(value))
                            row.CreateCell(c).SetCellValue(Convert.ToDouble(value));
                        else if (value != null && value != DBNull.Value)
                            row.CreateCell(c).SetCellValue(Text(value));
                    }
                    Completing((r + 1) * 100 / table.Rows.Count);
                }
                using (FileStream fs = new FileStream(fileName, FileMode.Create, FileAccess.Write))
                {
                    book.Write(fs);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(owner, ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                owner.Cursor = cursor;
                Completing(100);
            }
        }

        /// <summary>
        /// 导出到CSV文件
        /// </summary>
        public void ToCSV(DataTable table, string fileName, Form owner)
        {
            Cursor cursor = owner.Cursor;
            try
            {
                owner.Cursor = Cursors.WaitCursor;
                using (StreamWriter sw = new StreamWriter(fileName, false, new UTF8Encoding(true)))
                {
                    string[] fields = new string[table.Columns.Count];
                    for (int c = 0; c < fields.Length; c++)
                        fields[c] = CsvField(table.Columns[c].Caption);
                    sw.WriteLine(string.Join(",", fields));
                    for (int r = 0; r < table.Rows.Count; r++)
                    {
                        for (int c = 0; c < fields.Length; c++)
                            fields[c] = CsvField(Text(table.Rows[r][c]));
                        sw.WriteLine(string.Join(",", fields));
                        Completing((r + 1) * 100 / table.Rows.Count);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(owner, ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                owner.Cursor = cursor;
                Completing(100);
            }
        }

        /// <summary>
        /// Dates as yyyy-MM-dd (with the time when there is one), the rest as text.
        /// </summary>
        static string Text(object value)
        {
            if (value is DateTime)
                return ((DateTime)value).ToString(((DateTime)value).TimeOfDay == TimeSpan.Zero ? "yyyy-MM-dd" : "yyyy-MM-dd HH:mm:ss");
            return Convert.ToString(value, CultureInfo.CurrentCulture);
        }

        static string CsvField(string text)
        {
            if (text.IndexOfAny(new char[] { ',', '"', '\r', '\n' }) < 0) return text;
            return "\"" + text.Replace("\"", "\"\"") + "\"";
        }

        /// <summary>
        /// 读取Excel文件的第一张表：首行为列名，其余为数据（文本）；失败返回null
        /// </summary>
        public DataTable ExecleDs(string fileName)
        {
            try
            {
                IWorkbook book;
                using (FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    book = WorkbookFactory.Create(fs);
                }
                ISheet sheet = book.GetSheetAt(0);
                IRow head = sheet.GetRow(sheet.FirstRowNum);
                DataTable table = new DataTable();
                for (int c = 0; head != null && c < head.LastCellNum; c++)
                {
                    string name = CellText(head.GetCell(c));
                    table.Columns.Add(name == "" || table.Columns.Contains(name) ? "Column" + (c + 1) : name, typeof(string));
                }
                for (int r = sheet.FirstRowNum + 1; r <= sheet.LastRowNum; r++)
                {
                    IRow row = sheet.GetRow(r);
                    if (row == null) continue;
                    DataRow dr = table.NewRow();
                    bool blank = true;
                    for (int c = 0; c < table.Columns.Count; c++)
                    {
                        string text = CellText(row.GetCell(c));
                        dr[c] = text;
                        blank = blank && text == "";
                    }
                    if (!blank) table.Rows.Add(dr);
                }
                excelTable = table;
                return table;
            }
            catch
            {
                return null;
            }
        }

        static string CellText(ICell cell)
        {
            if (cell == null) return "";
            CellType type = cell.CellType == CellType.Formula ? cell.CachedFormulaResultType : cell.CellType;
            switch (type)
            {
                case CellType.Numeric:
                    if (DateUtil.IsCellDateFormatted(cell))
                        return DateTime.FromOADate(cell.NumericCellValue).ToString("yyyy-MM-dd");
                    return ((decimal)cell.NumericCellValue).ToString(CultureInfo.CurrentCulture);
                case CellType.String:
                    return cell.StringCellValue;
                case CellType.Boolean:
                    return cell.BooleanCellValue.ToString();
                default:
                    return "";
            }
        }

        /// <summary>
        /// 列名所在的列号，无此列为-1
        /// </summary>
        public int Excel_GetColIndex(string headerText)
        {
            return excelTable == null ? -1 : excelTable.Columns.IndexOf(headerText);
        }

        /// <summary>
        /// 第rowIndex条数据的第colIndex列
        /// </summary>
        public string Excel_GetCellValue(int rowIndex, int colIndex)
        {
            return excelTable.Rows[rowIndex][colIndex].ToString();
        }

        /// <summary>
        /// 关闭读取的Excel表
        /// </summary>
        public void Excel_Close()
        {
            excelTable = null;
        }
    }
}
