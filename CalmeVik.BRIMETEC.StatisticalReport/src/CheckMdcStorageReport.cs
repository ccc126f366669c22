/*
 * Builds and shows a Crystal Reports summary of stocktaking gains and losses for the medicine
 * store over a user-chosen date range. The constructor builds a date-range GroupBox that defaults
 * to the last month and hooks the base class's progress event into this class's subscriber list.
 * Show goes through the same fixed sequence as the Chinese-medicine variant: it creates a fresh
 * viewer and document, loads the layout, applies printer options and fills the title and date
 * parameters. It then queries CheckMdcStorageSumReport with the same dates, binds the DataTable
 * and calls ShowReport, with progress ticks from 0 to 100 between steps.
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
    /// 药品盘点盈亏汇总表
    /// </summary>
    public class CheckMdcStorageReport : ReportBase
    {
        /// <summary>
        /// Holds the handlers added through Completed. Invoking it while empty throws, so Show
        /// depends on a subscriber already being attached.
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

        public CheckMdcStorageReport()
        {
            this.strTitle = "药品盘点盈亏报表";
            // Both ends of the default range carry the current time of day. The start is exactly
            // one calendar month earlier.
            this.paramGPBControl = this.GetParametDate(DateTime.Now.AddMonths(-1),DateTime.Now);
            // Base-class progress is forwarded through Completing, so one subscription to
            // Completed receives progress from both levels.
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
                // Show finds dtpStart and dtpEnd by control name, so any GroupBox assigned here
                // needs DateTimePickers with those names.
                paramGPBControl = value;
            }
        }

        /// <summary>
        /// 报表格式类型
        /// </summary>
        public override ReportType Type
        {
            get { return ReportType.药剂科库药库报表; }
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

            // New objects on each call mean that parameter values from an earlier Show are not
            // carried into this viewer.
            CurReportViewer = new CrystalReportViewer();
            CurReportDocument = new ReportDocument();

            this.completedEvent(10);
         
            // The folder comes from GetReportPath for A4 portrait. The named .rpt supplies the
            // ReportTitle, @StartDate and @EndDate parameter fields filled in below.
            CurReportDocument.Load(GetReportPath(Report_PaperSize.A4portrait) + "CheckMdcStorageSumReport.rpt");
            CurReportViewer.ShowGroupTreeButton = false;
            CurReportViewer.DisplayGroupTree = false;
           
            this.completedEvent(20);
            
            CurReportViewer.ReportSource = CurReportDocument;
            // Assigning ReportSource first lets this collection expose the loaded layout's
            // parameter fields.
            ParameterFields pF = CurReportViewer.ParameterFieldInfo;
     
            this.completedEvent(30);

            ConnectReports(CurReportDocument);
            
            // Any printer name other than the default-printer marker text overrides the printer
            // stored in the layout.
            if (SysDispositionFCD.ReportPrinter != "默认打印机")
            {
                CurReportDocument.PrintOptions.PrinterName = SysDispositionFCD.ReportPrinter;
            }
            // Values of -1 or less keep the layout's paper size. Other values are cast directly to
            // PaperSize.
            if(SysDispositionFCD.A4_RawKind > -1)CurReportDocument.PrintOptions.PaperSize = (PaperSize)SysDispositionFCD.A4_RawKind;

            this.completedEvent(40);

            #region "Load Report"

            ParameterValues pValues = new ParameterValues();
            ParameterDiscreteValue pDiscreteValue = new ParameterDiscreteValue();
            ParameterDiscreteValue pDiscreteValue1 = new ParameterDiscreteValue();
            // A missing control or one of another type makes "as" return null, and the Value read
            // then throws NullReferenceException.
            DateTime dtStart = (paramGPBControl.Controls["dtpStart"] as DateTimePicker).Value;
            // The report header shows only the date part, using a fixed-width year, month and day
            // pattern with unit characters. para0 and para1 below receive the untruncated
            // DateTime.
            pDiscreteValue1.Value = dtStart.Date.ToString("yyyy年MM月dd日");
            ParameterDiscreteValue pDiscreteValue2 = new ParameterDiscreteValue();
            DateTime dtEnd = (paramGPBControl.Controls["dtpEnd"] as DateTimePicker).Value;
            pDiscreteValue2.Value = dtEnd.Date.ToString("yyyy年MM月dd日");
            pDiscreteValue.Value = Title;
            this.completedEvent(50);

            pF["ReportTitle"].CurrentValues.Add(pDiscreteValue);
            pF["@StartDate"].CurrentValues.Add(pDiscreteValue1);
            pF["@EndDate"].CurrentValues.Add(pDiscreteValue2);
            
            this.completedEvent(60);

            // The database query gets the same start and end values that are shown on the report,
            // typed as SqlDbType.DateTime.
            SqlParameter para0 = new SqlParameter("@StartDate", SqlDbType.DateTime);
            para0.Value = dtStart;
            SqlParameter para1 = new SqlParameter("@EndDate", SqlDbType.DateTime);
            para1.Value = dtEnd;
            SqlParameter[] paraList = new SqlParameter[]{para0,para1};
            #endregion

            // The DataTable returned by SQLHelper for CheckMdcStorageSumReport becomes the
            // report's only data source.
            CurReportDocument.SetDataSource (DBUtility.SQLHelper.ExecuteDataTable("CheckMdcStorageSumReport", true, paraList));
            
            this.completedEvent(75);

            ShowReport();

            // Reported only after ShowReport returns, so 100 marks the end of the whole sequence.
            this.completedEvent(100);
        }
    }
}
