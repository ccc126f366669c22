/*
 * Builds a Crystal Reports view that totals payments, costs and their difference per guider for
 * guided retail fee items whose ItemID starts with 'Z', over a date range picked in a parameter
 * GroupBox. Show loads the layout, fills the ReportTitle, startDate and EndDate parameters, runs a
 * grouped SQL query through SQLHelper and binds the table as the main data source, raising
 * Completed at rising percentages. A drill-down into the subreport reads the same dates back from
 * the viewer and binds a per-line RetailChs detail query to the first subreport. Show must run
 * first, because the handler uses the viewer and parameter values Show sets.
 */
using System;
using System.Linq;
using System.Data.SqlClient;
using CalmeVik.BRIMETEC.StatisticalReport.Common;
using System.Windows.Forms;
using CrystalDecisions.Shared;
using CalmeVik.BRIMETEC.DBUtility;
using CrystalDecisions.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;

namespace CalmeVik.BRIMETEC.StatisticalReport
{
    public class GuiderRetailChsReport : ReportBase
    {
        /// <summary>
        /// Show raises this event directly with progress values from 0 to 100, and Completing
        /// relays progress raised by the base class through it as well.
        /// </summary>
        public override event CompleteHandler Completed;//本地重写进度条
        string strTitle;
        GroupBox paramGPBControl;

