using System.Drawing;
using System.Windows.Forms;

namespace CalmeVik.BRIMETEC.Windows.POS
{
    /// <summary>
    /// 诊疗卡余额不足：是 = 差额现金补足，否 = 改用其他方式付款
    /// </summary>
    public class MessageBoxCash : Form
    {
        public MessageBoxCash()
        {
            Text = "提示";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = MinimizeBox = false;
            ClientSize = new Size(360, 120);
            Label label = new Label();
            label.Text = "诊疗卡余额不足！\n<是>：不足部分以现金付款；<否>：选择其他方式付款。";
            label.SetBounds(10, 10, 340, 50);
            Controls.Add(label);
            AddButton("是(&Y)", DialogResult.Yes, 70);
            AddButton("否(&N)", DialogResult.No, 160);
            CancelButton = AddButton("取消", DialogResult.Cancel, 250);
        }

        private Button AddButton(string text, DialogResult result, int left)
        {
            Button button = new Button();
            button.Text = text;
            button.DialogResult = result;
            button.SetBounds(left, 75, 80, 30);
            Controls.Add(button);
            return button;
        }
    }
}
