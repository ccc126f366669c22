/*
 * Builds and shows a Crystal Reports chart of settlement ways, with the medicine type sent to the
 * data query fixed to "X". The constructor creates a date-range parameter group box and hooks the
 * base class's Completed event so that its progress is relayed to this class's subscribers. Show
 * loads MdcPayWayReport.rpt into a new viewer and document and applies printer settings. It then
 * fills the title, date and company report parameters, binds the table SQLHelper returns for
 * "PayWayReport", and calls ShowReport last. Along the way it raises Completed with rising
 * percentages from 0 to 100.
 */
using System;
using System.Windows.Forms;
using CalmeVik.BRIMETEC.StatisticalReport.Common;
using CrystalDecisions.Shared;
using CalmeVik.BRIMETEC.DBUtility;
using CrystalDecisions.CrystalReports.Engine;
using System.Data.SqlClient;
using CrystalDecisions.Windows.Forms;
using System.Data;
using CalmeVik.BRIMETEC.Facade;

namespace CalmeVik.BRIMETEC.StatisticalReport
{
    /// <summary>
    /// 药品结算方式统计图
    /// </summary>
    public class MdcPayWayReport : ReportBase
    {
        /// <summary>
        /// Set once in the constructor; Title returns it, and Show passes it as the ReportTitle
        /// parameter.
        /// </summary>
        private string strTitle;
        /// <summary>
        /// Holds the dtpStart and dtpEnd pickers that Show reads the date range from.
        /// </summary>
        private GroupBox paramGPBControl;

        /// <summary>
        /// 进度事件
        /// </summary>
        public override event CompleteHandler Completed;

        /// <summary>
        /// 控件初始化
        /// </summary>
        public MdcPayWayReport()
        {
            strTitle = "药品结算方式统计图报表";
            // The default range runs from one month back to now, and both ends keep the current
            // time of day.
            paramGPBControl = GetParametDate(System.DateTime.Now.AddMonths(-1), System.DateTime.Now);
            // This class declares its own Completed event, so progress raised on the base event
            // would reach no one here without this relay through Completing.
            base.Completed += new CompleteHandler(Completing);           
        }

        /// <summary>
        /// 报表标题
        /// </summary>
        public override string Title
        {
            get { return strTitle; }
        }
       
        /// <summary>
        /// 报表参数界面
        /// </summary>
        public override GroupBox ParametControl
        {
            // A group box set through this property replaces the default one, so it must contain
            // DateTimePicker controls named dtpStart and dtpEnd, or Show fails when it reads them.
            get { return paramGPBControl; ; }
            set { paramGPBControl = value; }
        }

        /// <summary>
        /// 报表类型
        /// </summary>
        public override ReportType Type
        {
            get { return ReportType.ReturnMdc; }
        }

        /// <summary>
        /// 加载进度条
        /// </summary>
        /// <param name="present"></param>
        void Completing(int present)
        {
            // The null check skips raising when nothing has subscribed to this class's event.
            if (Completed != null)
                Completed(present);//给进度赋值
        }

