/*
 * Builds a per-item sales report with cost, amount paid and income for a date range, with an
 * optional supplier. Show follows the same sequence as the settlement report: load the layout, set
 * the printer, fill the title and date parameters, query, bind and display, with progress from 0
 * to 100 through Completed. It also reads a supplier selection from the cboType combo box, and an
 * empty code there chooses the unfiltered query. The finished SQL comes from string.Format, which
 * inserts an optional consumption-ID exclusion that depends on a system setting.
 */
using System.Windows.Forms;
using System;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Windows.Forms;
using CrystalDecisions.Shared;
using CalmeVik.BRIMETEC.DBUtility;
using System.Data.SqlClient;
using System.Data;
using CalmeVik.BRIMETEC.Facade;
using CalmeVik.BRIMETEC.StatisticalReport.Common;
namespace CalmeVik.BRIMETEC.StatisticalReport
{
    /// <summary>
    /// Per-item sales with cost, paid amount and income, grouped by barcode, supplier and retail
    /// day.
    /// </summary>
    public class MdcPurchaseSellDetailSumReport : ReportBase
    {
        /// <summary>
        /// Carries the percentages Show raises and the base-class progress that Completing
        /// forwards.
        /// </summary>
        public override event CompleteHandler Completed;
        private string strTitle;
        private GroupBox paramGPBControl;
        public MdcPurchaseSellDetailSumReport()
        {
            strTitle = "药品供应商销售统计报表";
            // This parameter group supplies dtpStart, dtpEnd and cboType, and Show casts all three
            // by name.
            paramGPBControl = GetParametMdsSupplyFactoryDate(System.DateTime.Now.AddMonths(-1), System.DateTime.Now);
            // Hooks the base class's event implementation so its progress reaches this class's
            // subscribers.
            base.Completed += new CompleteHandler(Completing);
        }
        public override string Title
        {
            get { return this.strTitle; }
        }
        public override GroupBox ParametControl
        {
            get { return this.paramGPBControl; }
            // A replacement group box must keep controls named dtpStart, dtpEnd and cboType, or
            // the casts in Show fail.
            set { paramGPBControl = value; }

        }
        public override ReportType Type
        {
            get
            {
                return ReportType.Fgroup;
            }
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

            // This layout is shared in name with a sales summary; fields must match the columns
            // selected below.
            CurReportDocument.Load(GetReportPath(Report_PaperSize.A4) + "MdcPurchaseSellSumReport.rpt");
            CurReportViewer.ShowGroupTreeButton = false;
            CurReportViewer.DisplayGroupTree = false;
            CurReportViewer.ReportSource = CurReportDocument;
            Completed(20);
            ParameterFields parameterFields = CurReportViewer.ParameterFieldInfo;

            ConnectReports(CurReportDocument);


            #region  *********设置打印机
            // Any configured name other than the default-printer literal overrides the printer; a
            // negative A4_RawKind keeps the layout's paper size.
            if (SysDispositionFCD.ReportPrinter != "默认打印机")
            {
                CurReportDocument.PrintOptions.PrinterName = (string)(SysDispositionFCD.ReportPrinter);
            }
            if (SysDispositionFCD.A4_RawKind > -1)
                CurReportDocument.PrintOptions.PaperSize = (PaperSize)SysDispositionFCD.A4_RawKind;
            #endregion    *******设置打印机
            Completed(30);
            #region  ***********初始化报表的参数

            ParameterValues paraValues = new ParameterValues();
            ParameterDiscreteValue parameterValue = new ParameterDiscreteValue();
            parameterValue.Value = this.Title;

            ParameterDiscreteValue Start_parameterValue = new ParameterDiscreteValue();
            DateTime start = ((DateTimePicker)paramGPBControl.Controls["dtpStart"]).Value;
            // The formatted date is for display only; the query bounds are built separately from
            // the same DateTime.
            Start_parameterValue.Value = (start).Date.ToString("yyyy年MM月dd日");

            ParameterDiscreteValue End_parameterValue = new ParameterDiscreteValue();
            Completed(40);
            DateTime endDate = ((DateTimePicker)paramGPBControl.Controls["dtpEnd"]).Value;
            End_parameterValue.Value = (endDate).Date.ToString("yyyy年MM月dd日");

            ComboBox typeList = (ComboBox)paramGPBControl.Controls["cboType"];
            // The selected item is read as a Bind whose Code is the supplier code, and an empty
            // Code stands for all suppliers.
            Bind type = typeList.SelectedItem as Bind;

            // Only the title and dates reach the layout; the supplier choice affects the query
            // alone and is not printed as a parameter.
            parameterFields["ReportTitle"].CurrentValues.Add(parameterValue);
            parameterFields["@StartDate"].CurrentValues.Add(Start_parameterValue);
            parameterFields["@EndDate"].CurrentValues.Add(End_parameterValue);
            Completed(50);
            #endregion    ********初始化报表的参数


            #region  ***********执行数据库查询
            // Retail rows take their supplier from the stock-in record with the same barcode and
            // stock-in date; DISTINCT keeps a retail row from counting twice when several
            // stock-ins match. Consumption IDs starting with 'P' are always excluded.
            string sql = @" SELECT(select Name from BaseInfo Where (MdsType='X' and NodeType='FL' and Code=MdcRoom.TypeCode)) as Type,
              (select Name from BaseInfo Where (MdsType='X' and NodeType='DW' and Code=MdcRoom.UnitCode)) as Unit,
              (select Name from BaseInfo Where (MdsType='X' and NodeType='SC' and Code=MdcRoom.ProductionFactoryCode)) as ProductionFactory  ,
              (select Name from BaseInfo Where (MdsType='X' and NodeType='GY' and Code=SupplyFactoryCode)) as SupplyFactory ,RetailDate,
               MdcRoom.BarCode,Name,TypeCode,ChsCode,MdcRoom.UnitCode,LicenseTitle,Standards,ProductionFactoryCode  ,SumSell.SumCount,SumSell.Cost,SumSell.RealPay , SumSell.RealPay-SumSell.Cost as InCome                   
                FROM MdcRoom , (select BarCode,SupplyFactoryCode,RetailDate, sum( Count) as SumCount,  sum(InPrice*[Count])  as Cost,sum(OutPrice*[Count]*Discount/100) as RealPay 
               from (select distinct Retail.*, SupplyFactoryCode from   Retail , InStorageHistory  where   Retail.BarCode= InStorageHistory.BarCode  and Retail.InStorageDate= InStorageHistory.InStorageDate ) as TempRetail where ConsumptionID not like 'P%'  and    RetailDate>=@StartDate and RetailDate<@EndDate {0} group by BarCode,SupplyFactoryCode,RetailDate)     as SumSell   
               where MdcRoom.BarCode=SumSell.BarCode order by TypeCode,MdcRoom.BarCode";
            // The filtered variant differs only by the supplier condition; edits to one query must
            // be made to both.
            if (type.Code!="") {
                // The whole statement is replaced. The only added condition is
                // SupplyFactoryCode=@SupplyFactoryCode inside the inner grouping, before the date
                // bounds, and {0} stays in the same place.
                sql = @" SELECT(select Name from BaseInfo Where (MdsType='X' and NodeType='FL' and Code=MdcRoom.TypeCode)) as Type,
              (select Name from BaseInfo Where (MdsType='X' and NodeType='DW' and Code=MdcRoom.UnitCode)) as Unit,
              (select Name from BaseInfo Where (MdsType='X' and NodeType='SC' and Code=MdcRoom.ProductionFactoryCode)) as ProductionFactory  ,
              (select Name from BaseInfo Where (MdsType='X' and NodeType='GY' and Code=SupplyFactoryCode)) as SupplyFactory ,RetailDate,
               MdcRoom.BarCode,Name,TypeCode,ChsCode,MdcRoom.UnitCode,LicenseTitle,Standards,ProductionFactoryCode  ,SumSell.SumCount,SumSell.Cost,SumSell.RealPay , SumSell.RealPay-SumSell.Cost as InCome                   
                FROM MdcRoom , (select BarCode,SupplyFactoryCode,RetailDate, sum( Count) as SumCount,  sum(InPrice*[Count])  as Cost,sum(OutPrice*[Count]*Discount/100) as RealPay 
               from (select distinct Retail.*, SupplyFactoryCode from   Retail , InStorageHistory  where   Retail.BarCode= InStorageHistory.BarCode  and Retail.InStorageDate= InStorageHistory.InStorageDate ) as TempRetail where ConsumptionID not like 'P%'  and   SupplyFactoryCode=@SupplyFactoryCode and RetailDate>=@StartDate and RetailDate<@EndDate {0} group by BarCode,SupplyFactoryCode,RetailDate)     as SumSell   
               where MdcRoom.BarCode=SumSell.BarCode order by TypeCode,MdcRoom.BarCode";
            }

            // With the setting off, {0} becomes empty and either query variant runs without the
            // extra condition.
            string temp = "";
            // When the setting is on, 'C' consumption IDs are also excluded through {0}.
            if (SysDispositionFCD.OutStorageSellReport)
            {
                // The leading space and "and" are needed because the text lands straight after the
                // date condition.
                temp = @" and ConsumptionID not like 'C%'";
            }

            SqlParameter par_Start = new SqlParameter("@StartDate", SqlDbType.DateTime);
            par_Start.Value = start.Date;
            SqlParameter par_End = new SqlParameter("@EndDate", SqlDbType.DateTime);
            // Example: an end pick at 18:00 on some day becomes that day's midnight plus one day,
            // and RetailDate< keeps every retail row of the end day.
            par_End.Value = endDate.Date.AddDays(1);
            // Always added, even to the unfiltered statement, which never references it.
            SqlParameter par_SupplyFactoryCode = new SqlParameter("@SupplyFactoryCode", SqlDbType.VarChar);
            // Coalesced to empty so the parameter never carries a null value.
            par_SupplyFactoryCode.Value = type.Code ?? "";

            SqlParameter[] pmss = new SqlParameter[] { par_Start, par_End, par_SupplyFactoryCode };
            // string.Format replaces only {0}; any literal brace added to either query would have
            // to be doubled. RealPay applies Discount as a percentage: OutPrice 10, Count 3 and
            // Discount 90 give 27, InPrice 6 gives Cost 18, so InCome is 9.
            DataTable table = SQLHelper.ExecuteDataTable(string.Format(sql, temp), pmss);


            #endregion

            // Result columns such as Type, Unit, SupplyFactory, SumCount, Cost, RealPay and InCome
            // must match the layout's fields; rows arrive ordered by TypeCode, then barcode.
            CurReportDocument.SetDataSource(table);
            Completed(75);
            ShowReport();
            // Raised only once ShowReport has returned.
            Completed(100);
        }

    }

}
