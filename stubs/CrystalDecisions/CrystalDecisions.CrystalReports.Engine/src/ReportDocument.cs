// Stand-in for Crystal Reports' CrystalDecisions.CrystalReports.Engine.ReportDocument, only the
// members the reports call. Load records the template name (the .rpt files are not shipped, and a
// missing one does not stop a report); the data pushed with SetDataSource is kept for the viewer.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using CrystalDecisions.Shared;

namespace CrystalDecisions.CrystalReports.Engine
{
    public class PrintOptions
    {
        public string PrinterName { get; set; }
        public PaperSize PaperSize { get; set; }
    }

    public class ReportDocument : IDisposable
    {
        private readonly PrintOptions printOptions = new PrintOptions();
        private readonly ParameterFields parameterFields = new ParameterFields();
        private readonly Subreports subreports = new Subreports();

        /// <summary>Raised when SetDataSource gives the document new data.</summary>
        public event EventHandler DataSourceChanged;

        public string FileName { get; private set; }
        public string Name { get; private set; }
        public bool IsLoaded { get; private set; }
        public DataTable DataSource { get; private set; }
        public PrintOptions PrintOptions { get { return printOptions; } }
        public ParameterFields ParameterFields { get { return parameterFields; } }
        public Subreports Subreports { get { return subreports; } }

        public void Load(string filename)
        {
            FileName = filename;
            Name = Path.GetFileNameWithoutExtension(filename.Replace('\\', '/'));
            IsLoaded = true;
        }

        public void SetDataSource(DataTable dataTable)
        {
            DataSource = dataTable;
            if (DataSourceChanged != null) DataSourceChanged(this, EventArgs.Empty);
        }

        public void SetDataSource(DataSet dataSet)
        {
            SetDataSource(dataSet.Tables.Count > 0 ? dataSet.Tables[0] : null);
        }

        public void Close()
        {
            IsLoaded = false;
            DataSource = null;
        }

        public void Dispose()
        {
            Close();
        }
    }

    /// <summary>Sub-documents, made on first use by index (there is no .rpt to list them).</summary>
    public class Subreports
    {
        private readonly List<ReportDocument> items = new List<ReportDocument>();

        public int Count { get { return items.Count; } }

        public ReportDocument this[int index]
        {
            get
            {
                while (items.Count <= index) items.Add(new ReportDocument());
                return items[index];
            }
        }
    }
}
