/*
 * Builds the daily sales statistics report. The constructor prepares a date-range panel that
 * defaults to the last month up to now, and routes ReportBase progress into this class's Completed
 * event. Show loads the A4 layout DaySellInComeReport.rpt into a new viewer and applies the
 * configured printer and paper. It then fills the title, date and company parameters and binds the
 * result of the DayInComeReport stored procedure. Only then does it hand off to
 * ReportBase.ShowReport. Progress is raised at rising percentages from 10 to 100 as each stage
 * finishes.
 */
using System;
using System.Windows.Forms;
using CrystalDecisions.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CalmeVik.BRIMETEC.DBUtility;
using System.Data;
using CrystalDecisions.Shared;
using System.Data.SqlClient;
using CalmeVik.BRIMETEC.Facade;
using CalmeVik.BRIMETEC.StatisticalReport.Common;

namespace CalmeVik.BRIMETEC.StatisticalReport
{
    /// <summary>
    /// 销售统计日报表
    /// </summary>
    public class DaySellReport : ReportBase
    {
        /// <summary>
        /// Show raises this override directly with no null check, so a subscriber must be attached
        /// before Show runs.
        /// </summary>
        public override event CompleteHandler Completed;
        /// <summary>
        /// 报表标题
        /// </summary>
        private string strTitle;
        /// <summary>
        /// Date-range panel exposed through ParametControl; Show reads its dtpStart and dtpEnd
        /// pickers by name.
        /// </summary>
        private GroupBox paramGPBControl;

        public DaySellReport()
        {
            strTitle = "销售统计日报表";
            paramGPBControl = GetParametDate(System.DateTime.Now.AddMonths(-1), System.DateTime.Now);
            // Relays progress raised inside ReportBase, through Completing, to subscribers of this
            // class's own Completed event.
            base.Completed += new CompleteHandler(Completing);
        }
        #region IReport 成员

        public override string Title
        {
            get { return strTitle; }
        }

        public override System.Windows.Forms.GroupBox ParametControl
        {
            get
            {
                return paramGPBControl;
            }
            set
            {
                // A replacement panel must still hold DateTimePicker controls named dtpStart and
                // dtpEnd, or the casts in Show fail.
                paramGPBControl = value;
            }
        }

        public override CalmeVik.BRIMETEC.StatisticalReport.Common.ReportType Type
        {
            get { return CalmeVik.BRIMETEC.StatisticalReport.Common.ReportType.SellStatistical; }
        }

        private void Completing(int present)
        {
            Completed(present);
        }
        public override void Show()
        {
            Completed(10);

            // A fresh viewer and document are built on every call, so parameter values from an
            // earlier run do not carry over.
            CurReportViewer = new CrystalReportViewer();
            CurReportDocument = new ReportDocument();
            Completed(20);

            //加载报表
            CurReportDocument.Load(GetReportPath(Report_PaperSize.SizeA4) + "DaySellInComeReport.rpt");

            CurReportViewer.ShowGroupTreeButton = false;
            CurReportViewer.DisplayGroupTree = false;
            CurReportViewer.ReportSource = CurReportDocument;
            Completed(30);
            ConnectReports(CurReportDocument);

            /********************设置打印机*************************/
            //设置打印机和纸张
            if (SysDispositionFCD.ReportPrinter != "默认打印机")
            {
                // A printer is assigned only when the configured one differs from the
                // default-printer text; otherwise the document keeps its own printer.
                CurReportDocument.PrintOptions.PrinterName = SysDispositionFCD.ReportPrinter;
               
            }
            // Paper size is applied separately from the printer choice whenever the configured raw
            // kind is 0 or more. That value is cast straight to the PaperSize enum.
            if ( SysDispositionFCD.A4_RawKind > -1)
                CurReportDocument.PrintOptions.PaperSize = (PaperSize)SysDispositionFCD.A4_RawKind;
            /**********************************************************/

            Completed(40);
            // Read after ReportSource is set, so the collection holds the parameter fields of the
            // loaded layout.
            ParameterFields pfs = CurReportViewer.ParameterFieldInfo;

            #region 报表抬头
            //设置报表抬头
            ParameterValues paramValus = new ParameterValues();
            ParameterDiscreteValue paramterValue = new ParameterDiscreteValue() ;
            paramterValue.Value = Title;
            #endregion
            Completed(50);

            #region 报表统计日期
            ParameterDiscreteValue paramStartDate = new ParameterDiscreteValue();
            DateTime start = ((DateTimePicker)paramGPBControl.Controls["dtpStart"]).Value;
            // The printed heading shows only the date part, so a picker set to 15:30 still prints
            // just that day.
            paramStartDate.Value = start.Date.ToString("yyyy年MM月dd日"); ;
            ParameterDiscreteValue paramEndtDate = new ParameterDiscreteValue();
            DateTime end = ((DateTimePicker)paramGPBControl.Controls["dtpEnd"]).Value;
            paramEndtDate.Value = end.Date.ToString("yyyy年MM月dd日");
            #endregion

            //给报表的参数赋值
            pfs["ReportTitle"].CurrentValues.Add(paramterValue);
            // These names must match parameter fields defined in the .rpt layout.
            pfs["@StartDate"].CurrentValues.Add(paramStartDate);
            pfs["@EndDate"].CurrentValues.Add(paramEndtDate);
            Completed(60);
            //公司名称
            ParameterDiscreteValue paramCompany = new ParameterDiscreteValue();
            paramCompany.Value = CompanyName;
            pfs["Company"].CurrentValues.Add(paramCompany);
            Completed(65);

            //创建SqlParameter对象，用于调用现有的存储过程  
            //该参数是收费时间起始范围，
            SqlParameter startDate = new SqlParameter("@StartDate", SqlDbType.DateTime);
            // Unlike the heading strings, the stored procedure receives the picker values with
            // their time of day intact.
            startDate.Value = start;
            //该参数是收费时间结束范围，
            SqlParameter endDate = new SqlParameter("@EndDate", SqlDbType.DateTime);
            endDate.Value = end;
            //该参数是门诊药房是否销售统计
            SqlParameter IsContanOut = new SqlParameter("@IsContanOut", SqlDbType.Bit);
            // Bit flag taken from system settings and passed as @IsContanOut.
            IsContanOut.Value = SysDispositionFCD.OutStorageSellReport;

            SqlParameter[] parameter = new SqlParameter[3];
            parameter[0] = startDate;
            parameter[1] = endDate;
            parameter[2] = IsContanOut;
            // Runs DayInComeReport with the three parameters and binds the returned table as the
            // report's data.
            CurReportDocument.SetDataSource(SQLHelper.ExecuteDataTable("DayInComeReport", true, parameter));
            Completed(75);

            // Reached only after layout, printer, parameters and data are all in place.
            base.ShowReport();
            Completed(100);

        }

        #endregion
    }
}
