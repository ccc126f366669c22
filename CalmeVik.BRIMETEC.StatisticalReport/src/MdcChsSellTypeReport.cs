/*
 * Builds and displays a Crystal Reports summary of Chinese-medicine sales by category, for a date
 * range and a type chosen in a parameter group box. Show creates a new viewer and report document,
 * loads the A4 layout and applies the configured printer and paper size. It then fills the title
 * and date parameters as text, runs a stored procedure with the same range and type, and binds the
 * returned table as the report's data. Progress goes out through Completed at fixed percentages,
 * and the base class's own progress notifications are forwarded through the same event.
 */
using System.Windows.Forms;
using System;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Windows.Forms;
using CrystalDecisions.Shared;
using CalmeVik.BRIMETEC.DBUtility;
using System.Data.SqlClient;
using System.Data;
using CalmeVik.BRIMETEC.Facade;
using CalmeVik.BRIMETEC.StatisticalReport.Common;
namespace CalmeVik.BRIMETEC.StatisticalReport
{
    public class MdcChsSellTypeReport : ReportBase
    {
        public override event CompleteHandler Completed;
        private string strTitle;
        private GroupBox paramGPBControl;
        public MdcChsSellTypeReport()
        {
            strTitle = "中药分类销售报表";
            paramGPBControl = GetParametTypeDate(System.DateTime.Now.AddMonths(-1), System.DateTime.Now, false);
            // Relays progress raised by the base class to subscribers of this class's overriding
            // Completed event.
            base.Completed += new CompleteHandler(Completing);
        }
        public override string Title
        {
            get { return this.strTitle; }
        }
        public override GroupBox ParametControl
        {
            get { return this.paramGPBControl; }
            set { paramGPBControl = value; }

        }
        public override ReportType Type
        {
            get
            {
                return ReportType.Chinese;
            }
        }
        private void Completing(int present)
        {
            // This needs at least one subscriber to Completed, because with none the event field
            // is null and the call throws.
            Completed(present);
        }
        public override void Show()
        {
            Completed(0);
            CurReportViewer = new CrystalReportViewer();
            CurReportDocument = new ReportDocument();
            Completed(10);

            CurReportDocument.Load(GetReportPath(Report_PaperSize.A4) + "MdcChsSellTypeSumReport.rpt");
            CurReportViewer.ShowGroupTreeButton = false;
            CurReportViewer.DisplayGroupTree = false;
            Completed(20);
            CurReportViewer.ReportSource = CurReportDocument;
            ParameterFields parameterFields = CurReportViewer.ParameterFieldInfo;
            Completed(30);

            ConnectReports(CurReportDocument);


            #region  *********设置打印机
            // The printer is overridden only when the configured value differs from the
            // default-printer marker text; otherwise the layout's own printer stays.
            if (SysDispositionFCD.ReportPrinter != "默认打印机")
            {
                CurReportDocument.PrintOptions.PrinterName = (string)(SysDispositionFCD.ReportPrinter);
            }
            // A raw kind of -1 or less leaves the layout's paper size unchanged; any other value
            // is cast directly to PaperSize.
            if (SysDispositionFCD.A4_RawKind > -1)
                CurReportDocument.PrintOptions.PaperSize = (PaperSize)SysDispositionFCD.A4_RawKind;
            #endregion    *******设置打印机
            Completed(40);
            #region  ***********初始化报表的参数

            ParameterValues paraValues = new ParameterValues();
            ParameterDiscreteValue parameterValue = new ParameterDiscreteValue();
            parameterValue.Value = this.Title;

            ParameterDiscreteValue Start_parameterValue = new ParameterDiscreteValue();
            DateTime start = ((DateTimePicker)paramGPBControl.Controls["dtpStart"]).Value;
            // The report receives the date as display text with the time of day dropped, written
            // as year, month and day with Chinese unit characters.
            Start_parameterValue.Value = (start).Date.ToString("yyyy年MM月dd日");


            ParameterDiscreteValue End_parameterValue = new ParameterDiscreteValue();
            DateTime endDate = ((DateTimePicker)paramGPBControl.Controls["dtpEnd"]).Value;
            End_parameterValue.Value = (endDate).Date.ToString("yyyy年MM月dd日");

            Completed(45);

            ParameterDiscreteValue Type_parameterValue = new ParameterDiscreteValue();
            // The selected item must be a Bind; if nothing is selected, type is null and the
            // type.Code reads below throw.
            Bind type = ((ComboBox)paramGPBControl.Controls["cboType"]).SelectedItem as Bind;
            Type_parameterValue.Value = type.Code;
            Completed(50);

            // These names must match the parameters defined in the loaded .rpt layout.
            parameterFields["ReportTitle"].CurrentValues.Add(parameterValue);
            parameterFields["@StartDate"].CurrentValues.Add(Start_parameterValue);
            parameterFields["@EndDate"].CurrentValues.Add(End_parameterValue);


            #endregion    ********初始化报表的参数
            Completed(60);
            Completed(65);

            #region

            #region  ***********执行数据库查询
            SqlParameter par_Start = new SqlParameter("@StartDate", SqlDbType.DateTime);
            // Unlike the displayed text, the query gets the pickers' full DateTime values, time of
            // day included.
            par_Start.Value = start;
            SqlParameter par_End = new SqlParameter("@EndDate", SqlDbType.DateTime);
            par_End.Value = endDate;
            SqlParameter par_TypeCode = new SqlParameter("@TypeCode", SqlDbType.VarChar, 8);
            par_TypeCode.Value = type.Code;
            SqlParameter par_IsContanOut = new SqlParameter("@IsContanOut", SqlDbType.Bit);
            // This flag comes from system configuration, not from the parameter box.
            par_IsContanOut.Value = SysDispositionFCD.OutStorageSellReport;

            SqlParameter[] pmss = new SqlParameter[] { par_Start, par_End, par_TypeCode, par_IsContanOut };
            DataTable table = SQLHelper.ExecuteDataTable("MdcChsSellTypeSumReport", true, pmss);
            #endregion

            // The table is bound only after all parameters are set, and ShowReport runs after it.
            CurReportDocument.SetDataSource(table);
            Completed(75);
            ShowReport();
            Completed(100);
            #endregion
        }
    }
}
