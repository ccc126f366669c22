/*
 * Builds a supplier settlement report from voucher stock-ins. Show loads the Crystal layout and
 * applies the configured printer and paper. It then fills the title and date-range parameters,
 * runs one grouped SQL query and binds the resulting table before displaying it. Progress goes out
 * through Completed as percentages from 0 to 100, and progress raised by the base class is
 * forwarded through Completing. The date range is read from the pickers created in the
 * constructor, so ParametControl must still hold controls named dtpStart and dtpEnd when Show
 * runs.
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
    /// Settlement totals per supplier and PayState over voucher stock-ins, with no supplier choice.
    /// </summary>
    public class MdcPurchasePaySumReport : ReportBase
    {
        /// <summary>
        /// Subscribers receive both the percentages Show raises directly and any progress the base
        /// class raises, which Completing forwards.
        /// </summary>
        public override event CompleteHandler Completed;
        private string strTitle;
        private GroupBox paramGPBControl;
        public MdcPurchasePaySumReport()
        {
            strTitle = "药品供应商结算统计报表";
            // Plain date-range control; there is no "cboType" here, so no supplier is read.
            paramGPBControl = GetParametDate(System.DateTime.Now.AddMonths(-1), System.DateTime.Now);
            // Subscribes to the base class's implementation of the event, so progress raised there
            // also reaches this class's subscribers.
            base.Completed += new CompleteHandler(Completing);
        }
        public override string Title
        {
            get { return this.strTitle; }
        }
        public override GroupBox ParametControl
        {
            get { return this.paramGPBControl; }
            // A replacement group box must contain DateTimePicker controls named dtpStart and
            // dtpEnd, because Show looks them up by name and casts them.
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

            // The layout must declare the parameters ReportTitle, @StartDate and @EndDate, which
            // are set by name below.
            CurReportDocument.Load(GetReportPath(Report_PaperSize.A4) + "SupplyFactoryPayReport.rpt");
            CurReportViewer.ShowGroupTreeButton = false;
            CurReportViewer.DisplayGroupTree = false;
            CurReportViewer.ReportSource = CurReportDocument;
            Completed(20);
            ParameterFields parameterFields = CurReportViewer.ParameterFieldInfo;

            ConnectReports(CurReportDocument);


            #region  *********设置打印机
            // The literal names the default printer, so only a different configured name replaces
            // the printer; a negative A4_RawKind leaves the layout's own paper size.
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
            // Only the date part is shown. These strings are for the printed header alone, and the
            // query uses the DateTime values further down.
            Start_parameterValue.Value = (start).Date.ToString("yyyy年MM月dd日");

            ParameterDiscreteValue End_parameterValue = new ParameterDiscreteValue();
            Completed(40);
            DateTime endDate = ((DateTimePicker)paramGPBControl.Controls["dtpEnd"]).Value;
            End_parameterValue.Value = (endDate).Date.ToString("yyyy年MM月dd日");

            parameterFields["ReportTitle"].CurrentValues.Add(parameterValue);
            parameterFields["@StartDate"].CurrentValues.Add(Start_parameterValue);
            parameterFields["@EndDate"].CurrentValues.Add(End_parameterValue);
            Completed(50);
            #endregion    ********初始化报表的参数


            #region  ***********执行数据库查询

            SqlParameter par_Start = new SqlParameter("@StartDate", SqlDbType.DateTime);
            // Truncated to the date like the other inline-SQL reports; the end bound is the next
            // day's midnight, exclusive, so the whole end day is included.
            par_Start.Value = start.Date;
            SqlParameter par_End = new SqlParameter("@EndDate", SqlDbType.DateTime);
            par_End.Value = endDate.Date.AddDays(1);

            SqlParameter[] pmss = new SqlParameter[] { par_Start, par_End };
            // Only stock-ins tied to a voucher count, filtered on VoucherDate; barcodes ending in
            // '*' are excluded. Rows split by PayState, so a supplier can appear once per state.
            string sql = @"SELECT  (select Name from BaseInfo Where (MdsType='X' and NodeType='GY' and Code=SupplyFactoryCode))as SupplyFactory , SupplyFactoryCode,PayState,  sum(Price*[Count]) as InSum FROM (  select [Count], Price ,MdcInVouchers.*  from MdcInVouchers,InStorageHistory where MdcInVouchers.ID=InStorageHistory.InStorageID  and  BarCode not like '%*'  and   VoucherDate>=@StartDate and VoucherDate<@EndDate) tempInStorageHistory group by PayState,SupplyFactoryCode ";
            // The columns SupplyFactory, SupplyFactoryCode, PayState and InSum must match the
            // layout's fields. SupplyFactory is null when no BaseInfo supplier row has that code.
            DataTable table = SQLHelper.ExecuteDataTable(sql, pmss);


            #endregion

            // The table is bound after the parameters are filled and before ShowReport, so the
            // viewer opens with data and parameter values already in place.
            CurReportDocument.SetDataSource(table);
            Completed(75);
            ShowReport();
            // Raised only after ShowReport returns.
            Completed(100);
        }

    }

}
