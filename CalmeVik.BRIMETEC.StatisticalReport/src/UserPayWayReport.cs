/*
 * Four Crystal Reports sales reports share one pattern on top of ReportBase. Each constructor
 * builds the parameter box (date pickers, plus a price-type combo for two of them) and relays the
 * base progress event into its own Completed. Show then does the whole run: it loads a named .rpt
 * from the A4 report folder, connects it, and applies the configured printer and paper. It copies
 * the picker and combo values into the report's display parameters and into SqlParameters, fills
 * the report from one query through SQLHelper.ExecuteDataTable, and calls ShowReport. Completed is
 * raised with rising percentages between these steps, ending at 100, so a listener can drive a
 * progress display.
 */
using System;
using System.Windows.Forms;
using CalmeVik.BRIMETEC.DBUtility;
   using System.Data;
using CrystalDecisions.Shared;
using CalmeVik.BRIMETEC.Facade;
using System.Data.SqlClient;
using CalmeVik.BRIMETEC.StatisticalReport.Common;

namespace CalmeVik.BRIMETEC.StatisticalReport
{
    /// <summary>
    /// Report filled from the query named UserPayWayReport; unlike the other three, it has no SQL
    /// text of its own.
    /// </summary>
    public class UserPayWayReport : ReportBase
    {
        /// <summary>
        /// Progress event for this report; Show raises it directly, and Completing relays every
        /// raise of the base class's event into it, so a subscriber sees both sources.
        /// </summary>
        public override event CompleteHandler Completed;
        private string strTitle = "人员结算统计报表";
        private GroupBox paramGPBControl;

