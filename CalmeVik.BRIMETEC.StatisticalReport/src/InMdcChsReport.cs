/*
 * Produces the 饮片（中药材）购进记录 report in a Crystal Reports viewer over a date range picked in a group
 * box that the constructor creates. Show loads InMdcChsReport.rpt and applies the configured
 * printer and paper size. It then fills the ReportTitle, @StartDate and @EndDate parameters with
 * display text, runs a SQL query with the same range as DateTime bounds, and binds the resulting
 * table as the data source before ShowReport. Progress is raised through Completed at fixed steps
 * from 10 to 100, and progress raised by the base class is relayed through the same event.
 */
using System;
using System.Drawing.Printing;
using System.Windows.Forms;
using CalmeVik.BRIMETEC.StatisticalReport.Common;
using CrystalDecisions.CrystalReports.Engine;
using CalmeVik.BRIMETEC.DBUtility;
using System.Data.SqlClient;
namespace CalmeVik.BRIMETEC.StatisticalReport
{
    /// <summary>
    /// 饮片（中药村）购进记录
    /// </summary>
    public class InMdcChsReport : Common.ReportBase
    {
        /// <summary>
        /// Overrides the base event; Completing, hooked to the base event in the constructor,
        /// re-raises base progress values here so subscribers get a single stream.
        /// </summary>
        public override event Common.CompleteHandler Completed;

        private string strTitle ="饮片（中药材）购进记录";

        private GroupBox paramGPBControl;

        /// <summary>
        /// 构造函数
        /// </summary>
        public InMdcChsReport()
        {
            paramGPBControl = GetParametDate(DateTime.Now.AddMonths(-1), DateTime.Now);
            base.Completed += Completing;
        }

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
                // Show looks up controls named dtpStart and dtpEnd in this box and casts them, so
                // a replacement box must contain DateTimePicker controls with those names.
                paramGPBControl = value;
            }
        }

        public override Common.ReportType Type
        {
            get { return Common.ReportType.中药材报表; }
        }

        void Completing(int present)
        {
            Completed(present);
        }

        public override void Show()
        {
            Completed(10);
            CurReportViewer = new CrystalDecisions.Windows.Forms.CrystalReportViewer();
            CurReportDocument = new ReportDocument();
            Completed(20);
            CurReportDocument.Load(GetReportPath(Report_PaperSize.A4_Horizontal) + "InMdcChsReport.rpt");
            // The configured printer replaces the one stored in the .rpt only when its name
            // differs from the literal 默认打印机.
            if (CalmeVik.BRIMETEC.Facade.SysDispositionFCD.ReportPrinter != "默认打印机")
            {
                CurReportDocument.PrintOptions.PrinterName = CalmeVik.BRIMETEC.Facade.SysDispositionFCD.ReportPrinter;
            }
            if (CalmeVik.BRIMETEC.Facade.SysDispositionFCD.A4_RawKind > -1)
                CurReportDocument.PrintOptions.PaperSize = (CrystalDecisions.Shared.PaperSize)CalmeVik.BRIMETEC.Facade.SysDispositionFCD.A4_RawKind; ;
            CurReportViewer.ShowGroupTreeButton = false;
            CurReportViewer.DisplayGroupTree = false;
            CurReportViewer.ReportSource = CurReportDocument;
            Completed(30);
            ConnectReports(CurReportDocument);
            CrystalDecisions.Shared.ParameterFields paramFieldInfo = CurReportViewer.ParameterFieldInfo;
            Completed(40);
            CrystalDecisions.Shared.ParameterValues currentValues = new CrystalDecisions.Shared.ParameterValues();
            CrystalDecisions.Shared.ParameterDiscreteValue title = new CrystalDecisions.Shared.ParameterDiscreteValue();
            title.Value = Title;

            CrystalDecisions.Shared.ParameterDiscreteValue beginDate = new CrystalDecisions.Shared.ParameterDiscreteValue();
            Completed(50);
            DateTime startTime = ((DateTimePicker)paramGPBControl.Controls["dtpStart"]).Value;
            // Only the date part is kept; for example month 3 day 5 becomes text ending in 03月05日.
            beginDate.Value = startTime.Date.ToString("yyyy年MM月dd日");
            CrystalDecisions.Shared.ParameterDiscreteValue endDate = new CrystalDecisions.Shared.ParameterDiscreteValue();

            DateTime endTime = ((DateTimePicker)paramGPBControl.Controls["dtpEnd"]).Value;
            endDate.Value = endTime.Date.ToString("yyyy年MM月dd日");
            paramFieldInfo["ReportTitle"].CurrentValues.Add(title);
            paramFieldInfo["@StartDate"].CurrentValues.Add(beginDate);
            paramFieldInfo["@EndDate"].CurrentValues.Add(endDate);
            Completed(55);
            // Each lookup column is a correlated subquery on BaseInfo, which gives NULL when no
            // code matches; SQL Server raises an error if it finds more than one. The first branch
            // keeps rows whose InStorageID is exactly 11 characters, dated by InStorageDate. The
            // second joins MdcChsInVouchers on InStorageID and dates rows by VoucherDate, renamed
            // InStorageDate so both branches share one column layout. Both leave out ChsMdcID
            // values ending in '*', which ScrapsMdcChsReport selects instead.
            string strSql = 
            @"SELECT(select Name from BaseInfo Where (MdsType='Z' and NodeType='FL' and Code=TypeCode)) as Type,
              (select Name from BaseInfo Where (MdsType='Z' and NodeType='DW' and Code=UnitCode)) as Unit,
              (select Name from BaseInfo Where (MdsType='Z' and NodeType='CD' and Code=ProductionAreaCode)) as ProductionArea,  
              (select Name from BaseInfo Where (MdsType='Z' and NodeType='GY' and Code=SupplyFactoryCode)) as SupplyFactory , 
               ChsMdcID,Name,[Count],Standards,InStorageDate,Worker    
                FROM InChsStorageHistory  where ChsMdcID not like '%*'  and InStorageDate >=@StartDate and InStorageDate<@EndDate  and   len(InStorageID)=11
            union all
            SELECT(select Name from BaseInfo Where (MdsType='Z' and NodeType='FL' and Code=TypeCode)) as Type,
              (select Name from BaseInfo Where (MdsType='Z' and NodeType='DW' and Code=UnitCode)) as Unit,
              (select Name from BaseInfo Where (MdsType='Z' and NodeType='CD' and Code=ProductionAreaCode)) as ProductionArea,  
              (select Name from BaseInfo Where (MdsType='Z' and NodeType='GY' and Code=InChsStorageHistory.SupplyFactoryCode)) as SupplyFactory , 
               ChsMdcID,Name,[Count],Standards,VoucherDate as InStorageDate,Worker    
                FROM InChsStorageHistory  ,MdcChsInVouchers  where  InChsStorageHistory.InStorageID=MdcChsInVouchers.ID  and ChsMdcID not like '%*'  and VoucherDate >=@StartDate and VoucherDate<@EndDate

";
            // Both bounds are midnight; the end bound is the midnight after the end day, so the whole end day is included.
            CurReportDocument.SetDataSource(SQLHelper.ExecuteDataTable(strSql, new SqlParameter[] { new SqlParameter("@StartDate", startTime.Date), new SqlParameter("@EndDate", endTime.Date.AddDays(1)) }));
            // The data source is already bound when ShowReport runs between the 70 and 100
            // progress steps.
            Completed(70);
            ShowReport();
            Completed(100);
        }

    }
}
