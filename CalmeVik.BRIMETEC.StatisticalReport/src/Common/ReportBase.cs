using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Windows.Forms;
using CalmeVik.BRIMETEC.Common;
using CalmeVik.BRIMETEC.DAL;
using CalmeVik.BRIMETEC.Facade;

namespace CalmeVik.BRIMETEC.StatisticalReport.Common
{
    /// <summary>
    /// 统计报表基类：报表中心列出 Title/Type，放置 ParametControl 参数面板，调用 Show 显示报表，
    /// 进度由 Completed 发出。
    /// </summary>
    public abstract class ReportBase
    {
        /// <summary>
        /// 进度事件；子类重写后在构造函数中把基类的进度（ShowReport 发出）转给自己的事件。
        /// </summary>
        public virtual event CompleteHandler Completed;

        /// <summary>报表标题</summary>
        public abstract string Title { get; }

        /// <summary>参数面板</summary>
        public abstract GroupBox ParametControl { get; set; }

        /// <summary>报表分类</summary>
        public abstract ReportType Type { get; }

        /// <summary>查询并显示报表</summary>
        public abstract void Show();

        protected CrystalReportViewer CurReportViewer;
        protected ReportDocument CurReportDocument;

        /// <summary>是否显示分组树</summary>
        protected bool IsGroupTree = false;

        /// <summary>报表抬头的单位名称（注册的药店名称）</summary>
        protected string CompanyName
        {
            get { return RegisterInfo.Drugstore; }
        }

        /// <summary>
        /// 报表文件路径；与 ReportTemplate 一样，各纸张的报表都放在 P_A4 文件夹。
        /// </summary>
        protected string GetReportPath(Report_PaperSize paperSize)
        {
            return Application.StartupPath + @"\Report\P_A4\";
        }

        /// <summary>
        /// 报表连接数据库。报表的数据都由 SetDataSource 给出，报表本身不连接数据库，故无需登录信息。
        /// </summary>
        protected void ConnectReports(ReportDocument reportDocument)
        {
        }

        /// <summary>
        /// 在最大化窗体中显示当前报表，关闭窗体时释放报表。
        /// </summary>
        protected void ShowReport()
        {
            OnCompleted(80);
            Form reportForm = new Form();
            ReportDocument reportDocument = CurReportDocument;
            reportForm.FormClosed += delegate { reportDocument.Close(); };
            reportForm.WindowState = FormWindowState.Maximized;
            reportForm.FormBorderStyle = FormBorderStyle.FixedDialog;
            reportForm.Text = Title;
            OnCompleted(90);
            CurReportViewer.Dock = DockStyle.Fill;
            CurReportViewer.ShowRefreshButton = false;
            CurReportViewer.ShowGroupTreeButton = IsGroupTree;
            CurReportViewer.DisplayGroupTree = IsGroupTree;
            reportForm.Controls.Add(CurReportViewer);
            OnCompleted(95);
            reportForm.Show();
        }

        private void OnCompleted(int present)
        {
            if (Completed != null) Completed(present);
        }

        #region 参数面板

        /// <summary>日期范围：dtpStart、dtpEnd</summary>
        protected GroupBox GetParametDate(DateTime start, DateTime end)
        {
            GroupBox gpb = NewGroupBox();
            AddDate(gpb, start, end);
            return gpb;
        }

        /// <summary>近效期天数：numDay</summary>
        protected GroupBox GetParametDay(int day)
        {
            return GetParametDay("近效期天数", day);
        }

        /// <summary>滞销天数：numDay</summary>
        protected GroupBox GetParametUnSellDay(int day)
        {
            return GetParametDay("滞销天数", day);
        }

        /// <summary>日期范围与药品（isMdc）或中药分类：cboType</summary>
        protected GroupBox GetParametTypeDate(DateTime start, DateTime end, bool isMdc)
        {
            return GetParametBindDate(start, end, "分类", isMdc ? CommonFCD.GetMdsType() : CommonFCD.GetMdsChsType());
        }

