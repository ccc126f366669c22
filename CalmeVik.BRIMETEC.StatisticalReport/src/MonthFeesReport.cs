/*
 * Builds the outpatient monthly fee report. The constructor prepares a date-range box that
 * defaults to the past year and hooks the base class's progress event. Show loads
 * MonthItemFeesReport.rpt, passes it to ConnectReports, applies the configured printer, fills the
 * title, date and company parameters, and binds a table of ItemFees.Pay summed per year and month.
 * Progress comes both from Show's direct calls and from the base class through Completing. Show
 * needs DateTimePickers named dtpStart and dtpEnd inside paramGPBControl.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using CalmeVik.BRIMETEC.DBUtility;
using CalmeVik.BRIMETEC.StatisticalReport.Common;

namespace CalmeVik.BRIMETEC.StatisticalReport
{
    /// <summary>
    /// 门诊月收费统计报表
    /// </summary>
    public class MonthFeesReport : ReportBase
    {


        #region 变量区域

        /// <summary>
        /// Backing delegate for Completed. It is null until a handler subscribes, and Show calls it
        /// unchecked, so subscribe before Show runs.
        /// </summary>
        private CompleteHandler completedHandler;

        private string strTitle;
        /// <summary>
        /// Read in Show, which looks up the dtpStart and dtpEnd pickers by name. A replacement box
        /// set through ParametControl must keep those names.
        /// </summary>
        private GroupBox paramGPBControl;

        #endregion 变量区域

        #region 属性区

        /// <summary>
        /// 用来触发配置日期的事件委托
        /// </summary>
        public override event CompleteHandler Completed
        {
            add { completedHandler += value; }
            remove { completedHandler -= value; }
        }

        #endregion 属性区

        #region 构造函数

        /// <summary>
        /// 默认构造函数
        /// </summary>   
        public MonthFeesReport()
        {
            strTitle = "门诊月收费报表";
            // The default range runs from one year before now up to now. That touches the start
            // month in both years, so a fresh report can show up to thirteen month rows.
            paramGPBControl = GetParametDate(DateTime.Now.AddYears(-1),DateTime.Now);
            // Hooks the base class's own Completed accessor, so progress raised there is relayed
            // through Completing to this report's subscribers.
            base.Completed += new CompleteHandler(Completing);
        }

        #endregion

        #region ReportBase 重写方法


        /// <summary>
        /// 报表的名称
        /// </summary>
        public override string Title
        {
            get
            {
                // Also sent to the report as the ReportTitle parameter in Show.
                return strTitle;
            }

        }

        /// <summary>
        /// 得到报表参数设置控件
        /// </summary>
        /// <returns>用来配置报表的控件</returns>
        public override GroupBox ParametControl
        {
            get { return paramGPBControl; }
            set { paramGPBControl = value; }
        }


        /// <summary>
        /// 报表的类型
        /// </summary>
        public override ReportType Type
        {
            get { return ReportType.DateControlReport; }

        }


        /// <summary>
        /// 进度条触发事件用到的委托
        /// </summary>
        /// <param name="present">进度值</param>
        private void Completing(int present)
        {
            // Passes base-class progress through unchanged.
            completedHandler(present);
        }

        /// <summary>
        /// 开始编译报表
        /// </summary>
        public override void Show()
        {

            // Progress values run from 0 to 100 as the build proceeds.
            completedHandler(0);
            CurReportViewer = new CrystalDecisions.Windows.Forms.CrystalReportViewer();
            completedHandler(10);
            CurReportDocument = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
            // The .rpt must define the ReportTitle, @StartDate, @EndDate and Company parameters
            // that are filled below.
            CurReportDocument.Load(GetReportPath(Report_PaperSize.A4) + "MonthItemFeesReport.rpt");
            completedHandler(20);
            //报表界面：隐藏父子树，按钮
            CurReportViewer.ShowGroupTreeButton = false;
            CurReportViewer.DisplayGroupTree = false;
            //报表界面：加载报告
            CurReportViewer.ReportSource = CurReportDocument;
            CrystalDecisions.Shared.ParameterFields pReportFfields = CurReportViewer.ParameterFieldInfo;
            completedHandler(30);
            //绑定数据通过Connect
            ConnectReports(CurReportDocument);
            // Only a configured printer name other than the default-printer text changes the
            // printer. That branch also sets the paper size from the stored A4_RawKind number.
            if (Facade.SysDispositionFCD.ReportPrinter != "默认打印机")
            {
                CurReportDocument.PrintOptions.PrinterName =
                 Facade.SysDispositionFCD.ReportPrinter;
                CurReportDocument.PrintOptions.PaperSize =
                    (CrystalDecisions.Shared.PaperSize)Facade.SysDispositionFCD.A4_RawKind;
            }
            completedHandler(40);
            CrystalDecisions.Shared.ParameterValues curParameterValues =
               new CrystalDecisions.Shared.ParameterValues();
            CrystalDecisions.Shared.ParameterDiscreteValue curReportValue =
                new CrystalDecisions.Shared.ParameterDiscreteValue();
            curReportValue.Value = Title;
            CrystalDecisions.Shared.ParameterDiscreteValue curStartDateValue =
                new CrystalDecisions.Shared.ParameterDiscreteValue();
            DateTime curDateStart =
                ((DateTimePicker)paramGPBControl.Controls["dtpStart"]).Value;
            // These report parameters are formatted strings with Chinese year, month and day
            // characters. The SQL below uses separate DateTime parameters.
            curStartDateValue.Value = curDateStart.Date.ToString("yyyy年MM月dd日");
            CrystalDecisions.Shared.ParameterDiscreteValue curEndDateValue =
                new CrystalDecisions.Shared.ParameterDiscreteValue();
            completedHandler(50);
            DateTime curDateEnd =
                ((DateTimePicker)paramGPBControl.Controls["dtpEnd"]).Value;
            curEndDateValue.Value = curDateEnd.Date.ToString("yyyy年MM月dd日");
            pReportFfields["ReportTitle"].CurrentValues.Add(curReportValue);
            pReportFfields["@StartDate"].CurrentValues.Add(curStartDateValue);
            pReportFfields["@EndDate"].CurrentValues.Add(curEndDateValue);
            completedHandler(60);
            CrystalDecisions.Shared.ParameterDiscreteValue curParameterCurUser =
                new CrystalDecisions.Shared.ParameterDiscreteValue();
            // The Company parameter takes CompanyName from the base class.
            curParameterCurUser.Value = CompanyName;
            pReportFfields["Company"].CurrentValues.Add(curParameterCurUser);
            // One row per month of each year; DateName shows the month number, so a range
            // spanning two years lists March of both years as two rows 3.
            CurReportDocument.SetDataSource(
                SQLHelper.ExecuteDataTable(
               "SELECT month(PayDate)  as [DateName], sum(Pay) as SumPay  FROM ItemFees where(PayDate>=@StartDate and PayDate<@EndDate)   group by  year(PayDate), month(PayDate) order by year(PayDate), month(PayDate)",
               new SqlParameter[] { new SqlParameter("@StartDate", curDateStart.Date), new SqlParameter("@EndDate", curDateEnd.Date.AddDays(1)) }));
            // Because the lower bound is the start date at midnight, a start picked on the 15th
            // makes the first month's row sum only from the 15th onward. Likewise, the last
            // month's row stops at the end of the picked end day, so the first and last rows can
            // be partial months.
            completedHandler(70);
            base.ShowReport();
            completedHandler(100);
        }
        #endregion ReportBase 重写方法
    }
}
