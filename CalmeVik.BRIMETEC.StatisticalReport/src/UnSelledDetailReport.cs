/*
 * Shows a Crystal report of unsold drugs for a chosen number of days. The constructor builds a
 * parameter box seeded from the configured unsold-day count; Show loads UnSelledReport.rpt,
 * applies print settings, sets the ReportTitle and Day parameters, and binds the rows
 * StorageManageFCD.GetXUnSelledDetail returns for a cutoff date that many days before today.
 * Completed is raised from 10 up to 100 as the steps finish.
 */
using System;
using CrystalDecisions.Shared;
using CalmeVik.BRIMETEC.StatisticalReport.Common;
using System.Windows.Forms;
using CrystalDecisions.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CalmeVik.BRIMETEC.Facade;

namespace CalmeVik.BRIMETEC.StatisticalReport
{
    public class UnSelledDetailReport : ReportBase
    {
        public override event CompleteHandler Completed;//本地重写进度条
        string strTitle = "滞销药品报表";
        GroupBox paramGPBControl;

        public UnSelledDetailReport()
        {
            // The configured day count becomes the default; Show later casts a control named
            // numDay in this box to NumericUpDown.
            paramGPBControl = base.GetParametUnSellDay(SysDispositionFCD.UnSelledDay);
            // Forwards base-class progress through this class's Completed event.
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
            get { return ReportType.WX_MdcGuiderRetailReport; }
        }
        void Completing(int present)
        {
            Completed(present);
        }

        public override void Show()
        {
            this.Completed(10);

            this.CurReportViewer = new CrystalReportViewer();
            
            CurReportDocument = new ReportDocument();
            this.Completed(20);
            CurReportDocument.Load(GetReportPath(Report_PaperSize.A4) + "UnSelledReport.rpt");
            this.CurReportViewer.ShowGroupTreeButton = false;
            this.CurReportViewer.DisplayGroupTree = false;
            this.CurReportViewer.ReportSource = CurReportDocument;
            this.Completed(30);
            //绑定打印及后面打印预览操作
            ConnectReports(CurReportDocument);

            // Printer name and A4 paper size are set only when a specific printer is configured.
            if (Facade.SysDispositionFCD.ReportPrinter != "默认打印机")
            {
                CurReportDocument.PrintOptions.PrinterName = Facade.SysDispositionFCD.ReportPrinter;
                CurReportDocument.PrintOptions.PaperSize = (CrystalDecisions.Shared.PaperSize)Facade.SysDispositionFCD.A4_RawKind;
            }

            CrystalDecisions.Shared.ParameterFields myParameterFields = this.CurReportViewer.ParameterFieldInfo;
            this.Completed(40);
            CrystalDecisions.Shared.ParameterValues myParameterValues = new CrystalDecisions.Shared.ParameterValues();
            CrystalDecisions.Shared.ParameterDiscreteValue PresenterParameterDiscreteValue = new CrystalDecisions.Shared.ParameterDiscreteValue();
            // Title reads strTitle through the property.
            PresenterParameterDiscreteValue.Value = Title; 
            CrystalDecisions.Shared.ParameterDiscreteValue PresenterParameterDiscreteValue1 = new CrystalDecisions.Shared.ParameterDiscreteValue();
            this.Completed(50);
            NumericUpDown num = (NumericUpDown)paramGPBControl.Controls["numDay"];
            // The NumericUpDown's decimal value is passed to the Day parameter unchanged.
            PresenterParameterDiscreteValue1.Value = num.Value;

            // Both values are appended to the fields' existing CurrentValues.
            myParameterFields["ReportTitle"].CurrentValues.Add(PresenterParameterDiscreteValue);
            myParameterFields["Day"].CurrentValues.Add(PresenterParameterDiscreteValue1);

            this.Completed(55);
            StorageManageFCD manageFCD = new StorageManageFCD();
            // The cutoff is today's date minus the chosen days, formatted yyyy-MM-dd; e.g. 30
            // gives the date 30 days before today, at midnight.
            this.CurReportDocument.SetDataSource(manageFCD.GetXUnSelledDetail(DateTime.Now.Date.AddDays(-Convert.ToInt32(num.Value)).ToString("yyyy-MM-dd")));
            this.Completed(70);

            ShowReport();
            
            this.Completed(100);
        }
    }

}
