/*
 * Builds and shows a Crystal Reports listing of traditional Chinese medicine leaving stock,
 * filtered by one outbound type and a date range. The constructor asks the base class for a
 * GroupBox with the date pickers and an out-type combo box, and it forwards base progress to this
 * class's subscribers. Show creates a new viewer and document and loads the layout. It reads the
 * dates and the selected type, sets the title, the date texts, the type name and the company name
 * as report parameters, and passes the last two characters of the type code with the dates to the
 * query. Progress runs from 0 to 100 and is invoked directly, so a Completed handler must be
 * attached before Show.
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
    /// 中药出库类型报表
    /// </summary>
    public class OutMdcChsStorageTypeReport : ReportBase
    {
        /// <summary>
        /// Backing list for the Completed event. It is raised both by Show and by relays of
        /// base-class progress.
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

        public OutMdcChsStorageTypeReport()
        {
            this.strTitle = "中药出库类型报表";
            // Show reads controls named dtpStart, dtpEnd and cboType from this GroupBox, so the
            // box must contain all three.
            this.paramGPBControl = base.GetParametOutTypeDate(DateTime.Now.AddMonths(-1), DateTime.Now);
            // Base-class progress reaches subscribers of this class's Completed event through
            // Completing.
            base.Completed += new CompleteHandler(this.Completing);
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
                // A replacement box must keep the dtpStart, dtpEnd and cboType controls, because
                // they are found by name.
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

            CurReportViewer = new CrystalReportViewer();
            CurReportDocument = new ReportDocument();

            this.completedEvent(10);
         
            // The layout comes from the A4 portrait folder. It must define ReportTitle,
            // @StartDate, @EndDate, OutTypeName and Company, which are all set by name.
            CurReportDocument.Load(GetReportPath(Report_PaperSize.A4portrait) + "OutMdcChsStorageTypeReport.rpt");
            CurReportViewer.ShowGroupTreeButton = false;
            CurReportViewer.DisplayGroupTree = false;
           
            // ReportSource is set before ParameterFieldInfo is read so that pF lists the loaded
            // layout's parameters.
            CurReportViewer.ReportSource = CurReportDocument;
            this.completedEvent(20);
            
            ParameterFields pF = CurReportViewer.ParameterFieldInfo;
            ConnectReports(CurReportDocument);

            // The layout's printer is overridden only when the configured name is not the
            // default-printer marker text.
            if (SysDispositionFCD.ReportPrinter != "默认打印机")
            {
                CurReportDocument.PrintOptions.PrinterName = SysDispositionFCD.ReportPrinter;
            }

            // Paper kinds of -1 or lower leave the layout's paper size unchanged.
            if (SysDispositionFCD.A4_RawKind > -1) CurReportDocument.PrintOptions.PaperSize = (PaperSize)SysDispositionFCD.A4_RawKind;

            this.completedEvent(30);

            #region "Load Report"

            ParameterValues pValues = new ParameterValues();
            ParameterDiscreteValue pDiscreteValue = new ParameterDiscreteValue();
            ParameterDiscreteValue pDiscreteValue1 = new ParameterDiscreteValue();
            // If dtpStart is missing, "as" gives null and Value throws. The shown text keeps only
            // the date, while para0 later receives the full DateTime.
            DateTime dtStart = (paramGPBControl.Controls["dtpStart"] as DateTimePicker).Value;
            pDiscreteValue1.Value = dtStart.Date.ToString("yyyy年MM月dd日");
            ParameterDiscreteValue pDiscreteValue2 = new ParameterDiscreteValue();
            DateTime dtEnd = (paramGPBControl.Controls["dtpEnd"] as DateTimePicker).Value;
            pDiscreteValue2.Value = dtEnd.Date.ToString("yyyy年MM月dd日");
            pDiscreteValue.Value = Title;
            this.completedEvent(40);

            ParameterDiscreteValue pARG = new ParameterDiscreteValue();
            // SelectedItem must be a Bind. With nothing selected or another item type, typebind is
            // null and the next line throws NullReferenceException.
            Bind typebind = (paramGPBControl.Controls["cboType"] as ComboBox).SelectedItem as Bind;
            // Takes the last two characters of the code, so a code of "0103" becomes "03". A code
            // shorter than two characters makes Substring throw ArgumentOutOfRangeException.
            pARG.Value = typebind.Code.Substring(typebind.Code.Length - 2, 2);
            ParameterDiscreteValue pNAME = new ParameterDiscreteValue();
            // The human-readable type name goes to the OutTypeName parameter. pARG itself is never
            // added to pF and only feeds para2.
            pNAME.Value = typebind.Name;


            //增加报表参数
            pF["ReportTitle"].CurrentValues.Add(pDiscreteValue);
            pF["@StartDate"].CurrentValues.Add(pDiscreteValue1);
            pF["@EndDate"].CurrentValues.Add(pDiscreteValue2);
            pF["OutTypeName"].CurrentValues.Add(pNAME);
            this.completedEvent(50);

            ParameterDiscreteValue pDiscreteValue3 = new ParameterDiscreteValue();
            // CompanyName comes from ReportBase and fills the layout's Company parameter.
            pDiscreteValue3.Value = CompanyName;
            pF["Company"].CurrentValues.Add(pDiscreteValue3);
            this.completedEvent(60);

            SqlParameter para0 = new SqlParameter("@StartDate", SqlDbType.DateTime);
            para0.Value = dtStart;
            SqlParameter para1 = new SqlParameter("@EndDate", SqlDbType.DateTime);
            para1.Value = dtEnd;
            // The size of 2 matches the two-character suffix taken from the type code.
            SqlParameter para2 = new SqlParameter("@OutType", SqlDbType.VarChar, 2);
            para2.Value = pARG.Value;
            SqlParameter[] paraList = new SqlParameter[] { para2, para0, para1 };

            #endregion

            // Runs OutMdcChsStorageTypeReport with the out-type code and the two dates, then binds
            // the returned DataTable as the report data.
            CurReportDocument.SetDataSource(DBUtility.SQLHelper.ExecuteDataTable("OutMdcChsStorageTypeReport", true, paraList));
            
            this.completedEvent(75);

            ShowReport();

            // Sent only after ShowReport returns.
            this.completedEvent(100);
        }
    }
}
