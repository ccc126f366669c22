/*
 * Builds a detailed Western-medicine purchase list for a date range. The constructor creates a
 * date parameter box covering the past month and relays ReportBase progress. Show loads
 * MdcPurchaseReport.rpt, applies the printer and paper settings, and passes the title and dates as
 * display text. It then queries storage rows from direct entries and from vouchers, with looked-up
 * names, a formatted expiry date and line totals, ordered by storage date. The result is bound as
 * the report data. Progress runs from 0 to 100 through completedHandler at fixed steps.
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
    public class MdcPurchaseReport : ReportBase
    {
        /// <summary>
        /// Subscribers to Completed are kept here. Show invokes them unguarded, so one must be
        /// attached before it is called.
        /// </summary>
        private CompleteHandler completedHandler = null;
        private String strTitle = "药品采购统计报表";

        /// <summary>
        /// The box must keep controls named dtpStart and dtpEnd, because Show looks them up by
        /// name.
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
        public MdcPurchaseReport()
        {
            // The pickers start with a one-month range ending at the current moment.
            paramGPBControl = base.GetParametDate(DateTime.Now.AddMonths(-1), DateTime.Now);

            // Completing passes each progress value from ReportBase on to completedHandler.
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
        /// Unlike the Chinese-medicine reports, this one reports its type as Mds.
        /// </summary>
        public override ReportType Type
        {
            get
            {
                return ReportType.Mds;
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

            // MdcPurchaseReport.rpt is expected in the A4 report folder, and that path must end
            // with a separator.
            CurReportDocument.Load(base.GetReportPath(Report_PaperSize.A4) + "MdcPurchaseReport.rpt");
            CurReportViewer.ShowGroupTreeButton = false;
            CurReportViewer.DisplayGroupTree = false;
            CurReportViewer.ReportSource = CurReportDocument;
            completedHandler.Invoke(20);

            // Read only after ReportSource points at the loaded document, so the fields are that
            // report's own.
            ParameterFields pfActive = CurReportViewer.ParameterFieldInfo;

            base.ConnectReports(CurReportDocument);

            //默认打印机
            if (SysDispositionFCD.ReportPrinter != "默认打印机")
            {
                // The printer is overridden for any name but the literal default text. The paper
                // kind is cast to PaperSize only when it is zero or more.
                CurReportDocument.PrintOptions.PrinterName = SysDispositionFCD.ReportPrinter;
            }
            //纸张
            if (SysDispositionFCD.A4_RawKind > -1) 
                CurReportDocument.PrintOptions.PaperSize =
                    (PaperSize)SysDispositionFCD.A4_RawKind;


            completedHandler.Invoke(30);

            ParameterValues pvProjectvalue = new ParameterValues();
            ParameterDiscreteValue pdvProjectValue = new ParameterDiscreteValue();
            // The heading text given to ReportTitle is the same string that Title returns.
            pdvProjectValue.Value = this.Title;

            ParameterDiscreteValue pdv = new ParameterDiscreteValue();
            // Only the date part is kept; the query covers the whole of the end date.
            DateTime startTime = ((DateTimePicker)paramGPBControl.Controls["dtpStart"]).Value;
            // The formatted text is only for display. The query receives startTime.Date as a
            // DateTime.
            pdv.Value = startTime.Date.ToString("yyyy年MM月dd日");

            ParameterDiscreteValue pdv1 = new ParameterDiscreteValue();
            completedHandler.Invoke(40);

            DateTime endTime = ((DateTimePicker)paramGPBControl.Controls["dtpEnd"]).Value;
            pdv1.Value = endTime.Date.ToString("yyyy年MM月dd日");

            pfActive["ReportTitle"].CurrentValues.Add(pdvProjectValue);
            pfActive["@StartDate"].CurrentValues.Add(pdv);
            pfActive["@EndDate"].CurrentValues.Add(pdv1);

            completedHandler.Invoke(50);

            // Lookups use MdsType 'X': FL for type, DW for unit, SC for production factory, GY for
            // supplier and JX for drug form. An EffectiveDate equal to the listed timestamp
            // becomes an empty string. Other dates are joined as year-month-day without zero
            // padding, so month 3 and day 5 give '-3-5'. SumCash is Count*Price, so 3 at 4.2 gives
            // 12.6. Rows whose BarCode ends in '*' are excluded, the second branch filters on
            // VoucherDate, and the final ORDER BY sorts the whole union by InStorageDate.
            string sql = @"SELECT(select Name from BaseInfo Where (MdsType='X' and NodeType='FL' and Code=TypeCode)) as Type,
              (select Name from BaseInfo Where (MdsType='X' and NodeType='DW' and Code=UnitCode)) as Unit,
              (select Name from BaseInfo Where (MdsType='X' and NodeType='SC' and Code=ProductionFactoryCode)) as ProductionFactory,  
              (select Name from BaseInfo Where (MdsType='X' and NodeType='GY' and Code=SupplyFactoryCode)) as SupplyFactory ,                                                                                                                                 
              (select Name from BaseInfo Where (MdsType='X' and NodeType='JX' and Code=DrugFormCode)) as DrugForm  ,  
               (  case EffectiveDate when '1753-01-01 00:00:00.000' then '' else cast( year(EffectiveDate) as varchar (4) )+'-'+ cast( month(EffectiveDate) as varchar (2))+ '-'+ cast( day(EffectiveDate) as varchar (2))  end  ) as EffectiveDate,
               BarCode,Name,UnitCode,LicenseTitle,Standards,ProductionFactoryCode  ,[Count] ,Price,  [Count]*Price as SumCash, BatchNumber,Worker ,InStorageDate     
                FROM InStorageHistory  where BarCode not like '%*' and InStorageDate >=@StartDate and InStorageDate<@EndDate  and   len(InStorageID)=11 
            union all
            SELECT(select Name from BaseInfo Where (MdsType='X' and NodeType='FL' and Code=TypeCode)) as Type,
                          (select Name from BaseInfo Where (MdsType='X' and NodeType='DW' and Code=UnitCode)) as Unit,
              (select Name from BaseInfo Where (MdsType='X' and NodeType='SC' and Code=ProductionFactoryCode)) as ProductionFactory,  
              (select Name from BaseInfo Where (MdsType='X' and NodeType='GY' and Code=InStorageHistory.SupplyFactoryCode)) as SupplyFactory ,                                                                                                                                 
              (select Name from BaseInfo Where (MdsType='X' and NodeType='JX' and Code=DrugFormCode)) as DrugForm  ,  
               (  case EffectiveDate when '1753-01-01 00:00:00.000' then '' else cast( year(EffectiveDate) as varchar (4) )+'-'+ cast( month(EffectiveDate) as varchar (2))+ '-'+ cast( day(EffectiveDate) as varchar (2))  end  ) as EffectiveDate,
               BarCode,Name,UnitCode,LicenseTitle,Standards,ProductionFactoryCode  ,[Count] ,Price,  [Count]*Price as SumCash, BatchNumber,Worker ,InStorageDate     
                FROM InStorageHistory ,MdcInVouchers where  InStorageHistory.InStorageID=MdcInVouchers.ID  and  BarCode not like '%*' and VoucherDate >=@StartDate and VoucherDate<@EndDate order by InStorageDate
";
            // The upper bound is the midnight following the chosen end day, compared with <. An
            // end on the 10th covers rows up to but not including 00:00 on the 11th.
            SqlParameter[] parameters = new SqlParameter[]
            {
                new SqlParameter("@StartDate", startTime.Date),
                new SqlParameter("@EndDate", endTime.Date.AddDays(1))
            };
            // One call runs both union branches with the same two parameters.
            DataTable dt = SQLHelper.ExecuteDataTable(sql, parameters);

            // The report reads columns such as EffectiveDate, DrugForm and SumCash by name from
            // this table.
            this.CurReportDocument.SetDataSource(dt);
            completedHandler.Invoke(75);

            // ShowReport displays the filled viewer, and the closing 100 is sent afterwards.
            ShowReport();

            completedHandler.Invoke(100);
        }
    }


}
