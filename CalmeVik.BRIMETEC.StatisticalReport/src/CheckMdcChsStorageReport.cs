/*
 * Builds and shows a Crystal Reports summary of stocktaking gains and losses for traditional
 * Chinese medicine over a date range the user picks. The constructor prepares a parameter GroupBox
 * whose range defaults to the past month, and it forwards the base class's progress event. Show
 * then creates a new viewer and document, loads the layout, applies printer settings, and copies
 * the title and both dates into report parameters. It runs the data query with the same dates,
 * binds the result and calls ShowReport. Progress from 0 to 100 goes to Completed subscribers
 * between steps, and Show invokes that list directly, so a handler must be attached first.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

using CrystalDecisions;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Windows.Forms;

using CalmeVik.BRIMETEC.StatisticalReport.Common;
using CalmeVik.BRIMETEC.Facade;
using CalmeVik.BRIMETEC.Model;

namespace CalmeVik.BRIMETEC.StatisticalReport
{
    /// <summary>
    /// 中药盘点盈亏汇总表
    /// </summary>
    public class CheckMdcChsStorageReport : ReportBase
    {
        /// <summary>
        /// Delegate list behind the overridden Completed event. Completing and Show invoke it
        /// directly to report progress percentages.
        /// </summary>
        private CompleteHandler completedEvent;
        private string strTitle;
        private GroupBox paramGPBControl;

        /// <summary>
        /// 自定义报表处理完成事件
        /// </summary>
        public override event CompleteHandler Completed
        {
            add
            {
                this.completedEvent += value;
            }
            remove
            {
                this.completedEvent -= value;
            }
        }

        public CheckMdcChsStorageReport()
        {
            this.strTitle = "中药盘点盈亏报表";
            // The default range runs from one month before now up to now. Both bounds keep the
            // current time of day rather than midnight.
            this.paramGPBControl = this.GetParametDate(DateTime.Now.AddMonths(-1), DateTime.Now);
            // Relays progress raised inside ReportBase into this class's own subscriber list, so
            // listeners attached through the override also hear base-class progress.
            base.Completed += new CompleteHandler(this.Completing);
            this.IsGroupTree = true;

        }

        /// <summary>
        /// 报表标题
        /// </summary>
        public override string Title
        {
            get { return strTitle; }
        }

        /// <summary>
        /// 报表格式参数控件
        /// </summary>
        public override GroupBox ParametControl
        {
            get
            {
                return paramGPBControl;
            }
            set
            {
                // A replacement GroupBox must still hold DateTimePickers named dtpStart and
                // dtpEnd, because Show looks both up by name.
                paramGPBControl = value;
            }
        }
        /// <summary>
        /// 报表格式类型
        /// </summary>
        public override ReportType Type
        {
            get { return ReportType.药剂科库中药报表; }
        }

        /// <summary>
        /// 自定义报表处理完成事件
        /// </summary>
        /// <param name="present">处理进度</param>
        private void Completing(int present)
        {
            this.completedEvent(present);
        }

        /// <summary>
        /// 显示报表
        /// </summary>
        public override void Show()
        {
            this.completedEvent(0);

            // A viewer and a document are created on every call, so the parameter values added
            // below start from a fresh viewer each run.
            CurReportViewer = new CrystalReportViewer();
            CurReportDocument = new ReportDocument();
            this.completedEvent(10);
         
            // The layout comes from the A4 portrait folder returned by GetReportPath. The .rpt
            // must define the ReportTitle, @StartDate and @EndDate parameters that are set by name
            // below.
            CurReportDocument.Load(GetReportPath(Report_PaperSize.A4portrait) + "CheckMdcChsStorageSumReport.rpt");
            CurReportViewer.ShowGroupTreeButton = false;
            CurReportViewer.DisplayGroupTree = false;
           
            this.completedEvent(20);
            
            CurReportViewer.ReportSource = CurReportDocument;
            // Read only after ReportSource is assigned, so that the collection reflects the
            // parameters of the loaded layout.
            ParameterFields pF = CurReportViewer.ParameterFieldInfo;
     
            this.completedEvent(30);

            #region "Set Report Values"

            ConnectReports(CurReportDocument);

            // The layout's printer is replaced only when the configured name differs from the
            // marker text for the default printer.
            if (SysDispositionFCD.ReportPrinter != "默认打印机")
            {
                CurReportDocument.PrintOptions.PrinterName = SysDispositionFCD.ReportPrinter;
            }
            // A raw paper kind of -1 or lower keeps the layout's paper size. Any other value is
            // cast straight to the PaperSize enum.
            if (SysDispositionFCD.A4_RawKind > -1) CurReportDocument.PrintOptions.PaperSize = (PaperSize)SysDispositionFCD.A4_RawKind;

            this.completedEvent(40);

            ParameterValues pValues = new ParameterValues();
            ParameterDiscreteValue pDiscreteValue = new ParameterDiscreteValue();
            ParameterDiscreteValue pDiscreteValue1 = new ParameterDiscreteValue();
            // If the control is missing or is not a DateTimePicker, "as" yields null and reading
            // Value throws NullReferenceException.
            DateTime dtStart = (paramGPBControl.Controls["dtpStart"] as DateTimePicker).Value;
            // The displayed text uses only the date part, formatted as year, month and day
            // followed by their unit characters. The SQL parameters further down receive the full
            // DateTime, including the time of day.
            pDiscreteValue1.Value = dtStart.Date.ToString("yyyy年MM月dd日");
            ParameterDiscreteValue pDiscreteValue2 = new ParameterDiscreteValue();
            DateTime dtEnd = (paramGPBControl.Controls["dtpEnd"] as DateTimePicker).Value;
            pDiscreteValue2.Value = dtEnd.Date.ToString("yyyy年MM月dd日");
            pDiscreteValue.Value =Title;

            this.completedEvent(50);

            pF["ReportTitle"].CurrentValues.Add(pDiscreteValue);
            pF["@StartDate"].CurrentValues.Add(pDiscreteValue1);
            pF["@EndDate"].CurrentValues.Add(pDiscreteValue2);
            
            this.completedEvent(60);

            // Progress moves from 60 to 65 with no work done in between.
            this.completedEvent(65);

            SqlParameter para0 = new SqlParameter("@StartDate", SqlDbType.DateTime);
            para0.Value = dtStart;
            SqlParameter para1 = new SqlParameter("@EndDate", SqlDbType.DateTime);
            para1.Value = dtEnd;
            SqlParameter[] paraList = new SqlParameter[]{para0,para1};

            #endregion
          
            // Runs CheckMdcChsStorageSumReport through SQLHelper with @StartDate and @EndDate,
            // then binds the returned DataTable as the report's data. This is the only database
            // call in Show.
            CurReportDocument.SetDataSource (DBUtility.SQLHelper.ExecuteDataTable("CheckMdcChsStorageSumReport", true, paraList));
            
            this.completedEvent(75);

            // ShowReport runs only after the data is bound, and 100 is reported only after it
            // returns.
            ShowReport();

            this.completedEvent(100);
        }
    }
}
