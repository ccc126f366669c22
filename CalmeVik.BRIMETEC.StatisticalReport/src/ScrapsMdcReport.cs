/*
 * Shows the 药品拆零记录表 report: rows of InStorageHistory whose BarCode ends with '*' and whose InDate
 * lies within the chosen range. The constructor builds the date group box and relays base
 * progress. Show loads ScrapsMdcReport.rpt, applies printer and paper size, and fills ReportTitle,
 * @StartDate and @EndDate with display text. It then queries with DateTime bounds, binds the table
 * and calls ShowReport, raising Completed from 10 to 100 along the way.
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
    ///药品拆零记录表
    /// </summary>
    public class ScrapsMdcReport : Common.ReportBase
    {
        public override event Common.CompleteHandler Completed;

        private string strTitle = "药品拆零记录表";

        private GroupBox paramGPBControl;

        /// <summary>
        /// 构造函数
        /// </summary>
        public ScrapsMdcReport()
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
                // Show looks up dtpStart and dtpEnd in whatever box is assigned here, so a
                // replacement must hold DateTimePicker controls with those names.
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
            CurReportDocument.Load(GetReportPath(Report_PaperSize.A4_Horizontal) + "ScrapsMdcReport.rpt");
            if (CalmeVik.BRIMETEC.Facade.SysDispositionFCD.ReportPrinter != "默认打印机")
            {
                CurReportDocument.PrintOptions.PrinterName = CalmeVik.BRIMETEC.Facade.SysDispositionFCD.ReportPrinter;
            }
            // Any A4_RawKind above -1 is cast to the Crystal PaperSize enum; -1 or below keeps the
            // size saved in the .rpt.
            if (CalmeVik.BRIMETEC.Facade.SysDispositionFCD.A4_RawKind > -1)
                CurReportDocument.PrintOptions.PaperSize = (CrystalDecisions.Shared.PaperSize)CalmeVik.BRIMETEC.Facade.SysDispositionFCD.A4_RawKind; ;
            CurReportViewer.ShowGroupTreeButton = false;
            CurReportViewer.DisplayGroupTree = false;
            CurReportViewer.ReportSource = CurReportDocument;
            Completed(30);
            // ConnectReports runs on the loaded document before any parameter is filled;
            // ParameterFieldInfo comes from the viewer, which already has this document as its
            // source.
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
            // Display dates use the pattern yyyy年MM月dd日 with zero padding, for example month 3 day
            // 5 gives 03月05日, unlike the unpadded EffectiveDate text built in SQL.
            endDate.Value = endTime.Date.ToString("yyyy年MM月dd日");
            paramFieldInfo["ReportTitle"].CurrentValues.Add(title);
            paramFieldInfo["@StartDate"].CurrentValues.Add(beginDate);
            paramFieldInfo["@EndDate"].CurrentValues.Add(endDate);
            Completed(55);
            // Correlated BaseInfo lookups with MdsType 'X' give NULL for an unmatched code. An
            // EffectiveDate equal to the CASE literal becomes an empty string, and other dates
            // become unpadded year-month-day text. LIKE '%*' keeps only BarCode values ending with
            // '*', the rows InMdcReport leaves out. The range is tested on InDate; InStorageDate
            // is returned as a column but not filtered on.
            string strSql = 
            @"SELECT(select Name from BaseInfo Where (MdsType='X' and NodeType='FL' and Code=TypeCode)) as Type,
              (select Name from BaseInfo Where (MdsType='X' and NodeType='DW' and Code=UnitCode)) as Unit,
              (select Name from BaseInfo Where (MdsType='X' and NodeType='SC' and Code=ProductionFactoryCode)) as ProductionFactory,  
              (select Name from BaseInfo Where (MdsType='X' and NodeType='GY' and Code=SupplyFactoryCode)) as SupplyFactory ,                                                                                                                                 
              (select Name from BaseInfo Where (MdsType='X' and NodeType='JX' and Code=DrugFormCode)) as DrugForm  ,  
              (  case EffectiveDate when '1753-01-01 00:00:00.000' then '' else cast( year(EffectiveDate) as varchar (4) )+'-'+ cast( month(EffectiveDate) as varchar (2))+ '-'+ cast( day(EffectiveDate) as varchar (2))  end  ) as EffectiveDate,
               BarCode,Name,UnitCode,LicenseTitle,Standards,ProductionFactoryCode  ,[Count] ,BatchNumber,Worker ,InStorageDate ,InDate   
                FROM InStorageHistory  where BarCode like '%*' and InDate >= @StartDate  and InDate< @EndDate";

            // The upper bound is midnight after the end day, exclusive, so the whole end day is
            // included.
            CurReportDocument.SetDataSource(SQLHelper.ExecuteDataTable(strSql, new SqlParameter[] { new SqlParameter("@StartDate", startTime.Date), new SqlParameter("@EndDate", endTime.Date.AddDays(1)) }));
            Completed(70);
            // ShowReport runs after the data source is bound, between the 70 and 100 progress
            // steps.
            ShowReport();
            Completed(100);
        }

    }
}
