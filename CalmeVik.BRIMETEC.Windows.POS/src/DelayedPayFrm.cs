using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace CalmeVik.BRIMETEC.Windows.POS
{
    /// <summary>
    /// 挂单/取单
    /// </summary>
    public class DelayedPayFrm : Form
    {
        /// <summary>
        /// 挂单列表 键-挂单序号
        /// </summary>
        public static Dictionary<int, DelayPay> DelayPayList = new Dictionary<int, DelayPay>();
        private static int lastNo = 0;
        private DelayPay curDelayPay;
        private ListView lvwDelay = new ListView();

        /// <summary>
        /// 取出的单据
        /// </summary>
        public DelayPay CurDelayPay
        {
            get { return curDelayPay; }
        }

        public DelayedPayFrm(DelayPay delayPay)
        {
            curDelayPay = delayPay;
            Text = "取单";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(360, 240);
            lvwDelay.Dock = DockStyle.Fill;
            lvwDelay.View = View.Details;
            lvwDelay.FullRowSelect = true;
            lvwDelay.Columns.Add("序号", 50);
            lvwDelay.Columns.Add("姓名", 120);
            lvwDelay.Columns.Add("时间", 100);
            lvwDelay.Columns.Add("医生", 80);
            foreach (KeyValuePair<int, DelayPay> item in DelayPayList)
            {
                ListViewItem lvi = lvwDelay.Items.Add(item.Key.ToString());
                lvi.SubItems.Add(item.Value.Name);
                lvi.SubItems.Add(item.Value.Time);
                lvi.SubItems.Add(item.Value.Doctor);
            }
            if (lvwDelay.Items.Count > 0) lvwDelay.Items[0].Selected = true;
            lvwDelay.DoubleClick += delegate { TakeSelected(); };
            lvwDelay.KeyDown += delegate(object sender, KeyEventArgs e)
            {
                if (e.KeyCode == Keys.Enter) TakeSelected();
                if (e.KeyCode == Keys.Escape) Close();
            };
            Controls.Add(lvwDelay);
        }

        private void TakeSelected()
        {
            if (lvwDelay.SelectedItems.Count == 0) return;
            DelayPayOut(lvwDelay.SelectedItems[0].Index);
            DialogResult = DialogResult.Yes;
        }

        /// <summary>
        /// 取出第 index 张挂单（按挂单先后），并从列表中移除
        /// </summary>
        public void DelayPayOut(int index)
        {
            int key = new List<int>(DelayPayList.Keys)[index];
            curDelayPay = DelayPayList[key];
            DelayPayList.Remove(key);
        }

        /// <summary>
        /// 挂单
        /// </summary>
        public void DelayPayAdd(DelayPay delayPay)
        {
            DelayPayList.Add(++lastNo, delayPay);
        }
    }
}
