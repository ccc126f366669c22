/*
 * Builds and shows a Crystal Reports chart of settlement ways over all medicine types, which the
 * query receives as @MdcType "*". The constructor creates a date-range parameter group box and
 * relays the base class's Completed progress through Completing. Show loads PayWayReport.rpt into
 * a new viewer and document, connects it and applies the configured printer and paper size. It
 * then sets the title, date and company parameters and binds the table SQLHelper returns for
 * "PayWayReport". ShowReport runs last, and Completed is raised with percentages from 0 to 100
 * along the way.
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
    /// 结算方式统计图
    /// </summary>
    public class PayWayReport : ReportBase
    {
        /// <summary>
        /// Set in the constructor and returned by Title, which Show uses as the ReportTitle
        /// parameter value.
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
        public PayWayReport()
        {
            strTitle = "结算方式统计图报表";
            // The default range is one month back to now, and both ends keep the current time of
            // day.
            paramGPBControl = GetParametDate(System.DateTime.Now.AddMonths(-1), System.DateTime.Now);
            // This class's Completed event is separate from the base one, so this relay is what
            // lets base progress reach this class's subscribers.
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
            // A replacement group box must contain DateTimePicker controls named dtpStart and
            // dtpEnd, because Show looks them up by those names and casts them.
            get { return paramGPBControl; ; }
            set { paramGPBControl = value; }
        }

        /// <summary>
        /// 报表类型
        /// </summary>
        public override ReportType Type
        {
            get { return ReportType.Registered; }
        }

        /// <summary>
        /// 加载进度条
        /// </summary>
        /// <param name="present"></param>
        void Completing(int present)
        {
            // Raising is skipped when no handler is attached.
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
            // New viewer and document objects on each call mean the parameter values added below
            // start from a freshly loaded report.
            CurReportViewer = new CrystalReportViewer();
            CurReportDocument = new ReportDocument();
            if (Completed != null)
                Completed(10);//给进度赋值

            //读取报表文件
            CurReportDocument.Load(GetReportPath(Report_PaperSize.BRIMETEC) + "PayWayReport.rpt");

            CurReportViewer.ShowGroupTreeButton = false;
            CurReportViewer.DisplayGroupTree = false;

            if (Completed != null)
                Completed(20);//给进度赋值

            CurReportViewer.ReportSource = CurReportDocument;
            // The collection is taken after ReportSource is assigned, so it holds the loaded
            // report's parameters.
            ParameterFields rptParameterFields = CurReportViewer.ParameterFieldInfo;

            if (Completed != null)
                Completed(30);//给进度赋值

            //连接报表
            base.ConnectReports(CurReportDocument);
            // Only a configured printer name other than the literal "默认打印机" replaces the report's
            // printer.
            if (SysDispositionFCD.ReportPrinter != "默认打印机")
            {
                CurReportDocument.PrintOptions.PrinterName = SysDispositionFCD.ReportPrinter;
            }
            // A value of -1 or less keeps the report's paper size; a larger value is cast to the
            // PaperSize enum.
            if (SysDispositionFCD.A4_RawKind > -1)
                CurReportDocument.PrintOptions.PaperSize = (CrystalDecisions.Shared.PaperSize)SysDispositionFCD.A4_RawKind;

            if (Completed != null)
                Completed(40);//给进度赋值

            //报表标题
            ParameterValues report_Title = new ParameterValues();
            ParameterDiscreteValue report_TitleValue = new ParameterDiscreteValue();
            report_TitleValue.Value = Title;

            ParameterDiscreteValue stratDate = new ParameterDiscreteValue();
            DateTime start = ((DateTimePicker)paramGPBControl.Controls["dtpStart"]).Value;
            // The report parameter shows only the date part as text; the time of day is dropped
            // here but not in the query parameters.
            stratDate.Value = start.Date.ToString("yyyy年MM月dd日");

            ParameterDiscreteValue endDate = new ParameterDiscreteValue();
            DateTime end = ((DateTimePicker)paramGPBControl.Controls["dtpEnd"]).Value;
            endDate.Value = end.Date.ToString("yyyy年MM月dd日");
            if (Completed != null)
                Completed(50);//给进度赋值

            ParameterDiscreteValue mdcTypeValue = new ParameterDiscreteValue();
            // "*" is only passed as the @MdcType query parameter and never added to the report's
            // parameters.
            mdcTypeValue.Value = "*";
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

            // The picker values go to the query unchanged, including their time of day.
            SqlParameter StartDate = new SqlParameter("@StartDate", SqlDbType.DateTime);
            StartDate.Value = start;
            SqlParameter EndDate = new SqlParameter("@EndDate", SqlDbType.DateTime);
            EndDate.Value = end;
            SqlParameter mdcType = new SqlParameter("@MdcType", SqlDbType.Char);
            mdcType.Value = mdcTypeValue.Value;
            SqlParameter isContanOut = new SqlParameter("@IsContanOut", SqlDbType.Bit);
            // Whether out-storage sales count comes from the OutStorageSellReport setting, sent as
            // a Bit.
            isContanOut.Value = SysDispositionFCD.OutStorageSellReport;
            SqlParameter[] spBase = { StartDate, EndDate, mdcType, isContanOut };

            // The drug-only settlement report uses this same name and parameter list, with
            // @MdcType "X" in place of "*".
            CurReportDocument.SetDataSource(SQLHelper.ExecuteDataTable(
                                   "PayWayReport"
                                   , true
                                   , spBase));
            
            if (Completed != null)
                Completed(75);//给进度赋值
            // ShowReport is called after SetDataSource so that the report is shown with its data.
            ShowReport();
            
            if (Completed != null)
                Completed(100);//给进度赋值
        }      
    }
}
