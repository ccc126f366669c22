/*
 * Builds the outpatient department fee report. The constructor prepares a last-month date panel
 * and relays ReportBase progress. Show loads SubjectStudioFeesReport.rpt into a new viewer, sets
 * printer, title, date and company parameters, and binds a table from an inline SQL query. The
 * query totals fees per department and pay date, and progress is reported from 0 to 100 through
 * Completed.
 */
using System;
using System.Windows.Forms;
using CrystalDecisions.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;

using CalmeVik.BRIMETEC.DBUtility;
using CrystalDecisions.Shared;
using System.Data.SqlClient;
using CalmeVik.BRIMETEC.Facade;
using CalmeVik.BRIMETEC.StatisticalReport.Common;

namespace CalmeVik.BRIMETEC.StatisticalReport
{
    /// <summary>
    /// 科室就诊统计
    /// </summary>
    public class SubjectStudioFeesReport : ReportBase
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
        /// Date-range panel whose dtpStart and dtpEnd pickers Show reads by name.
        /// </summary>
        private GroupBox paramGPBControl;

        public SubjectStudioFeesReport()
        {
            strTitle = "门诊科室收费统计报表";
            paramGPBControl = GetParametDate(System.DateTime.Now.AddMonths(-1), System.DateTime.Now);
            // Forwards progress raised in ReportBase to subscribers of this class's Completed
            // event.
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
                // A replacement panel must contain DateTimePicker controls named dtpStart and
                // dtpEnd.
                paramGPBControl = value;
            }
        }

        public override CalmeVik.BRIMETEC.StatisticalReport.Common.ReportType Type
        {
            get { return CalmeVik.BRIMETEC.StatisticalReport.Common.ReportType.FeesStatistical; }
        }

        private void Completing(int present)
        {
            Completed(present);
        }
        public override void Show()
        {
            Completed(0);

            CurReportViewer = new CrystalReportViewer();
            CurReportDocument = new ReportDocument();
            Completed(10);

            CurReportDocument.Load(GetReportPath(Report_PaperSize.SizeA4) + "SubjectStudioFeesReport.rpt");
            CurReportViewer.ShowGroupTreeButton = false;
            CurReportViewer.DisplayGroupTree = false;
            Completed(20);

            CurReportViewer.ReportSource = CurReportDocument;

            // Taken after ReportSource is assigned, so it lists the loaded layout's parameter
            // fields.
            ParameterFields pfs = CurReportViewer.ParameterFieldInfo;
            Completed(30);

            ConnectReports(CurReportDocument);
            //设置打印机和纸张
            if (SysDispositionFCD.ReportPrinter != "默认打印机")
            {
                // Paper size is changed only together with a non-default printer.
                CurReportDocument.PrintOptions.PrinterName = SysDispositionFCD.ReportPrinter;
                CurReportDocument.PrintOptions.PaperSize = (PaperSize)SysDispositionFCD.A4_RawKind;
            }
            Completed(40);

            #region 报表抬头
            //设置报表抬头
            ParameterValues paramValus = new ParameterValues();
            ParameterDiscreteValue paramterValue = new ParameterDiscreteValue();
            paramterValue.Value = Title;
            #endregion

            #region 报表统计日期

            ParameterDiscreteValue paramStartDate = new ParameterDiscreteValue();
            DateTime start = ((DateTimePicker)paramGPBControl.Controls["dtpStart"]).Value;
            // Heading text keeps only the date part of the picker value.
            paramStartDate.Value = start.Date.ToString("yyyy年MM月dd日");
            ParameterDiscreteValue paramEndtDate = new ParameterDiscreteValue();
            DateTime end = ((DateTimePicker)paramGPBControl.Controls["dtpEnd"]).Value;
            paramEndtDate.Value = end.Date.ToString("yyyy年MM月dd日");
            #endregion
            Completed(50);
            ParameterDiscreteValue paramColonel = new ParameterDiscreteValue();
            paramColonel.Value = "*";


            //给报表的参数赋值
            pfs["ReportTitle"].CurrentValues.Add(paramterValue);
            // Names must match parameter fields in SubjectStudioFeesReport.rpt.
            pfs["@StartDate"].CurrentValues.Add(paramStartDate);
            pfs["@EndDate"].CurrentValues.Add(paramEndtDate);
            Completed(60);
            //公司名称
            ParameterDiscreteValue paramCompany = new ParameterDiscreteValue();
            paramCompany.Value = CompanyName;
            pfs["Company"].CurrentValues.Add(paramCompany);

            // Both joins are left joins, so fees whose item has no matching department still
            // appear, grouped under a null name. Only BaseInfo rows with MdsType 'M' and NodeType
            // 'KS' count as departments. Rows are grouped by department name and PayDate, so each
            // distinct PayDate value gives its own row. The range runs from midnight of the start
            // day up to, but not including, midnight after the end day.
            CurReportDocument.SetDataSource(SQLHelper.ExecuteDataTable(
                      @"select BaseInfo.Name,PayDate,sum(RetailFees.Price*RetailFees.Count*Discount/100) as PaySum 
 from ( RetailFees  left join OutPatientsFees on RetailFees.ItemID=OutPatientsFees.Code) 
 LEFT OUTER JOIN
   BaseInfo ON (OutPatientsFees.SubjectStudioCode = BaseInfo.Code and BaseInfo.MdsType='M' and BaseInfo.NodeType='KS')
 where PayDate>=@StartDate and PayDate<@EndDate and  len(RetailFees.ItemID)<4 group by  BaseInfo.Name,PayDate"
                         , new SqlParameter[] { new SqlParameter("@StartDate", start.Date), new SqlParameter("@EndDate", end.Date.AddDays(1)) }));

            Completed(75);

            // Handed to ReportBase once parameters and data are bound.
            base.ShowReport();

            Completed(100);
        }

        #endregion
    }
}
