/*
 * Builds the outpatient daily fee report. The constructor prepares a date-range box and hooks the
 * base class's progress event. Show loads DayItemFeesReport.rpt, applies the configured printer,
 * fills the title, date and company parameters, and binds a table of ItemFees.Pay summed per
 * PayDate for the picked range. Progress reaches subscribers in two ways: Show calls
 * completedHandler directly with rising percentages, and Completing relays whatever the base class
 * raises through its own Completed event. Show reads the pickers from paramGPBControl, so that box
 * must be in place before Show runs.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using CalmeVik.BRIMETEC.DBUtility;
using CalmeVik.BRIMETEC.StatisticalReport.Common;

namespace CalmeVik.BRIMETEC.StatisticalReport
{
    /// <summary>
    /// 门诊日收费统计报表
    /// </summary>
    public class DayFeesReport : ReportBase
    {
        #region 变量区域

        /// <summary>
        /// Backing delegate for the overridden Completed event. It stays null until someone
        /// subscribes, and Show and Completing invoke it without a check, so a handler must be
        /// attached before either runs.
        /// </summary>
        private CompleteHandler completedHandler;

        private string strTitle;
        /// <summary>
        /// Date-range box built by GetParametDate. Show finds its child controls by the keys
        /// dtpStart and dtpEnd and casts them to DateTimePicker, so any box assigned through
        /// ParametControl must contain pickers with those names.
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
        public DayFeesReport()
        {
            strTitle = "门诊日收费报表";
            // The default range runs from one month before now up to now. Show later keeps only
            // the date part of each picker value.
            paramGPBControl = GetParametDate(DateTime.Now.AddMonths(-1), DateTime.Now);
            // Subscribing through base.Completed uses the base class's own accessor, not the
            // override above. As a result, progress raised inside the base class reaches
            // Completing, which passes it on to this report's subscribers.
            base.Completed += new CompleteHandler(Completing);
        }
        #endregion 构造函数

        #region ReportBase 重写方法


        /// <summary>
        /// 报表的名称
        /// </summary>
        public override string Title
        {
            get
            {
                // The same string is also sent to the report as its ReportTitle parameter in Show.
                return strTitle;
            }

        }

        /// <summary>
        /// 得到报表参数设置控件
        /// </summary>
        /// <returns>用来配置报表的控件</returns>
        public override GroupBox ParametControl
        {
            get
            {
                return paramGPBControl;
            }
            set
            {
                paramGPBControl = value;
            }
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
            // Passes a base-class progress value through unchanged.
            completedHandler(present);
        }

        /// <summary>
        /// 开始编译报表
        /// </summary>
        public override void Show()
        {
            // Progress values climb from 10 to 100 as the viewer, document, parameters and data
            // are prepared.
            completedHandler(10);
            CurReportViewer = new CrystalDecisions.Windows.Forms.CrystalReportViewer();
            CurReportDocument = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
            completedHandler(20);
            // GetReportPath supplies the A4 report folder. The .rpt must define the ReportTitle,
            // @StartDate, @EndDate and Company parameters that are filled below.
            CurReportDocument.Load(GetReportPath(Report_PaperSize.A4) + "DayItemFeesReport.rpt");
            //报表界面：隐藏父子树，按钮
            CurReportViewer.ShowGroupTreeButton = false;
            CurReportViewer.DisplayGroupTree = false;
            //报表界面：加载报令
            CurReportViewer.ReportSource = CurReportDocument;
            //绑定参数
            completedHandler(30);
            //绑定数据通过DataSet用SQl语句+参数
            CrystalDecisions.Shared.ParameterFields pReportFfields = CurReportViewer.ParameterFieldInfo;
            // Only a configured printer name other than the default-printer text changes the
            // printer. In that case the paper size is also changed, cast from the stored
            // A4_RawKind number. Otherwise the document keeps the print settings stored in the
            // .rpt.
            if (Facade.SysDispositionFCD.ReportPrinter != "默认打印机")
            {
                CurReportDocument.PrintOptions.PrinterName =
                 Facade.SysDispositionFCD.ReportPrinter;
                CurReportDocument.PrintOptions.PaperSize =
                    (CrystalDecisions.Shared.PaperSize)Facade.SysDispositionFCD.A4_RawKind;
            }
            completedHandler(40);
            //绑定参数
            CrystalDecisions.Shared.ParameterValues curParameterValues =
                new CrystalDecisions.Shared.ParameterValues();
            CrystalDecisions.Shared.ParameterDiscreteValue curReportValue =
                new CrystalDecisions.Shared.ParameterDiscreteValue();
            curReportValue.Value = Title;
            CrystalDecisions.Shared.ParameterDiscreteValue curStartDateValue =
                new CrystalDecisions.Shared.ParameterDiscreteValue();
            completedHandler(50);
            DateTime curDateStart =
                ((DateTimePicker)paramGPBControl.Controls["dtpStart"]).Value;
            // The report parameters get formatted strings with Chinese year, month and day
            // characters and zero-padded month and day. The SQL below takes its own DateTime
            // parameters instead of these strings.
            curStartDateValue.Value = curDateStart.Date.ToString("yyyy年MM月dd日");
            CrystalDecisions.Shared.ParameterDiscreteValue curEndDateValue =
                new CrystalDecisions.Shared.ParameterDiscreteValue();
            DateTime curDateEnd =
                ((DateTimePicker)paramGPBControl.Controls["dtpEnd"]).Value;
            curEndDateValue.Value = curDateEnd.Date.ToString("yyyy年MM月dd日");
            pReportFfields["ReportTitle"].CurrentValues.Add(curReportValue);
            pReportFfields["@StartDate"].CurrentValues.Add(curStartDateValue);
            pReportFfields["@EndDate"].CurrentValues.Add(curEndDateValue);
            completedHandler(55);
            CrystalDecisions.Shared.ParameterDiscreteValue curParameterCurUser =
                new CrystalDecisions.Shared.ParameterDiscreteValue();
            // The Company parameter takes CompanyName from the base class.
            curParameterCurUser.Value = CompanyName;
            pReportFfields["Company"].CurrentValues.Add(curParameterCurUser);
            // The query gets only the date parts, and the whole end day is included; each
            // PayDate value gives one row with its summed Pay, in date order.
            CurReportDocument.SetDataSource(
                 SQLHelper.ExecuteDataTable(
                " SELECT PayDate as [DateName], sum(Pay) as SumPay  FROM ItemFees  where(PayDate>=@StartDate and PayDate<@EndDate)  group by PayDate order by PayDate ",
                new SqlParameter[] { new SqlParameter("@StartDate", curDateStart.Date), new SqlParameter("@EndDate", curDateEnd.Date.AddDays(1)) }));
            // The query groups on the stored PayDate value itself. Rows therefore come one per
            // calendar day only when PayDate holds no time of day; otherwise each distinct
            // timestamp becomes its own row.
            completedHandler(70);
            // The viewer source, printer settings, parameters and data table are all in place
            // before control passes to the base ShowReport.
            base.ShowReport();
           
            completedHandler(100);
        }
        #endregion ReportBase 重写方法
    }
}
