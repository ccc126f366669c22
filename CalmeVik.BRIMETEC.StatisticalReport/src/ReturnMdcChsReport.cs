/*
 * Builds and shows a Crystal Reports list of returned medicines whose ConsumptionID contains "Z",
 * loaded from ReturnChsMdcReport.rpt. The constructor creates a date-range group box and relays
 * base Completed progress through Completing. Show loads the layout, sets the printer, connects
 * the report, then sets the title, date and company parameters. It runs an inline SQL query that
 * joins ReturnedMedicine to InChsStorageHistory and resolves codes to names through BaseInfo, then
 * binds the result and calls ShowReport. Completed is raised at 0, 10, 20, 30, 40, 50, 60, 75 and
 * 100, with no 65 step.
 */
using System;
using CalmeVik.BRIMETEC.StatisticalReport.Common;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Windows.Forms;
using CalmeVik.BRIMETEC.Facade;
using System.Data.SqlClient;
using CalmeVik.BRIMETEC.DBUtility;
using CrystalDecisions.Shared;
using System.Data;

namespace CalmeVik.BRIMETEC.StatisticalReport
{
    /// <summary>
    /// 中药退药统计报表
    /// </summary>
    public class ReturnMdcChsReport : ReportBase
    {
        /// <summary>
        /// Set in the constructor and used as the ReportTitle parameter through Title.
        /// </summary>
        private string strTitle;
        /// <summary>
        /// Must hold DateTimePicker controls named dtpStart and dtpEnd, which Show reads by name.
        /// </summary>
        private GroupBox paramGPBControl;

        /// <summary>
        /// 进度事件
        /// </summary>
        public override event CompleteHandler Completed;

        /// <summary>
        /// 控件初始化
        /// </summary>
        public ReturnMdcChsReport()
        {            
            strTitle = "出售中药退回报表";
            // The default range is one month back to now; the query below widens it to whole days.
            paramGPBControl = GetParametDate(System.DateTime.Now.AddMonths(-1), System.DateTime.Now);
            // This class's Completed event is separate from the base one, so base progress reaches
            // subscribers only through this relay.
            base.Completed += new CompleteHandler(Completing);
        }

        /// <summary>
        /// 报表标题
        /// </summary>
        public override string Title
        {
            get { return strTitle; }
        }

        /// <summary>
        /// 报表参数界面
        /// </summary>
        public override GroupBox ParametControl
        {
            get { return paramGPBControl; }
            set { paramGPBControl = value; }
        }

        /// <summary>
        /// 报表类型
        /// </summary>
        public override ReportType Type
        {
            get { return ReportType.ReturnMdcChs; }
        }

        /// <summary>
        /// 加载进度条
        /// </summary>
        /// <param name="present"></param>
        void Completing(int present)
        {
            // Raising is skipped when no handler is attached.
            if (Completed != null)
                Completed(present);
        }

