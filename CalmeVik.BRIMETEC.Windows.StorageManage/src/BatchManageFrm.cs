/*
 * Lets the user change a chosen subset of settings on many records in one step. Each small
 * checkbox on the left marks a setting for update and, through its CheckedChanged handler, enables
 * the editor beside it. On OK the marked settings are turned into a comma-separated "Column=value"
 * list by GetUpdateValue or GetUpdateChsValue. That list goes to StorageManageFCD.Update_BatchMng
 * or Update_BatchMngChs, chosen by the isMdc flag given to the constructor. Settings that are not
 * marked are left out of the list.
 */
using System;
using System.Windows.Forms;
using CalmeVik.BRIMETEC.Model;
using CalmeVik.BRIMETEC.Facade;

namespace CalmeVik.BRIMETEC.Windows.StorageManage
{
    /// <summary>
    /// Summary description for BatchManageFrm.
    /// </summary>
    public partial class BatchManageFrm : System.Windows.Forms.Form
    {
        #region 变量声明
		/// <summary>
		/// Chooses the update path in btnOK_Click: true sends the list to Update_BatchMng, false to
		/// Update_BatchMngChs. It is set only in the constructor.
		/// </summary>
		private bool IsMdc = false; 
        #endregion
        /// <summary>
        /// InitializeComponent must run before the body below, because the later lines use controls
        /// that it creates.
        /// </summary>
        public BatchManageFrm(bool isMdc)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            IsMdc = isMdc;
            // Hides the commission row. chkWorkMoney starts unchecked and cannot be clicked once
            // hidden, so the WorkMoney pair is added only if that box is checked from code.
            this.nebWorkMoney.Visible = this.label1.Visible = chkWorkMoney.Visible = false;
		}

        /// <summary>
        /// 实体化MDC包房信息
        /// </summary>
        /// <returns></returns>
        private MdcRoom ToMdcRoom()
        {
            // Fills the entity from every editor, whatever the checkboxes say. Convert.ToInt32 on
            // a string throws FormatException when the text is not a whole number, for example
            // when it is empty.
            MdcRoom mdcRoom=new MdcRoom();
            mdcRoom.MinStorage = Convert.ToInt32(nebMinStorage.Text);
            mdcRoom.MaxStorage = Convert.ToInt32(nebMaxStorage.Text);
            mdcRoom.IsFraction = cboIsFraction.Checked;
            mdcRoom.FractionBase = Convert.ToInt32(txtFractionBase.Text);
            mdcRoom.IsDiscount = cboIsDiscount.Checked;
            // The NumericUpDown keeps its default range of 0 to 100 with no decimals and starts at
            // 100, so this conversion yields a whole number within that range.
            mdcRoom.Discount = Convert.ToInt32(txtDiscount.Value);
            // Convert.ToSingle parses the text using the current culture.
            mdcRoom.WorkMoney = Convert.ToSingle(nebWorkMoney.Text);
            return mdcRoom;
        }

