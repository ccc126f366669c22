/*
 * Turns one imported spreadsheet row into a storage-entry object. There is one mapping for the
 * western-medicine grid and one for the Chinese-medicine grid. Each mapping reads cells by column
 * header, parses numbers and dates, and converts text fields to codes through
 * baseInfoFCD.GetDictionaryCode. Any failure while mapping a row becomes one of two generic
 * exceptions, chosen by how far into the file the row is. The rest of the file opens the
 * order-editing dialog for the selected tab and reloads its result, and draws the PriceState
 * column of both grids as arrows.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CalmeVik.CSharp.Ctrl;
using CalmeVik.BRIMETEC.Common;
using CalmeVik.BRIMETEC.Facade;
using CalmeVik.BRIMETEC.Model;

namespace CalmeVik.BRIMETEC.Windows.EnterStorage
{
    public partial class InStorageFrm : Form
    {
        #region 委托
        public delegate void CompleteHandler(int present);
        #endregion

        #region 私有方法

       /// <summary>
       /// 方法（西药）将Excel表格里每一行的数据转换成对象（西药）
       /// </summary>
       /// <param name="rowIndex">行数</param>
       /// <returns>一行数据</returns>
        private InStorage ToExcelInStorage(int rowIndex)
        {

            // Every parse or lookup below runs inside this try. Any exception, whether from a bad
            // number, an unparsable date or a failing lookup, is dropped and replaced by one of
            // the two messages in the catch.
            try
            {
                #region 新代码
                InStorage inStorage = new InStorage();
                {
                    // Each cell is found in two steps: the grid column's HeaderText goes to
                    // Excel_GetColIndex to get the spreadsheet column index, and that index is
                    // read at rowIndex. The grid headers must therefore match the spreadsheet
                    // headers. If a cell read returns null, Trim throws and the catch reports the
                    // row.
                    inStorage.BarCode = this.dgveInStorage.Excel_GetCellValue(rowIndex,
                        this.dgveInStorage.Excel_GetColIndex(this.dgveInStorage.Columns["BarCode"].HeaderText)).Trim();
                    inStorage.BatchNumber = this.dgveInStorage.Excel_GetCellValue(rowIndex,
                        this.dgveInStorage.Excel_GetColIndex(this.dgveInStorage.Columns["BatchNumber"].HeaderText)).Trim();
                    // int.Parse needs a whole number after trimming. For example, "12" gives 12,
                    // while "" or "3.5" throws FormatException and the row fails.
                    inStorage.Count = int.Parse(this.dgveInStorage.Excel_GetCellValue(rowIndex,
                       this.dgveInStorage.Excel_GetColIndex(this.dgveInStorage.Columns["Count"].HeaderText)).Trim());
                    inStorage.Worker = this.dgveInStorage.Excel_GetCellValue(rowIndex,
                        this.dgveInStorage.Excel_GetColIndex(this.dgveInStorage.Columns["Worker"].HeaderText)).Trim();
                    inStorage.LicenseTitle = this.dgveInStorage.Excel_GetCellValue(rowIndex,
                        this.dgveInStorage.Excel_GetColIndex(this.dgveInStorage.Columns["LicenseTitle"].HeaderText)).Trim();
                    inStorage.Name = this.dgveInStorage.Excel_GetCellValue(rowIndex,
                        this.dgveInStorage.Excel_GetColIndex(this.dgveInStorage.Columns["Name"].HeaderText)).Trim();
                    // ChsCode is derived from the already trimmed Name, so this assignment must
                    // stay after Name is set.
                    inStorage.ChsCode = Tool.ToChsCode(inStorage.Name);
                    // float.Parse follows the current culture's decimal separator, so "1.5" may
                    // fail on a machine that uses commas.
                    inStorage.Price = float.Parse(this.dgveInStorage.Excel_GetCellValue(rowIndex,
                        this.dgveInStorage.Excel_GetColIndex(this.dgveInStorage.Columns["Price"].HeaderText)).Trim());
                    inStorage.Standards = this.dgveInStorage.Excel_GetCellValue(rowIndex,
                        this.dgveInStorage.Excel_GetColIndex(this.dgveInStorage.Columns["Standards"].HeaderText)).Trim();
                    inStorage.SupervisionCode = this.dgveInStorage.Excel_GetCellValue(rowIndex,
                        this.dgveInStorage.Excel_GetColIndex(this.dgveInStorage.Columns["SupervisionCode"].HeaderText)).Trim();
                    inStorage.Location = this.dgveInStorage.Excel_GetCellValue(rowIndex,
                        this.dgveInStorage.Excel_GetColIndex(this.dgveInStorage.Columns["Location"].HeaderText)).Trim();
                    string proDate = this.dgveInStorage.Excel_GetCellValue(rowIndex,
                        this.dgveInStorage.Excel_GetColIndex(this.dgveInStorage.Columns["ProductionDate"].HeaderText)).Trim();
                    // A blank date falls back to DEFALT_DATE. A non-blank text that DateTime.Parse
                    // cannot read throws instead, so a wrongly formatted date fails the whole row
                    // rather than taking the default.
                    if (proDate != "")
                    {
                        inStorage.ProductionDate = DateTime.Parse(proDate);
                    }
                    else
                    {
                        inStorage.ProductionDate = DateTime.Parse(DEFALT_DATE);
                    }
                    string effDate = this.dgveInStorage.Excel_GetCellValue(rowIndex,
                         this.dgveInStorage.Excel_GetColIndex(this.dgveInStorage.Columns["EffectiveDate"].HeaderText)).Trim();

                    if (effDate != "")
                    {
                        inStorage.EffectiveDate = DateTime.Parse(effDate);
                    }
                    else
                    {
                        inStorage.EffectiveDate = DateTime.Parse(DEFALT_DATE);
                    }
                    string intDate = this.dgveInStorage.Excel_GetCellValue(rowIndex,
                       this.dgveInStorage.Excel_GetColIndex(this.dgveInStorage.Columns["InDate"].HeaderText)).Trim();

                    if (intDate != "")
                    {
                        inStorage.InDate = DateTime.Parse(intDate);
                    }
                    else
                    {
                        inStorage.InDate = DateTime.Parse(DEFALT_DATE);
                    }

                    string unit = this.dgveInStorage.Excel_GetCellValue(rowIndex,
                       this.dgveInStorage.Excel_GetColIndex(this.dgveInStorage.Columns["Unit"].HeaderText)).Trim();
                    // Unit, DrugForm, ProductionFactory and SupplyFactory have no blank check.
                    // Their trimmed text, empty or not, is passed straight to the dictionary
                    // lookup with the 'X' category and the key shown.
                    inStorage.UnitCode = this.baseInfoFCD.GetDictionaryCode('X', "DW", unit);


                    string drugForm = this.dgveInStorage.Excel_GetCellValue(rowIndex,
                       this.dgveInStorage.Excel_GetColIndex(this.dgveInStorage.Columns["DrugForm"].HeaderText)).Trim();
                    inStorage.DrugFormCode = this.baseInfoFCD.GetDictionaryCode('X', "JX", drugForm);


                    string proFactory = this.dgveInStorage.Excel_GetCellValue(rowIndex,
                       this.dgveInStorage.Excel_GetColIndex(this.dgveInStorage.Columns["ProductionFactory"].HeaderText)).Trim();
                    inStorage.ProductionFactoryCode = this.baseInfoFCD.GetDictionaryCode('X', "SC", proFactory);


                    string supFactory = this.dgveInStorage.Excel_GetCellValue(rowIndex,
                       this.dgveInStorage.Excel_GetColIndex(this.dgveInStorage.Columns["SupplyFactory"].HeaderText)).Trim();
                    inStorage.SupplyFactoryCode = this.baseInfoFCD.GetDictionaryCode('X', "GY", supFactory);


                    string chsType = this.dgveInStorage.Excel_GetCellValue(rowIndex,
                       this.dgveInStorage.Excel_GetColIndex(this.dgveInStorage.Columns["Type"].HeaderText)).Trim();
                    // Type is the one lookup field with its own blank rule. An empty cell stores
                    // the fixed code "000000" without calling the dictionary; any other text is
                    // looked up.
                    if (chsType == "")
                    {
                        inStorage.TypeCode = "000000";
                    }
                    else
                    {
                        inStorage.TypeCode = this.baseInfoFCD.GetDictionaryCode('X', "FL", chsType);
                    }
                }
                #endregion
                return inStorage;
            }
            catch
            {
                // The message depends only on the row index. For example, a failure at rowIndex 3
                // reports the file as invalid and the import as failed, while a failure at
                // rowIndex 25 reports the import as cancelled.
                if (rowIndex < 10)
                    throw new Exception("该入库文件无效，导入失败！");
                else
                    throw new Exception("入库文件导入操作已经取消！");
            }
        }

        /// <summary>
        /// 方法（中药）将Excel表格里每一行的数据转换成对象
        /// </summary>
        /// <param name="rowIndex">行数</param>
        /// <returns>一行数据</returns>
        private InChsStorage ToExcelInChsStorage(int rowIndex)
        {
            // Works like the western-medicine mapping, but reads dgveInChsStorage and fills an
            // InChsStorage. Most lookups here pass 'Z' as the category.
            try
            {
                #region 新代码
                InChsStorage inChsStorage = new InChsStorage();
                {
                    inChsStorage.ChsMdcID = this.dgveInChsStorage.Excel_GetCellValue(rowIndex,
                        this.dgveInChsStorage.Excel_GetColIndex(this.dgveInChsStorage.Columns["ChsMdcID"].HeaderText)).Trim();
                    // Count must be a plain integer after trimming. For example, "" or "2.0"
                    // throws and the row fails through the catch below.
                    inChsStorage.Count = int.Parse(this.dgveInChsStorage.Excel_GetCellValue(rowIndex,
                        this.dgveInChsStorage.Excel_GetColIndex(this.dgveInChsStorage.Columns["Count"].HeaderText)).Trim());
                    inChsStorage.Worker = this.dgveInChsStorage.Excel_GetCellValue(rowIndex,
                        this.dgveInChsStorage.Excel_GetColIndex(this.dgveInChsStorage.Columns["Worker"].HeaderText)).Trim();
                    inChsStorage.Name = this.dgveInChsStorage.Excel_GetCellValue(rowIndex,
                        this.dgveInChsStorage.Excel_GetColIndex(this.dgveInChsStorage.Columns["Name"].HeaderText)).Trim();
                    inChsStorage.Price = float.Parse(this.dgveInChsStorage.Excel_GetCellValue(rowIndex,
                        this.dgveInChsStorage.Excel_GetColIndex(this.dgveInChsStorage.Columns["Price"].HeaderText)).Trim());
                    inChsStorage.Standards = this.dgveInChsStorage.Excel_GetCellValue(rowIndex,
                        this.dgveInChsStorage.Excel_GetColIndex(this.dgveInChsStorage.Columns["Standards"].HeaderText)).Trim();
                    inChsStorage.Location = this.dgveInChsStorage.Excel_GetCellValue(rowIndex,
                        this.dgveInChsStorage.Excel_GetColIndex(this.dgveInChsStorage.Columns["Location"].HeaderText)).Trim();
                    // Must come after Name is read, since ChsCode is built from it.
                    inChsStorage.ChsCode = Tool.ToChsCode(inChsStorage.Name);
                    string intDate = this.dgveInChsStorage.Excel_GetCellValue(rowIndex,
                      this.dgveInChsStorage.Excel_GetColIndex(this.dgveInChsStorage.Columns["InDate"].HeaderText)).Trim();

                    // A blank InDate takes DEFALT_DATE. Text that does not parse throws and fails
                    // the row.
                    if (intDate != "")
                    {
                        inChsStorage.InDate = DateTime.Parse(intDate);
                    }
                    else
                    {
                        inChsStorage.InDate = DateTime.Parse(DEFALT_DATE);
                    }

                    string unit = this.dgveInChsStorage.Excel_GetCellValue(rowIndex,
                       this.dgveInChsStorage.Excel_GetColIndex(this.dgveInChsStorage.Columns["Unit"].HeaderText)).Trim();
                    inChsStorage.UnitCode = this.baseInfoFCD.GetDictionaryCode('Z', "DW", unit);


                    string proArea = this.dgveInChsStorage.Excel_GetCellValue(rowIndex,
                       this.dgveInChsStorage.Excel_GetColIndex(this.dgveInChsStorage.Columns["ProductionArea"].HeaderText)).Trim();
                    // ProductionArea is looked up without a blank check, so an empty cell still
                    // goes to GetDictionaryCode.
                    inChsStorage.ProductionAreaCode = this.baseInfoFCD.GetDictionaryCode('Z', "CD", proArea);

                    string supFactory = this.dgveInChsStorage.Excel_GetCellValue(rowIndex,
                       this.dgveInChsStorage.Excel_GetColIndex(this.dgveInChsStorage.Columns["SupplyFactory"].HeaderText)).Trim();
                    inChsStorage.SupplyFactoryCode = this.baseInfoFCD.GetDictionaryCode('Z', "GY", supFactory);

                    string chsType = this.dgveInChsStorage.Excel_GetCellValue(rowIndex,
                       this.dgveInChsStorage.Excel_GetColIndex(this.dgveInChsStorage.Columns["Type"].HeaderText)).Trim();
                    // As in the western mapping, an empty Type gives "000000" and skips the
                    // lookup.
                    if (chsType == "")
                    {
                        inChsStorage.TypeCode = "000000";
                    }
                    else
                    {
                        inChsStorage.TypeCode = this.baseInfoFCD.GetDictionaryCode('Z', "FL", chsType);
                    }
                    inChsStorage.BatchNumber = this.dgveInChsStorage.Excel_GetCellValue(rowIndex,
                       this.dgveInChsStorage.Excel_GetColIndex(this.dgveInChsStorage.Columns["BatchNumber"].HeaderText)).Trim();
                    string effDate = this.dgveInChsStorage.Excel_GetCellValue(rowIndex,
                        this.dgveInChsStorage.Excel_GetColIndex(this.dgveInChsStorage.Columns["EffectiveDate"].HeaderText)).Trim();
                    if (effDate != "")
                    {
                        // For a non-null string, Convert.ToDateTime parses the same way as
                        // DateTime.Parse. A blank cell still takes DEFALT_DATE and bad text still
                        // throws.
                        inChsStorage.EffectiveDate = Convert.ToDateTime(effDate);
                    }
                    else
                    {
                        inChsStorage.EffectiveDate = Convert.ToDateTime(DEFALT_DATE);
                    }
                    string proDate = this.dgveInChsStorage.Excel_GetCellValue(rowIndex,
                        this.dgveInChsStorage.Excel_GetColIndex(this.dgveInChsStorage.Columns["ProductionDate"].HeaderText)).Trim();
                    if (proDate != "")
                    {
                        inChsStorage.ProductionDate = Convert.ToDateTime(proDate);
                    }
                    else
                    {
                        inChsStorage.ProductionDate = Convert.ToDateTime(DEFALT_DATE);
                    }
                    string proFactory = this.dgveInChsStorage.Excel_GetCellValue(rowIndex,
                      this.dgveInChsStorage.Excel_GetColIndex(this.dgveInChsStorage.Columns["ProductionFactory"].HeaderText)).Trim();
                    inChsStorage.ProductionFactoryCode = this.baseInfoFCD.GetDictionaryCode('X', "SC", proFactory);
                }
                #endregion
                return inChsStorage;
            }
            catch
            {
                // The same threshold as in the western mapping: failures at indices 0 to 9 are
                // reported as an invalid file, and later ones as a cancelled import.
                if (rowIndex < 10)
                    throw new Exception("该入库文件无效，导入失败！");
                else
                    throw new Exception("入库文件导入操作已经取消！");
            }
        }

        /// <summary>
        /// 编辑订单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnEditOrder_Click(object sender, EventArgs e)
        {
            // This first instance is the fallback. If the selected tab's name matches neither
            // case, the dialog opens with true and the text of txtId.
            InStorageOrder form=new InStorageOrder(true,txtId.Text);
            // The tab name sets the first constructor argument: "tabMdcPage" gives true and
            // "tabChsMdcPage" gives false. Both cases pass the same txtId.Text.
            switch (this.tbcMedicine.SelectedTab.Name)
            {
                case "tabMdcPage":
                    form = new InStorageOrder(true, txtId.Text);
                    break;

                case "tabChsMdcPage":
                    form = new InStorageOrder(false, txtId.Text);
                    break;

            }
            // The grid is reloaded only when the dialog returns OK. ShowData then receives the
            // dialog's CurMdcInVouchersView and lblIsIn is hidden; any other result leaves the
            // form as it was.
            if (form.ShowDialog() == DialogResult.OK)
            {
                ShowData(form.CurMdcInVouchersView);
                lblIsIn.Visible = false;
            }
        }
        #endregion

        /// <summary>
        /// Only the PriceState column is changed. A value of 0 or "" shows "--" in black, 1 shows
        /// "↑" in red and -1 shows "↓" in green. Any other value is displayed as it is.
        /// </summary>
        private void dgveInStorage_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (this.dgveInStorage.Columns[e.ColumnIndex].Name == "PriceState")
            {
                e.CellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                // object.Equals matches only a boxed Int32 equal to 0, or the empty string. A 0
                // stored as long or decimal does not match here. The non-short-circuit | evaluates
                // both checks, which has no side effect.
                if (object.Equals(e.Value,0) | object.Equals(e.Value,""))
                {
                    e.Value = "--";
                    e.CellStyle.ForeColor = Color.Black;
                }
                // The checks run one after another, not as else-ifs. Once a value has become "--",
                // it no longer equals 1 or -1, so at most one mapping applies per cell.
                if (object.Equals(e.Value, 1))
                {
                    e.Value = "↑";
                    e.CellStyle.ForeColor = Color.Red;
                }
                if (object.Equals(e.Value, -1))
                {
                    e.Value = "↓";
                    e.CellStyle.ForeColor = Color.Green;
                }
            }
        }

        /// <summary>
        /// Same PriceState display rules as the western grid, applied to dgveInChsStorage.
        /// </summary>
        private void dgveInChsStorage_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (this.dgveInChsStorage.Columns[e.ColumnIndex].Name == "PriceState")
            {
                e.CellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                // The match depends on the boxed type, as above: only an Int32 0 or an empty
                // string becomes "--".
                if (object.Equals(e.Value, 0) | object.Equals(e.Value, ""))
                {
                    e.Value = "--";
                    e.CellStyle.ForeColor = Color.Black;
                }
                // Only a boxed Int32 1 becomes the red up arrow. A value already turned into "--"
                // above cannot match here.
                if (object.Equals(e.Value, 1))
                {
                    e.Value = "↑";
                    e.CellStyle.ForeColor = Color.Red;
                }
                if (object.Equals(e.Value, -1))
                {
                    e.Value = "↓";
                    e.CellStyle.ForeColor = Color.Green;
                }
            }
        }
    }
}
