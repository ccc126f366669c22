/*
 * Builds and shows a Crystal Reports list of returned medicines whose ConsumptionID contains "X",
 * loaded from ReturnMdcReport.rpt. The constructor builds a date-range group box and relays base
 * Completed progress through Completing. Show loads the layout, connects it and applies the
 * printer and paper settings, then sets the title, date and company parameters. It runs an inline
 * SQL query that joins ReturnedMedicine to InStorageHistory by BarCode and InStorageDate and looks
 * up display names in BaseInfo. It then binds the result and calls ShowReport. Completed is raised
 * with percentages from 0 to 100 as the steps finish.
 */
using System;
using CalmeVik.BRIMETEC.StatisticalReport.Common;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using CrystalDecisions.Windows.Forms;
using CalmeVik.BRIMETEC.Facade;
using System.Data.SqlClient;
using CalmeVik.BRIMETEC.DBUtility;
using System.Data;

namespace CalmeVik.BRIMETEC.StatisticalReport
{
    /// <summary>
    /// 退药统计报表
    /// </summary>
    public class ReturnMdcReport : ReportBase
    {
        /// <summary>
        /// Set in the constructor and passed to the report as the ReportTitle parameter through
        /// Title.
        /// </summary>
        private string strTitle;
        /// <summary>
        /// Show reads the dtpStart and dtpEnd DateTimePicker controls from this group box by name.
        /// </summary>
        private GroupBox paramGPBControl;

        /// <summary>
        /// 进度事件
        /// </summary>
        public override event CompleteHandler Completed;

        /// <summary>
        /// 控件初始化
        /// </summary>
        public ReturnMdcReport()
        {
            strTitle = "出售药品退回报表";
            // The default range is one month back to now; Show widens it to whole days before
            // querying.
            paramGPBControl = GetParametDate(System.DateTime.Now.AddMonths(-1), System.DateTime.Now);
            // This class's own Completed event is separate from the base event, so this relay is
            // what forwards base progress.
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
            // A group box set here must contain DateTimePicker controls named dtpStart and dtpEnd,
            // or Show fails when it casts them.
            get { return paramGPBControl; ; }
            set { paramGPBControl = value; }
        }

        /// <summary>
        /// 报表类型
        /// </summary>
        public override ReportType Type
        {
            get { return ReportType.ReturnMdc; }
        }

        #region 实现

