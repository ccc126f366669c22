using System;
using System.Data;
using System.Windows.Forms;
using CalmeVik.BRIMETEC.BLL;
using CalmeVik.BRIMETEC.Model;

namespace CalmeVik.BRIMETEC.Windows.BaseCommon
{
    /// <summary>
    /// 供应厂商资料：西药或中药供应厂商；可修改时保存资料。
    /// </summary>
    public partial class frmSupplyFactoryInfo : Form
    {
        private string supplyFactoryCode;
        private bool isMdc;

        /// <param name="supplyFactoryCode">供应厂商代码</param>
        /// <param name="supplyFactoryName">供应厂商名称</param>
        /// <param name="isMdc">西药（true）或中药（false）供应厂商</param>
        /// <param name="isEdit">可以修改资料</param>
        public frmSupplyFactoryInfo(string supplyFactoryCode, string supplyFactoryName, bool isMdc, bool isEdit)
        {
            InitializeComponent();
            this.supplyFactoryCode = supplyFactoryCode;
            this.isMdc = isMdc;
            this.Text = "供应厂商资料－" + supplyFactoryName;
            this.txtUnitName.Text = supplyFactoryName;
            this.btnSave.Visible = isEdit;
            foreach (Control control in this.Controls)
            {
                if (control is TextBox)
                    ((TextBox)control).ReadOnly = !isEdit;
            }
            DataTable dtb = isMdc ? new SupplyFactoryMdcBLL().Select() : new SupplyFactoryMdcChsBLL().GetSupplyFactoryInfo(supplyFactoryCode);
            foreach (DataRow dr in dtb.Rows)
            {
                if (dr["SupplyFactoryCode"].ToString() != supplyFactoryCode)
                    continue;
                foreach (Control control in this.Controls)
                {
                    string column = control.Name.Substring(3);
                    if (control is TextBox && dtb.Columns.Contains(column) && dr[column].ToString() != "")
                        control.Text = dr[column].ToString();
                }
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                SupplyFactoryMdc sfMdc = new SupplyFactoryMdc();
                sfMdc.SupplyFactoryCode = supplyFactoryCode;
                sfMdc.UnitName = txtUnitName.Text.Trim();
                sfMdc.Address = txtAddress.Text.Trim();
                sfMdc.Telephone = txtTelephone.Text.Trim();
                sfMdc.ContactPerson = txtContactPerson.Text.Trim();
                sfMdc.LicenceID = txtLicenceID.Text.Trim();
                sfMdc.LicenceName = txtLicenceName.Text.Trim();
                sfMdc.RegisterNo = txtRegisterNo.Text.Trim();
                sfMdc.RegisterPerson = txtRegisterPerson.Text.Trim();
                sfMdc.RegisterCash = txtRegisterCash.Text.Trim();
                sfMdc.GSPNo = txtGSPNo.Text.Trim();
                sfMdc.ManageRange = txtManageRange.Text.Trim();
                sfMdc.Memo = txtMemo.Text.Trim();
                if (isMdc)
                {
                    SupplyFactoryMdcBLL bll = new SupplyFactoryMdcBLL();
                    if (bll.IsExistSupplyFactory(supplyFactoryCode)) bll.Update(sfMdc); else bll.Insert(sfMdc);
                }
                else
                {
                    SupplyFactoryMdcChsBLL bll = new SupplyFactoryMdcChsBLL();
                    if (bll.IsExistSupplyFactory(supplyFactoryCode)) bll.Update(sfMdc); else bll.Insert(sfMdc);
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
