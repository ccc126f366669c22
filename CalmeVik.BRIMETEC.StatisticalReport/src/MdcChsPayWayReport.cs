/*
 * Builds and shows a Crystal Reports summary of payment methods, limited to drugs coded "Z" and to
 * a date range chosen by the user. The constructor prepares the date-range box and routes the base
 * class's progress into this class's Completed event. Show works in a fixed order: create the
 * viewer and document, load the A4 layout, attach and connect the document, apply printer
 * settings, fill the layout's named parameters, query the rows through SQLHelper and hand the
 * result to ShowReport. Progress climbs from 0 to 100 between these steps.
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
    /// 名称：药品结算方式汇总查询
    /// 说明：本报表主要用于显示药品各种支付方式的汇总查询
    /// </summary>
    public class MdcChsPayWayReport : ReportBase
    {
        #region Private Member
        private string strTitle;                                // 报表标题
        /// <summary>
        /// Show reads child pickers named dtpStart and dtpEnd from this box, so a box assigned
        /// through ParametControl must contain pickers with those names.
        /// </summary>
        private GroupBox paramGPBControl = null;                // 参数控件，子类必须

        public override event CompleteHandler Completed;

        #endregion

        #region Constructor
        public MdcChsPayWayReport()
        {
            this.strTitle = "中药结算方式统计图报表";
            paramGPBControl = this.GetParametDate(DateTime.Now.AddMonths(-1), DateTime.Now);
            // Base-class progress is relayed through Completing, so subscribers to this class's
            // event also see the steps the base raises.
            base.Completed += new CompleteHandler(Completing);
        }
        #endregion

        #region Property

        public override string Title
        {
            get { return strTitle; }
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
                return ReportType.Chs;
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
        /// 名称：显示药品结算方式汇总查询
        /// 说明：
        ///     本报表主要用于显示药品各种支付方式的汇总查询
        /// </summary>
		#region Public Method
        public override void Show()
        {
            Completed(0);

            // A new viewer and document are made on each call, so parameter values from an earlier
            // run are not reused.
            this.CurReportViewer = new CrystalReportViewer();
            this.CurReportDocument = new ReportDocument();
            Completed(10);

            //套打
            this.CurReportDocument.Load(this.GetReportPath(Common.Report_PaperSize.A4) + "MdcChsPayWayReport.rpt");
            this.CurReportViewer.ShowGroupTreeButton = false;   //不显示分组树形图按钮
            this.CurReportViewer.DisplayGroupTree = false;      //不显示组树

            Completed(20);
            // The document is assigned before ParameterFieldInfo is read, because that collection
            // receives the named values added below.
            this.CurReportViewer.ReportSource = CurReportDocument;
            ParameterFields pfs = this.CurReportViewer.ParameterFieldInfo;
            Completed(30);
            this.ConnectReports(CurReportDocument);

            if (SysDispositionFCD.ReportPrinter != "默认打印机")
            {
                this.CurReportDocument.PrintOptions.PrinterName = SysDispositionFCD.ReportPrinter;
            }

            // A value of -1 keeps the layout's own paper size; 0 or above is cast directly to
            // PaperSize.
            if (SysDispositionFCD.A4_RawKind > -1)
                this.CurReportDocument.PrintOptions.PaperSize = (PaperSize)SysDispositionFCD.A4_RawKind; //指定打印纸张类

            Completed(40);
            ParameterValues pvs = new ParameterValues();

            ParameterDiscreteValue dv01 = new ParameterDiscreteValue();
            dv01.Value = Title;

            //3.开始日期戳统计
            ParameterDiscreteValue dv02 = new ParameterDiscreteValue();
            DateTime dtStartDate = ((DateTimePicker)paramGPBControl.Controls["dtpStart"]).Value;
            // Time of day is dropped for the caption, while the SQL parameter below still gets the
            // full picker value including its time.
            dv02.Value = dtStartDate.Date.ToString("yyyy年MM月dd日");

            //4.结束点日期汇总
            ParameterDiscreteValue dv03 = new ParameterDiscreteValue();
            DateTime dtEndDate = ((DateTimePicker)paramGPBControl.Controls["dtpEnd"]).Value;
            dv03.Value = dtEndDate.Date.ToString("yyyy年MM月dd日");

            Completed(50);
			
            //5.字符串类型变量
            ParameterDiscreteValue dv05 = new ParameterDiscreteValue();
            // This code is never added to the report fields; it only becomes the @MdcType query
            // argument.
            dv05.Value = "Z"; //Z表示中药 X表示西药

            //向参数列表中放入3个参数值
			//ReportTitle是报表中参数显示的标签名
            pfs["ReportTitle"].CurrentValues.Add(dv01);
            pfs["@StartDate"].CurrentValues.Add(dv02);
            pfs["@EndDate"].CurrentValues.Add(dv03);
            
            Completed(60);

            //名称（报表公司名称） */
            ParameterDiscreteValue dv06 = new ParameterDiscreteValue();
            dv06.Value = CompanyName;
            pfs["Company"].CurrentValues.Add(dv06);
            Completed(65);

            SqlParameter parameter01 = new SqlParameter("@StartDate", SqlDbType.DateTime);
            parameter01.Value = dtStartDate;

            SqlParameter parameter02 = new SqlParameter("@EndDate", SqlDbType.DateTime);
            parameter02.Value = dtEndDate;

            SqlParameter parameter04 = new SqlParameter("@MdcType", SqlDbType.Char);
            parameter04.Value = dv05.Value;

            SqlParameter parameter05 = new SqlParameter("@IsContanOut", SqlDbType.Bit);
            // This flag is taken from system configuration, not from the parameter box, so the
            // same dates can yield different rows when that setting changes.
            parameter05.Value = SysDispositionFCD.OutStorageSellReport;    //出入库报表都不显示未入库药品

            SqlParameter[] parameters = new SqlParameter[4];
            parameters[0] = parameter01;
            parameters[1] = parameter02;
            parameters[2] = parameter04;
            parameters[3] = parameter05;

            //3.放数据源
            this.CurReportDocument.SetDataSource(SQLHelper.ExecuteDataTable("PayWayReport", true, parameters));
            // Rows are bound only after every parameter is set, and ShowReport then displays the
            // fully prepared document.
            Completed(75);

            this.ShowReport();
            Completed(100);
        }
        #endregion
    }
}
