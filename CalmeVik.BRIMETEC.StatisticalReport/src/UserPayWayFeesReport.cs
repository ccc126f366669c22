/*
 * Builds the outpatient report of settlement totals per cashier. The constructor prepares a
 * date-range box that defaults to today and hooks the base class's progress event. Show loads
 * UserPayWayReport.rpt, passes it to ConnectReports, applies the configured printer, and fills the
 * title, date and company parameters. It then binds ItemFees.Pay summed per BaseInfo name and
 * Worker. Progress reaches subscribers from Show's direct calls and, through Completing, from the
 * base class. Show needs DateTimePickers named dtpStart and dtpEnd in paramGPBControl.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using CalmeVik.BRIMETEC.DBUtility;
using CalmeVik.BRIMETEC.StatisticalReport.Common;

namespace CalmeVik.BRIMETEC.StatisticalReport
{
    /// <summary>
    /// 门诊收费人员结算统计报表
    /// </summary>
    public class UserPayWayFeesReport : ReportBase
    {


        #region 变量区域

        /// <summary>
        /// Backing delegate for Completed. It stays null until a handler subscribes, and Show calls
        /// it unchecked, so a subscriber must be attached before Show runs.
        /// </summary>
        private CompleteHandler completedHandler;

        /// <summary>
        /// The title is set by the field initializer rather than the constructor. It is also sent
        /// to the report as the ReportTitle parameter.
        /// </summary>
        private string strTitle = "门诊收费人员结算统计报表";
        /// <summary>
        /// Show finds the dtpStart and dtpEnd pickers in this box by name. Any box assigned through
        /// ParametControl must contain both.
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
        public UserPayWayFeesReport()
        {
            // Start and end both default to now, so an unchanged box reports on the current day
            // only.
            paramGPBControl = GetParametDate(DateTime.Now,DateTime.Now);
            // Subscribes through the base class's own accessor, so progress raised there is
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
            // filled below.
            CurReportDocument.Load(GetReportPath(Report_PaperSize.A4) + "UserPayWayReport.rpt");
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
            // characters. The query uses separate DateTime values.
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
            completedHandler(60);
            pReportFfields["@EndDate"].CurrentValues.Add(curEndDateValue);          
            CrystalDecisions.Shared.ParameterDiscreteValue curParameterCurUser =
                new CrystalDecisions.Shared.ParameterDiscreteValue();
            // The Company parameter takes CompanyName from the base class.
            curParameterCurUser.Value = CompanyName;
            pReportFfields["Company"].CurrentValues.Add(curParameterCurUser);
            CurReportDocument.SetDataSource(
                           SQLHelper.ExecuteDataTable(
                          " SELECT   BaseInfo.Name, sum(ItemFees.Pay) as Payed,     ItemFees.Worker\r\n                                        FROM ItemFees LEFT OUTER JOIN\r\n                                              BaseInfo ON ItemFees.PayWay = BaseInfo.Code\r\n                                          where (PayDate>=@StartDate and PayDate<@EndDate  and BaseInfo.NodeType = 'JS' ) group by Name,worker ",
                          new SqlParameter[] { new SqlParameter("@StartDate", curDateStart.Date), new SqlParameter("@EndDate", curDateEnd.Date.AddDays(1)) }));
            // With the default same-day range D to D, the query covers D at midnight up to, but
            // not including, the next midnight. Rows come one per settlement name and Worker pair,
            // so a cashier who took two methods gets two rows. Fees whose PayWay matches no
            // BaseInfo code fail the JS test through the null NodeType and are left out.
            completedHandler(75);
            // The data table, parameters and printer settings are all set before the base
            // ShowReport call.
            base.ShowReport();
            completedHandler(100);
          
        }
        #endregion ReportBase 重写方法
    }
}