        /// <summary>
        /// 批量管理更新语句
        /// </summary>
        /// <returns></returns>
        private string GetUpdateValue()
        {
            // Pairs are appended in a fixed order: FractionBase, Discount, MinStorage, MaxStorage,
            // IsFraction, IsDiscount, WorkMoney. The empty-string test decides whether a leading
            // comma is needed. For example, with Discount 90 and MaxStorage 500 checked, the
            // result is "Discount=90,MaxStorage=500".
            string strValue = "";
            if (chkFractionBase.Checked)
            {
                if(strValue.Equals(""))
                {
                    strValue += string.Format("FractionBase={0}", txtFractionBase.Text);
                }
                else
                {
                    strValue += string.Format(",FractionBase={0}", txtFractionBase.Text);
                }    
            }
            if (chkDiscount.Checked)
            {
                if (strValue.Equals(""))
                {
                    strValue += string.Format("Discount={0}", txtDiscount.Value);
                }
                else
                {
                    strValue += string.Format(",Discount={0}", txtDiscount.Value);
                }
            }
            if (chkMinStorage.Checked)
            {
                if (strValue.Equals(""))
                {
                    strValue += string.Format("MinStorage={0}", nebMinStorage.Value);
                }
                else
                {
                    strValue += string.Format(",MinStorage={0}", nebMinStorage.Value);
                }
            }
            if (chkMaxStorage.Checked)
            {
                if (strValue.Equals(""))
                {
                    strValue += string.Format("MaxStorage={0}", nebMaxStorage.Value);
                }
                else
                {
                    strValue += string.Format(",MaxStorage={0}", nebMaxStorage.Value);
                }
            }
            if (chkIsFraction.Checked)
            {
                if (strValue.Equals(""))
                {
                    // Convert.ToByte maps the checked state to 1 or 0, so a ticked cboIsFraction
                    // gives "IsFraction=1".
                    strValue += string.Format("IsFraction={0}", Convert.ToByte(cboIsFraction.Checked));
                }
                else
                {
                    strValue += string.Format(",IsFraction={0}", Convert.ToByte(cboIsFraction.Checked));
                }
            }
            if (chkIsDiscount.Checked)
            {
                if (strValue.Equals(""))
                {
                    strValue += string.Format("IsDiscount={0}", Convert.ToByte(cboIsDiscount.Checked));
                }
                else
                {
                    strValue += string.Format(",IsDiscount={0}", Convert.ToByte(cboIsDiscount.Checked));
                }
            }
            if (chkWorkMoney.Checked)
            {
                if (strValue.Equals(""))
                {
                    strValue += string.Format("WorkMoney={0}", nebWorkMoney.Value);
                }
                else
                {
                    strValue += string.Format(",WorkMoney={0}", nebWorkMoney.Value);
                }
            }

            // An empty result means nothing was marked, and btnOK_Click stops with a warning.
            return strValue;
        }
        /// <summary>
        /// 批量员工管理更新语句
        /// </summary>
        /// <returns></returns>
        private string GetUpdateChsValue()
        {
            // Builds the same pairs in the same order and format as GetUpdateValue. Only the
            // facade method that receives the list differs.
            string strValue = "";
            if (chkFractionBase.Checked)
            {
                if (strValue.Equals(""))
                {
                    strValue += string.Format("FractionBase={0}", txtFractionBase.Text);
                }
                else
                {
                    strValue += string.Format(",FractionBase={0}", txtFractionBase.Text);
                }
            }
            if (chkDiscount.Checked)
            {
                if (strValue.Equals(""))
                {
                    strValue += string.Format("Discount={0}", txtDiscount.Value);
                }
                else
                {
                    strValue += string.Format(",Discount={0}", txtDiscount.Value);
                }
            }
            if (chkMinStorage.Checked)
            {
                if (strValue.Equals(""))
                {
                    strValue += string.Format("MinStorage={0}", nebMinStorage.Value);
                }
                else
                {
                    strValue += string.Format(",MinStorage={0}", nebMinStorage.Value);
                }
            }
            if (chkMaxStorage.Checked)
            {
                if (strValue.Equals(""))
                {
                    strValue += string.Format("MaxStorage={0}", nebMaxStorage.Value);
                }
                else
                {
                    strValue += string.Format(",MaxStorage={0}", nebMaxStorage.Value);
                }
            }
            if (chkIsFraction.Checked)
            {
                if (strValue.Equals(""))
                {
                    strValue += string.Format("IsFraction={0}", Convert.ToByte(cboIsFraction.Checked));
                }
                else
                {
                    strValue += string.Format(",IsFraction={0}", Convert.ToByte(cboIsFraction.Checked));
                }
            }
            if (chkIsDiscount.Checked)
            {
                if (strValue.Equals(""))
                {
                    strValue += string.Format("IsDiscount={0}", Convert.ToByte(cboIsDiscount.Checked));
                }
                else
                {
                    strValue += string.Format(",IsDiscount={0}", Convert.ToByte(cboIsDiscount.Checked));
                }
            }
            if (chkWorkMoney.Checked)
            {
                if (strValue.Equals(""))
                {
                    strValue += string.Format("WorkMoney={0}", nebWorkMoney.Value);
                }
                else
                {
                    strValue += string.Format(",WorkMoney={0}", nebWorkMoney.Value);
                }
            }
           return strValue;
        }

