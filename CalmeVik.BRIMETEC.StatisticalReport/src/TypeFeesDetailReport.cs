/*
 * Builds the itemized outpatient fee detail report, one row per fee line with no totals. The
 * constructor prepares a last-month date panel and relays ReportBase progress. Show loads
 * FeesItemDetailReport.rpt, sets printer, title and date parameters, and binds a query joining
 * RetailFees to ItemFees. Progress runs from 0 to 100 through Completed.
 */
using System;
using System.Windows.Forms;
using CrystalDecisions.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;

using CalmeVik.BRIMETEC.DBUtility;
using CrystalDecisions.Shared;
using System.Data.SqlClient;
using CalmeVik.BRIMETEC.Facade;
using CalmeVik.BRIMETEC.StatisticalReport.Common;

namespace CalmeVik.BRIMETEC.StatisticalReport
{
    /// <summary>
    /// 项目明细费统计
    /// </summary>
    public class TypeFeesDetailReport : ReportBase
    {
        /// <summary>
        /// Show raises this override directly with no null check, so a subscriber must be attached
        /// before Show runs.
        /// </summary>
        public override event CompleteHandler Completed;
        /// <summary>
        /// 报表标题
        /// </summary>
        private string strTitle;
        /// <summary>
        /// 报表统计参数界面
        /// </summary>
        private GroupBox paramGPBControl;

        public TypeFeesDetailReport()
        {
            strTitle = "门诊收费项目明细统计报表";
            paramGPBControl = GetParametDate(System.DateTime.Now.AddMonths(-1), System.DateTime.Now);
            // Forwards progress raised in ReportBase to subscribers of this class's Completed
            // event.
            base.Completed += new CompleteHandler(Completing);
        }
        #region IReport 成员

        public override string Title
        {
            get { return strTitle; }
        }

        public override System.Windows.Forms.GroupBox ParametControl
        {
            get
            {
                return paramGPBControl;
            }
            set
            {
                // A replacement panel must contain DateTimePicker controls named dtpStart and
                // dtpEnd.
                paramGPBControl = value;
            }
        }

        public override CalmeVik.BRIMETEC.StatisticalReport.Common.ReportType Type
        {
            get { return CalmeVik.BRIMETEC.StatisticalReport.Common.ReportType.FeesStatistical; }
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

            CurReportDocument.Load(GetReportPath(Report_PaperSize.SizeA4) + "FeesItemDetailReport.rpt");
            CurReportViewer.ShowGroupTreeButton = false;
            CurReportViewer.DisplayGroupTree = false;
            Completed(20);

            CurReportViewer.ReportSource = CurReportDocument;

            // Taken after ReportSource is assigned, so it lists the loaded layout's parameter
            // fields.
            ParameterFields pfs = CurReportViewer.ParameterFieldInfo;
            Completed(30);

            ConnectReports(CurReportDocument);
            //设置打印机和纸张
            if (SysDispositionFCD.ReportPrinter != "默认打印机")
            {
                // Paper size is changed only together with a non-default printer.
                CurReportDocument.PrintOptions.PrinterName = SysDispositionFCD.ReportPrinter;
                CurReportDocument.PrintOptions.PaperSize = (PaperSize)SysDispositionFCD.A4_RawKind;
            }
            Completed(40);

            #region 报表抬头
            //设置报表抬头
            ParameterValues paramValus = new ParameterValues();
            ParameterDiscreteValue paramterValue = new ParameterDiscreteValue();
            paramterValue.Value = Title;
            #endregion

            #region 报表统计日期

            ParameterDiscreteValue paramStartDate = new ParameterDiscreteValue();
            DateTime start = ((DateTimePicker)paramGPBControl.Controls["dtpStart"]).Value;
            // Heading text keeps only the date part of the picker value.
            paramStartDate.Value = start.Date.ToString("yyyy年MM月dd日");
            ParameterDiscreteValue paramEndtDate = new ParameterDiscreteValue();
            DateTime end = ((DateTimePicker)paramGPBControl.Controls["dtpEnd"]).Value;
            paramEndtDate.Value = end.Date.ToString("yyyy年MM月dd日");
            #endregion
            Completed(50);
            //给报表的参数赋值
            pfs["ReportTitle"].CurrentValues.Add(paramterValue);
            // Names must match parameter fields in FeesItemDetailReport.rpt.
            pfs["@StartDate"].CurrentValues.Add(paramStartDate);
            pfs["@EndDate"].CurrentValues.Add(paramEndtDate);
            Completed(60);
            // A 3-character ItemID takes its name from OutPatientsFees. Any other ItemID gets one
            // of two fixed labels, chosen by whether it starts with 'X'. Patient, doctor and
            // pay-way names come from scalar subqueries, so each fee record may have at most one
            // guide row. Sorting by ItemFees.ID keeps the lines of one fee record together. The
            // date range is half-open and covers the whole end day.
            CurReportDocument.SetDataSource(SQLHelper.ExecuteDataTable(
                    @"SELECT FeesID, 
                                    case when len(ItemID)=3 then (select Name  from OutPatientsFees where Code=ItemID) else case when  substring(ItemID,1,1)='X' then '西药费' else '中药费' end end as Name,
                                    Price*Count*Discount/100 as Fees,  Worker,(select Name from PatientInfo where  ID=PatientName) as PatientName,
                                    (  select Name from GuideRecord,UserInfo where  ConsumptionID=ItemFees.ID and Guider=UserInfo.ID) as DoctorName,
                                    (select Name from BaseInfo where MdsType='C' and NodeType='JS'  and Code=PayWay)  as PayWay ,RetailFees.PayDate from RetailFees,ItemFees where RetailFees.FeesID=ItemFees.ID  and RetailFees.PayDate>=@StartDate and RetailFees.PayDate<@EndDate order by ItemFees.ID", new SqlParameter[] { new SqlParameter("@StartDate", start.Date), new SqlParameter("@EndDate", end.Date.AddDays(1)) }));

            Completed(75);

            // Handed to ReportBase once parameters and data are bound.
            base.ShowReport();

            Completed(100);

        }

        #endregion
    }
}
