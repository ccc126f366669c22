/*
 * Builds a detailed Chinese-medicine purchase list for a date range. The constructor makes a date
 * parameter box defaulting to the past month and forwards ReportBase progress to this class's
 * subscribers. Show loads MdcChsPurchaseReport.rpt, applies the configured printer and paper, and
 * passes the title and dates as text parameters. It then runs a two-branch query, one row per
 * storage record with its looked-up names and line total, and binds the result to the report.
 * Progress values from 0 to 100 are sent through completedHandler.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using CalmeVik.BRIMETEC.StatisticalReport.Common;
using System.Windows.Forms;
using CrystalDecisions.Shared;
using CrystalDecisions.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CalmeVik.BRIMETEC.DBUtility;
using CalmeVik.BRIMETEC.Facade;

namespace CalmeVik.BRIMETEC.StatisticalReport
{
    /// <summary> 
    ///  药品采购统计报表 的实现类 
    /// </summary> 
    public class MdcChsPurchaseReport : ReportBase
    {
        /// <summary>
        /// Stores the subscribers that Show calls at every progress step. At least one must be
        /// attached, because the calls carry no null check.
        /// </summary>
        private CompleteHandler completedHandler = null;
        private String strTitle = "中药采购统计报表";

        /// <summary>
        /// Show reads dtpStart and dtpEnd from this box, so a box set through the setter needs
        /// controls with those names.
        /// </summary>
        private GroupBox paramGPBControl = null;
        /// <summary> 
        /// 该报表绑定的事件 
        /// </summary> 
        public override event CompleteHandler Completed
        {
            add { completedHandler += value; }
            remove { completedHandler -= value; }
        }


        /// <summary> 
        /// 药品采购统计报表 的构造函数 
        /// </summary> 
        public MdcChsPurchaseReport()
        {
            // The initial range spans from one month ago to the current time.
            paramGPBControl = base.GetParametDate(DateTime.Now.AddMonths(-1), DateTime.Now);

            // Progress from the base class passes through Completing to the subscribers held here.
            base.Completed += new CompleteHandler(Completing);

        }

        public override string Title
        {
            get
            {
                return strTitle;
            }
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
        /// <summary>
        /// This report is classed with the other Chinese-medicine reports under MdsChs.
        /// </summary>
        public override ReportType Type
        {
            get
            {
                return ReportType.MdsChs;
            }
        }
        private void Completing(int present)
        {
            completedHandler(present);
        }

        public override void  Show()
        {
            completedHandler.Invoke(0);

            this.CurReportViewer = new CrystalReportViewer();
            this.CurReportDocument = new ReportDocument();
            completedHandler.Invoke(10);

            // The .rpt file must exist in the A4 report folder, with a separator at the end of
            // that path.
            CurReportDocument.Load(base.GetReportPath(Report_PaperSize.A4) + "MdcChsPurchaseReport.rpt");
            CurReportViewer.ShowGroupTreeButton = false;
            CurReportViewer.DisplayGroupTree = false;
            CurReportViewer.ReportSource = CurReportDocument;
            completedHandler.Invoke(20);

            // Taken from the viewer once its source is the loaded document, so the collection
            // matches that report's fields.
            ParameterFields pfActive = CurReportViewer.ParameterFieldInfo;

            base.ConnectReports(CurReportDocument);

            //默认打印机
            if (SysDispositionFCD.ReportPrinter != "默认打印机")
            {
                // A non-default name replaces the printer. A paper kind of zero or above replaces
                // the report's paper size through a direct cast.
                CurReportDocument.PrintOptions.PrinterName = SysDispositionFCD.ReportPrinter;
            }
            //纸张
            if (SysDispositionFCD.A4_RawKind > -1) 
                CurReportDocument.PrintOptions.PaperSize =
                    (PaperSize)SysDispositionFCD.A4_RawKind;


            completedHandler.Invoke(30);

            ParameterValues pvProjectvalue = new ParameterValues();
            ParameterDiscreteValue pdvProjectValue = new ParameterDiscreteValue();
            // ReportTitle receives the text of Title, so both show the same heading.
            pdvProjectValue.Value = this.Title;

            ParameterDiscreteValue pdv = new ParameterDiscreteValue();
            // Only the date part is kept, and the query covers the whole of the end date.
            DateTime startTime = ((DateTimePicker)paramGPBControl.Controls["dtpStart"]).Value;
            // The date is shown as text in 年月日 form with a zero-padded month and day. The SQL
            // parameter uses the DateTime value instead.
            pdv.Value = startTime.Date.ToString("yyyy年MM月dd日");

            ParameterDiscreteValue pdv1 = new ParameterDiscreteValue();
            completedHandler.Invoke(40);

            DateTime endTime = ((DateTimePicker)paramGPBControl.Controls["dtpEnd"]).Value;
            pdv1.Value = endTime.Date.ToString("yyyy年MM月dd日");

            pfActive["ReportTitle"].CurrentValues.Add(pdvProjectValue);
            pfActive["@StartDate"].CurrentValues.Add(pdv);
            pfActive["@EndDate"].CurrentValues.Add(pdv1);

            completedHandler.Invoke(50);

            // Each branch maps codes to names through BaseInfo with MdsType 'Z': FL for type, DW
            // for unit, CD for production area and GY for supplier. It also computes SumCash as
            // Count*Price, so 4 at 2.5 gives 10. The first branch keeps rows with an 11-character
            // InStorageID filtered by InStorageDate. The second keeps rows linked to vouchers
            // filtered by VoucherDate. UNION ALL keeps every row from both, ChsMdcID values ending
            // in '*' are dropped, and no ORDER BY is applied.
            string sql = @"SELECT(select Name from BaseInfo Where (MdsType='Z' and NodeType='FL' and Code=TypeCode)) as Type,
              (select Name from BaseInfo Where (MdsType='Z' and NodeType='DW' and Code=UnitCode)) as Unit,
              (select Name from BaseInfo Where (MdsType='Z' and NodeType='CD' and Code=ProductionAreaCode)) as ProductionArea,  
              (select Name from BaseInfo Where (MdsType='Z' and NodeType='GY' and Code=SupplyFactoryCode)) as SupplyFactory , 
               ChsMdcID,Name,[Count],Standards,InStorageDate,Worker,Price,[Count]*Price as SumCash
                FROM InChsStorageHistory  where ChsMdcID not like '%*'  and InStorageDate >=@StartDate and InStorageDate<@EndDate and   len(InStorageID)=11 
               union all
               SELECT(select Name from BaseInfo Where (MdsType='Z' and NodeType='FL' and Code=TypeCode)) as Type,
              (select Name from BaseInfo Where (MdsType='Z' and NodeType='DW' and Code=UnitCode)) as Unit,
              (select Name from BaseInfo Where (MdsType='Z' and NodeType='CD' and Code=ProductionAreaCode)) as ProductionArea,  
              (select Name from BaseInfo Where (MdsType='Z' and NodeType='GY' and Code=InChsStorageHistory.SupplyFactoryCode)) as SupplyFactory , 
               ChsMdcID,Name,[Count],Standards,InStorageDate,Worker,Price,[Count]*Price as SumCash
                FROM InChsStorageHistory,MdcChsInVouchers  where  InChsStorageHistory.InStorageID=MdcChsInVouchers.ID  and ChsMdcID not like '%*'  and VoucherDate >=@StartDate and VoucherDate<@EndDate 
";
            // @EndDate is the day after the chosen end date, used with <. An end picker on the
            // 10th stops before 00:00 on the 11th.
            SqlParameter[] parameters = new SqlParameter[]
            {
                new SqlParameter("@StartDate", startTime.Date),
                new SqlParameter("@EndDate", endTime.Date.AddDays(1))
            };
            // Both branches share this one pair of parameters.
            DataTable dt = SQLHelper.ExecuteDataTable(sql, parameters);

            // The report reads columns such as Type, Unit, SupplyFactory and SumCash from this
            // table by name.
            this.CurReportDocument.SetDataSource(dt);
            completedHandler.Invoke(75);

            // ShowReport displays the viewer once the data is bound, and the final 100 follows it.
            ShowReport();

            completedHandler.Invoke(100);
        }
    }


}
