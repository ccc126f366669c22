/*
 * Builds the outpatient daily report broken down by settlement method. The constructor prepares a
 * one-month date-range box and hooks the base class's progress event. Show loads
 * PayWayDayDetailReport.rpt, passes it to ConnectReports, and applies the configured printer. It
 * then fills the title, date and company parameters and binds ItemFees.Pay summed per BaseInfo
 * name and PayDate, with BaseInfo joined on PayWay equal to Code. Progress reaches subscribers
 * from Show's direct calls and, through Completing, from the base class. Show needs
 * DateTimePickers named dtpStart and dtpEnd in paramGPBControl.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using CalmeVik.BRIMETEC.DBUtility;
using CalmeVik.BRIMETEC.StatisticalReport.Common;

namespace CalmeVik.BRIMETEC.StatisticalReport
{
    /// <summary>
    /// 结算方式统计日报表
    /// </summary>
    public class PayWayDayDetailFeesReport : ReportBase
    {
        #region 变量区域

        /// <summary>
        /// Backing delegate for Completed. It is null until a handler subscribes, and Show and
        /// Completing call it without a check, so a subscriber must be attached first.
        /// </summary>
        private CompleteHandler completedHandler;

        private string strTitle;
        /// <summary>
        /// Show looks up the dtpStart and dtpEnd pickers by name in this box. Any box assigned
        /// through ParametControl must provide both.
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
        public PayWayDayDetailFeesReport()
        {
            strTitle = "门诊结算方式统计日报表";
            // The default range runs from one month before now up to now.
            paramGPBControl = GetParametDate(DateTime.Now.AddMonths(-1), DateTime.Now);
            // Uses the base class's own event accessor, so progress the base class raises is
            // forwarded by Completing to this report's subscribers.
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
                // Also sent to the report as its ReportTitle parameter.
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
            // Relays base-class progress unchanged.
            completedHandler(present);
        }

        /// <summary>
        /// 开始编译报表
        /// </summary>
        public override void Show()
        {
            // Progress runs from 0 to 100 across the build.
            completedHandler(0);
            CurReportViewer = new CrystalDecisions.Windows.Forms.CrystalReportViewer();
            CurReportDocument = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
            completedHandler(10);
            // The .rpt must define the ReportTitle, @StartDate, @EndDate and Company parameters
            // that are set below.
            CurReportDocument.Load(GetReportPath(Report_PaperSize.A4) + "PayWayDayDetailReport.rpt");
            //报表界面：隐藏父子树，按钮
            CurReportViewer.ShowGroupTreeButton = false;
            CurReportViewer.DisplayGroupTree = false;
            completedHandler(20);
            //报表界面：加载报令
            CurReportViewer.ReportSource = CurReportDocument;
            CrystalDecisions.Shared.ParameterFields pReportFfields = CurReportViewer.ParameterFieldInfo;
            completedHandler(30);
            //绑定数据通过Connect
            ConnectReports(CurReportDocument);
            // Only a configured printer name other than the default-printer text changes the
            // printer. The paper size is then set from the stored A4_RawKind number.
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
            DateTime curDateStart =
                ((DateTimePicker)paramGPBControl.Controls["dtpStart"]).Value;
            // The report receives formatted date strings with Chinese year, month and day
            // characters. The query gets separate DateTime values.
            curStartDateValue.Value = curDateStart.Date.ToString("yyyy年MM月dd日");
            CrystalDecisions.Shared.ParameterDiscreteValue curEndDateValue =
                new CrystalDecisions.Shared.ParameterDiscreteValue();
            DateTime curDateEnd =
                ((DateTimePicker)paramGPBControl.Controls["dtpEnd"]).Value;
            curEndDateValue.Value = curDateEnd.Date.ToString("yyyy年MM月dd日");
            completedHandler(50);
            CrystalDecisions.Shared.ParameterDiscreteValue curItemType =
                new CrystalDecisions.Shared.ParameterDiscreteValue();
            curItemType.Value = "*";
            pReportFfields["ReportTitle"].CurrentValues.Add(curReportValue);
            pReportFfields["@StartDate"].CurrentValues.Add(curStartDateValue);
            pReportFfields["@EndDate"].CurrentValues.Add(curEndDateValue);
            completedHandler(60);
            CrystalDecisions.Shared.ParameterDiscreteValue curParameterCurUser =
                new CrystalDecisions.Shared.ParameterDiscreteValue();
            // The Company parameter takes CompanyName from the base class.
            curParameterCurUser.Value = CompanyName;
            pReportFfields["Company"].CurrentValues.Add(curParameterCurUser);
            // Gives one row per method name and PayDate, counting only JS-type BaseInfo rows; the
            // whole end day is included. Rows are unordered, so any order comes from
            // the report.
            CurReportDocument.SetDataSource(
                   SQLHelper.ExecuteDataTable(
                  "SELECT   BaseInfo.Name, sum(ItemFees.Pay)  as  PaySum, ItemFees.PayDate\r\n                                              FROM ItemFees LEFT OUTER JOIN\r\n                                              BaseInfo ON ItemFees.PayWay = BaseInfo.Code\r\n                                        where( PayDate>=@StartDate and PayDate<@EndDate  and BaseInfo.NodeType = 'JS'  )  group by Name, PayDate",
                  new SqlParameter[] { new SqlParameter("@StartDate", curDateStart.Date), new SqlParameter("@EndDate", curDateEnd.Date.AddDays(1)) }));
            // A fee whose PayWay matches no BaseInfo code gets a null NodeType from the outer
            // join. It therefore fails the JS test and is left out of every row. Grouping by Name
            // also merges the sums of different codes that share one name. Because grouping uses
            // the stored PayDate value, a PayDate with a time of day yields a row per distinct
            // timestamp.
            completedHandler(75);
            // The data table, parameters and printer settings are all set before the base
            // ShowReport is called.
            base.ShowReport();
            completedHandler(100);
        }
        #endregion ReportBase 重写方法
    }
}