        public UserPayWayReport()
        {
            // Both pickers start at the moment of construction.
            paramGPBControl = GetParametDate(DateTime.Now, DateTime.Now);
            // Must be wired here so that progress raised inside ReportBase also reaches
            // subscribers of this class's Completed.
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

        public override ReportType Type
        {
            get
            {
                return ReportType.UserPayWayReport;
            }
        }

        /// <summary>
        /// Passes the base progress value on unchanged.
        /// </summary>
        private void Completing(int present)
        {
            Completed(present);
        }
          

        public override void Show()
        {
            // Progress 0 comes before any work, so a listener can reset its display before the
            // slow report load.
            Completed(0);
            CurReportViewer = new CrystalDecisions.Windows.Forms.CrystalReportViewer();
            CurReportDocument = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
            Completed(10);
            // The file name is appended directly to GetReportPath's A4 result, so that result must
            // end with a path separator; the .rpt must define the ReportTitle, @StartDate,
            // @EndDate and Company parameters filled below.
            CurReportDocument.Load(GetReportPath(Report_PaperSize.A4) + "UserPayWayReport.rpt");
            // Hiding both the group tree and its toggle button leaves the viewer showing only the
            // report pages.
            CurReportViewer.ShowGroupTreeButton = false;
            CurReportViewer.DisplayGroupTree = false;
            Completed(20);
            CurReportViewer.ReportSource = CurReportDocument;

            // Values added to this collection's fields are the ones the viewer uses when
            // ShowReport displays the report.
            ParameterFields paramFileds = CurReportViewer.ParameterFieldInfo;
            Completed(30);
            //数据连接设置
            ConnectReports(CurReportDocument);

            // The printer is only overridden when the configured name differs from the
            // default-printer marker string; otherwise the report keeps its own printer setting.
            if (SysDispositionFCD.ReportPrinter != "默认打印机")
            {
                CurReportDocument.PrintOptions.PrinterName = SysDispositionFCD.ReportPrinter;
            }
            // A RawKind of -1 or below means no paper size was configured, and the report keeps
            // the size stored in the .rpt.
            if (SysDispositionFCD.A4_RawKind > -1)
                CurReportDocument.PrintOptions.PaperSize = (PaperSize)SysDispositionFCD.A4_RawKind;

     
            Completed(40);
            //设置参数控值
            ParameterValues pValues = new ParameterValues();
            ParameterDiscreteValue titleVal = new ParameterDiscreteValue();
            titleVal.Value = Title;

            ParameterDiscreteValue startDate = new ParameterDiscreteValue();
            DateTime startTime = ((DateTimePicker)paramGPBControl.Controls["dtpStart"]).Value;
            // The display value keeps only the date, as a four-digit year and two-digit month and
            // day with Chinese unit markers; the time of day is dropped here but not in the SQL
            // values below.
            startDate.Value = startTime.Date.ToString("yyyy年MM月dd日");
            ParameterDiscreteValue endDate = new ParameterDiscreteValue();
            DateTime endTime = ((DateTimePicker)paramGPBControl.Controls["dtpEnd"]).Value;
            endDate.Value = endTime.Date.ToString("yyyy年MM月dd日");
            Completed(50);


            ParameterDiscreteValue mdcTypeVal = new ParameterDiscreteValue();
          
            // This wildcard goes only to the @MdcType SQL argument; no Crystal parameter receives
            // it.
            mdcTypeVal.Value = "*";
        
            // Each name must match a parameter field defined in the loaded .rpt.
            paramFileds["ReportTitle"].CurrentValues.Add(titleVal);
            paramFileds["@StartDate"].CurrentValues.Add(startDate);
            Completed(60);
            paramFileds["@EndDate"].CurrentValues.Add(endDate);


            //公司名称
            ParameterDiscreteValue companyName = new ParameterDiscreteValue();
            // CompanyName comes from ReportBase and is shown in the report's Company field.
            companyName.Value = CompanyName;
            paramFileds["Company"].CurrentValues.Add(companyName);

            Completed(65);

            // Unlike the other reports, the picker values are passed with their time of day, not
            // widened to whole days.
            SqlParameter dateStart = new SqlParameter("@StartDate", SqlDbType.DateTime);
            dateStart.Value = startTime;
            SqlParameter dateEnd = new SqlParameter("@EndDate", SqlDbType.DateTime);
            dateEnd.Value = endTime;
            SqlParameter mdcType = new SqlParameter("@MdcType", SqlDbType.Char);
            mdcType.Value = mdcTypeVal.Value;
			 // Bit flag read from system settings; it decides whether money paid from outside is
			 // counted, as the trailing comment says.
			 SqlParameter isOut = new SqlParameter("@IsContanOut", SqlDbType.Bit);
            isOut.Value = SysDispositionFCD.OutStorageSellReport;//是否统计外部付给的钱
            SqlParameter[] parames = new SqlParameter[] { dateStart, dateEnd,mdcType,isOut}; 
          
            // Unlike the other three reports, which pass SQL text, this call passes only a name
            // with a true flag. The four arguments must carry the names that query expects.
            CurReportDocument.SetDataSource(SQLHelper.ExecuteDataTable("UserPayWayReport", true, parames));
           
            Completed(75);
            // ShowReport runs only after the data source and every parameter value are in place.
            ShowReport();
            Completed(100);
       }
    }
    /// <summary>
    /// Sums retail sales of one chosen price type for each product barcode over a date range, with
    /// cost, net takings and margin.
    /// </summary>
    public class MdcPriceTypeReport : ReportBase
    {
        public override event CompleteHandler Completed;
        private string strTitle;
        private GroupBox paramGPBControl;

