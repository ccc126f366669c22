/*
 * Builds and displays a Crystal Reports purchase summary by supplier, for a date range and an
 * optional supplier chosen in a parameter group box. Show creates a new viewer and document, loads
 * the A4 layout, applies printer and paper settings and fills the title and date parameters as
 * text. The data comes from an inline SQL query that sums price times count per intake date and
 * supplier over two sets of intake history rows. The supplier filter is spliced into that query
 * only when a supplier is selected. Progress is reported through Completed, including forwarded
 * base-class notifications.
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
    public class MdcPurchaseSumReport : ReportBase
    {
        public override event CompleteHandler Completed;
        private string strTitle;
        private GroupBox paramGPBControl;
        public MdcPurchaseSumReport()
        {
            strTitle = "药品供应采购统计报表";
            paramGPBControl = GetParametMdsSupplyFactoryDate(System.DateTime.Now.AddMonths(-1), System.DateTime.Now);
            // Relays the base class's progress notifications through this class's Completed event.
            base.Completed += new CompleteHandler(Completing);
        }
        public override string Title
        {
            get { return this.strTitle; }
        }
        public override GroupBox ParametControl
        {
            get { return this.paramGPBControl; }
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
            // This throws if Completed has no subscriber.
            Completed(present);
        }
        public override void Show()
        {
            Completed(0);
            CurReportViewer = new CrystalReportViewer();
            CurReportDocument = new ReportDocument();
            Completed(10);

            CurReportDocument.Load(GetReportPath(Report_PaperSize.A4) + "PurchaseSumReport.rpt");
            CurReportViewer.ShowGroupTreeButton = false;
            CurReportViewer.DisplayGroupTree = false;
            CurReportViewer.ReportSource = CurReportDocument;
            Completed(20);
            ParameterFields parameterFields = CurReportViewer.ParameterFieldInfo;

            ConnectReports(CurReportDocument);


            #region  *********设置打印机
            // The configured printer replaces the layout's printer only when it is not the
            // default-printer marker text.
            if (SysDispositionFCD.ReportPrinter != "默认打印机")
            {
                CurReportDocument.PrintOptions.PrinterName = (string)(SysDispositionFCD.ReportPrinter);
            }
            // Paper size changes only for raw kinds above -1.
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
            Start_parameterValue.Value = (start).Date.ToString("yyyy年MM月dd日");

            ParameterDiscreteValue End_parameterValue = new ParameterDiscreteValue();
            Completed(40);
            DateTime endDate = ((DateTimePicker)paramGPBControl.Controls["dtpEnd"]).Value;
            End_parameterValue.Value = (endDate).Date.ToString("yyyy年MM月dd日");

            ComboBox typeList = (ComboBox)paramGPBControl.Controls["cboType"];
            // The selected item must be a Bind with a non-null Code; otherwise the Equals call
            // below throws.
            Bind type = typeList.SelectedItem as Bind;
            string typeCodesClause = "";
            // An empty Code means all suppliers, so typeCodesClause stays empty and both {0} slots
            // in the query disappear.
            if (!type.Code.Equals(""))
            {
                // The padding spaces let the clause join cleanly after the preceding condition. It
                // is inserted into both halves of the UNION so both filter on supplier.
                typeCodesClause = " and InStorageHistory.SupplyFactoryCode=@SupplyFactoryCode ";
            }

            parameterFields["ReportTitle"].CurrentValues.Add(parameterValue);
            parameterFields["@StartDate"].CurrentValues.Add(Start_parameterValue);
            parameterFields["@EndDate"].CurrentValues.Add(End_parameterValue);
            Completed(50);
            #endregion    ********初始化报表的参数



            #region  ***********执行数据库查询
            SqlParameter par_Start = new SqlParameter("@StartDate", SqlDbType.DateTime);
            // Dates are truncated to midnight; the end bound is the next day's midnight, exclusive,
            // so the whole end day is included.
            par_Start.Value = start.Date;
            SqlParameter par_End = new SqlParameter("@EndDate", SqlDbType.DateTime);
            // For example, an end picker set to any time on day D yields D+1 at midnight, so a row
            // stamped late on D passes the less-than test while one at D+1 midnight does not.
            par_End.Value = endDate.Date.AddDays(1);
            // This parameter is added even when no filter clause references it.
            SqlParameter par_SupplyFactoryCode = new SqlParameter("@SupplyFactoryCode", SqlDbType.VarChar);
            par_SupplyFactoryCode.Value = type.Code;

            SqlParameter[] pmss = new SqlParameter[] { par_Start, par_End, par_SupplyFactoryCode };
            // The first branch takes history rows whose InStorageID has length 11, dated by
            // InStorageDate. The second joins rows to MdcInVouchers by ID and dates them by
            // VoucherDate. Both skip barcodes ending in an asterisk. UNION ALL keeps a row that
            // matches both branches twice. Grouping uses the full InsertDate value, so different
            // times on one day give separate rows.
            string sql = @"SELECT  (select Name from BaseInfo Where (MdsType='X' and NodeType='GY' and Code=SupplyFactoryCode))as SupplyFactory , SupplyFactoryCode,InsertDate as VoucherDate ,  sum(Price*[Count]) as InSum FROM (
                                select InStorageHistory.* ,InStorageDate as InsertDate from InStorageHistory where  BarCode not like '%*' and InStorageDate>=@StartDate and InStorageDate<@EndDate and len(InStorageID)=11 {0} UNION all
                                select InStorageHistory.* ,VoucherDate as InsertDate from MdcInVouchers,InStorageHistory where MdcInVouchers.ID=InStorageHistory.InStorageID  and  BarCode not like '%*' and   VoucherDate>=@StartDate and VoucherDate<@EndDate {0}) tempInStorageHistory group by InsertDate,SupplyFactoryCode order by InsertDate";
            // Only the fixed clause text is formatted into the SQL; the supplier code itself
            // travels as the @SupplyFactoryCode parameter.
            DataTable table = SQLHelper.ExecuteDataTable(string.Format(sql, typeCodesClause), pmss);


            #endregion

            // The query result becomes the report's data source before the viewer is shown.
            CurReportDocument.SetDataSource(table);
            Completed(75);
            ShowReport();

            Completed(100);

        }

    }

}
