using System;
using System.Data;
using System.Windows.Forms;
using CalmeVik.BRIMETEC.Facade;
using CalmeVik.BRIMETEC.Model;

namespace CalmeVik.BRIMETEC.Windows.Member
{
    /// <summary>
    /// 诊疗卡充值
    /// </summary>
    public partial class MemberCardFill : Form
    {
        MemberCardFCD memberCardFCD = new MemberCardFCD();

        public MemberCardFill()
        {
            InitializeComponent();
        }

        public MemberCardFill(string identityCard)
            : this()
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
            if (e.KeyCode == Keys.Enter && ShowMember() != null)
                nebFillCash.Focus();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                DataRow dr = ShowMember();
                if (dr == null)
                    return;
                if (dr["CardState"].ToString() != "正常")
                {
                    MessageBox.Show(string.Format("该卡已经 {0}！", dr["CardState"]), "提示");
                    return;
                }
                float fillCash = (float)nebFillCash.Value;
                if (fillCash <= 0)
                {
                    MessageBox.Show("充值金额必须大于0！", "提示");
                    nebFillCash.Focus();
                    return;
                }
                if (MessageBox.Show(string.Format("确定为［{0}］充值 {1} 元吗？", dr["Name"], nebFillCash.Text), "提示",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                    return;

                float cash = Convert.ToSingle(dr["Cash"]) + fillCash;
                memberCardFCD.UpdateMemberCard(dr["ID"].ToString(), txtIdentityCard.Text, cash, Convert.ToSingle(dr["Fraction"]));

                // 充值记录：操作员为"C"+用户编号（收费员当日充值统计按此查询）
                MemberFillCash memberFillCash = new MemberFillCash();
                memberFillCash.CardID = dr["ID"].ToString();
                memberFillCash.IdentityCard = txtIdentityCard.Text;
                memberFillCash.Cash = fillCash;
                memberFillCash.Surplus = cash;
                memberFillCash.Date = DateTime.Now;
                memberFillCash.Worker = "C" + UserLogin.UserID;
                memberCardFCD.InsertMemberFillCash(memberFillCash);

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