        public MdcPriceTypeReport()
        {
            strTitle = "药品价格类型报表";
            // The start picker defaults to one month before now and the end picker to now.
            paramGPBControl = GetParametPriceTypeDate(DateTime.Now.AddMonths(-1), DateTime.Now);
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

        public override ReportType Type
        {
            get
            {
                return ReportType.MdcPriceTypeReport;
            }
        }

        private void Completing(int present)
        {
            Completed(present);
        }


        public override void Show()
        {
            Completed(0);
            CurReportViewer = new CrystalDecisions.Windows.Forms.CrystalReportViewer();
            CurReportDocument = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
            Completed(10);
            CurReportDocument.Load(GetReportPath(Report_PaperSize.A4) + "MdcPriceTypeSumReport.rpt");
            CurReportViewer.ShowGroupTreeButton = false;
            CurReportViewer.DisplayGroupTree = false;
            CurReportViewer.ReportSource = CurReportDocument;
            Completed(20);
            ParameterFields paramFileds = CurReportViewer.ParameterFieldInfo;
            //数据连接设置
            ConnectReports(CurReportDocument);

            if (SysDispositionFCD.ReportPrinter != "默认打印机")
            {
                CurReportDocument.PrintOptions.PrinterName = SysDispositionFCD.ReportPrinter;
            }
            if (SysDispositionFCD.A4_RawKind > -1)
                CurReportDocument.PrintOptions.PaperSize = (PaperSize)SysDispositionFCD.A4_RawKind;

            Completed(30);
            //设置参数控值
            ParameterValues pValues = new ParameterValues();
            ParameterDiscreteValue titleVal = new ParameterDiscreteValue();
            titleVal.Value = Title;

            ParameterDiscreteValue startDate = new ParameterDiscreteValue();
            DateTime startTime = ((DateTimePicker)paramGPBControl.Controls["dtpStart"]).Value;
            startDate.Value = startTime.Date.ToString("yyyy年MM月dd日");
            Completed(40);
            ParameterDiscreteValue endDate = new ParameterDiscreteValue();
            DateTime endTime = ((DateTimePicker)paramGPBControl.Controls["dtpEnd"]).Value;
            endDate.Value = endTime.Date.ToString("yyyy年MM月dd日");

            ParameterDiscreteValue priceCodeValue = new ParameterDiscreteValue();
            // A Bind item must be selected in cboType; if nothing is selected, or the item is not
            // a Bind, priceCode is null and reading Code throws.
            Bind priceCode = ((ComboBox)paramGPBControl.Controls["cboType"]).SelectedItem as Bind;
            priceCodeValue.Value = priceCode.Code;

            ParameterDiscreteValue priceName = new ParameterDiscreteValue();
            // The readable name fills the PriceType display field, while the Code goes to the SQL
            // filter.
            priceName.Value = priceCode.Name;
            paramFileds["ReportTitle"].CurrentValues.Add(titleVal);
            paramFileds["@StartDate"].CurrentValues.Add(startDate);
            paramFileds["@EndDate"].CurrentValues.Add(endDate);
            paramFileds["PriceType"].CurrentValues.Add(priceName);
           Completed(50);

            // The inner query groups Retail rows by BarCode within the date range and price code,
            // and skips ConsumptionIDs starting with P. Cost is InPrice×Count, and RealPay applies
            // Discount as a percentage: OutPrice 10, Count 3, Discount 90 gives 27. The inner join
            // drops products with no sales in the range. InComePer is the margin percent: RealPay
            // 200 and Cost 150 give InCome 50 and InComePer 25. A RealPay of 0 yields 0 instead of
            // dividing by zero.
            string strSQL = @"SELECT(select Name from BaseInfo Where (MdsType='X' and NodeType='FL' and Code=MdcRoom.TypeCode)) as Type,
              (select Name from BaseInfo Where (MdsType='X' and NodeType='DW' and Code=MdcRoom.UnitCode)) as Unit,
              (select Name from BaseInfo Where (MdsType='X' and NodeType='SC' and Code=MdcRoom.ProductionFactoryCode)) as ProductionFactory                                                                                                   
               ,MdcRoom.BarCode,Name,TypeCode,ChsCode,MdcRoom.UnitCode,LicenseTitle,Standards,ProductionFactoryCode  ,SumSell.SumCount,SumSell.Cost,SumSell.RealPay , SumSell.RealPay-SumSell.Cost as InCome  ,case SumSell.RealPay when 0 then 0 else   (SumSell.RealPay-SumSell.Cost)*100/ SumSell.RealPay  end  as   InComePer                                          
                FROM MdcRoom , (select BarCode, sum( Count) as SumCount,sum(InPrice*[Count])  as Cost,sum(OutPrice*[Count]*Discount/100) as RealPay from Retail where ConsumptionID not like 'P%'   and RetailDate>=@StartDate and RetailDate<=@EndDate  and PriceCode=@PriceCode  group by BarCode)
                as SumSell   where MdcRoom.BarCode=SumSell.BarCode  order by TypeCode, MdcRoom.BarCode"; 

            // The start is cut to midnight and the end is moved to the last moment of its day, so
            // RetailDate<=@EndDate takes in the whole end day.
            SqlParameter dateStart = new SqlParameter("@StartDate", SqlDbType.DateTime);
            dateStart.Value = startTime.Date;
            SqlParameter dateEnd = new SqlParameter("@EndDate", SqlDbType.DateTime);
            dateEnd.Value = endTime.Date.AddDays(1).AddMilliseconds(-3);
            // A null code becomes an empty string, so the filter matches only rows whose PriceCode
            // is empty rather than failing on a null argument.
            SqlParameter priceType = new SqlParameter("@PriceCode", priceCodeValue.Value ?? string.Empty);
            SqlParameter[] parames = new SqlParameter[] { dateStart, dateEnd, priceType };

            // Here ExecuteDataTable receives SQL text with its parameters, and the resulting table
            // becomes the report's data.
            CurReportDocument.SetDataSource(SQLHelper.ExecuteDataTable(strSQL, parames));
            Completed(75);
            ShowReport();
            Completed(100);
        }
    }

