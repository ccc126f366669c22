using System;
using System.Data;
using System.Windows.Forms;
using CalmeVik.BRIMETEC.Common;
using CalmeVik.BRIMETEC.Facade;
using CalmeVik.BRIMETEC.Model;

namespace CalmeVik.BRIMETEC.Windows.BaseCommon
{
    /// <summary>
    /// 基础信息字典（分类、单位、剂型、生产厂商、供应厂商、产地）：西药（X）或中药（Z）。
    /// 打开时选中给定的字典；"字典目录"选中第一个。
    /// </summary>
    public partial class BaseInfoFrm : Form
    {
        private static readonly string[,] MDC_KINDS = { { "分类", "FL" }, { "单位", "DW" }, { "剂型", "JX" }, { "生产厂商", "SC" }, { "供应厂商", "GY" } };
        private static readonly string[,] CHS_KINDS = { { "分类", "FL" }, { "单位", "DW" }, { "产地", "CD" }, { "供应厂商", "GY" } };
        private BaseInfoFCD baseInfoFCD = new BaseInfoFCD();
        private char mdsType;
        private string[,] kinds;

        public BaseInfoFrm(bool isMdc, string kind)
        {
            InitializeComponent();
            this.mdsType = isMdc ? 'X' : 'Z';
            this.kinds = isMdc ? MDC_KINDS : CHS_KINDS;
            this.Text = (isMdc ? "西药" : "中药") + "基础信息";
            this.dgvBaseInfo.DataBindingComplete += new DataGridViewBindingCompleteEventHandler(this.dgvBaseInfo_DataBindingComplete);
            for (int i = 0; i < kinds.GetLength(0); i++)
                this.lstKind.Items.Add(kinds[i, 0]);
            int index = this.lstKind.Items.IndexOf(kind);
            this.lstKind.SelectedIndex = index < 0 ? 0 : index;
        }

        private string NodeType
        {
            get { return kinds[this.lstKind.SelectedIndex, 1]; }
        }

        private void ShowData()
        {
            DataTable dtb = baseInfoFCD.GetBaseInfos(mdsType, NodeType);
            this.dgvBaseInfo.DataSource = dtb;
        }

        /// <summary>
        /// 列标题（每次绑定后）
        /// </summary>
        private void dgvBaseInfo_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            foreach (DataGridViewColumn column in this.dgvBaseInfo.Columns)
            {
                switch (column.Name)
                {
                    case "Code": column.HeaderText = "代码"; break;
                    case "Name": column.HeaderText = "名称"; break;
                    case "ChsCode": column.HeaderText = "拼音码"; break;
                    default: column.Visible = false; break;
                }
            }
        }

        private BaseInfo CurBaseInfo()
        {
            if (this.dgvBaseInfo.SelectedRows.Count == 0)
                return null;
            BaseInfo baseInfo = new BaseInfo();
            baseInfo.MdsType = mdsType.ToString();
            baseInfo.NodeType = NodeType;
            baseInfo.Code = this.dgvBaseInfo.SelectedRows[0].Cells["Code"].Value.ToString();
            baseInfo.Name = this.dgvBaseInfo.SelectedRows[0].Cells["Name"].Value.ToString();
            return baseInfo;
        }

        private void lstKind_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                ShowData();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void dgvBaseInfo_SelectionChanged(object sender, EventArgs e)
        {
            BaseInfo baseInfo = CurBaseInfo();
            if (baseInfo != null)
                this.txtName.Text = baseInfo.Name;
        }

        /// <summary>
        /// 添加：已有同名的不再添加
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.txtName.Text.Trim() == "")
                    return;
                baseInfoFCD.GetDictionaryCode(mdsType, NodeType, this.txtName.Text.Trim());
                ShowData();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            try
            {
                BaseInfo baseInfo = CurBaseInfo();
                if (baseInfo == null || this.txtName.Text.Trim() == "")
                    return;
                baseInfo.Name = this.txtName.Text.Trim();
                baseInfo.ChsCode = Tool.ToChsCode(baseInfo.Name);
                baseInfoFCD.UpdateBaseInfo(baseInfo);
                ShowData();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                BaseInfo baseInfo = CurBaseInfo();
                if (baseInfo == null)
                    return;
                if (MessageBox.Show(string.Format("确定删除［{0}］吗？", baseInfo.Name), "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                    return;
                baseInfoFCD.DeleteBaseInfo(baseInfo);
                ShowData();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
