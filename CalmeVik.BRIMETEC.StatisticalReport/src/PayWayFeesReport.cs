/*
 * Builds the outpatient report totalling payments per settlement method. The constructor prepares
 * a one-month date-range box and hooks the base class's progress event. Show loads
 * PayWayReport.rpt, passes it to ConnectReports, applies the configured printer, and fills the
 * title, date and company parameters. It then binds one row per BaseInfo name with ItemFees.Pay
 * summed over the whole range. Progress reaches subscribers from Show's direct calls and, through
 * Completing, from the base class. Show needs DateTimePickers named dtpStart and dtpEnd inside
 * paramGPBControl.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using CalmeVik.BRIMETEC.DBUtility;
using CalmeVik.BRIMETEC.StatisticalReport.Common;

namespace CalmeVik.BRIMETEC.StatisticalReport
{
    /// <summary>
    /// 门诊结算方式统计报表
    /// </summary>
    public class PayWayFeesReport : ReportBase
    {


        #region 变量区域

        /// <summary>
        /// Backing delegate for Completed. It stays null until a handler subscribes, and it is
        /// invoked unchecked, so subscribe before Show runs.
        /// </summary>
        private CompleteHandler completedHandler;

        private string strTitle;
        /// <summary>
        /// Show looks up the dtpStart and dtpEnd pickers inside this box by name. A replacement set
        /// through ParametControl must keep both.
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
        public PayWayFeesReport()
        {
            strTitle = "门诊结算方式统计图报表";
            // The default range runs from one month before now up to now.
            paramGPBControl = GetParametDate(DateTime.Now.AddMonths(-1), DateTime.Now);
            // Subscribes via the base class's own accessor, so progress raised there reaches this
            // report's subscribers through Completing.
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
            // Progress runs from 0 to 100 as the build proceeds.
            completedHandler(0);
            CurReportViewer = new CrystalDecisions.Windows.Forms.CrystalReportViewer();
            CurReportDocument = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
            completedHandler(10);
            // The .rpt must define the ReportTitle, @StartDate, @EndDate and Company parameters
            // filled below.
            CurReportDocument.Load(GetReportPath(Report_PaperSize.A4) + "PayWayReport.rpt");
            //报表界面：隐藏父子树，按钮
            CurReportViewer.ShowGroupTreeButton = false;
            CurReportViewer.DisplayGroupTree = false;
            completedHandler(20);
            //报表界面：加载报令
            CurReportViewer.ReportSource = CurReportDocument;
            //绑定参数
            CrystalDecisions.Shared.ParameterFields pReportFfields = CurReportViewer.ParameterFieldInfo;
            completedHandler(30);
            //绑定数据通过Connect
            ConnectReports(CurReportDocument);
            // Only a configured printer name other than the default-printer text changes the
            // printer. The paper size is then taken from the stored A4_RawKind number.
            if (Facade.SysDispositionFCD.ReportPrinter != "默认打印机")
            {
                CurReportDocument.PrintOptions.PrinterName =
                 Facade.SysDispositionFCD.ReportPrinter;
                CurReportDocument.PrintOptions.PaperSize =
                    (CrystalDecisions.Shared.PaperSize)Facade.SysDispositionFCD.A4_RawKind;
            }
            //绑定参数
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
            // The report gets formatted date strings with Chinese year, month and day characters.
            // The query gets DateTime values instead.
            curStartDateValue.Value = curDateStart.Date.ToString("yyyy年MM月dd日");
            CrystalDecisions.Shared.ParameterDiscreteValue curEndDateValue =
                new CrystalDecisions.Shared.ParameterDiscreteValue();
            DateTime curDateEnd =
                ((DateTimePicker)paramGPBControl.Controls["dtpEnd"]).Value;
            curEndDateValue.Value = curDateEnd.Date.ToString("yyyy年MM月dd日");
            completedHandler(50);
            CrystalDecisions.Shared.ParameterDiscreteValue curItemType =
                new CrystalDecisions.Shared.ParameterDiscreteValue();
            curItemType.Value ="*";
            pReportFfields["ReportTitle"].CurrentValues.Add(curReportValue);
            pReportFfields["@StartDate"].CurrentValues.Add(curStartDateValue);
            pReportFfields["@EndDate"].CurrentValues.Add(curEndDateValue);
            completedHandler(60);
            CrystalDecisions.Shared.ParameterDiscreteValue curParameterCurUser =
                new CrystalDecisions.Shared.ParameterDiscreteValue();
            // The Company parameter takes CompanyName from the base class.
            curParameterCurUser.Value = CompanyName;
            pReportFfields["Company"].CurrentValues.Add(curParameterCurUser);
            CurReportDocument.SetDataSource(
                   SQLHelper.ExecuteDataTable(
                    " SELECT BaseInfo.Name,   sum(ItemFees.Pay)  as Payed                                              \r\n                                              FROM ItemFees LEFT OUTER JOIN   BaseInfo ON ItemFees.PayWay = BaseInfo.Code\r\n                                         where (PayDate>=@StartDate and PayDate<@EndDate  and BaseInfo.NodeType = 'JS')  group by Name",
                    new SqlParameter[] { new SqlParameter("@StartDate", curDateStart.Date), new SqlParameter("@EndDate", curDateEnd.Date.AddDays(1)) }));
            // The range is half-open. With start and end both set to day D, the query runs from D
            // at midnight up to, but not including, the following midnight, so exactly day D is
            // summed. Each settlement name gives one Payed row; codes sharing a name are merged.
            // Fees whose PayWay has no BaseInfo match get a null NodeType, fail the JS test and
            // are left out.
            completedHandler(75);
            // Viewer, parameters, printer settings and data are all ready before the base
            // ShowReport runs.
            base.ShowReport();
            completedHandler(100);
        }
        #endregion ReportBase 重写方法
    }
}
