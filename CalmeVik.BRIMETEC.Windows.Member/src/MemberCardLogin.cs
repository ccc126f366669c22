using System;
using System.Data;
using System.Windows.Forms;
using CalmeVik.BRIMETEC.Facade;
using CalmeVik.BRIMETEC.Model;

namespace CalmeVik.BRIMETEC.Windows.Member
{
    /// <summary>
    /// 诊疗卡申请、修改
    /// </summary>
    public partial class MemberCardLogin : Form
    {
        private const string DEFALT_DATE = "1753-01-01";
        MemberCardFCD memberCardFCD = new MemberCardFCD();
        private bool isEdit = false;
        private MemberCard curMemberCard = new MemberCard();

        /// <summary>
        /// 保存后的诊疗卡
        /// </summary>
        public MemberCard CurMemberCard
        {
            get { return curMemberCard; }
        }

        /// <summary>
        /// 申请新卡
        /// </summary>
        public MemberCardLogin()
        {
            InitializeComponent();
            rdoMan.Checked = true;
            nebDiscount.Text = "100";
        }

        /// <summary>
        /// 修改身份证号对应的卡
        /// </summary>
        public MemberCardLogin(string identityCard)
            : this()
        {
            this.Text = "诊疗卡修改";
            isEdit = true;
            DataTable dt = memberCardFCD.GetMemberCardByIdentity(identityCard);
            if (dt.Rows.Count == 0)
                return;
            DataRow dr = dt.Rows[0];
            curMemberCard.Cash = Convert.ToSingle(dr["Cash"]);
            curMemberCard.Fraction = Convert.ToSingle(dr["Fraction"]);
            curMemberCard.IsEffective = Convert.ToBoolean(dr["IsEffective"]);
            curMemberCard.LoginDate = ToDate(dr["LoginDate"].ToString());
            curMemberCard.StateChangeDate = ToDate(dr["StateChangeDate"].ToString());
            switch (dr["CardState"].ToString())
            {
                case "挂失": curMemberCard.CardState = "1"; break;
                case "注销": curMemberCard.CardState = "2"; break;
                default: curMemberCard.CardState = "0"; break;
            }
            txtID.Text = dr["ID"].ToString();
            txtIdentityCard.Text = identityCard;
            txtIdentityCard.ReadOnly = true;
            txtName.Text = dr["Name"].ToString();
            rdoWoman.Checked = dr["Sex"].ToString() == "女";
            rdoMan.Checked = !rdoWoman.Checked;
            if (dr["Birthday"].ToString() != "")
                dteBirthday.Value = DateTime.Parse(dr["Birthday"].ToString()).ToString("yyyy-MM-dd");
            txtTelephone.Text = dr["Telephone"].ToString();
            txtMobilephone.Text = dr["Mobilephone"].ToString();
            txtAddress.Text = dr["Address"].ToString();
            nebDiscount.Text = dr["Discount"].ToString();
            txtRemarks.Text = dr["Remarks"].ToString();
        }

        /// <summary>
        /// 空日期存为1753-01-01
        /// </summary>
        private static DateTime ToDate(string text)
        {
            DateTime date;
            return DateTime.TryParse(text, out date) ? date : DateTime.Parse(DEFALT_DATE);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                if (txtName.Text.Trim() == "")
                {
                    MessageBox.Show("请输入姓名！", "提示");
                    txtName.Focus();
                    return;
                }
                if (txtIdentityCard.Text.Trim() == "")
                {
                    MessageBox.Show("请输入身份证号！", "提示");
                    txtIdentityCard.Focus();
                    return;
                }
                if (!isEdit && memberCardFCD.IsExistIdentity(txtIdentityCard.Text.Trim()))
                {
                    MessageBox.Show("该身份证号已经申请诊疗卡！", "提示");
                    txtIdentityCard.Focus();
                    return;
                }

                // 诊疗号不填时与身份证号相同
                curMemberCard.Id = txtID.Text.Trim() == "" ? txtIdentityCard.Text.Trim() : txtID.Text.Trim();
                curMemberCard.IdentityCard = txtIdentityCard.Text.Trim();
                curMemberCard.Name = txtName.Text.Trim();
                curMemberCard.Sex = rdoMan.Checked;
                curMemberCard.Birthday = ToDate(dteBirthday.Value);
                curMemberCard.Telephone = txtTelephone.Text;
                curMemberCard.Mobilephone = txtMobilephone.Text;
                curMemberCard.Address = txtAddress.Text;
                curMemberCard.Discount = (short)nebDiscount.Value;
                curMemberCard.Remarks = txtRemarks.Text;
                curMemberCard.Worker = UserLogin.UserName;
                if (isEdit)
                {
                    memberCardFCD.Update(curMemberCard);
                }
                else
                {
                    curMemberCard.IsEffective = true;
                    curMemberCard.CardState = "0";
                    curMemberCard.LoginDate = DateTime.Now;
                    curMemberCard.StateChangeDate = DateTime.Now;
                    memberCardFCD.Insert(curMemberCard);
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
