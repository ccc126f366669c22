namespace CalmeVik.BRIMETEC.Windows.EnterStorage
{
    partial class InChsStorageEdit
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblChsMdcID = new System.Windows.Forms.Label();
            this.txtChsMdcID = new System.Windows.Forms.TextBox();
            this.lblName = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.lblChsCode = new System.Windows.Forms.Label();
            this.txtChsCode = new System.Windows.Forms.TextBox();
            this.lblType = new System.Windows.Forms.Label();
            this.cboType = new System.Windows.Forms.ComboBox();
            this.lblUnit = new System.Windows.Forms.Label();
            this.cboUnit = new System.Windows.Forms.ComboBox();
            this.lblStandards = new System.Windows.Forms.Label();
            this.txtStandards = new System.Windows.Forms.TextBox();
            this.lblProductionArea = new System.Windows.Forms.Label();
            this.cboProductionArea = new System.Windows.Forms.ComboBox();
            this.lblProductionFactory = new System.Windows.Forms.Label();
            this.cboProductionFactory = new System.Windows.Forms.ComboBox();
            this.lblCount = new System.Windows.Forms.Label();
            this.txtCount = new System.Windows.Forms.TextBox();
            this.lblPrice = new System.Windows.Forms.Label();
            this.txtPrice = new System.Windows.Forms.TextBox();
            this.lblBatchNumber = new System.Windows.Forms.Label();
            this.txtBatchNumber = new System.Windows.Forms.TextBox();
            this.lblLocation = new System.Windows.Forms.Label();
            this.txtLocation = new System.Windows.Forms.TextBox();
            this.lblProductionDate = new System.Windows.Forms.Label();
            this.dtpProductionDate = new System.Windows.Forms.DateTimePicker();
            this.lblEffectiveDate = new System.Windows.Forms.Label();
            this.dtpEffectiveDate = new System.Windows.Forms.DateTimePicker();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnInStorage = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.error = new System.Windows.Forms.ErrorProvider(this.components);
            this.SuspendLayout();
            // 
            // lblChsMdcID
            // 
            this.lblChsMdcID.AutoSize = true;
            this.lblChsMdcID.Location = new System.Drawing.Point(12, 19);
            this.lblChsMdcID.Text = "中药ID";
            this.lblChsMdcID.Name = "lblChsMdcID";
            // 
            // txtChsMdcID
            // 
            this.txtChsMdcID.Location = new System.Drawing.Point(82, 15);
            this.txtChsMdcID.Size = new System.Drawing.Size(170, 21);
            this.txtChsMdcID.ReadOnly = true;
            this.txtChsMdcID.Name = "txtChsMdcID";
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(272, 19);
            this.lblName.Text = "名称";
            this.lblName.Name = "lblName";
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(342, 15);
            this.txtName.Size = new System.Drawing.Size(170, 21);
            this.txtName.Name = "txtName";
            // 
            // lblChsCode
            // 
            this.lblChsCode.AutoSize = true;
            this.lblChsCode.Location = new System.Drawing.Point(12, 49);
            this.lblChsCode.Text = "拼音码";
            this.lblChsCode.Name = "lblChsCode";
            // 
            // txtChsCode
            // 
            this.txtChsCode.Location = new System.Drawing.Point(82, 45);
            this.txtChsCode.Size = new System.Drawing.Size(170, 21);
            this.txtChsCode.Name = "txtChsCode";
            // 
            // lblType
            // 
            this.lblType.AutoSize = true;
            this.lblType.Location = new System.Drawing.Point(272, 49);
            this.lblType.Text = "分类";
            this.lblType.Name = "lblType";
            // 
            // cboType
            // 
            this.cboType.Location = new System.Drawing.Point(342, 45);
            this.cboType.Size = new System.Drawing.Size(170, 21);
            this.cboType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboType.Name = "cboType";
            // 
            // lblUnit
            // 
            this.lblUnit.AutoSize = true;
            this.lblUnit.Location = new System.Drawing.Point(12, 79);
            this.lblUnit.Text = "单位";
            this.lblUnit.Name = "lblUnit";
            // 
            // cboUnit
            // 
            this.cboUnit.Location = new System.Drawing.Point(82, 75);
            this.cboUnit.Size = new System.Drawing.Size(170, 21);
            this.cboUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboUnit.Name = "cboUnit";
            // 
            // lblStandards
            // 
            this.lblStandards.AutoSize = true;
            this.lblStandards.Location = new System.Drawing.Point(272, 79);
            this.lblStandards.Text = "规格";
            this.lblStandards.Name = "lblStandards";
            // 
            // txtStandards
            // 
            this.txtStandards.Location = new System.Drawing.Point(342, 75);
            this.txtStandards.Size = new System.Drawing.Size(170, 21);
            this.txtStandards.Name = "txtStandards";
            // 
            // lblProductionArea
            // 
            this.lblProductionArea.AutoSize = true;
            this.lblProductionArea.Location = new System.Drawing.Point(12, 109);
            this.lblProductionArea.Text = "产地";
            this.lblProductionArea.Name = "lblProductionArea";
            // 
            // cboProductionArea
            // 
            this.cboProductionArea.Location = new System.Drawing.Point(82, 105);
            this.cboProductionArea.Size = new System.Drawing.Size(170, 21);
            this.cboProductionArea.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboProductionArea.Name = "cboProductionArea";
            // 
            // lblProductionFactory
            // 
            this.lblProductionFactory.AutoSize = true;
            this.lblProductionFactory.Location = new System.Drawing.Point(272, 109);
            this.lblProductionFactory.Text = "生产厂商";
            this.lblProductionFactory.Name = "lblProductionFactory";
            // 
            // cboProductionFactory
            // 
            this.cboProductionFactory.Location = new System.Drawing.Point(342, 105);
            this.cboProductionFactory.Size = new System.Drawing.Size(170, 21);
            this.cboProductionFactory.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboProductionFactory.Name = "cboProductionFactory";
            // 
            // lblCount
            // 
            this.lblCount.AutoSize = true;
            this.lblCount.Location = new System.Drawing.Point(12, 139);
            this.lblCount.Text = "采购数量";
            this.lblCount.Name = "lblCount";
            // 
            // txtCount
            // 
            this.txtCount.Location = new System.Drawing.Point(82, 135);
            this.txtCount.Size = new System.Drawing.Size(170, 21);
            this.txtCount.Name = "txtCount";
            // 
            // lblPrice
            // 
            this.lblPrice.AutoSize = true;
            this.lblPrice.Location = new System.Drawing.Point(272, 139);
            this.lblPrice.Text = "进价";
            this.lblPrice.Name = "lblPrice";
            // 
            // txtPrice
            // 
            this.txtPrice.Location = new System.Drawing.Point(342, 135);
            this.txtPrice.Size = new System.Drawing.Size(170, 21);
            this.txtPrice.Name = "txtPrice";
            // 
            // lblBatchNumber
            // 
            this.lblBatchNumber.AutoSize = true;
            this.lblBatchNumber.Location = new System.Drawing.Point(12, 169);
            this.lblBatchNumber.Text = "产品批号";
            this.lblBatchNumber.Name = "lblBatchNumber";
            // 
            // txtBatchNumber
            // 
            this.txtBatchNumber.Location = new System.Drawing.Point(82, 165);
            this.txtBatchNumber.Size = new System.Drawing.Size(170, 21);
            this.txtBatchNumber.Name = "txtBatchNumber";
            // 
            // lblLocation
            // 
            this.lblLocation.AutoSize = true;
            this.lblLocation.Location = new System.Drawing.Point(272, 169);
            this.lblLocation.Text = "货位";
            this.lblLocation.Name = "lblLocation";
            // 
            // txtLocation
            // 
            this.txtLocation.Location = new System.Drawing.Point(342, 165);
            this.txtLocation.Size = new System.Drawing.Size(170, 21);
            this.txtLocation.Name = "txtLocation";
            // 
            // lblProductionDate
            // 
            this.lblProductionDate.AutoSize = true;
            this.lblProductionDate.Location = new System.Drawing.Point(12, 199);
            this.lblProductionDate.Text = "生产日期";
            this.lblProductionDate.Name = "lblProductionDate";
            // 
            // dtpProductionDate
            // 
            this.dtpProductionDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpProductionDate.Location = new System.Drawing.Point(82, 195);
            this.dtpProductionDate.Size = new System.Drawing.Size(170, 21);
            this.dtpProductionDate.Name = "dtpProductionDate";
            // 
            // lblEffectiveDate
            // 
            this.lblEffectiveDate.AutoSize = true;
            this.lblEffectiveDate.Location = new System.Drawing.Point(272, 199);
            this.lblEffectiveDate.Text = "有效日期";
            this.lblEffectiveDate.Name = "lblEffectiveDate";
            // 
            // dtpEffectiveDate
            // 
            this.dtpEffectiveDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpEffectiveDate.Location = new System.Drawing.Point(342, 195);
            this.dtpEffectiveDate.Size = new System.Drawing.Size(170, 21);
            this.dtpEffectiveDate.Name = "dtpEffectiveDate";
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(250, 235);
            this.btnSave.Size = new System.Drawing.Size(80, 25);
            this.btnSave.Text = "保存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Name = "btnSave";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnInStorage
            // 
            this.btnInStorage.Location = new System.Drawing.Point(336, 235);
            this.btnInStorage.Size = new System.Drawing.Size(80, 25);
            this.btnInStorage.Text = "入库";
            this.btnInStorage.UseVisualStyleBackColor = true;
            this.btnInStorage.Name = "btnInStorage";
            this.btnInStorage.Click += new System.EventHandler(this.btnInStorage_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(422, 235);
            this.btnCancel.Size = new System.Drawing.Size(80, 25);
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            // 
            // error
            // 
            this.error.ContainerControl = this;
            // 
            // InChsStorageEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(520, 270);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "中药入库";
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnInStorage);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.dtpEffectiveDate);
            this.Controls.Add(this.lblEffectiveDate);
            this.Controls.Add(this.dtpProductionDate);
            this.Controls.Add(this.lblProductionDate);
            this.Controls.Add(this.txtLocation);
            this.Controls.Add(this.lblLocation);
            this.Controls.Add(this.txtBatchNumber);
            this.Controls.Add(this.lblBatchNumber);
            this.Controls.Add(this.txtPrice);
            this.Controls.Add(this.lblPrice);
            this.Controls.Add(this.txtCount);
            this.Controls.Add(this.lblCount);
            this.Controls.Add(this.cboProductionFactory);
            this.Controls.Add(this.lblProductionFactory);
            this.Controls.Add(this.cboProductionArea);
            this.Controls.Add(this.lblProductionArea);
            this.Controls.Add(this.txtStandards);
            this.Controls.Add(this.lblStandards);
            this.Controls.Add(this.cboUnit);
            this.Controls.Add(this.lblUnit);
            this.Controls.Add(this.cboType);
            this.Controls.Add(this.lblType);
            this.Controls.Add(this.txtChsCode);
            this.Controls.Add(this.lblChsCode);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.txtChsMdcID);
            this.Controls.Add(this.lblChsMdcID);
            this.Name = "InChsStorageEdit";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblChsMdcID;
        private System.Windows.Forms.TextBox txtChsMdcID;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label lblChsCode;
        private System.Windows.Forms.TextBox txtChsCode;
        private System.Windows.Forms.Label lblType;
        private System.Windows.Forms.ComboBox cboType;
        private System.Windows.Forms.Label lblUnit;
        private System.Windows.Forms.ComboBox cboUnit;
        private System.Windows.Forms.Label lblStandards;
        private System.Windows.Forms.TextBox txtStandards;
        private System.Windows.Forms.Label lblProductionArea;
        private System.Windows.Forms.ComboBox cboProductionArea;
        private System.Windows.Forms.Label lblProductionFactory;
        private System.Windows.Forms.ComboBox cboProductionFactory;
        private System.Windows.Forms.Label lblCount;
        private System.Windows.Forms.TextBox txtCount;
        private System.Windows.Forms.Label lblPrice;
        private System.Windows.Forms.TextBox txtPrice;
        private System.Windows.Forms.Label lblBatchNumber;
        private System.Windows.Forms.TextBox txtBatchNumber;
        private System.Windows.Forms.Label lblLocation;
        private System.Windows.Forms.TextBox txtLocation;
        private System.Windows.Forms.Label lblProductionDate;
        private System.Windows.Forms.DateTimePicker dtpProductionDate;
        private System.Windows.Forms.Label lblEffectiveDate;
        private System.Windows.Forms.DateTimePicker dtpEffectiveDate;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnInStorage;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.ErrorProvider error;
    }
}