        public GuiderRetailChsReport()
        {
            strTitle = "医师处方中药销售统计报表";
            // The range defaults to one month ago through now; Show looks up controls named
            // dtpStart and dtpEnd in this box, so any box assigned through ParametControl must
            // contain both.
            paramGPBControl = base.GetParametDate(DateTime.Now.AddMonths(-1), DateTime.Now);
            // Routes progress raised by the base class to subscribers of this class's own
            // Completed event.
            base.Completed += new CompleteHandler(Completing);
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

        public override ReportType Type
        {
            get { return ReportType.ZY_MdcGuiderRetailReport; }
        }

        void Completing(int present)
        {
            Completed(present);
        }

        public override void Show()
        {
            this.Completed(0);
            this.CurReportViewer = new CrystalReportViewer();
            CurReportDocument = new ReportDocument();
            this.Completed(10);
            // The same layout file is loaded by GuiderRetailReport; only the SQL bound to it
            // differs.
            CurReportDocument.Load(GetReportPath(Report_PaperSize.A4) + "GuiderRetailReport.rpt");
            // The handler rebinds the subreport's data on every drill-down using the dates stored
            // in the viewer's parameters.
            this.CurReportViewer.DrillDownSubreport += new DrillSubreportEventHandler(GuiderChs_DrillDownSubreport);
            this.CurReportViewer.ShowGroupTreeButton = false;
            this.CurReportViewer.DisplayGroupTree = false;
            this.Completed(20);
            this.CurReportViewer.ReportSource = CurReportDocument;
            // Parameters are taken from the viewer after it holds the loaded document; the names
            // ReportTitle, startDate and EndDate used below must match the layout's fields.
            CrystalDecisions.Shared.ParameterFields myParameterFields = this.CurReportViewer.ParameterFieldInfo;

            // Only when a printer other than the default-printer label is configured are its name
            // and A4 paper size applied; otherwise print options stay as loaded.
            if (Facade.SysDispositionFCD.ReportPrinter != "默认打印机")
            {
                CurReportDocument.PrintOptions.PrinterName = Facade.SysDispositionFCD.ReportPrinter;
                CurReportDocument.PrintOptions.PaperSize = (CrystalDecisions.Shared.PaperSize)Facade.SysDispositionFCD.A4_RawKind;
            }
            this.Completed(30);
            CrystalDecisions.Shared.ParameterValues myParameterValues = new CrystalDecisions.Shared.ParameterValues();
            CrystalDecisions.Shared.ParameterDiscreteValue PresenterParameterDiscreteValue = new CrystalDecisions.Shared.ParameterDiscreteValue();
            PresenterParameterDiscreteValue.Value = strTitle; myParameterValues.Add(PresenterParameterDiscreteValue);
            this.Completed(40);
            CrystalDecisions.Shared.ParameterField myParameterfield = myParameterFields["ReportTitle"];
            // The title replaces the field's values outright, while the two dates below are
            // appended with Add.
            myParameterfield.CurrentValues = myParameterValues;

            //在以下语句中，将传入参数的格式先进行转换，再传入报表参数
            ParameterDiscreteValue startValue = new ParameterDiscreteValue();
            // Only the date part is kept, so any time of day on the pickers is dropped before it
            // reaches the report and the SQL.
            startValue.Value = ((DateTimePicker)paramGPBControl.Controls["dtpStart"]).Value.ToString("yyyy-MM-dd");
            ParameterDiscreteValue endValue = new ParameterDiscreteValue();
            endValue.Value = ((DateTimePicker)paramGPBControl.Controls["dtpEnd"]).Value.ToString("yyyy-MM-dd");
            // The drill-down handler reads index 0 of these collections, so these exact values
            // drive the subreport query.
            myParameterFields["startDate"].CurrentValues.Add(startValue);
            myParameterFields["EndDate"].CurrentValues.Add(endValue);

            // Guide records join RetailFees on ConsumptionID = FeesID, keep ItemIDs starting with
            // 'Z', and match Consumption rows by ID; grouping by Guider gives Pays, Costs and Own
            // = Pays - Costs. PayDate < endDate + 1 day makes the end date inclusive, so start =
            // end covers that whole day.
            string strSql = @"select (select Name from UserInfo where ID=Guider) as GuiderName, Guider,sum(RealPay) as Pays,
                                                sum(Cost) as Costs, (sum(RealPay) -sum(Cost)) as Own 
                                                from Consumption,
                                                (select ItemID ,Guider from GuideRecord  ,RetailFees where  GuideRecord.ConsumptionID=RetailFees.FeesID and ItemID like 'Z%') as TempGuideRecord where ID=ItemID   and PayDate>=@startDate and   PayDate<dateadd(day,1,@endDate)   group by Guider";
            // Dates go in as parameter values rather than being pasted into the SQL text.
            SqlParameter[] sqlParams = new SqlParameter[]
            {
                new SqlParameter("@startDate", startValue.Value.ToString()),
                new SqlParameter("@endDate", endValue.Value.ToString())
            };

            this.Completed(50);
            // The returned table becomes the main report's data; its column names must match the
            // layout's fields.
            this.CurReportDocument.SetDataSource(SQLHelper.ExecuteDataTable(strSql, sqlParams));
            this.Completed(75);
            ShowReport();
            this.Completed(100);
        }

        /// <summary>
        /// 重写子报表查询
        /// </summary>
        /// <param name="source"></param>
        /// <param name="e"></param>
        private void GuiderChs_DrillDownSubreport(object source, CrystalDecisions.Windows.Forms.DrillSubreportEventArgs e)
        {
            // Dates come from the viewer's parameters rather than the pickers, so the detail uses
            // the range the report was built with.
            PageView view1 = source as PageView;
            ParameterDiscreteValue startValue = view1.ParameterFieldInfo["startDate"].CurrentValues[0] as ParameterDiscreteValue;
            ParameterDiscreteValue endValue = view1.ParameterFieldInfo["EndDate"].CurrentValues[0] as ParameterDiscreteValue;
            // Unit names come from BaseInfo with MdsType 'Z', factory names with 'X'; SumPay =
            // OutPrice * Count * Discount / 100, e.g. 10 * 3 * 90 / 100 = 27. The RetailDate
            // filter drops guide records with no matching RetailChs line; rows sort by RetailDate
            // then ConsumptionID.
            string strSql = @"SELECT   (select Name from BaseInfo Where (MdsType='Z' and NodeType='DW' and Code =RetailChs.UnitCode)) as Unit ,
                                    (select Name from BaseInfo Where (MdsType='X' and NodeType='SC' and Code =MdcChsRoom.ProductionFactoryCode )) as ProductionFactory ,       
                                     RetailChs.ChsMdcID as BarCode,  RetailChs.[Count],    RetailChs.InPrice,OutPrice*[Count]*RetailChs.Discount/100 as  SumPay,
                                       RetailChs.OutPrice,  RetailChs.Discount,  RetailChs.RetailDate,  MdcChsRoom.Name, 
                                       MdcChsRoom.Standards, 
                                       GuideRecord.Guider, 
                                       GuideRecord.ConsumptionID, 
                                       Consumption.Worker as [Work]
                                FROM (Consumption RIGHT JOIN (GuideRecord LEFT JOIN RetailChs ON GuideRecord.ConsumptionID = RetailChs.ConsumptionID) ON Consumption.ID = GuideRecord.ConsumptionID) LEFT JOIN MdcChsRoom ON RetailChs.ChsMdcID = MdcChsRoom.ID
                                where RetailChs.RetailDate>=@startDate and RetailChs.RetailDate<dateadd(day,1,@endDate)  order by RetailChs.RetailDate ,GuideRecord.ConsumptionID";
            SqlParameter[] sqlParams = new SqlParameter[]
            {
                new SqlParameter("@startDate", startValue.Value.ToString()),
                new SqlParameter("@endDate", endValue.Value.ToString())
            };
            // CurReportDocument is refreshed from the viewer so the subreport data lands on the
            // document actually shown.
            CurReportDocument = CurReportViewer.ReportSource as ReportDocument;
            // The detail data goes to the first subreport of the layout.
            CurReportDocument.Subreports[0].SetDataSource(SQLHelper.ExecuteDataTable(strSql, sqlParams));

        }
    }
}
