/*
 * Builds a Chinese-medicine purchase summary by supplier and date. The constructor makes a
 * parameter box with a date range and a supplier combo box, and it hooks ReportBase's progress
 * event. Show loads PurchaseSumReport.rpt, applies the printer and paper settings, and passes the
 * title and dates to the report as text. It then builds a query whose supplier filter is present
 * only when a supplier code is chosen. The result combines direct storage rows with rows linked to
 * vouchers, totalled per date and supplier, and becomes the report's data. Progress is reported
 * through completedHandler from 0 to 100.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using CalmeVik.BRIMETEC.StatisticalReport.Common ;
using System.Windows.Forms;

using CrystalDecisions.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;


using CalmeVik.BRIMETEC.DBUtility;
using CalmeVik.BRIMETEC.Facade;



namespace CalmeVik.BRIMETEC.StatisticalReport
{
    /// <summary> 
    ///  药品采购统计报表 的实现类 
    /// </summary> 
    public class MdcChsPurchaseSumReport : ReportBase  
    {
        /// <summary>
        /// Holds the Completed subscribers. Show and Completing invoke it directly, so a handler
        /// must be attached before Show.
        /// </summary>
        private CompleteHandler completedHandler = null;
        private String strTitle = "中药供应采购统计报表";

        /// <summary>
        /// Show reads dtpStart, dtpEnd and cboType from this box, so a replacement box must contain
        /// all three controls.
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
        public MdcChsPurchaseSumReport()
        {
            // This variant of the parameter box also carries the supplier choice, which Show reads
            // as cboType.
            paramGPBControl = base.GetParametMdsChsSupplyFactoryDate(DateTime.Now.AddMonths(-1), DateTime.Now);

            // Completing relays progress from ReportBase to this class's subscribers.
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

            // PurchaseSumReport.rpt is loaded from the A4 report folder, whose path must end with
            // a separator.
            CurReportDocument.Load(base.GetReportPath(Report_PaperSize.A4) + "PurchaseSumReport.rpt");
            CurReportViewer.ShowGroupTreeButton = false;
            CurReportViewer.DisplayGroupTree = false;
            CurReportViewer.ReportSource = CurReportDocument;
            completedHandler.Invoke(20);

            // This is taken after ReportSource is set, so it holds the fields of the loaded
            // report.
            ParameterFields pfActive = CurReportViewer.ParameterFieldInfo;

            base.ConnectReports(CurReportDocument);

            //默认打印机
            if (SysDispositionFCD.ReportPrinter != "默认打印机")
            {
                // A printer is assigned only for a name other than the literal default text. The
                // paper kind is applied only when it is not negative.
                CurReportDocument.PrintOptions.PrinterName = SysDispositionFCD.ReportPrinter;
            }
            //纸张
            if (SysDispositionFCD.A4_RawKind > -1) 
                CurReportDocument.PrintOptions.PaperSize =
                    (PaperSize)SysDispositionFCD.A4_RawKind;


            completedHandler.Invoke(30);

            ParameterValues pvProjectvalue = new ParameterValues();
            ParameterDiscreteValue pdvProjectValue = new ParameterDiscreteValue();
            // This is the display title passed to the ReportTitle field.
            pdvProjectValue.Value = this.Title;

            ParameterDiscreteValue pdv = new ParameterDiscreteValue();
            // Only the date part of each picker is used, and an end date of the 31st includes rows
            // stamped at any time on the 31st.
            DateTime startTime = ((DateTimePicker)paramGPBControl.Controls["dtpStart"]).Value;
            // The report shows this text, while the SQL query gets startTime.Date itself.
            pdv.Value = startTime.Date.ToString("yyyy年MM月dd日");

            ParameterDiscreteValue pdv1 = new ParameterDiscreteValue();
            completedHandler.Invoke(40);

            DateTime endTime = ((DateTimePicker)paramGPBControl.Controls["dtpEnd"]).Value;
            pdv1.Value = endTime.Date.ToString("yyyy年MM月dd日");

            // SelectedItem must be a Bind. An entry whose Code is an empty string means no
            // supplier filter.
            ComboBox supplyfactory = (ComboBox)this.paramGPBControl.Controls["cboType"];
            Bind  bind_supplyfactory=supplyfactory.SelectedItem as Bind;
            string whereSupplyfactory="";
            if (!bind_supplyfactory.Code.Equals("")){
                // The table-qualified column is used because the second branch joins two tables
                // that both may expose SupplyFactoryCode.
                whereSupplyfactory = " and InChsStorageHistory.SupplyFactoryCode=@SupplyFactoryCode ";
            }

            pfActive["ReportTitle"].CurrentValues.Add(pdvProjectValue);
            pfActive["@StartDate"].CurrentValues.Add(pdv);
            pfActive["@EndDate"].CurrentValues.Add(pdv1);

            completedHandler.Invoke(50);

            // Both branches receive the same filter through {0}. The first takes rows whose
            // InStorageID is 11 characters long, dated by InStorageDate. The second takes rows
            // linked to vouchers, dated by VoucherDate. Each branch's date becomes InsertDate, and
            // Price*Count is summed per InsertDate and supplier, ordered by InsertDate. Because
            // the whole InsertDate value is grouped, rows with different stamps form separate
            // lines.
            string sql = @"SELECT  (select Name from BaseInfo Where (MdsType='Z' and NodeType='GY' and Code=SupplyFactoryCode))as SupplyFactory , SupplyFactoryCode,InsertDate as VoucherDate ,  sum(Price*[Count]) as InSum FROM (
                                select InChsStorageHistory.* ,InStorageDate as InsertDate from InChsStorageHistory where  ChsMdcID not like '%*' and InStorageDate>=@StartDate and InStorageDate<@EndDate and len(InStorageID)=11 {0} UNION all
                                select InChsStorageHistory.* ,VoucherDate as InsertDate from MdcChsInVouchers,InChsStorageHistory where MdcChsInVouchers.ID=InChsStorageHistory.InStorageID  and  ChsMdcID not like '%*' and   VoucherDate>=@StartDate and VoucherDate<@EndDate {0}) tempInStorageHistory group by InsertDate,SupplyFactoryCode order by InsertDate";
            // @SupplyFactoryCode is always passed. When the filter string is empty, the SQL simply
            // does not reference it.
            SqlParameter[] parameters = new SqlParameter[]
            {
                new SqlParameter("@StartDate", startTime.Date),
                new SqlParameter("@EndDate", endTime.Date.AddDays(1)),
                new SqlParameter("@SupplyFactoryCode", bind_supplyfactory.Code)
            };
            // string.Format inserts the filter text. The SQL contains no braces other than {0}, so
            // nothing else is affected.
            DataTable dt = SQLHelper.ExecuteDataTable(string.Format(sql, whereSupplyfactory), parameters);

            // The bound table supplies SupplyFactory, SupplyFactoryCode, VoucherDate and InSum to
            // the report.
            this.CurReportDocument.SetDataSource(dt);
            completedHandler.Invoke(75);

            // The viewer is shown only after the data is bound, and 100 follows the display call.
            ShowReport();

            completedHandler.Invoke(100);
        }
    }


}
