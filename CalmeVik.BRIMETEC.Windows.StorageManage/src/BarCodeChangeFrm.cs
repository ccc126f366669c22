/*
 * Shows one medicine-room item's details in a disabled group and lets the user replace its
 * barcode. The constructor that takes a MdcRoomView fills the fields through ShowData, which puts
 * the current barcode into txtOldBarCode. btnEdit_Click checks the new barcode, asks the facade
 * whether it already exists, then calls UpdateBarCode with the old and new values. Setting
 * DialogResult closes the modal dialog.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CalmeVik.BRIMETEC.Model;
using CalmeVik.BRIMETEC.Common;
using CalmeVik.BRIMETEC.Facade;

namespace CalmeVik.BRIMETEC.Windows.StorageManage
{
    /// <summary>
    /// 条形码确认修改窗体
    /// </summary>
    public partial class BarCodeChangeFrm : Form
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public BarCodeChangeFrm()
        {
            // ShowData is not called here, so every field, including txtOldBarCode, stays empty.
            InitializeComponent();
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public BarCodeChangeFrm(MdcRoomView mdcRoom)
        {
            InitializeComponent();
            ShowData(mdcRoom);
            // Runs after InitializeComponent, so this replaces the designer height of 22 with 20.
            this.cboProductionFactory.Height = 20;
        }

        private void BarCodeChangeFrm_Paint(object sender, PaintEventArgs e)
        {
            Pen pen = new Pen(Color.White, 2);
            // Draws a separator 10 pixels above btnEdit, for example at y 281 when btnEdit.Top is
            // 291; the shadow line drawn next on the same row ends 2 pixels earlier.
            e.Graphics.DrawLine(pen, new Point(10, btnEdit.Top - 10), new Point(this.Width - 20, btnEdit.Top - 10));
            pen = new Pen(SystemColors.ButtonShadow);
            e.Graphics.DrawLine(pen, new Point(10, btnEdit.Top - 10), new Point(this.Width - 22, btnEdit.Top - 10));
        }

        private void ShowData(MdcRoomView mdcRoom)
        {
            // txtOldBarCode later serves as the key that btnEdit_Click passes to UpdateBarCode.
            this.txtOldBarCode.Text = this.txtBarCode.Text = mdcRoom.BarCode;
            this.txtChsCode.Text = mdcRoom.ChsCode;
            this.txtLicenseTitle.Text = mdcRoom.LicenseTitle;
            this.txtName.Text = mdcRoom.Name;
            this.cboProductionFactory.Text = mdcRoom.ProductionFactory;
            // Tag keeps the code next to the shown name; this form never reads these tags back.
            this.cboProductionFactory.Tag = mdcRoom.ProductionFactoryCode;
            this.txtStandards.Text = mdcRoom.Standards;
            this.cboMdcType.Text = mdcRoom.Type;
            this.cboMdcType.Tag = mdcRoom.TypeCode;
            this.cboUnit.Text = mdcRoom.Unit;
            this.cboUnit.Tag = mdcRoom.UnitCode;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            try
            {
                // Removes the error icon left by an earlier failed attempt.
                this.error.Clear();
                StorageManageFCD storageManageFCD = new StorageManageFCD();
                //检查条形码是否已经存在
                if (this.txtNewBarCode.Text.Trim()==string.Empty)
                {
                    this.error.SetError(this.txtNewBarCode, "更改后的条形码不能为空！");
                    return;
                }
                if( this.txtNewBarCode.Text.IndexOf('*')>-1)
                {
                    this.error.SetError(this.txtNewBarCode, "不能变更为拆零药品，即不能带有“*”！");
                    return;
                }
                if (storageManageFCD.IsMdcRoomExistBarCode(this.txtNewBarCode.Text))
                {
                    this.error.SetError(this.txtNewBarCode, "该条形码已经存在，请重新输入！");
                    return;
                }

                int ret = storageManageFCD.UpdateBarCode(this.txtOldBarCode.Text, this.txtNewBarCode.Text);
                // Any negative result counts as failure and its value is shown, for example "错误
                // [-1]". Zero or above counts as success.
                if(ret<0)
                    MessageBox.Show(string.Format("错误 [{0}]：未完全变更成功！",ret), "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                else
                {
                    MessageBox.Show("变更成功！", "成功", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    this.DialogResult = DialogResult.OK;
                }

            }
            catch (Exception ex)
            {
                // Exceptions from the facade are shown in a message box, and the dialog stays
                // open.
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
