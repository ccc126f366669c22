using System;
using System.Data;
using System.Windows.Forms;
using CalmeVik.BRIMETEC.Facade;
using CalmeVik.BRIMETEC.Model;

namespace CalmeVik.BRIMETEC.Windows.Member
{
    /// <summary>
    /// 诊疗卡积分返利：积分按返款基数折成现金，余下的积分保留
    /// </summary>
    public partial class ReturnMoneyFrm : Form
    {
        MemberCardFCD memberCardFCD = new MemberCardFCD();

        public ReturnMoneyFrm()
        {
            InitializeComponent();
        }

        public ReturnMoneyFrm(string identityCard)
            : this()
        {
            txtIdentityCard.Text = identityCard;
            ShowMember();
        }

        /// <summary>
        /// 显示诊疗卡信息和可返金额，没有找到时返回null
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
            float returnBase = SysDispositionFCD.ReturnBase;
            if (returnBase > 0)
                lblReturnMoney.Text = string.Format("每 {0} 积分返 1 元，可返：{1} 元",
                    returnBase, Math.Floor(Convert.ToSingle(dr["Fraction"]) / returnBase));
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
                if (dr["CardState"].ToString() != "正常")
                {
                    MessageBox.Show(string.Format("该卡已经 {0}！", dr["CardState"]), "提示");
                    return;
                }
                float returnBase = SysDispositionFCD.ReturnBase;
                if (returnBase <= 0)
                {
                    MessageBox.Show("未设置积分返款基数！", "提示");
                    return;
                }
                float fraction = Convert.ToSingle(dr["Fraction"]);
                float money = (float)Math.Floor(fraction / returnBase);
                if (money <= 0)
                {
                    MessageBox.Show(string.Format("积分不足 {0}，不能返利！", returnBase), "提示");
                    return;
                }
                float cash = Convert.ToSingle(dr["Cash"]);
                string id = dr["ID"].ToString();
                string identityCard = txtIdentityCard.Text;
                if (MessageBox.Show(string.Format("是否将返利金额[{0}元]存入卡内？", money), "提示",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    cash += money;
                    // 返利存入卡内记作充值，操作员为"F"+用户编号
                    MemberFillCash memberFillCash = new MemberFillCash();
                    memberFillCash.CardID = id;
                    memberFillCash.IdentityCard = identityCard;
                    memberFillCash.Cash = money;
                    memberFillCash.Surplus = cash;
                    memberFillCash.Date = DateTime.Now;
                    memberFillCash.Worker = "F" + UserLogin.UserID;
                    memberCardFCD.InsertMemberFillCash(memberFillCash);
                    memberCardFCD.UpdateMemberCard(id, identityCard, cash, fraction - money * returnBase);
                    MessageBox.Show(string.Format("已返回诊疗卡内：{0}元\n扣除积分：{1}", money, money * returnBase), "返利");
                }
                else
                {
                    memberCardFCD.UpdateMemberCard(id, identityCard, cash, fraction - money * returnBase);
                    MessageBox.Show(string.Format("需付现金：{0}元\n扣除积分：{1}", money, money * returnBase), "返利");
                }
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
