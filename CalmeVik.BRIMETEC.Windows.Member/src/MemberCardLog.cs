using System;
using System.Data;
using System.Windows.Forms;
using CalmeVik.BRIMETEC.Facade;

namespace CalmeVik.BRIMETEC.Windows.Member
{
    /// <summary>
    /// 诊疗卡挂失、注销、启用
    /// </summary>
    public partial class MemberCardLog : Form
    {
        /// <summary>
        /// 窗体类型（诊疗卡管理用 Lost/Logout/Enable，收费界面用 CardLost/Logout/Effective）
        /// </summary>
        public enum FormType
        {
            Lost,
            Logout,
            Enable,
            CardLost = Lost,
            Effective = Enable
        }

        private FormType formType;
        MemberCardFCD memberCardFCD = new MemberCardFCD();

        public MemberCardLog(FormType formType)
        {
            InitializeComponent();
            this.formType = formType;
            switch (formType)
            {
                case FormType.Lost:
                    btnOK.Text = "挂失";
                    break;
                case FormType.Logout:
                    btnOK.Text = "注销";
                    break;
                default:
                    btnOK.Text = "启用";
                    break;
            }
            this.Text = "诊疗卡" + btnOK.Text;
        }

        public MemberCardLog(FormType formType, string identityCard)
            : this(formType)
        {
            txtIdentityCard.Text = identityCard;
            ShowMember();
        }

        /// <summary>
        /// 显示诊疗卡信息，没有找到时返回null
        /// </summary>
        private DataRow ShowMember()
        {
            DataTable dt = memberCardFCD.GetMemberCardByIdentity(txtIdentityCard.Text);
            if (dt.Rows.Count == 0)
            {
                lblCardInfo.Text = "未找到该诊疗卡！";
                return null;
            }
            DataRow dr = dt.Rows[0];
            lblCardInfo.Text = string.Format("诊疗号：{0}\n姓名：{1}\n状态：{2}\n余额：{3} 元\n积分：{4}",
                dr["ID"], dr["Name"], dr["CardState"], dr["Cash"], dr["Fraction"]);
            return dr;
        }

        private void txtIdentityCard_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
                ShowMember();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                DataRow dr = ShowMember();
                if (dr == null)
                    return;
                string cardState = dr["CardState"].ToString();
                char newState;
                switch (formType)
                {
                    case FormType.Lost:
                        if (cardState != "正常")
                        {
                            MessageBox.Show(string.Format("该卡已经 {0}！", cardState), "提示");
                            return;
                        }
                        newState = '1';
                        break;
                    case FormType.Logout:
                        if (cardState == "注销")
                        {
                            MessageBox.Show("该卡已经 注销！", "提示");
                            return;
                        }
                        newState = '2';
                        break;
                    default:
                        if (cardState == "正常")
                        {
                            MessageBox.Show("该卡已经启用！", "提示");
                            return;
                        }
                        newState = '0';
                        break;
                }
                if (MessageBox.Show(string.Format("确定{0}诊疗卡［{1}］吗？", btnOK.Text, dr["Name"]), "提示",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                    return;

                memberCardFCD.UpdateMemberCardState(txtIdentityCard.Text, newState == '0', newState, DateTime.Now, UserLogin.UserName);
                this.DialogResult = DialogResult.OK;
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