    /// <summary>
    /// Same flow as MdcPriceTypeReport, but the sales come from RetailChs, are grouped by ChsMdcID,
    /// and are matched to MdcChsRoom by ID.
    /// </summary>
    public class MdcChsPriceTypeReport : ReportBase
    {
        public override event CompleteHandler Completed;
        private string strTitle;
        private GroupBox paramGPBControl;

        public MdcChsPriceTypeReport()
        {
            strTitle = "中药价格类型报表";
            // Defaults to the same one-month range as the other price-type report.
            paramGPBControl = GetParametPriceTypeDate(DateTime.Now.AddMonths(-1), DateTime.Now);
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

        public override ReportType Type
        {
            get
            {
                return ReportType.MdcChsPriceTypeReport;
            }
        }

        private void Completing(int present)
        {
            Completed(present);
        }


        /// <summary>
        /// Raises the same progress steps as MdcPriceTypeReport: 0, 10, 20, 30, 40, 50, 75 and 100.
        /// </summary>
        public override void Show()
        {
            Completed(0);
            CurReportViewer = new CrystalDecisions.Windows.Forms.CrystalReportViewer();
            CurReportDocument = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
            Completed(10);
            // This .rpt needs the ReportTitle, @StartDate, @EndDate and PriceType parameters
            // filled below.
            CurReportDocument.Load(GetReportPath(Report_PaperSize.A4) + "MdcChsPriceTypeSumReport.rpt");
            CurReportViewer.ShowGroupTreeButton = false;
            CurReportViewer.DisplayGroupTree = false;
            CurReportViewer.ReportSource = CurReportDocument;

            Completed(20);
            ParameterFields paramFileds = CurReportViewer.ParameterFieldInfo;
            //数据连接设置
            ConnectReports(CurReportDocument);

            if (SysDispositionFCD.ReportPrinter != "默认打印机")
            {
                CurReportDocument.PrintOptions.PrinterName = SysDispositionFCD.ReportPrinter;
            }
            if (SysDispositionFCD.A4_RawKind > -1)
                CurReportDocument.PrintOptions.PaperSize = (PaperSize)SysDispositionFCD.A4_RawKind;
            Completed(30);

            //设置参数控值
            ParameterValues pValues = new ParameterValues();
            ParameterDiscreteValue titleVal = new ParameterDiscreteValue();
            titleVal.Value = Title;

            ParameterDiscreteValue startDate = new ParameterDiscreteValue();
            DateTime startTime = ((DateTimePicker)paramGPBControl.Controls["dtpStart"]).Value;
            startDate.Value = startTime.Date.ToString("yyyy年MM月dd日");
            Completed(40);
            ParameterDiscreteValue endDate = new ParameterDiscreteValue();
            DateTime endTime = ((DateTimePicker)paramGPBControl.Controls["dtpEnd"]).Value;
            endDate.Value = endTime.Date.ToString("yyyy年MM月dd日");

            ParameterDiscreteValue priceCodeValue = new ParameterDiscreteValue();
            // Same precondition as the other price-type report: an item of type Bind must be
            // selected in cboType, or Code cannot be read.
            Bind priceCode = ((ComboBox)paramGPBControl.Controls["cboType"]).SelectedItem as Bind;
            priceCodeValue.Value = priceCode.Code;

            ParameterDiscreteValue priceName = new ParameterDiscreteValue();
            priceName.Value = priceCode.Name;
            paramFileds["ReportTitle"].CurrentValues.Add(titleVal);
            paramFileds["@StartDate"].CurrentValues.Add(startDate);
            paramFileds["@EndDate"].CurrentValues.Add(endDate);
            paramFileds["PriceType"].CurrentValues.Add(priceName);
            Completed(50);
            // Same margin arithmetic and zero guard as the barcode report. The BaseInfo lookups
            // here use MdsType 'Z' and resolve ProductionAreaCode through NodeType 'CD' instead of
            // a factory code, and rows are ordered by TypeCode, then ID.
            string strSQL = @" SELECT (select Name from BaseInfo Where (MdsType='Z' and NodeType='FL' and Code=MdcChsRoom.TypeCode)) as Type,
                              (select Name from BaseInfo Where (MdsType='Z' and NodeType='DW' and Code=MdcChsRoom.UnitCode)) as Unit,
                              (select Name from BaseInfo Where (MdsType='Z' and NodeType='CD' and Code=MdcChsRoom.ProductionAreaCode)) as ProductionArea                                                     
                               ,MdcChsRoom.ID,Name,TypeCode,ChsCode,MdcChsRoom.UnitCode,Standards,ProductionAreaCode   ,SumSell.ChsMdcID,SumSell.SumCount ,SumSell.Cost ,SumSell.RealPay ,SumSell.RealPay - SumSell.Cost as InCome    ,case SumSell.RealPay when 0 then 0 else (SumSell.RealPay-SumSell.Cost)*100/ SumSell.RealPay end as   InComePer                                      
                               FROM MdcChsRoom ,(select ChsMdcID, sum( Count) as SumCount,  sum(InPrice*[Count])  as Cost,sum(OutPrice*[Count]*Discount/100) as RealPay from RetailChs where ConsumptionID not like 'P%' and RetailDate>=@StartDate and RetailDate<=@EndDate and PriceCode=@PriceCode  group by ChsMdcID) as SumSell
                            where MdcChsRoom.ID=SumSell.ChsMdcID  order by TypeCode,ID";

            SqlParameter dateStart = new SqlParameter("@StartDate", SqlDbType.DateTime);
            // With the end picker at 09:00 on some day, the end value becomes midnight after it
            // minus 3 ms, which is 23:59:59.997. SQL Server datetime stores time in steps of 1/300
            // s, so .997 is the last value before midnight, while .999 would round up into the
            // next day.
            dateStart.Value = startTime.Date;
            SqlParameter dateEnd = new SqlParameter("@EndDate", SqlDbType.DateTime);
            dateEnd.Value = endTime.Date.AddDays(1).AddMilliseconds(-3);
            // A null code is sent as an empty string, as in the barcode report.
            SqlParameter priceType = new SqlParameter("@PriceCode", priceCodeValue.Value ?? string.Empty);
            SqlParameter[] parames = new SqlParameter[] { dateStart, dateEnd, priceType };
          
            CurReportDocument.SetDataSource(SQLHelper.ExecuteDataTable(strSQL, parames));
            Completed(75);
            ShowReport();
            Completed(100);
        }
    }
    /// <summary>
    /// Lists each registered prescription sale in a date range together with the stock batch it was
    /// sold from.
    /// </summary>
    public class RegisterPrescribeReport : ReportBase
    {
        public override event CompleteHandler Completed;