        /// <summary>日期范围与出库类型：cboType</summary>
        protected GroupBox GetParametOutTypeDate(DateTime start, DateTime end)
        {
            return GetParametBindDate(start, end, "出库类型", GetBaseInfo('C', "CK", false));
        }

        /// <summary>日期范围与价格类型：cboType</summary>
        protected GroupBox GetParametPriceTypeDate(DateTime start, DateTime end)
        {
            return GetParametBindDate(start, end, "价格类型", new StorageManageFCD().GetPriceType());
        }

        /// <summary>日期范围与药品供应商（含“全部”，编码为空）：cboType</summary>
        protected GroupBox GetParametMdsSupplyFactoryDate(DateTime start, DateTime end)
        {
            return GetParametBindDate(start, end, "供应商", GetBaseInfo('X', "GY", true));
        }

        /// <summary>日期范围与中药供应商（含“全部”，编码为空）：cboType</summary>
        protected GroupBox GetParametMdsChsSupplyFactoryDate(DateTime start, DateTime end)
        {
            return GetParametBindDate(start, end, "供应商", GetBaseInfo('Z', "GY", true));
        }

        private static Bind[] GetBaseInfo(char mdsType, string nodeType, bool withAll)
        {
            DataTable dt = new BaseInfoDal().GetBaseInfos(mdsType, nodeType);
            int first = withAll ? 1 : 0;
            Bind[] binding = new Bind[dt.Rows.Count + first];
            if (withAll) binding[0] = new Bind("全部", "");
            for (int i = 0; i < dt.Rows.Count; i++)
                binding[i + first] = new Bind(dt.Rows[i]["Name"].ToString(), dt.Rows[i]["Code"].ToString());
            return binding;
        }

        private GroupBox GetParametDay(string text, int day)
        {
            GroupBox gpb = NewGroupBox();
            NumericUpDown numDay = new NumericUpDown();
            numDay.Name = "numDay";
            numDay.Maximum = 3650;
            numDay.Value = Math.Max(0, Math.Min(3650, day));
            AddRow(gpb, text, numDay);
            return gpb;
        }

        private GroupBox GetParametBindDate(DateTime start, DateTime end, string text, Bind[] items)
        {
            GroupBox gpb = NewGroupBox();
            AddDate(gpb, start, end);
            ComboBox cboType = new ComboBox();
            cboType.Name = "cboType";
            cboType.DropDownStyle = ComboBoxStyle.DropDownList;
            cboType.Items.AddRange(items);
            if (items.Length > 0) cboType.SelectedIndex = 0;
            AddRow(gpb, text, cboType);
            return gpb;
        }

        private GroupBox NewGroupBox()
        {
            GroupBox gpb = new GroupBox();
            gpb.Text = "查询条件";
            gpb.Size = new Size(300, 40);
            return gpb;
        }

        private static void AddDate(GroupBox gpb, DateTime start, DateTime end)
        {
            DateTimePicker dtpStart = new DateTimePicker();
            dtpStart.Name = "dtpStart";
            dtpStart.Value = start;
            AddRow(gpb, "开始日期", dtpStart);
            DateTimePicker dtpEnd = new DateTimePicker();
            dtpEnd.Name = "dtpEnd";
            dtpEnd.Value = end;
            AddRow(gpb, "结束日期", dtpEnd);
        }

        private static void AddRow(GroupBox gpb, string text, Control control)
        {
            int top = gpb.Height - 10;
            Label label = new Label();
            label.Text = text;
            label.AutoSize = true;
            label.Location = new Point(12, top + 4);
            control.Location = new Point(100, top);
            control.Width = 180;
            gpb.Controls.Add(label);
            gpb.Controls.Add(control);
            gpb.Height = top + 40;
        }

        #endregion
    }
}
