/*
 * Builds a Crystal report of per-guider commission, summing Count * WorkMoney over guided retail
 * lines sold in a picked date range for drugs with WorkMoney above zero. Show loads
 * WorkedMoneyReport.rpt, fills ReportTitle, startDate and EndDate, runs the grouped query through
 * SQLHelper and binds it, raising Completed at rising percentages. A drill-down reads the stored
 * dates back from the viewer and binds the matching per-line detail to the first subreport. The
 * main and detail queries share the same joins and filters, so each guider's detail rows add up to
 * the total shown.
 */
using System;
using System.Linq;
using System.Data.SqlClient;
using CalmeVik.BRIMETEC.StatisticalReport.Common;
using System.Windows.Forms;
using CrystalDecisions.Shared;
using CalmeVik.BRIMETEC.DBUtility;
using CalmeVik.BRIMETEC.Facade;
using CrystalDecisions.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;

namespace CalmeVik.BRIMETEC.StatisticalReport
{
    public class WorkMoneyReport : ReportBase
    {
        /// <summary>
        /// Show raises it from 0 to 100; Completing passes base-class progress through it too.
        /// </summary>
        public override event CompleteHandler Completed;//本地重写进度条
        string strTitle;
        GroupBox paramGPBControl;

        public WorkMoneyReport()
        {
            strTitle = "销售人员药品提成报表";
            // Defaults span one month ago through now; the box must contain dtpStart and dtpEnd
            // pickers for Show to read.
            paramGPBControl = base.GetParametDate(DateTime.Now.AddMonths(-1), DateTime.Now);
            // Links base-class progress to this class's own event.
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
            get { return ReportType.WorkedMoney; }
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
            CurReportDocument.Load(GetReportPath(Report_PaperSize.A4) + "WorkedMoneyReport.rpt");

            // Each drill-down reruns the detail query with the dates stored in the viewer's
            // parameters.
            this.CurReportViewer.DrillDownSubreport += new DrillSubreportEventHandler(Guider_DrillDownSubreport);
            this.CurReportViewer.ShowGroupTreeButton = false;
            this.CurReportViewer.DisplayGroupTree = false;
            this.Completed(20);
            this.CurReportViewer.ReportSource = CurReportDocument;
            // The layout must define ReportTitle, startDate and EndDate, the names used below.
            CrystalDecisions.Shared.ParameterFields myParameterFields = this.CurReportViewer.ParameterFieldInfo;

            // Print options change only when a printer other than the default-printer label is
            // configured.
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
            // The title values replace whatever the field held; the dates are appended with Add.
            myParameterfield.CurrentValues = myParameterValues;

            //在以下语句中，将传入参数的格式先进行转换，再传入报表参数
            ParameterDiscreteValue startValue = new ParameterDiscreteValue();
            // Only the date part of each picker is kept, as a yyyy-MM-dd string.
            startValue.Value = ((DateTimePicker)paramGPBControl.Controls["dtpStart"]).Value.ToString("yyyy-MM-dd");
            ParameterDiscreteValue endValue = new ParameterDiscreteValue();
            endValue.Value = ((DateTimePicker)paramGPBControl.Controls["dtpEnd"]).Value.ToString("yyyy-MM-dd");

            // The drill-down handler takes CurrentValues[0] of these fields, so these values
            // define the detail range.
            myParameterFields["startDate"].CurrentValues.Add(startValue);
            myParameterFields["EndDate"].CurrentValues.Add(endValue);

            // The inner query keeps guided Retail lines dated from startDate up to but excluding
            // endDate + 1 day, which covers the whole end day. Each line joins MdcRoom by BarCode,
            // and lines with WorkMoney of 0 or less are dropped; per Guider, WorkedMoney sums
            // Count * WorkMoney, e.g. 3 units at 2 plus 1 unit at 5 gives 11.
            string strSql = @"select  (select Name from UserInfo where ID=Guider) as GuiderName,Guider,sum( [Count]*WorkMoney) as WorkedMoney from MdcRoom ,
                                            (SELECT Retail.BarCode,Retail.RetailDate,[Count],Guider from GuideRecord,Retail where GuideRecord.ConsumptionID=Retail.ConsumptionID and  Retail.RetailDate>=@startDate and Retail.RetailDate<dateadd(day,1,@endDate)) GuideRecordTemp
                                            where MdcRoom.BarCode=GuideRecordTemp.BarCode and WorkMoney>0 group by Guider";
            // The date strings are bound as parameters, not inserted into the SQL text.
            SqlParameter[] sqlParams = new SqlParameter[]
            {
                new SqlParameter("@startDate", startValue.Value.ToString()),
                new SqlParameter("@endDate", endValue.Value.ToString())
            };

            this.Completed(50);
            // The grouped table becomes the main report data; its columns must match the layout's
            // fields.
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
            // The range is read from the viewer, so the detail matches the totals Show produced.
            PageView view1 = source as PageView;
            ParameterDiscreteValue startValue = view1.ParameterFieldInfo["startDate"].CurrentValues[0] as ParameterDiscreteValue;
            ParameterDiscreteValue endValue = view1.ParameterFieldInfo["EndDate"].CurrentValues[0] as ParameterDiscreteValue;
            // The date window, BarCode join and WorkMoney > 0 filter are the same as in the main
            // query, so the rows listed for a guider add up to that guider's total. Each row shows
            // WorkedMoney = WorkMoney * Count, with unit and factory names looked up in BaseInfo,
            // sorted by RetailDate then ConsumptionID.
            string strSql = @"SELECT   (select Name from BaseInfo Where (MdsType='X' and NodeType='DW' and Code =GuideRecordTemp.UnitCode)) as Unit ,
                                    (select Name from BaseInfo Where (MdsType='X' and NodeType='SC' and Code =MdcRoom.ProductionFactoryCode )) as ProductionFactory ,       
                                     GuideRecordTemp.BarCode,  GuideRecordTemp.[Count],  WorkMoney,
                                     WorkMoney*[Count] as  WorkedMoney,
                                       GuideRecordTemp.RetailDate,  MdcRoom.Name, 
                                       MdcRoom.LicenseTitle,  MdcRoom.Standards, 
                                       Guider, 
                                       ConsumptionID                                    
                                FROM  MdcRoom ,
                                            (SELECT Retail.BarCode,Retail.RetailDate,[Count],Guider ,GuideRecord.ConsumptionID,UnitCode from GuideRecord,Retail where GuideRecord.ConsumptionID=Retail.ConsumptionID and  Retail.RetailDate>=@startDate and Retail.RetailDate<dateadd(day,1,@endDate)) GuideRecordTemp
                                            where MdcRoom.BarCode=GuideRecordTemp.BarCode and WorkMoney>0 order by GuideRecordTemp.RetailDate ,ConsumptionID";
            SqlParameter[] sqlParams = new SqlParameter[]
            {
                new SqlParameter("@startDate", startValue.Value.ToString()),
                new SqlParameter("@endDate", endValue.Value.ToString())
            };
            // The document is refetched from the viewer so the detail binds to the one on screen.
            CurReportDocument = CurReportViewer.ReportSource as ReportDocument;
            // The layout's first subreport receives the per-line commission rows.
            CurReportDocument.Subreports[0].SetDataSource(SQLHelper.ExecuteDataTable(strSql, sqlParams));

        }
    }
}