        private string strTitle;
        private GroupBox paramGPBControl;

        public RegisterPrescribeReport()
        {
            strTitle = "处方药登记销售报表";
            // The start picker defaults to one month before now and the end picker to now.
            paramGPBControl = GetParametDate(DateTime.Now.AddMonths(-1), DateTime.Now);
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

        public override ReportType Type
        {
            get
            {
                return ReportType.RegisterPrescribeReport;
            }
        }

        private void Completing(int present)
        {
            Completed(present);
        }
        /// <summary>
        /// No combo box is read here; only the two date pickers feed this report.
        /// </summary>
        public override void Show()
        {
            Completed(0);
            CurReportViewer = new CrystalDecisions.Windows.Forms.CrystalReportViewer();
            CurReportDocument = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
            Completed(10);
            // This .rpt names its date fields BegDate and EndDate, not @StartDate and @EndDate, so
            // the names set below differ from the other reports.
            CurReportDocument.Load(GetReportPath(Report_PaperSize.A4) + "RegisterPrescribeReport.rpt");
            CurReportViewer.ShowGroupTreeButton = false;
            CurReportViewer.DisplayGroupTree = false;
            Completed(20);
            CurReportViewer.ReportSource = CurReportDocument;

            ParameterFields paramFileds = CurReportViewer.ParameterFieldInfo;
            Completed(30);
            //数据连接设置
            ConnectReports(CurReportDocument);

            if (SysDispositionFCD.ReportPrinter != "默认打印机")
            {
                CurReportDocument.PrintOptions.PrinterName = SysDispositionFCD.ReportPrinter;
            }
            if (SysDispositionFCD.A4_RawKind > -1)
                CurReportDocument.PrintOptions.PaperSize = (PaperSize)SysDispositionFCD.A4_RawKind;
            Completed(40);
            //设置参数控值
            ParameterValues pValues = new ParameterValues();
            ParameterDiscreteValue titleVal = new ParameterDiscreteValue();
            titleVal.Value = Title;

            ParameterDiscreteValue startDate = new ParameterDiscreteValue();
            // Start and end come from the pickers named dtpStart and dtpEnd, so a replacement
            // ParametControl must keep those names.
            DateTime startTime = ((DateTimePicker)paramGPBControl.Controls["dtpStart"]).Value;
            startDate.Value = startTime.Date.ToString("yyyy年MM月dd日");
            ParameterDiscreteValue endDate = new ParameterDiscreteValue();
            DateTime endTime = ((DateTimePicker)paramGPBControl.Controls["dtpEnd"]).Value;
            endDate.Value = endTime.Date.ToString("yyyy年MM月dd日");


            Completed(50);

            paramFileds["ReportTitle"].CurrentValues.Add(titleVal);
            // These field names must match this .rpt exactly; they are not the names the SQL
            // parameters use.
            paramFileds["BegDate"].CurrentValues.Add(startDate);
            paramFileds["EndDate"].CurrentValues.Add(endDate);
  
            Completed(60);

            SqlParameter dateStart = new SqlParameter("@StartDate", SqlDbType.DateTime);
            // The range is widened to whole days in the same way as the price-type reports, so the
            // SQL bounds run from midnight to 23:59:59.997.
            dateStart.Value = startTime.Date;
            SqlParameter dateEnd = new SqlParameter("@EndDate", SqlDbType.DateTime);
            dateEnd.Value = endTime.Date.AddDays(1).AddMilliseconds(-3);

            // Only Retail rows that have a RegisterPrescribe row with the same ConsumptionID are
            // kept. Each row is then matched to InStorageHistory on both BarCode and
            // InStorageDate, so it picks up the batch number and name of the exact stock entry
            // sold. Sex 1 gets one label, and any other value, null included, gets the other.
            CurReportDocument.SetDataSource(SQLHelper.ExecuteDataTable(@" select InStorageHistory.Name as MdcName,BatchNumber, Sex=case Sex when 1 then '女' else '男' end ,                                        
                                        (select Name from BaseInfo Where (MdsType='X' and NodeType='DW' and Code =UnitCode)) as Unit ,
                                          (select Name from BaseInfo Where (MdsType='X' and NodeType='SC' and Code =ProductionFactoryCode )) as ProductionFactory ,
                             TempRetail.* from InStorageHistory, ( select BarCode,[Count],RetailDate,InStorageDate, RegisterPrescribe.* from   Retail,RegisterPrescribe where Retail.ConsumptionID=RegisterPrescribe.ConsumptionID and RetailDate>=@StartDate and RetailDate<=@EndDate ) as TempRetail where InStorageHistory.BarCode=TempRetail.BarCode and InStorageHistory.InStorageDate=TempRetail.InStorageDate order by ConsumptionID",new SqlParameter[] { dateStart, dateEnd }));

            Completed(75);
            // ShowReport runs only after the data source and every parameter value are in place.
            ShowReport();
            Completed(100);


        }
    }
}
