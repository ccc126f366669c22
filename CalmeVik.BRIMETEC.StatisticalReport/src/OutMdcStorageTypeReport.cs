/*
 * Builds and shows a Crystal Reports listing of medicines leaving the medicine store for one
 * chosen outbound type within a date range. Its structure matches the Chinese-medicine out-type
 * report; only the title, the ReportType value, the layout file and the query name differ. The
 * constructor gets a GroupBox holding the date pickers and the type combo box, and it relays
 * base-class progress to this class's subscribers. Show loads the layout and sets the title, date,
 * type-name and company parameters. It queries with the two-character type code and both dates,
 * binds the result and calls ShowReport, invoking Completed at each stage, so a subscriber must
 * exist beforehand.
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
    /// 药品出库类型报表
    /// </summary>
    public class OutMdcStorageTypeReport : ReportBase
    {
        /// <summary>
        /// Handlers added through the Completed override collect here. Show and Completing invoke
        /// it without a null check.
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

        public OutMdcStorageTypeReport()
        {
            this.strTitle = "药品出库类型报表";
            // The default range spans one month back from now, with the time of day kept on both
            // ends.
            this.paramGPBControl = base.GetParametOutTypeDate(DateTime.Now.AddMonths(-1), DateTime.Now);
            // Routes progress raised by ReportBase to the subscribers of this override.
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
                // Whatever GroupBox is assigned must contain dtpStart, dtpEnd and cboType, because
                // Show reads them by name.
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

            CurReportViewer = new CrystalReportViewer();
            CurReportDocument = new ReportDocument();

            this.completedEvent(10);
         
            // The A4 portrait layout must declare ReportTitle, @StartDate, @EndDate, OutTypeName
            // and Company as parameter fields.
            CurReportDocument.Load(GetReportPath(Report_PaperSize.A4portrait) + "OutMdcStorageTypeReport.rpt");
            CurReportViewer.ShowGroupTreeButton = false;
            CurReportViewer.DisplayGroupTree = false;
           
            // Assigned before pF is read so that the viewer's parameter collection comes from this
            // layout.
            CurReportViewer.ReportSource = CurReportDocument;
            this.completedEvent(20);
            
            ParameterFields pF = CurReportViewer.ParameterFieldInfo;
            ConnectReports(CurReportDocument);

            // A printer name equal to the default-printer marker text keeps the layout's own
            // printer.
            if (SysDispositionFCD.ReportPrinter != "默认打印机")
            {
                CurReportDocument.PrintOptions.PrinterName = SysDispositionFCD.ReportPrinter;
            }
            // Only raw kinds above -1 are applied, cast directly to PaperSize.
            if (SysDispositionFCD.A4_RawKind > -1) CurReportDocument.PrintOptions.PaperSize = (PaperSize)SysDispositionFCD.A4_RawKind ;

            this.completedEvent(30);

            #region "Load Report"

            ParameterValues pValues = new ParameterValues();
            ParameterDiscreteValue pDiscreteValue = new ParameterDiscreteValue();
            ParameterDiscreteValue pDiscreteValue1 = new ParameterDiscreteValue();
            // The header text keeps only the date part of each picker value. The full DateTime,
            // including the time of day, goes to the SQL parameters.
            DateTime dtStart = (paramGPBControl.Controls["dtpStart"] as DateTimePicker).Value;
            pDiscreteValue1.Value = dtStart.Date.ToString("yyyy年MM月dd日");
            ParameterDiscreteValue pDiscreteValue2 = new ParameterDiscreteValue();
            DateTime dtEnd = (paramGPBControl.Controls["dtpEnd"] as DateTimePicker).Value;
            pDiscreteValue2.Value = dtEnd.Date.ToString("yyyy年MM月dd日");
            pDiscreteValue.Value = Title;
            this.completedEvent(40);

            ParameterDiscreteValue pARG = new ParameterDiscreteValue();
            // The combo box's SelectedItem must be a Bind. Otherwise typebind is null and reading
            // Code throws NullReferenceException.
            Bind typebind = (paramGPBControl.Controls["cboType"] as ComboBox).SelectedItem as Bind;
            // Keeps the final two characters, so "0207" becomes "07". Codes shorter than two
            // characters make Substring throw ArgumentOutOfRangeException.
            pARG.Value = typebind.Code.Substring(typebind.Code.Length - 2, 2);
            ParameterDiscreteValue pNAME = new ParameterDiscreteValue();
            // The report shows the type's Name. The trimmed code in pARG is used only for the
            // query parameter and is not added to pF.
            pNAME.Value = typebind.Name;


            //增加报表参数
            pF["ReportTitle"].CurrentValues.Add(pDiscreteValue);
            pF["@StartDate"].CurrentValues.Add(pDiscreteValue1);
            pF["@EndDate"].CurrentValues.Add(pDiscreteValue2);
            pF["OutTypeName"].CurrentValues.Add(pNAME);
            this.completedEvent(50);

            ParameterDiscreteValue pDiscreteValue3 = new ParameterDiscreteValue();
            // The Company parameter is filled from the CompanyName value supplied by ReportBase.
            pDiscreteValue3.Value = CompanyName;
            pF["Company"].CurrentValues.Add(pDiscreteValue3);
            this.completedEvent(60);

            SqlParameter para0 = new SqlParameter("@StartDate", SqlDbType.DateTime);
            para0.Value = dtStart;
            SqlParameter para1 = new SqlParameter("@EndDate", SqlDbType.DateTime);
            para1.Value = dtEnd;
            // VarChar with a size of 2 fits the two-character code from pARG.
            SqlParameter para2 = new SqlParameter("@OutType", SqlDbType.VarChar,2);
            para2.Value = pARG.Value;
            SqlParameter[] paraList = new SqlParameter[]{para2,para0,para1};

            #endregion
          
            // Executes OutMdcStorageTypeReport with the type code and both dates, then binds the
            // resulting DataTable to the report.
            CurReportDocument.SetDataSource (DBUtility.SQLHelper.ExecuteDataTable("OutMdcStorageTypeReport", true, paraList));
            
            this.completedEvent(75);

            ShowReport();

            // Raised only once ShowReport has returned.
            this.completedEvent(100);
        }
    }
}
