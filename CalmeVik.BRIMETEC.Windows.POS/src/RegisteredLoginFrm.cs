using System;
using System.Drawing;
using System.Windows.Forms;
using CalmeVik.BRIMETEC.Common;
using CalmeVik.BRIMETEC.Facade;
using CalmeVik.BRIMETEC.Model;

namespace CalmeVik.BRIMETEC.Windows.POS
{
    /// <summary>
    /// 登记挂号：登记新病人
    /// </summary>
    public class RegisteredLoginFrm : Form
    {
        private SellMedicineFCD sellMedicineFCD = new SellMedicineFCD();
        private TextBox txtName = new TextBox();
        private ComboBox cboSex = new ComboBox();
        private NumericUpDown nudAge = new NumericUpDown();
        private TextBox txtPersonID = new TextBox();
        private TextBox txtAddress = new TextBox();
        private string patientID = "";

        public string PatientID
        {
            get { return patientID; }
        }

        public string PatientName
        {
            get { return txtName.Text.Trim(); }
        }

        public RegisteredLoginFrm()
        {
            Text = "登记挂号";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = MinimizeBox = false;
            ClientSize = new Size(300, 230);
            AddRow("姓名：", txtName, 10);
            AddRow("性别：", cboSex, 45);
            AddRow("年龄：", nudAge, 80);
            AddRow("身份证：", txtPersonID, 115);
            AddRow("地址：", txtAddress, 150);
            cboSex.DropDownStyle = ComboBoxStyle.DropDownList;
            cboSex.Items.AddRange(new object[] { "男", "女" });
            cboSex.SelectedIndex = 0;
            nudAge.Maximum = 150;
            Button btnOK = new Button();
            btnOK.Text = "确定";
            btnOK.SetBounds(110, 190, 80, 28);
            btnOK.Click += btnOK_Click;
            Button btnCancel = new Button();
            btnCancel.Text = "取消";
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.SetBounds(200, 190, 80, 28);
            Controls.Add(btnOK);
            Controls.Add(btnCancel);
            AcceptButton = btnOK;
            CancelButton = btnCancel;
        }

        private void AddRow(string caption, Control control, int top)
        {
            Label label = new Label();
            label.Text = caption;
            label.SetBounds(10, top + 3, 70, 20);
            control.SetBounds(80, top, 200, 24);
            Controls.Add(label);
            Controls.Add(control);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                if (PatientName.Length == 0)
                {
                    MessageBox.Show("请输入姓名！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    txtName.Focus();
                    return;
                }
                PatientInfoG patientInfo = new PatientInfoG();
                patientInfo.ID = sellMedicineFCD.GetPatientInfoNewID();
                patientInfo.Name = PatientName;
                patientInfo.Sex = cboSex.Text == "男";
                patientInfo.Age = (float)nudAge.Value;
                patientInfo.AgeUnit = "岁";
                patientInfo.PersonID = txtPersonID.Text.Trim();
                patientInfo.Address = txtAddress.Text.Trim();
                // 挂号日期只记日期：今日就诊患者按日期查找
                patientInfo.LoginDate = DateTime.Now.Date;
                patientInfo.HealthyID = "";
                patientInfo.ChsCode = Tool.ToChsCode(PatientName);
                patientInfo.State = 1;
                sellMedicineFCD.InsertPatientInfo(patientInfo);
                patientID = patientInfo.ID;
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
