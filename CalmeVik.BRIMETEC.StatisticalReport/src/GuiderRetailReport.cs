/*
 * Builds a Crystal Reports view that totals payments, costs and their difference per guider for
 * guided retail fee items whose ItemID starts with 'X', over a date range from a parameter
 * GroupBox. Show loads the layout, sets ReportTitle, startDate and EndDate, runs a grouped query
 * through SQLHelper and binds it as the main data source, raising Completed at rising percentages.
 * A drill-down reads the stored dates back from the viewer and binds a per-line Retail and MdcRoom
 * detail query to the first subreport, so Show must have run before any drill-down.
 */
using System;
using System.Linq;
using System.Data.SqlClient;
using CalmeVik.BRIMETEC.StatisticalReport.Common;
using System.Windows.Forms;
using CrystalDecisions.Shared;
using CrystalDecisions.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CalmeVik.BRIMETEC.DBUtility;

namespace CalmeVik.BRIMETEC.StatisticalReport
{
    public class GuiderRetailReport : ReportBase
    {
        /// <summary>
        /// Raised directly by Show from 0 to 100 and also fed by Completing with progress raised by
        /// the base class.
        /// </summary>
        public override event CompleteHandler Completed;//本地重写进度条
        string strTitle;
        GroupBox paramGPBControl;

        public GuiderRetailReport()
        {
            strTitle = "医师处方药品销售统计报表";
            // Defaults span one month ago through now; Show casts controls named dtpStart and
            // dtpEnd from this box, so a replacement box must contain both.
            paramGPBControl = base.GetParametDate(DateTime.Now.AddMonths(-1), DateTime.Now);
            // Relays base-class progress through this class's own Completed event.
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
            get { return ReportType.WX_MdcGuiderRetailReport; }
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
            // This layout file is shared with GuiderRetailChsReport; the two differ in the item
            // prefix and detail tables of their queries.
            CurReportDocument.Load(GetReportPath(Report_PaperSize.A4) + "GuiderRetailReport.rpt");
            // Each drill-down reruns the detail query with the dates held in the viewer's
            // parameters.
            this.CurReportViewer.DrillDownSubreport += new DrillSubreportEventHandler(Guider_DrillDownSubreport);
            this.CurReportViewer.ShowGroupTreeButton = false;
            this.CurReportViewer.DisplayGroupTree = false;
            this.Completed(20);
            this.CurReportViewer.ReportSource = CurReportDocument;
            // The names ReportTitle, startDate and EndDate used below must match parameter fields
            // in the loaded layout.
            CrystalDecisions.Shared.ParameterFields myParameterFields = this.CurReportViewer.ParameterFieldInfo;

            // A named printer and the A4 paper size are applied only when the setting differs from
            // the default-printer label.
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
            // The title list replaces the field's values; the dates below are appended instead.
            myParameterfield.CurrentValues = myParameterValues;

            //在以下语句中，将传入参数的格式先进行转换，再传入报表参数
            ParameterDiscreteValue startValue = new ParameterDiscreteValue();
            // Formatting to a date string drops the pickers' time of day before it reaches the
            // report and the SQL.
            startValue.Value = ((DateTimePicker)paramGPBControl.Controls["dtpStart"]).Value.ToString("yyyy-MM-dd");
            ParameterDiscreteValue endValue = new ParameterDiscreteValue();
            endValue.Value = ((DateTimePicker)paramGPBControl.Controls["dtpEnd"]).Value.ToString("yyyy-MM-dd");
            // The drill-down handler later reads CurrentValues[0] of these fields, so these values
            // feed the detail query.
            myParameterFields["startDate"].CurrentValues.Add(startValue);
            myParameterFields["EndDate"].CurrentValues.Add(endValue);

            // Guide records join RetailFees on ConsumptionID = FeesID, keep ItemIDs starting with
            // 'X' and match Consumption rows by ID; per Guider it sums RealPay and Cost and gives
            // Own as their difference. PayDate < endDate + 1 day keeps the whole end day, e.g.
            // start = end selects one full day.
            string strSql = @"select (select Name from UserInfo where ID=Guider) as GuiderName, Guider,sum(RealPay) as Pays,
                                                sum(Cost) as Costs, (sum(RealPay) -sum(Cost)) as Own 
                                                from Consumption,
                                                (select ItemID ,Guider from GuideRecord  ,RetailFees where  GuideRecord.ConsumptionID=RetailFees.FeesID and ItemID like 'X%') as TempGuideRecord where ID=ItemID   and PayDate>=@startDate and   PayDate<dateadd(day,1,@endDate)   group by Guider";
            // Both dates are bound as SQL parameters using their string form.
            SqlParameter[] sqlParams = new SqlParameter[]
            {
                new SqlParameter("@startDate", startValue.Value.ToString()),
                new SqlParameter("@endDate", endValue.Value.ToString())
            };

            this.Completed(50);
            // The table's columns must match the fields the layout expects for its main section.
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
        private void Guider_DrillDownSubreport(object source, CrystalDecisions.Windows.Forms.DrillSubreportEventArgs e)
        {
            // The range comes from the viewer's stored parameters, matching the data Show bound.
            PageView view1 = source as PageView;
            ParameterDiscreteValue startValue = view1.ParameterFieldInfo["startDate"].CurrentValues[0] as ParameterDiscreteValue;
            ParameterDiscreteValue endValue = view1.ParameterFieldInfo["EndDate"].CurrentValues[0] as ParameterDiscreteValue;
            // Retail lines match MdcRoom on BarCode, and both BaseInfo lookups use MdsType 'X';
            // SumPay = OutPrice * Count * Discount / 100, e.g. 20 * 2 * 50 / 100 = 20. The
            // RetailDate filter removes guide records with no Retail line; rows sort by RetailDate
            // then ConsumptionID.
            string strSql = @"SELECT   (select Name from BaseInfo Where (MdsType='X' and NodeType='DW' and Code =Retail.UnitCode)) as Unit ,
                                    (select Name from BaseInfo Where (MdsType='X' and NodeType='SC' and Code =MdcRoom.ProductionFactoryCode )) as ProductionFactory ,       
                                     Retail.BarCode,  Retail.[Count],    Retail.InPrice,OutPrice*[Count]*Retail.Discount/100 as  SumPay,
                                       Retail.OutPrice,  Retail.Discount,  Retail.RetailDate,  MdcRoom.Name, 
                                       MdcRoom.LicenseTitle,  MdcRoom.Standards, 
                                       GuideRecord.Guider, 
                                       GuideRecord.ConsumptionID, 
                                       Consumption.Worker as [Work]
                                FROM (Consumption RIGHT JOIN (GuideRecord LEFT JOIN Retail ON GuideRecord.ConsumptionID = Retail.ConsumptionID) ON Consumption.ID = GuideRecord.ConsumptionID) LEFT JOIN MdcRoom ON Retail.BarCode = MdcRoom.BarCode
                                where Retail.RetailDate>=@startDate and Retail.RetailDate<dateadd(day,1,@endDate)  order by Retail.RetailDate ,GuideRecord.ConsumptionID";
            SqlParameter[] sqlParams = new SqlParameter[]
            {
                new SqlParameter("@startDate", startValue.Value.ToString()),
                new SqlParameter("@endDate", endValue.Value.ToString())
            };
            // The document is taken back from the viewer so the data goes to the one being
            // displayed.
            CurReportDocument = CurReportViewer.ReportSource as ReportDocument;
            // Only the layout's first subreport receives the detail rows.
            CurReportDocument.Subreports[0].SetDataSource(SQLHelper.ExecuteDataTable(strSql, sqlParams));

        }
    }
}
