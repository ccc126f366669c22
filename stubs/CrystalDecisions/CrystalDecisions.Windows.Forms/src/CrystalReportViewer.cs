// Stand-in for Crystal Reports' CrystalDecisions.Windows.Forms viewer, only the members the
// reports call. It shows no rendered page: a header with the template name and every parameter
// (name: value), the report's data table in a grid, and, after a row is double-clicked (the
// drill-down), subreport 0's table in a second grid.
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;

namespace CrystalDecisions.Windows.Forms
{
    public delegate void DrillSubreportEventHandler(object source, DrillSubreportEventArgs e);

    public class DrillSubreportEventArgs : EventArgs
    {
        public bool Handled { get; set; }
        public string CurrentSubreportName { get; set; }
        public string NewSubreportName { get; set; }
        public int PageNumber { get; set; }
    }

    /// <summary>The page area of the viewer; drill-down handlers get it as the sender.</summary>
    public class PageView : Panel
    {
        private readonly CrystalReportViewer viewer;

        internal PageView(CrystalReportViewer viewer)
        {
            this.viewer = viewer;
        }

        public ParameterFields ParameterFieldInfo { get { return viewer.ParameterFieldInfo; } }
    }

    public class CrystalReportViewer : UserControl
    {
        private object reportSource;
        private ParameterFields parameterFieldInfo = new ParameterFields();
        private readonly Label lblHeader = new Label();
        private readonly PageView pageView;
        private readonly DataGridView dgvReport = new DataGridView();
        private readonly DataGridView dgvSubreport = new DataGridView();

        public event DrillSubreportEventHandler DrillDownSubreport;

        public CrystalReportViewer()
        {
            pageView = new PageView(this);
            pageView.Name = "pageView";
            pageView.Dock = DockStyle.Fill;
            foreach (DataGridView dgv in new[] { dgvReport, dgvSubreport })
            {
                dgv.ReadOnly = true;
                dgv.AllowUserToAddRows = false;
                dgv.AllowUserToDeleteRows = false;
            }
            dgvReport.Name = "dgvReport";
            dgvReport.Dock = DockStyle.Fill;
            dgvReport.CellDoubleClick += new DataGridViewCellEventHandler(dgvReport_CellDoubleClick);
            dgvSubreport.Name = "dgvSubreport";
            dgvSubreport.Dock = DockStyle.Bottom;
            dgvSubreport.Height = 200;
            dgvSubreport.Visible = false;
            pageView.Controls.Add(dgvReport);
            pageView.Controls.Add(dgvSubreport);
            lblHeader.Name = "lblHeader";
            lblHeader.Dock = DockStyle.Top;
            lblHeader.AutoSize = true;
            lblHeader.Padding = new Padding(4);
            Controls.Add(pageView);
            Controls.Add(lblHeader);
        }

        public object ReportSource
        {
            get { return reportSource; }
            set
            {
                ReportDocument old = reportSource as ReportDocument;
                if (old != null) old.DataSourceChanged -= new EventHandler(Document_DataSourceChanged);
                reportSource = value;
                ReportDocument doc = value as ReportDocument;
                if (doc != null) doc.DataSourceChanged += new EventHandler(Document_DataSourceChanged);
                ShowDocument();
            }
        }

        /// <summary>With a document as the source, that document's own parameter collection.</summary>
        public ParameterFields ParameterFieldInfo
        {
            get
            {
                ReportDocument doc = reportSource as ReportDocument;
                return doc != null ? doc.ParameterFields : parameterFieldInfo;
            }
            set { parameterFieldInfo = value ?? new ParameterFields(); }
        }

        public bool ShowGroupTreeButton { get; set; }
        public bool DisplayGroupTree { get; set; }
        public bool ShowRefreshButton { get; set; }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            ShowDocument();
        }

        private void Document_DataSourceChanged(object sender, EventArgs e)
        {
            ShowDocument();
        }

        private void ShowDocument()
        {
            ReportDocument doc = reportSource as ReportDocument;
            List<string> lines = new List<string>();
            lines.Add(doc != null ? doc.Name : "");
            foreach (ParameterField field in ParameterFieldInfo)
            {
                List<string> values = new List<string>();
                foreach (ParameterValue value in field.CurrentValues)
                {
                    ParameterDiscreteValue discrete = value as ParameterDiscreteValue;
                    if (discrete != null && discrete.Value != null) values.Add(discrete.Value.ToString());
                }
                lines.Add(field.Name + ": " + string.Join(", ", values.ToArray()));
            }
            lblHeader.Text = string.Join(Environment.NewLine, lines.ToArray());
            dgvReport.DataSource = doc != null ? doc.DataSource : null;
        }

        private void dgvReport_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            ReportDocument doc = reportSource as ReportDocument;
            if (e.RowIndex < 0 || doc == null || DrillDownSubreport == null) return;
            DrillDownSubreport(pageView, new DrillSubreportEventArgs { PageNumber = 1 });
            dgvSubreport.DataSource = doc.Subreports[0].DataSource;
            dgvSubreport.Visible = true;
        }
    }
}