        /// <summary>
        /// 员工批量使用
        /// </summary>
        /// <returns></returns>
        private MdcChsRoom ToMdcChsRoom()
        {
            // Works like ToMdcRoom but leaves WorkMoney unset.
            MdcChsRoom mdcChsRoom = new MdcChsRoom();
            mdcChsRoom.MinStorage = Convert.ToInt32(nebMinStorage.Text);
            mdcChsRoom.MaxStorage = Convert.ToInt32(nebMaxStorage.Text);
            mdcChsRoom.IsFraction = cboIsFraction.Checked;
            mdcChsRoom.FractionBase = Convert.ToInt32(txtFractionBase.Text);
            mdcChsRoom.IsDiscount = cboIsDiscount.Checked;
            mdcChsRoom.Discount = Convert.ToInt32(txtDiscount.Value);

            return mdcChsRoom;
        }
        /// <summary>
        /// 确定MDC批量管理
        /// </summary>
        private void btnOK_Click(object sender, System.EventArgs e)
        {
            // Flow: confirm, build the list for the current mode, refuse an empty list, send it,
            // then close with OK. Any exception along the way is reported and keeps the form open.
            try
            {
                // Choosing Cancel here leaves the form open with nothing sent.
                if (MessageBox.Show("是否确定批量修改？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
                {
                    return;
                }
                StorageManageFCD fcd = new StorageManageFCD();
                string strWhere = "";
                if (IsMdc)
                {
                    strWhere = GetUpdateValue();
                    // An empty list returns before the facade is called, so the form stays open
                    // for the user to tick a setting.
                    if (string.IsNullOrEmpty(strWhere))
                    {
                        MessageBox.Show("请选择设置需要批量修改的参数！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    // The success message appears only when the facade returns a positive count. A
                    // count of zero still reaches the DialogResult line below.
                    if (fcd.Update_BatchMng(strWhere) > 0)
                    {
                        MessageBox.Show("批量修改完成！", "成功", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    } 
                }
                else
                {
                    strWhere = GetUpdateChsValue();
                    if (string.IsNullOrEmpty(strWhere))
                    {
                        MessageBox.Show("请选择设置需要批量修改的参数！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    // Builds the list again from the same control state, which gives the same text
                    // as strWhere.
                    if (fcd.Update_BatchMngChs(GetUpdateChsValue()) > 0)
                    {
                        MessageBox.Show("批量修改完成！", "成功", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }

                // Setting DialogResult on a modal form closes it and reports OK to the caller,
                // even when the count was zero.
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception exp)
            {
                // Shows the exception message and leaves the dialog open, so the user can correct
                // the input and try again.
                MessageBox.Show(exp.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// 取消MDC批量管理
        /// </summary>
        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            // Closing a modal form this way reports DialogResult.Cancel, and no update is sent.
            this.Close();
        }
        #region 选中改变
        /// <summary>
        /// 工作提成
        /// </summary>
        private void chkWorkMoney_CheckedChanged(object sender, EventArgs e)
        {
            // Every editor starts disabled in the designer. Each handler in this region keeps its
            // editor's Enabled state equal to its marking checkbox, so only settings marked for
            // update can be edited.
            this.nebWorkMoney.Enabled = chkWorkMoney.Checked;
        }
        /// <summary>
        /// 最低库存
        /// </summary>
        private void chkMinStorage_CheckedChanged(object sender, EventArgs e)
        {
            this.nebMinStorage.Enabled = chkMinStorage.Checked;
        }
        /// <summary>
        /// 最高库存
        /// </summary>
        private void chkMaxStorage_CheckedChanged(object sender, EventArgs e)
        {
            this.nebMaxStorage.Enabled = chkMaxStorage.Checked;
        }
        /// <summary>
        /// 是否积分
        /// </summary>
        private void chkIsFraction_CheckedChanged(object sender, EventArgs e)
        {
            // Only enables cboIsFraction. The value written is cboIsFraction's own checked state,
            // not this checkbox.
            this.cboIsFraction.Enabled = chkIsFraction.Checked;
        }
        /// <summary>
        /// 积分比例
        /// </summary>
        private void chkFractionBase_CheckedChanged(object sender, EventArgs e)
        {
            this.txtFractionBase.Enabled = chkFractionBase.Checked;
        }
        /// <summary>
        /// 是否折扣
        /// </summary>
        private void chkIsDiscount_CheckedChanged(object sender, EventArgs e)
        {
            // Only enables cboIsDiscount. The value written is cboIsDiscount's own checked state,
            // not this checkbox.
            this.cboIsDiscount.Enabled = chkIsDiscount.Checked;
        }
        /// <summary>
        /// 折扣比率
        /// </summary>
        private void chkDiscount_CheckedChanged(object sender, EventArgs e)
        {
            // Unlocks the 0 to 100 discount box, which still holds its starting value of 100 until
            // the user changes it.
            this.txtDiscount.Enabled = chkDiscount.Checked;
        }
        #endregion
    }
}
