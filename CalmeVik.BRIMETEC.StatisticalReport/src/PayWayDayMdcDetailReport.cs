/*
 * Shows the day-by-day payment-method report restricted to drugs coded "X" over a user-selected
 * date range. It loads the A4 day-detail layout and runs the "PayWayDayDetailReport" query, with
 * the title and the type code selecting its content. Construction prepares the date-range box and
 * forwards base-class progress into Completed. Show then creates a viewer and document, connects
 * the document, applies printer and paper settings, fills the layout's title, date and company
 * fields, queries the rows and binds them. It finally calls ShowReport, reporting 0 to 100 percent
 * as it goes.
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
    public class PayWayDayMdcDetailReport : ReportBase
    {
        #region Private Member
        private string strTitle;                                // 报表标题
        /// <summary>
        /// Show reads pickers named dtpStart and dtpEnd from this box, so any replacement set
        /// through ParametControl needs both.
        /// </summary>
        private GroupBox paramGPBControl = null;                // 参数控件，子类必须

        public override event CompleteHandler Completed;

        #endregion

        #region Constructor
        public PayWayDayMdcDetailReport()
        {
            strTitle = "药品结算方式统计日报表";
            paramGPBControl = this.GetParametDate(DateTime.Now.AddMonths(-1), DateTime.Now);
            // Subscribing here makes every base-class progress report reach this class's own
            // listeners via Completing.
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
                // This report type is paired here with the "X" code that Show sends as @MdcType.
                return ReportType.Mdc;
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

            // New viewer and document objects on each call keep earlier parameter values out of
            // this run.
            this.CurReportViewer = new CrystalReportViewer();
            this.CurReportDocument = new ReportDocument();
            Completed(10);

            //套打
            this.CurReportDocument.Load(GetReportPath(Common.Report_PaperSize.A4) + "PayWayDayDetailReport.rpt");
            this.CurReportViewer.ShowGroupTreeButton = false;   //不显示分组树形图按钮
            this.CurReportViewer.DisplayGroupTree = false;      //不显示组树
            Completed(20);

            this.CurReportViewer.ReportSource = CurReportDocument;
            ParameterFields pfs = this.CurReportViewer.ParameterFieldInfo;
            Completed(30);

            // ConnectReports works on the loaded document before print options, parameter values
            // and rows are applied.
            this.ConnectReports(CurReportDocument);

            // Only a printer name different from the default-printer label changes the layout's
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
            DateTime dtStartDate = ((DateTimePicker)paramGPBControl.Controls["dtpStart"]).Value;
            dv02.Value = dtStartDate.Date.ToString("yyyy年MM月dd日");

            //4.结束点日期汇总
            ParameterDiscreteValue dv03 = new ParameterDiscreteValue();
            DateTime dtEndDate = ((DateTimePicker)paramGPBControl.Controls["dtpEnd"]).Value;
            // The caption shows the end date only; the query below still receives the full value
            // with its time of day.
            dv03.Value = dtEndDate.Date.ToString("yyyy年MM月dd日");


            Completed(50);
            //5.字符串类型变量
            ParameterDiscreteValue dv05 = new ParameterDiscreteValue();
            // Used only as the @MdcType query argument; it is not added to any report field.
            dv05.Value = "X"; //Z:中药 X:西药

			//ReportTitle是报表中参数显示的标签名
            pfs["ReportTitle"].CurrentValues.Add(dv01);
            pfs["@StartDate"].CurrentValues.Add(dv02);
            pfs["@EndDate"].CurrentValues.Add(dv03);   

            Completed(60);
			
            /* 名称（报表公司名称） */
            ParameterDiscreteValue dv06 = new ParameterDiscreteValue();
            dv06.Value = this.CompanyName;
            pfs["Company"].CurrentValues.Add(dv06);

            Completed(65);


            // Dates go to the query as DateTime values, independent of the formatted caption
            // strings.
            SqlParameter parameter01 = new SqlParameter("@StartDate", SqlDbType.DateTime);
            parameter01.Value = dtStartDate;

            SqlParameter parameter02 = new SqlParameter("@EndDate", SqlDbType.DateTime);
            parameter02.Value = dtEndDate;

            SqlParameter parameter04 = new SqlParameter("@MdcType", SqlDbType.Char);
            parameter04.Value = dv05.Value; // 中西药  西药:'X' 中药: 'Z' 无类型传入: '*'

            SqlParameter parameter05 = new SqlParameter("@IsContanOut", SqlDbType.Bit);
            parameter05.Value = SysDispositionFCD.OutStorageSellReport;    //出入库报表都不显示未入库药品

            SqlParameter[] parameters = new SqlParameter[4];
            parameters[0] = parameter01;
            parameters[1] = parameter02;
            parameters[2] = parameter04;
            parameters[3] = parameter05;

            //3.放数据源
            this.CurReportDocument.SetDataSource(SQLHelper.ExecuteDataTable("PayWayDayDetailReport", true, parameters));
            // Progress reaches 75 once rows are bound; ShowReport runs after that, and 100 follows
            // it.
            Completed(75);


            this.ShowReport();

            Completed(100);

        }
        #endregion
    }
}
