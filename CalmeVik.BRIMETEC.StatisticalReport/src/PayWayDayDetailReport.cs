/*
 * Produces the day-by-day payment-method report across all drug types over a user-chosen date
 * range, using Crystal Reports. Construction sets up a date-range box defaulting to the last month
 * and relays base-class progress into this class's Completed event. Show loads the A4 day-detail
 * layout, binds it to a new viewer, connects it and applies the configured printer and paper
 * settings. It then fills the layout's title, date and company fields, runs the
 * "PayWayDayDetailReport" command with the same dates, the type code "*" and a configuration flag,
 * binds the rows and displays them, reporting progress from 0 to 100.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;

using CalmeVik.BRIMETEC.StatisticalReport.Common;
using CalmeVik.BRIMETEC.Facade;
using CalmeVik.BRIMETEC.DBUtility;

using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using CrystalDecisions.Windows.Forms;

namespace CalmeVik.BRIMETEC.StatisticalReport
{
    /// <summary>
    /// 名称：药品结算方式统计日报表
    /// 说  明：  本报表主要用于显示药品各种支付方式的统计日报表
    /// </summary>
    public class PayWayDayDetailReport : ReportBase
    {
        #region Private Member
        private string strTitle;                                // 报表标题
        private GroupBox paramGPBControl = null;                // 参数控件，子类必须

        /// <summary>
        /// Raised directly by Show with percentages, and also by Completing whenever the base class
        /// reports progress.
        /// </summary>
        public override event CompleteHandler Completed;

        #endregion

        #region Constructor
        public PayWayDayDetailReport()
        {
            strTitle = "结算方式统计日报表";
            paramGPBControl = this.GetParametDate(DateTime.Now.AddMonths(-1), DateTime.Now);
            base.Completed += new CompleteHandler(Completing);
        }
        #endregion

        #region Property

        public override string Title
        {
            get { return this.strTitle; }
        }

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
        /// 报表种类
        /// </summary>
        public override ReportType Type
        {
            get
            {
                // Returns ReportType.All, which this class pairs with the "*" code that Show sends
                // as @MdcType.
                return ReportType.All;
            }
        }

        #endregion

        #region Private Method
        private void Completing(int present)
        {
            Completed(present);
        }
        #endregion

        /// <summary>
        /// 名称：显示药品结算方式统计日报表
        /// 说明：本报表主要用于显示药品各种支付方式的统计日报表
        /// </summary>
		#region Public Method
        public override void Show()
        {
            Completed(0);

            this.CurReportViewer = new CrystalReportViewer();
            this.CurReportDocument = new ReportDocument();
            Completed(10);

            //套打
            this.CurReportDocument.Load(GetReportPath(Common.Report_PaperSize.A4) + "PayWayDayDetailReport.rpt");
            this.CurReportViewer.ShowGroupTreeButton = false;   //不显示分组树形图按钮
            this.CurReportViewer.DisplayGroupTree = false;      //不显示组树
            Completed(20);
            this.CurReportViewer.ReportSource = CurReportDocument;
            // Read after ReportSource is set, so the collection reflects the fields of the layout
            // just loaded.
            ParameterFields pfs = this.CurReportViewer.ParameterFieldInfo;
            Completed(30);
            this.ConnectReports(CurReportDocument);

            // Any configured name other than the default-printer label replaces the layout's
            // printer.
            if (SysDispositionFCD.ReportPrinter != "默认打印机")
            {
                this.CurReportDocument.PrintOptions.PrinterName = SysDispositionFCD.ReportPrinter;
            }

            if (SysDispositionFCD.A4_RawKind > -1)
                this.CurReportDocument.PrintOptions.PaperSize = (PaperSize)SysDispositionFCD.A4_RawKind; //指定打印纸张类

            Completed(40);

            ParameterValues pvs = new ParameterValues();

            ParameterDiscreteValue dv01 = new ParameterDiscreteValue();
            dv01.Value = Title;

            //3.开始日期戳统计
            ParameterDiscreteValue dv02 = new ParameterDiscreteValue();
            // The picker must be named dtpStart inside the parameter box; its full value, time
            // included, goes to the query later.
            DateTime dtStartDate = ((DateTimePicker)paramGPBControl.Controls["dtpStart"]).Value;
            dv02.Value = dtStartDate.Date.ToString("yyyy年MM月dd日");

            //4.结束点日期汇总
            ParameterDiscreteValue dv03 = new ParameterDiscreteValue();
            DateTime dtEndDate = ((DateTimePicker)paramGPBControl.Controls["dtpEnd"]).Value;
            dv03.Value = dtEndDate.Date.ToString("yyyy年MM月dd日");


			Completed(50);            		
            //5.字符串类型变量
            ParameterDiscreteValue dv05 = new ParameterDiscreteValue();
            // The "*" code requests no single drug type and is passed on as @MdcType.
            dv05.Value = "*";

			//ReportTitle是报表中参数显示的标签名
            pfs["ReportTitle"].CurrentValues.Add(dv01);
            pfs["@StartDate"].CurrentValues.Add(dv02);
            // These keys must match parameter names defined in the .rpt layout; they take the
            // formatted date text, not a DateTime.
            pfs["@EndDate"].CurrentValues.Add(dv03);   
            Completed(60);

            /* 名称（报表公司名称） */
            ParameterDiscreteValue dv06 = new ParameterDiscreteValue();
            dv06.Value = this.CompanyName;
            pfs["Company"].CurrentValues.Add(dv06);
            Completed(65);

            // The SQL side receives the unformatted DateTime values, so the query sees the exact
            // times the pickers hold.
            SqlParameter parameter01 = new SqlParameter("@StartDate", SqlDbType.DateTime);
            parameter01.Value = dtStartDate;

            SqlParameter parameter02 = new SqlParameter("@EndDate", SqlDbType.DateTime);
            parameter02.Value = dtEndDate;

            SqlParameter parameter04 = new SqlParameter("@MdcType", SqlDbType.Char);
            parameter04.Value = dv05.Value; // 中西药  西药:'X' 中药: 'Z' 无类型传入: '*'

            SqlParameter parameter05 = new SqlParameter("@IsContanOut", SqlDbType.Bit);
            parameter05.Value = SysDispositionFCD.OutStorageSellReport;    //出入库报表都不显示未入库药品

            // Exactly four arguments are sent, in the order start, end, type code and
            // configuration flag.
            SqlParameter[] parameters = new SqlParameter[4];
            parameters[0] = parameter01;
            parameters[1] = parameter02;
            parameters[2] = parameter04;
            parameters[3] = parameter05;

            //3.放数据源
            this.CurReportDocument.SetDataSource(SQLHelper.ExecuteDataTable("PayWayDayDetailReport", true, parameters));
            Completed(75);

            this.ShowReport();

            Completed(100);
        }
        #endregion
    }
}
