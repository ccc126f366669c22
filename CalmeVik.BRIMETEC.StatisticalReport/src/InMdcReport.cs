/*
 * Produces the 药品购进记录 report in a Crystal Reports viewer. The constructor creates a date-range
 * group box and relays base progress into Completed. Show loads InMdcReport.rpt, applies printer
 * and paper settings, and sets the ReportTitle, @StartDate and @EndDate parameters to display
 * text. It then binds the result of a query over InStorageHistory as the data source and calls
 * ShowReport, raising progress at fixed steps from 10 to 100.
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
    /// 药品购进记录表
    /// </summary>
    public class InMdcReport : Common.ReportBase
    {
        public override event Common.CompleteHandler Completed;

        private string strTitle = "药品购进记录";

        private GroupBox paramGPBControl;

        /// <summary>
        /// 构造函数
        /// </summary>
        public InMdcReport()
        {
            // The default range runs from one month before now to now, both carrying the current
            // time of day; Show drops the time part with .Date.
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
                paramGPBControl = value;
            }
        }

        public override Common.ReportType Type
        {
            get { return Common.ReportType.西药土报表; }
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
            CurReportDocument.Load(GetReportPath(Report_PaperSize.A4_Horizontal) + "InMdcReport.rpt");

            if (CalmeVik.BRIMETEC.Facade.SysDispositionFCD.ReportPrinter != "默认打印机")
            {
                CurReportDocument.PrintOptions.PrinterName = CalmeVik.BRIMETEC.Facade.SysDispositionFCD.ReportPrinter;
            }
            // Any A4_RawKind above -1 is cast straight to the Crystal PaperSize enum; -1 or below
            // keeps the paper size saved in the .rpt.
            if (CalmeVik.BRIMETEC.Facade.SysDispositionFCD.A4_RawKind > -1)
                CurReportDocument.PrintOptions.PaperSize = (CrystalDecisions.Shared.PaperSize)CalmeVik.BRIMETEC.Facade.SysDispositionFCD.A4_RawKind; ;
            CurReportViewer.ShowGroupTreeButton = false;
            CurReportViewer.DisplayGroupTree = false;
            // ParameterFieldInfo is read from the viewer only after ReportSource is set and
            // ConnectReports has run; the parameters filled below are looked up there by name.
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
            beginDate.Value = startTime.Date.ToString("yyyy年MM月dd日");
            CrystalDecisions.Shared.ParameterDiscreteValue endDate = new CrystalDecisions.Shared.ParameterDiscreteValue();

            DateTime endTime = ((DateTimePicker)paramGPBControl.Controls["dtpEnd"]).Value;
            endDate.Value = endTime.Date.ToString("yyyy年MM月dd日");
            // The .rpt must define ReportTitle, @StartDate and @EndDate; the date parameters
            // receive formatted strings, while the query below gets DateTime bounds.
            paramFieldInfo["ReportTitle"].CurrentValues.Add(title);
            paramFieldInfo["@StartDate"].CurrentValues.Add(beginDate);
            paramFieldInfo["@EndDate"].CurrentValues.Add(endDate);
            Completed(55);
            // Lookup columns are correlated subqueries on BaseInfo with MdsType 'X', giving NULL
            // for an unmatched code. EffectiveDate becomes text: a value equal to the literal in
            // the CASE gives an empty string, and other values give unpadded year-month-day, so
            // month 3 day 5 reads -3-5. The first branch keeps rows with an 11-character
            // InStorageID, dated by InStorageDate. The second joins MdcInVouchers and puts
            // VoucherDate under the InStorageDate name. UNION ALL keeps every row of both
            // branches, and BarCode values ending in '*' are left out of both.
            string strSql = @"SELECT(select Name from BaseInfo Where (MdsType='X' and NodeType='FL' and Code=TypeCode)) as Type,
              (select Name from BaseInfo Where (MdsType='X' and NodeType='DW' and Code=UnitCode)) as Unit,
              (select Name from BaseInfo Where (MdsType='X' and NodeType='SC' and Code=ProductionFactoryCode)) as ProductionFactory,  
              (select Name from BaseInfo Where (MdsType='X' and NodeType='GY' and Code=SupplyFactoryCode)) as SupplyFactory ,                                                                                                                                 
              (select Name from BaseInfo Where (MdsType='X' and NodeType='JX' and Code=DrugFormCode)) as DrugForm  ,  
               (  case EffectiveDate when '1753-01-01 00:00:00.000' then '' else cast( year(EffectiveDate) as varchar (4) )+'-'+ cast( month(EffectiveDate) as varchar (2))+ '-'+ cast( day(EffectiveDate) as varchar (2))  end  ) as EffectiveDate,
               BarCode,Name,UnitCode,LicenseTitle,Standards,ProductionFactoryCode  ,[Count] ,BatchNumber,Worker ,InStorageDate     
                FROM InStorageHistory  where BarCode not like '%*' and InStorageDate >=@StartDate and InStorageDate<@EndDate and  len(InStorageID)=11
            union all
            SELECT(select Name from BaseInfo Where (MdsType='X' and NodeType='FL' and Code=TypeCode)) as Type,
              (select Name from BaseInfo Where (MdsType='X' and NodeType='DW' and Code=UnitCode)) as Unit,
              (select Name from BaseInfo Where (MdsType='X' and NodeType='SC' and Code=ProductionFactoryCode)) as ProductionFactory,  
              (select Name from BaseInfo Where (MdsType='X' and NodeType='GY' and Code=InStorageHistory.SupplyFactoryCode)) as SupplyFactory ,                                                                                                                                 
              (select Name from BaseInfo Where (MdsType='X' and NodeType='JX' and Code=DrugFormCode)) as DrugForm  ,  
               (  case EffectiveDate when '1753-01-01 00:00:00.000' then '' else cast( year(EffectiveDate) as varchar (4) )+'-'+ cast( month(EffectiveDate) as varchar (2))+ '-'+ cast( day(EffectiveDate) as varchar (2))  end  ) as EffectiveDate,
               BarCode,Name,UnitCode,LicenseTitle,Standards,ProductionFactoryCode  ,[Count] ,BatchNumber,Worker ,VoucherDate as InStorageDate     
                FROM InStorageHistory , MdcInVouchers  where  InStorageHistory.InStorageID=MdcInVouchers.ID  and BarCode not like '%*' and VoucherDate >=@StartDate and VoucherDate<@EndDate
";
            // The start bound is midnight of the start day; the end bound is midnight of the day
            // after the end date, compared with <, so every entry on the end date is included.
            CurReportDocument.SetDataSource(SQLHelper.ExecuteDataTable(strSql, new SqlParameter[] { new SqlParameter("@StartDate", startTime.Date), new SqlParameter("@EndDate", endTime.Date.AddDays(1)) }));
            Completed(70);
            // ShowReport is called only after SetDataSource, between the 70 and 100 progress
            // steps.
            ShowReport();
            Completed(100);
        }

    }
}
