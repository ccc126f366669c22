using System;
using System.Drawing;
using System.Windows.Forms;
using CalmeVik.BRIMETEC.Facade;
using CalmeVik.BRIMETEC.Model;

namespace CalmeVik.BRIMETEC.Windows.BaseCommon
{
    /// <summary>
    /// 处方药销售登记（GSP）
    /// </summary>
    public class RegisterPrescribeFrm : Form
    {
        private RegisterPrescribeFCD registerPrescribeFCD = new RegisterPrescribeFCD();
        private TextBox txtConsumptionID = new TextBox();
        private TextBox txtName = new TextBox();
        private ComboBox cboSex = new ComboBox();
        private NumericUpDown nudAge = new NumericUpDown();
        private TextBox txtTelephone = new TextBox();
        private TextBox txtAddress = new TextBox();
        private TextBox txtPersonID = new TextBox();
        private TextBox txtDoctor = new TextBox();
        private TextBox txtIllness = new TextBox();
        private TextBox txtMemo = new TextBox();
        private string regPartType = "0";
        private bool isExist = false;

        public RegisterPrescribeFrm()
        {
            Text = "处方登记";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = MinimizeBox = false;
            int top = 10;
            AddRow("消费单号：", txtConsumptionID, ref top);
            AddRow("姓名：", txtName, ref top);
            AddRow("性别：", cboSex, ref top);
            AddRow("年龄：", nudAge, ref top);
            AddRow("电话：", txtTelephone, ref top);
            AddRow("地址：", txtAddress, ref top);
            AddRow("身份证：", txtPersonID, ref top);
            AddRow("处方医生：", txtDoctor, ref top);
            AddRow("病症：", txtIllness, ref top);
            AddRow("备注：", txtMemo, ref top);
            cboSex.DropDownStyle = ComboBoxStyle.DropDownList;
            cboSex.Items.AddRange(new object[] { "男", "女" });
            cboSex.SelectedIndex = 0;
            nudAge.Maximum = 150;
            Button btnOK = new Button();
            btnOK.Text = "保存";
            btnOK.SetBounds(130, top + 5, 80, 28);
            btnOK.Click += btnOK_Click;
            Button btnCancel = new Button();
            btnCancel.Text = "取消";
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.SetBounds(220, top + 5, 80, 28);
            Controls.Add(btnOK);
            Controls.Add(btnCancel);
            CancelButton = btnCancel;
            ClientSize = new Size(320, top + 45);
        }

        /// <param name="consumptionID">消费单号</param>
        /// <param name="regPartType">登记类别</param>
        /// <param name="dgvMdcList">售出药品列表</param>
        public RegisterPrescribeFrm(string consumptionID, string regPartType, DataGridView dgvMdcList)
            : this()
        {
            this.regPartType = regPartType;
            txtConsumptionID.Text = consumptionID;
            txtConsumptionID.ReadOnly = true;
            string memo = "";
            foreach (DataGridViewRow row in dgvMdcList.Rows)
            {
                memo += string.Format("{0}×{1} ", row.Cells["Name"].Value, row.Cells["SellCount"].Value);
            }
            txtMemo.Text = memo.Trim();
            RegisterPrescribe registerPrescribe = registerPrescribeFCD.GetRegisterPrescribe(consumptionID);
            if (registerPrescribe != null)
            {
                isExist = true;
                txtName.Text = registerPrescribe.Name;
                cboSex.SelectedIndex = registerPrescribe.Sex ? 0 : 1;
                nudAge.Value = registerPrescribe.Age;
                txtTelephone.Text = registerPrescribe.Telephone;
                txtAddress.Text = registerPrescribe.Address;
                txtPersonID.Text = registerPrescribe.PersonID;
                txtDoctor.Text = registerPrescribe.Doctor;
                txtIllness.Text = registerPrescribe.Illness;
                txtMemo.Text = registerPrescribe.Memo;
            }
        }

        private void AddRow(string caption, Control control, ref int top)
        {
            Label label = new Label();
            label.Text = caption;
            label.SetBounds(10, top + 3, 80, 20);
            control.SetBounds(90, top, 210, 24);
            Controls.Add(label);
            Controls.Add(control);
            top += 30;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                if (txtConsumptionID.Text.Trim().Length == 0 || txtName.Text.Trim().Length == 0)
                {
                    MessageBox.Show("请输入消费单号和姓名！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                RegisterPrescribe registerPrescribe = new RegisterPrescribe();
                registerPrescribe.ConsumptionID = txtConsumptionID.Text.Trim();
                registerPrescribe.Name = txtName.Text.Trim();
                registerPrescribe.Sex = cboSex.SelectedIndex == 0;
                registerPrescribe.Age = (int)nudAge.Value;
                registerPrescribe.Telephone = txtTelephone.Text.Trim();
                registerPrescribe.Address = txtAddress.Text.Trim();
                registerPrescribe.RegDate = DateTime.Now;
                registerPrescribe.RegAddress = "";
                registerPrescribe.RegPartType = regPartType;
                registerPrescribe.Doctor = txtDoctor.Text.Trim();
                registerPrescribe.Checker = UserLogin.UserName;
                registerPrescribe.Taker = UserLogin.UserName;
                registerPrescribe.Illness = txtIllness.Text.Trim();
                registerPrescribe.Memo = txtMemo.Text.Trim();
                registerPrescribe.PersonID = txtPersonID.Text.Trim();
                if (isExist)
                    registerPrescribeFCD.Update(registerPrescribe);
                else
                    registerPrescribeFCD.Insert(registerPrescribe);
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