        /// <summary>
        /// 加载进度条
        /// </summary>
        /// <param name="present"></param>
        void Completing(int present)
        {
            // Raising is skipped when no handler is attached.
            if (Completed != null)
                Completed(present);//给进度赋值
        }
        /// <summary>
        /// Loads, fills and shows the report, creating a new viewer and document on every call and
        /// raising Completed at each step.
        /// </summary>
        public override void Show()
        {
            if (Completed != null)
                Completed(0);//给进度赋值
            CurReportViewer = new CrystalReportViewer();
            CurReportDocument = new ReportDocument();
            if (Completed != null)
                Completed(10);//给进度赋值

            //读取报表文件
            CurReportDocument.Load(GetReportPath(Report_PaperSize.BRIMETEC) + "ReturnMdcReport.rpt");

            // Hides the group tree and its toolbar button, so the user cannot open it.
            CurReportViewer.ShowGroupTreeButton = false;
            CurReportViewer.DisplayGroupTree = false;

            if (Completed != null)
                Completed(20);//给进度赋值

            CurReportViewer.ReportSource = CurReportDocument;
            // The collection is read after ReportSource is set, so the values added below land on
            // the loaded report's parameters.
            ParameterFields rptParameterFields = CurReportViewer.ParameterFieldInfo;

            if (Completed != null)
                Completed(30);//给进度赋值

            //连接报表
            base.ConnectReports(CurReportDocument);
            // Only a configured name other than the literal "默认打印机" overrides the report's
            // printer.
            if (SysDispositionFCD.ReportPrinter != "默认打印机")
            {
                CurReportDocument.PrintOptions.PrinterName = SysDispositionFCD.ReportPrinter;
            }
            // A value of -1 or less keeps the report's paper size; a larger value is cast to the
            // PaperSize enum.
            if (SysDispositionFCD.A4_RawKind > -1)
                CurReportDocument.PrintOptions.PaperSize = (CrystalDecisions.Shared.PaperSize)SysDispositionFCD.A4_RawKind;

            if (Completed != null)
                Completed(40);//给进度赋值


            //报表标题
            ParameterValues report_Title = new ParameterValues();
            ParameterDiscreteValue report_TitleValue = new ParameterDiscreteValue();
            report_TitleValue.Value = Title;

            ParameterDiscreteValue stratDate = new ParameterDiscreteValue();
            DateTime start = ((DateTimePicker)paramGPBControl.Controls["dtpStart"]).Value;
            // Only the date part reaches the report, as text; the time of day is used only for the
            // query bounds.
            stratDate.Value = start.Date.ToString("yyyy年MM月dd日");

            ParameterDiscreteValue endDate = new ParameterDiscreteValue();
            DateTime end = ((DateTimePicker)paramGPBControl.Controls["dtpEnd"]).Value;
            endDate.Value = end.Date.ToString("yyyy年MM月dd日");
            if (Completed != null)
                Completed(50);//给进度赋值

            // These parameters are display text only; row filtering is done by the SQL parameters
            // below.
            rptParameterFields["ReportTitle"].CurrentValues.Add(report_TitleValue);
            //报表过滤条件
            rptParameterFields["@StartDate"].CurrentValues.Add(stratDate);
            rptParameterFields["@EndDate"].CurrentValues.Add(endDate);

            if (Completed != null)
                Completed(60);//给进度赋值

            ParameterDiscreteValue companyValue = new ParameterDiscreteValue();
            companyValue.Value = CompanyName;
            rptParameterFields["Company"].CurrentValues.Add(companyValue);

            if (Completed != null)
                Completed(65);//给进度赋值

            // The end bound is the last instant of the end day, so ReturnDate<=@EndDate includes
            // every return made on the end day.
            SqlParameter StartDate = new SqlParameter("@StartDate", SqlDbType.DateTime);
            StartDate.Value = start.Date;
            SqlParameter EndDate = new SqlParameter("@EndDate", SqlDbType.DateTime);
            // SQL Server datetime has a resolution of about 3 ms, so 1 ms before midnight would
            // round up into the next day; minus 3 ms gives 23:59:59.997 on the end day.
            EndDate.Value = end.Date.AddDays(1).AddMilliseconds(-3);
            SqlParameter[] spBase = { StartDate, EndDate};
            // Each BaseInfo lookup is a scalar subquery: NULL when nothing matches, and a SQL
            // Server error when more than one row does. ReturnPay takes Discount as a percentage,
            // so a Discount of 90, an OutPrice of 20 and a Count of 3 give 90*20*3/100 = 54. The
            // left join keeps returns that have no matching storage record, with NULL in those
            // columns. The smallest SQL Server datetime becomes an empty string, and other dates
            // become unpadded year-month-day text.
            CurReportDocument.SetDataSource(SQLHelper.ExecuteDataTable(
                                        @"select
                                         (select Name from BaseInfo Where (MdsType='X' and NodeType='FL' and Code=InStorageHistory.TypeCode)) as Type,
                                               (select Name from BaseInfo Where (MdsType='X' and NodeType='DW' and Code=ReturnedMedicine.UnitCode)) as Unit,
                                               (select Name from BaseInfo Where (MdsType='X' and NodeType='SC' and Code=InStorageHistory.ProductionFactoryCode)) as ProductionFactory,
                                              (select Name from BaseInfo Where (MdsType='X' and NodeType='GY' and Code=InStorageHistory.SupplyFactoryCode)) as SupplyFactory,     
                                                (select Name from BaseInfo Where (MdsType='C' and NodeType='JS' and Code=ReturnedMedicine.PayWay)) as PayWay,                                                                                                 
                                                ReturnedMedicine.OutPrice, ReturnedMedicine.[Count],
                                              ReturnedMedicine.BarCode,ReturnedMedicine.Discount*ReturnedMedicine.OutPrice*ReturnedMedicine.[Count]/100 as ReturnPay,
                                              ReturnedMedicine.Discount,
                                             ReturnedMedicine.RetailDate, ReturnedMedicine.RetailWorker, 
                                              ReturnedMedicine.ReturnDate, ReturnedMedicine.ReturnWorker, 
                                              ReturnedMedicine.UnitCode, 
                                              ReturnedMedicine.ConsumptionID, 
                                              InStorageHistory.TypeCode, InStorageHistory.Name, 
                                              InStorageHistory.LicenseTitle, 
                                              Standards,
                                              InStorageHistory.BatchNumber, 
                                            ProductionDate=case ProductionDate when '1753-01-01 00:00:00.000' then '' else cast( year(ProductionDate) as varchar (4) )+'-'+ cast( month(ProductionDate) as varchar (2))+ '-'+ cast( day(ProductionDate) as varchar (2))  end ,
                                            EffectiveDate=case EffectiveDate when '1753-01-01 00:00:00.000' then '' else cast( year(EffectiveDate) as varchar (4) )+'-'+ cast( month(EffectiveDate) as varchar (2))+ '-'+ cast( day(EffectiveDate) as varchar (2))  end ,
                                            InStorageHistory.InStorageDate, 
                                              InStorageHistory.Worker,Reason
                                        from ReturnedMedicine left join InStorageHistory on ReturnedMedicine.BarCode=InStorageHistory.BarCode and ReturnedMedicine.InStorageDate=InStorageHistory.InStorageDate where (ReturnDate>=@StartDate and ReturnDate<=@EndDate )  and  ReturnedMedicine.ConsumptionID like '%X%' ", spBase
                            ));

            if (Completed != null)
                Completed(75);//给进度赋值
            // ShowReport is called only after the data table is bound.
            ShowReport();
            if (Completed != null)
                Completed(100);//给进度赋值
        }
        #endregion

    }
}