        /// <summary>
        /// 加载窗口
        /// </summary>
        public override void Show()
        {
            if (Completed != null)
                Completed(0);//给进度赋值
            // A fresh viewer and document are made on every call, so parameter values added below
            // never pile up on a report from an earlier call.
            CurReportViewer = new CrystalReportViewer();
            CurReportDocument = new ReportDocument();
            if (Completed != null)
                Completed(10);//给进度赋值

            //读取报表文件
            CurReportDocument.Load(GetReportPath(Report_PaperSize.BRIMETEC) + "MdcPayWayReport.rpt");

            // Both the group tree and its toolbar button are hidden, so the tree cannot be
            // reopened.
            CurReportViewer.ShowGroupTreeButton = false;
            CurReportViewer.DisplayGroupTree = false;

            if (Completed != null)
                Completed(20);//给进度赋值

            CurReportViewer.ReportSource = CurReportDocument;
            // The parameter collection is read after ReportSource is set, so the values added
            // below are set on the loaded .rpt's parameters.
            ParameterFields rptParameterFields = CurReportViewer.ParameterFieldInfo;

            if (Completed != null)
                Completed(30);//给进度赋值

            //连接报表
            base.ConnectReports(CurReportDocument);
            // The configured printer name is compared with the literal "默认打印机"; only a different
            // name overrides the report's printer.
            if (SysDispositionFCD.ReportPrinter != "默认打印机")
            {
                CurReportDocument.PrintOptions.PrinterName = SysDispositionFCD.ReportPrinter;
            }
            // A value of -1 or less leaves the report's own paper size; any other value is cast
            // straight to the PaperSize enum.
            if(SysDispositionFCD.A4_RawKind>-1)
            CurReportDocument.PrintOptions.PaperSize = (CrystalDecisions.Shared.PaperSize)SysDispositionFCD.A4_RawKind;

            if (Completed != null)
                Completed(40);//给进度赋值

            //报表标题
            ParameterValues report_Title = new ParameterValues();
            ParameterDiscreteValue report_TitleValue = new ParameterDiscreteValue();
            report_TitleValue.Value = Title;

            ParameterDiscreteValue stratDate = new ParameterDiscreteValue();
            // The cast fails if the group box has no control of this name or it is not a
            // DateTimePicker.
            DateTime start = ((DateTimePicker)paramGPBControl.Controls["dtpStart"]).Value;
            // The report shows only the date, formatted as four-digit year, two-digit month and
            // two-digit day with the Chinese unit characters between them.
            stratDate.Value = start.Date.ToString("yyyy年MM月dd日");

            ParameterDiscreteValue endDate = new ParameterDiscreteValue();
            DateTime end = ((DateTimePicker)paramGPBControl.Controls["dtpEnd"]).Value;
            endDate.Value = end.Date.ToString("yyyy年MM月dd日");
            if (Completed != null)
                Completed(50);//给进度赋值

            // This value is not added to any report parameter; it is used only as the value of the
            // @MdcType query parameter below.
            ParameterDiscreteValue mdcTypeValue = new ParameterDiscreteValue();
            //西药
            mdcTypeValue.Value = "X";
            rptParameterFields["ReportTitle"].CurrentValues.Add(report_TitleValue);
            rptParameterFields["@StartDate"].CurrentValues.Add(stratDate);
            rptParameterFields["@EndDate"].CurrentValues.Add(endDate);
            
            if (Completed != null)
                Completed(60);//给进度赋值

            ParameterDiscreteValue companyValue = new ParameterDiscreteValue();
            companyValue.Value = CompanyName;

            rptParameterFields["Company"].CurrentValues.Add(companyValue);
            if (Completed != null)
                Completed(65);//给进度赋值

            // The query parameters carry the picker values unchanged, time of day included, while
            // the report parameters above show only the dates.
            SqlParameter StartDate = new SqlParameter("@StartDate", SqlDbType.DateTime);
            StartDate.Value = start;
            SqlParameter EndDate = new SqlParameter("@EndDate", SqlDbType.DateTime);
            EndDate.Value = end;
            SqlParameter mdcType = new SqlParameter("@MdcType", SqlDbType.Char);
            mdcType.Value = mdcTypeValue.Value;
            // Whether out-storage sales are counted comes from the OutStorageSellReport setting
            // and is sent as a Bit.
            SqlParameter isContanOut = new SqlParameter("@IsContanOut", SqlDbType.Bit);
            isContanOut.Value = SysDispositionFCD.OutStorageSellReport;
            SqlParameter[] spBase = { StartDate, EndDate, mdcType, isContanOut };

            // The same "PayWayReport" name and parameter list are used by the general settlement
            // report; only the @MdcType value differs.
            CurReportDocument.SetDataSource(SQLHelper.ExecuteDataTable(
                                   "PayWayReport"
                                   , true
                                   , spBase));
            if (Completed != null)
                Completed(75);//给进度赋值
            // ShowReport runs only after the data source is set, so the viewer shows the filled
            // report.
            ShowReport();
           
            if (Completed != null)
                Completed(100);//给进度赋值
        }      
    }
}
