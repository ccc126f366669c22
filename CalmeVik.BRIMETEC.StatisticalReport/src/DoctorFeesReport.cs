/*
 * Builds the revenue report per guiding doctor and fee item. The constructor prepares a last-month
 * date panel and relays ReportBase progress. Show loads DoctorFeesReport.rpt into a new viewer,
 * sets printer, title, date and company parameters, and binds a table from an inline SQL query.
 * The query totals fees per guider and item over the picked days, and progress is reported from 0
 * to 100 through Completed.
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
    /// 医师项目统计(推荐)
    /// </summary>
    public class DoctorFeesReport : ReportBase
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

        public DoctorFeesReport()
        {
            strTitle = "医师项目收费统计报表";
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

            CurReportDocument.Load(GetReportPath(Report_PaperSize.SizeA4) + "DoctorFeesReport.rpt");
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
                // Printer and paper size are both set only when a non-default printer is
                // configured. With the default printer, the layout keeps its own paper size.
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
            // Names must match parameter fields in DoctorFeesReport.rpt.
            pfs["@StartDate"].CurrentValues.Add(paramStartDate);

            Completed(60);
            pfs["@EndDate"].CurrentValues.Add(paramEndtDate);
            //公司名称
            ParameterDiscreteValue paramCompany = new ParameterDiscreteValue();
            paramCompany.Value = CompanyName;
            pfs["Company"].CurrentValues.Add(paramCompany);

            // Each fee line is worth Price*Count*Discount/100; for example, price 20, count 3 and
            // discount 90 give 54. Lines are summed per Guider and ItemID, taking the doctor name
            // from UserInfo and the item name from OutPatientsFees, and only ItemIDs shorter than
            // 4 characters are included. @EndDate is midnight after the end day, so the range is
            // half-open: picking the same day in both pickers covers exactly that whole day.
            CurReportDocument.SetDataSource(SQLHelper.ExecuteDataTable(
                      @"select   (select Name from UserInfo where ID=Guider) as Name,
                                     (select Name from OutPatientsFees where Code=ItemID) as Worker,  sum(Price*Count*Discount/100) as Payed from GuideRecord  ,RetailFees where  GuideRecord.ConsumptionID=RetailFees.FeesID and len( ItemID)<4 and PayDate>=@StartDate and PayDate<@EndDate group by Guider,ItemID "
                         , new SqlParameter[] { new SqlParameter("@StartDate", start.Date), new SqlParameter("@EndDate", end.Date.AddDays(1)) }));

            Completed(75);

            // Handed to ReportBase once parameters and data are bound.
            base.ShowReport();

            Completed(100);


        }

        #endregion
    }
}