        /// <summary>
        /// 加载窗口
        /// </summary>
        public override void Show()
        {
            if (Completed != null)
                Completed(0);
            // A fresh viewer and document are made on each call, so parameter values never build
            // up across calls.
            CurReportViewer = new CrystalReportViewer();
            CurReportDocument = new ReportDocument();
            if (Completed != null)
                Completed(10);

            //读取报表文件
            CurReportDocument.Load(GetReportPath(Report_PaperSize.BRIMETEC) + "ReturnChsMdcReport.rpt");
            // Unlike the other reports, the paper size here is set only together with a printer
            // other than "默认打印机", and the A4_RawKind value is cast without a range check.
            if (SysDispositionFCD.ReportPrinter != "默认打印机")
            {
                CurReportDocument.PrintOptions.PrinterName = SysDispositionFCD.ReportPrinter;
                CurReportDocument.PrintOptions.PaperSize = (CrystalDecisions.Shared.PaperSize)SysDispositionFCD.A4_RawKind;
            }

            CurReportViewer.ShowGroupTreeButton = false;
            CurReportViewer.DisplayGroupTree = false;

            if (Completed != null)
                Completed(20);

            // The parameter collection is read after ReportSource is set, so it belongs to the
            // loaded .rpt.
            CurReportViewer.ReportSource = CurReportDocument;
            ParameterFields rptParameterFields = CurReportViewer.ParameterFieldInfo;

            if (Completed != null)
                Completed(30);

            //连接报表
            base.ConnectReports(CurReportDocument);

            if (Completed != null)
                Completed(40);

            //报表标题
            ParameterValues report_Title = new ParameterValues();
            ParameterDiscreteValue report_TitleValue = new ParameterDiscreteValue();
            report_TitleValue.Value = Title;

            ParameterDiscreteValue stratDate = new ParameterDiscreteValue();
            // The cast fails if the group box lacks a control of this name or it is not a
            // DateTimePicker.
            DateTime start = ((DateTimePicker)paramGPBControl.Controls["dtpStart"]).Value;
            // The report parameter is display text holding only the date; the time of day does not
            // reach the report.
            stratDate.Value = start.Date.ToString("yyyy年MM月dd日");

            ParameterDiscreteValue endDate = new ParameterDiscreteValue();
            DateTime end = ((DateTimePicker)paramGPBControl.Controls["dtpEnd"]).Value;
            endDate.Value = end.Date.ToString("yyyy年MM月dd日");
            if (Completed != null)
                Completed(50);

            // The report parameters only carry display text; the rows are filtered by the SQL
            // parameters below.
            rptParameterFields["ReportTitle"].CurrentValues.Add(report_TitleValue);
            //报表过滤条件
            rptParameterFields["@StartDate"].CurrentValues.Add(stratDate);
            rptParameterFields["@EndDate"].CurrentValues.Add(endDate);

            if (Completed != null)
                Completed(60);

            ParameterDiscreteValue companyValue = new ParameterDiscreteValue();
            companyValue.Value = CompanyName;
            rptParameterFields["Company"].CurrentValues.Add(companyValue);

            SqlParameter StartDate = new SqlParameter("@StartDate", SqlDbType.DateTime);
            // The start bound is cut to midnight and the end bound is the last instant of the end
            // day, so with ReturnDate<=@EndDate every return made on the end day falls inside the
            // range; a range of 3月5日 to 3月5日 matches all returns of that day.
            StartDate.Value = start.Date;
            SqlParameter EndDate = new SqlParameter("@EndDate", SqlDbType.DateTime);
            // SQL Server datetime is stored in steps of about 3 ms, so subtracting 1 ms would
            // round up to the next midnight; minus 3 ms gives 23:59:59.997, the last value on the
            // end day.
            EndDate.Value = end.Date.AddDays(1).AddMilliseconds(-3);
            SqlParameter[] spBase = { StartDate, EndDate };
           
              // Each BaseInfo lookup is a scalar subquery, so it yields NULL when no row matches
              // and makes SQL Server raise an error when more than one does. ReturnPay treats
              // Discount as a percentage: a Discount of 80, an OutPrice of 10 and a Count of 2
              // give 80*10*2/100 = 16. The left join keeps a return even without matching storage
              // history, whose columns then come back NULL. Dates equal to the smallest SQL Server
              // datetime turn into an empty string, and other dates become unpadded year-month-day
              // text, for example month 3, day 5 ends in "-3-5".
              CurReportDocument.SetDataSource(SQLHelper.ExecuteDataTable(@" select
                                        (select Name from BaseInfo Where (MdsType='Z' and NodeType='FL' and Code=InChsStorageHistory.TypeCode)) as Type,
                                               (select Name from BaseInfo Where (MdsType='Z' and NodeType='DW' and Code=ReturnedMedicine.UnitCode)) as Unit,
                                               (select Name from BaseInfo Where (MdsType='Z' and NodeType='CD' and Code=InChsStorageHistory.ProductionAreaCode)) as ProductionArea,
                                              (select Name from BaseInfo Where (MdsType='Z' and NodeType='GY' and Code=InChsStorageHistory.SupplyFactoryCode)) as SupplyFactory,     
                                                (select Name from BaseInfo Where (MdsType='C' and NodeType='JS' and Code=ReturnedMedicine.PayWay)) as PayWay,                                                                                                  
                                                ReturnedMedicine.OutPrice, ReturnedMedicine.[Count],
                                             ReturnedMedicine.BarCode as ID,ReturnedMedicine.Discount*ReturnedMedicine.OutPrice*ReturnedMedicine.[Count]/100 as ReturnPay,
                                              ReturnedMedicine.Discount,  
                                              ReturnedMedicine.RetailDate, ReturnedMedicine.RetailWorker, 
                                              ReturnedMedicine.ReturnDate, ReturnedMedicine.ReturnWorker, 
                                              ReturnedMedicine.UnitCode, 
                                              ReturnedMedicine.ConsumptionID, 
                                              InChsStorageHistory.TypeCode, InChsStorageHistory.Name,       
                                              Standards,
                                              InChsStorageHistory.BatchNumber, 
                                            ProductionDate=case ProductionDate when '1753-01-01 00:00:00.000' then '' else cast( year(ProductionDate) as varchar (4) )+'-'+ cast( month(ProductionDate) as varchar (2))+ '-'+ cast( day(ProductionDate) as varchar (2))  end ,
                                            EffectiveDate=case EffectiveDate when '1753-01-01 00:00:00.000' then '' else cast( year(EffectiveDate) as varchar (4) )+'-'+ cast( month(EffectiveDate) as varchar (2))+ '-'+ cast( day(EffectiveDate) as varchar (2))  end ,
                                            InChsStorageHistory.InStorageDate, 
                                              InChsStorageHistory.Worker,Reason
                                        from ReturnedMedicine left join InChsStorageHistory on ReturnedMedicine.BarCode=InChsStorageHistory.ChsMdcID and ReturnedMedicine.InStorageDate=InChsStorageHistory.InStorageDate where (ReturnDate>=@StartDate and ReturnDate<=@EndDate )  and  ReturnedMedicine.ConsumptionID like '%Z%' ", spBase
                                ));

            if (Completed != null)
                Completed(75);
            // ShowReport is called only after the data source is bound.
            ShowReport();
            if (Completed != null)
                Completed(100);
        }       
    }
}
