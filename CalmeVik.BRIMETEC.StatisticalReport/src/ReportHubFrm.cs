using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CalmeVik.BRIMETEC.StatisticalReport.Common;

namespace CalmeVik.BRIMETEC.StatisticalReport
{
    /// <summary>
    /// 统计报表中心：按报表分类列出本程序集中的全部报表，放置所选报表的参数面板，
    /// “显示报表”调用其 Show，并把报表进度经 Completed 转出（主窗体的进度条）。
    /// </summary>
    public class ReportHubFrm : Form
    {
        public event CompleteHandler Completed;

        private TreeView tvReports;
        private Panel pnlParamet;
        private Button btnShow;
        private ReportBase curReport;

        public ReportHubFrm()
        {
            InitializeComponent();
            SortedDictionary<string, TreeNode> groups = new SortedDictionary<string, TreeNode>();
            foreach (Type type in typeof(ReportBase).Assembly.GetTypes())
            {
                if (type.IsAbstract || !type.IsSubclassOf(typeof(ReportBase))) continue;
                ReportBase report = (ReportBase)Activator.CreateInstance(type);
                report.Completed += new CompleteHandler(Report_Completed);
                string group = report.Type.ToString();
                if (!groups.ContainsKey(group)) groups.Add(group, new TreeNode(group));
                TreeNode node = new TreeNode(report.Title);
                node.Tag = report;
                groups[group].Nodes.Add(node);
            }
            foreach (TreeNode group in groups.Values) tvReports.Nodes.Add(group);
            tvReports.ExpandAll();
        }

        private void InitializeComponent()
        {
            this.tvReports = new TreeView();
            this.pnlParamet = new Panel();
            this.btnShow = new Button();
            this.SuspendLayout();
            this.tvReports.Name = "tvReports";
            this.tvReports.Dock = DockStyle.Left;
            this.tvReports.Width = 300;
            this.tvReports.HideSelection = false;
            this.tvReports.AfterSelect += new TreeViewEventHandler(this.tvReports_AfterSelect);
            this.pnlParamet.Name = "pnlParamet";
            this.pnlParamet.Dock = DockStyle.Fill;
            this.pnlParamet.Padding = new Padding(10);
            this.btnShow.Name = "btnShow";
            this.btnShow.Text = "显示报表";
            this.btnShow.Dock = DockStyle.Bottom;
            this.btnShow.Enabled = false;
            this.btnShow.Click += new EventHandler(this.btnShow_Click);
            this.pnlParamet.Controls.Add(this.btnShow);
            this.ClientSize = new System.Drawing.Size(640, 480);
            this.Controls.Add(this.pnlParamet);
            this.Controls.Add(this.tvReports);
            this.Name = "ReportHubFrm";
            this.Text = "统计报表";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
        }

        private void tvReports_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (curReport != null) pnlParamet.Controls.Remove(curReport.ParametControl);
            curReport = e.Node.Tag as ReportBase;
            btnShow.Enabled = curReport != null;
            if (curReport == null) return;
            curReport.ParametControl.Location = new System.Drawing.Point(10, 10);
            pnlParamet.Controls.Add(curReport.ParametControl);
        }

        private void btnShow_Click(object sender, EventArgs e)
        {
            try
            {
                curReport.Show();
            }
            catch (Exception ex)
            {
                Report_Completed(100);
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void Report_Completed(int present)
        {
            if (Completed != null) Completed(present);
        }
    }
}
