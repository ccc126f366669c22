/*
 * A pager bar that steps through a patient's prescriptions with IsPrescribe '0', one prescription
 * per page, and tells the host which one to open. Each button builds two where-clauses, one
 * limited to today's date and one choosing position and order, and passes both to
 * PrescriptionInfoBLL.GetPrescriptionInfoPage. ShowDataPage takes the ID and PageCount from the
 * first returned row, raises OpenPage with that ID and hides the bar unless there is more than one
 * page. PaientID must be set before Open, and currentPrescriptionID is the cursor that Next,
 * Previous and RefreshPage read.
 */
using System;
using System.Windows.Forms;
using System.Data;
using CalmeVik.BRIMETEC.BLL;
namespace CalmeVik.BRIMETEC.Ctrl
{
    public class PagePrescription:System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Filled with pageCount, e.g. 3 gives 共3张.
        /// </summary>
        private const string PAGE_COUNT="共{0}张";

        public delegate void OpenPageHandler(string id);
        public event OpenPageHandler OpenPage;
        System.Windows.Forms.ImageList imgButton;
        System.Windows.Forms.Button btnFirst;
        System.Windows.Forms.Label lblPages;
        System.Windows.Forms.Button btnPrevious;
        System.Windows.Forms.Button btnLast;
        System.Windows.Forms.Button btnNext;

        private System.ComponentModel.IContainer components = null;

        PrescriptionInfoBLL prescriptionInfoBLL = new PrescriptionInfoBLL();
        /// <summary>
        /// Until a caller sets PaientID, every query filters on patient "0".
        /// </summary>
        string paientID = "0";
        public string PaientID
        {
            get { return paientID; }
            set { paientID = value; }
        }
        int pageCount = 0;
        public int PageCount
        {
            get { return pageCount; }
            set { pageCount = value; }
        }
        string currentPrescriptionID="";
        /// <summary>
        /// 获取当前ID
        /// </summary>
        public string CurrentPrescriptionID
        {
            get { return currentPrescriptionID; }
            set { currentPrescriptionID = value; }
        }

        public PagePrescription()
        {
            InitializeComponent();
        }

        #region 点击事件
        /// <summary>
        /// An empty result resets the count to 0 and hides the bar; either way First and Previous
        /// are disabled.
        /// </summary>
        private void btnFirst_Click(object sender, EventArgs e)
        {
            try
            {
                DataTable currentTbl = FirstPage();
                if (currentTbl.Rows.Count > 0)
                {
                    ShowDataPage(currentTbl);
                    btnLast.Enabled = true;
                    btnNext.Enabled = true;
                }
                else
                {
                    pageCount = 0;
                    lblPages.Text = string.Format(PAGE_COUNT, pageCount);
                    this.Visible = false;
                }
                btnPrevious.Enabled = false;
                btnFirst.Enabled = false;

            }
            catch (Exception ex)
            {

                // Query errors are shown in a message box rather than thrown, so Open still
                // returns, with pageCount as it was before the failure.
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        public void btnPrevious_Click(object sender, EventArgs e)
        {
            try
            {
                DataTable currentTbl = PreviousPage();
                if (currentTbl.Rows.Count > 0)
                {
                    ShowDataPage(currentTbl);
                    btnLast.Enabled = true;
                    btnNext.Enabled = true;
                }
                else
                {
                    // An empty result means no ID lies above the current one, so only First and
                    // Previous are turned off and the shown page stays.
                    btnPrevious.Enabled = false;
                    btnFirst.Enabled = false;
                }

            }
            catch (Exception ex)
            {

                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        public void btnNext_Click(object sender, EventArgs e)
        {
            try
            {
                DataTable currentTbl = NextPage();
                if (currentTbl.Rows.Count > 0)
                {
                    ShowDataPage(currentTbl);
                    btnPrevious.Enabled = true;
                    btnFirst.Enabled = true;
                }
                else
                {
                    // No ID below the current one remains, so Last and Next are turned off and the
                    // shown page stays.
                    btnLast.Enabled = false;
                    btnNext.Enabled = false;
                }

            }
            catch (Exception ex)
            {

                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnLast_Click(object sender, EventArgs e)
        {
            try
            {
                DataTable currentTbl = LastPage();
                if (currentTbl.Rows.Count > 0)
                {

                    ShowDataPage(currentTbl);
                    btnPrevious.Enabled = true;
                    btnFirst.Enabled = true;
                }
                // Last and Next are disabled whether or not a row came back.
                btnLast.Enabled = false;
                btnNext.Enabled = false;
            }
            catch (Exception ex)
            {

                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 显示数据
        /// </summary>
        /// <param name="tbl"></param>
        private void ShowDataPage(DataTable tbl)
        {
            // Only the first row is read, and an empty table changes nothing, leaving the previous
            // ID, count and visibility.
            if (tbl.Rows.Count > 0)
            {
                currentPrescriptionID = tbl.Rows[0]["ID"].ToString();
                pageCount = Convert.ToInt32(tbl.Rows[0]["PageCount"]);
                lblPages.Text = string.Format(PAGE_COUNT, pageCount);
                // OpenPage is raised before the visibility change, so with PageCount 1 the host
                // still opens that prescription while the bar hides itself.
                if (OpenPage != null)
                {
                    OpenPage(currentPrescriptionID);
                }
                if (pageCount > 1)
                {
                    this.Visible = true;
                }
                else
                {
                    this.Visible = false;
                }

            }
        }


        #endregion
        /// <summary>
        /// 重写打开功能
        /// </summary> 
        public int Open()
        {
            // Runs the First button's logic and returns the resulting count, 0 when the patient
            // has no matching prescription.
            btnFirst_Click(null, null);
            return pageCount;
        }

        public void RefreshPage()
        {
            Find(currentPrescriptionID);
        }

        /// <summary>
        /// Doubles each single quote so the value stays inside its quoted literal, e.g. a'b becomes
        /// a''b; null stays null and string.Format writes it as empty.
        /// </summary>
        private static string SqlValue(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Reloads one prescription by exact ID and enables all four buttons whatever its position;
        /// it has no try block, so query errors reach the caller.
        /// </summary>
        public void Find(string prescriptionID)
        {
            string dicWhere = " where PatientID='{0}' and PrescriptionDate='{1}' and IsPrescribe='0'"; ;
            // Today's date is written as year-month-day with dashes, so this clause only matches
            // prescriptions dated today.
            dicWhere = string.Format(dicWhere, SqlValue(paientID), DateTime.Now.Date.ToString("yyyy-MM-dd"));
            string dic = string.Format(" where PatientID='{0}'  and ID='{1}'  and IsPrescribe='0'", SqlValue(paientID), SqlValue(prescriptionID));
            ShowDataPage(prescriptionInfoBLL.GetPrescriptionInfoPage(dicWhere, dic));
            btnLast.Enabled = true;
            btnNext.Enabled = true;
            btnPrevious.Enabled = true;
            btnFirst.Enabled = true;
        }

        private DataTable FirstPage()
        {
            string dicWhere = " where PatientID='{0}' and PrescriptionDate='{1}' and IsPrescribe='0'"; ;
            dicWhere = string.Format(dicWhere, SqlValue(paientID), DateTime.Now.Date.ToString("yyyy-MM-dd"));
            // Orders by ID descending, so First starts from the largest ID and Next then walks
            // downward.
            string dic = string.Format(" where PatientID='{0}'  and IsPrescribe='0' order by ID desc ", SqlValue(paientID));
            return prescriptionInfoBLL.GetPrescriptionInfoPage(dicWhere, dic);
        }
        private DataTable NextPage()
        {
            string dicWhere = " where PatientID='{0}' and PrescriptionDate='{1}' and IsPrescribe='0'"; ;
            dicWhere = string.Format(dicWhere, SqlValue(paientID), DateTime.Now.Date.ToString("yyyy-MM-dd"));
            // Next means the next lower ID: rows below the cursor, largest first.
            string dic = string.Format(" where PatientID='{0}'  and ID<'{1}'  and IsPrescribe='0' order by ID desc", SqlValue(paientID), SqlValue(currentPrescriptionID));
            return prescriptionInfoBLL.GetPrescriptionInfoPage(dicWhere, dic);
        }
        private DataTable PreviousPage()
        {
            string dicWhere = " where PatientID='{0}' and PrescriptionDate='{1}' and IsPrescribe='0'"; ;
            dicWhere = string.Format(dicWhere, SqlValue(paientID), DateTime.Now.Date.ToString("yyyy-MM-dd"));
            // Previous goes the other way: rows above the cursor, smallest first.
            string dic = string.Format(" where PatientID='{0}'  and ID>'{1}'  and IsPrescribe='0' order by ID   ", SqlValue(paientID), SqlValue(currentPrescriptionID));
            return prescriptionInfoBLL.GetPrescriptionInfoPage(dicWhere, dic);
        }
        private DataTable LastPage()
        {
            string dicWhere = " where PatientID='{0}' and PrescriptionDate='{1}' and IsPrescribe='0'"; ;
            dicWhere = string.Format(dicWhere, SqlValue(paientID), DateTime.Now.Date.ToString("yyyy-MM-dd"));
            // Ascending order from the smallest ID; the cursor is not part of this clause.
            string dic = string.Format(" where PatientID='{0}'  and IsPrescribe='0' order by ID", SqlValue(paientID), currentPrescriptionID);
            return prescriptionInfoBLL.GetPrescriptionInfoPage(dicWhere, dic);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays the buttons out left to right as First, Previous, the page label, Next and Last,
        /// each button taking its icon from imgButton by key.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PagePrescription));
            this.imgButton = new System.Windows.Forms.ImageList(this.components);
            this.lblPages = new System.Windows.Forms.Label();
            this.btnFirst = new System.Windows.Forms.Button();
            this.btnPrevious = new System.Windows.Forms.Button();
            this.btnLast = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // imgButton
            // 
            this.imgButton.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgButton.ImageStream")));
            this.imgButton.TransparentColor = System.Drawing.Color.Transparent;
            this.imgButton.Images.SetKeyName(0, "mm-Last.ico");
            this.imgButton.Images.SetKeyName(1, "mm-Rewind.ico");
            this.imgButton.Images.SetKeyName(2, "FastForward.ico");
            this.imgButton.Images.SetKeyName(3, "mm-First.ico");
            this.imgButton.Images.SetKeyName(4, "New.png");
            this.imgButton.Images.SetKeyName(5, "Delete.ico");
            // 
            // lblPages
            // 
            this.lblPages.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lblPages.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblPages.Location = new System.Drawing.Point(80, 4);
            this.lblPages.Name = "lblPages";
            this.lblPages.Size = new System.Drawing.Size(50, 20);
            this.lblPages.TabIndex = 34;
            this.lblPages.Text = "共100张";
            this.lblPages.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnFirst
            // 
            this.btnFirst.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFirst.ImageKey = "mm-First.ico";
            this.btnFirst.ImageList = this.imgButton;
            this.btnFirst.Location = new System.Drawing.Point(1, 1);
            this.btnFirst.Name = "btnFirst";
            this.btnFirst.Size = new System.Drawing.Size(39, 26);
            this.btnFirst.TabIndex = 30;
            this.btnFirst.UseVisualStyleBackColor = true;
            this.btnFirst.Click += new System.EventHandler(this.btnFirst_Click);
            // 
            // btnPrevious
            // 
            this.btnPrevious.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPrevious.ImageKey = "mm-Rewind.ico";
            this.btnPrevious.ImageList = this.imgButton;
            this.btnPrevious.Location = new System.Drawing.Point(39, 1);
            this.btnPrevious.Name = "btnPrevious";
            this.btnPrevious.Size = new System.Drawing.Size(39, 26);
            this.btnPrevious.TabIndex = 31;
            this.btnPrevious.UseVisualStyleBackColor = true;
            this.btnPrevious.Click += new System.EventHandler(this.btnPrevious_Click);
            // 
            // btnLast
            // 
            this.btnLast.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLast.ImageKey = "mm-Last.ico";
            this.btnLast.ImageList = this.imgButton;
            this.btnLast.Location = new System.Drawing.Point(171, 1);
            this.btnLast.Name = "btnLast";
            this.btnLast.Size = new System.Drawing.Size(39, 26);
            this.btnLast.TabIndex = 33;
            this.btnLast.UseVisualStyleBackColor = true;
            this.btnLast.Click += new System.EventHandler(this.btnLast_Click);
            // 
            // btnNext
            // 
            this.btnNext.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNext.ImageKey = "FastForward.ico";
            this.btnNext.ImageList = this.imgButton;
            this.btnNext.Location = new System.Drawing.Point(133, 1);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(39, 26);
            this.btnNext.TabIndex = 32;
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // PagePrescription
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnFirst);
            this.Controls.Add(this.lblPages);
            this.Controls.Add(this.btnPrevious);
            this.Controls.Add(this.btnLast);
            this.Controls.Add(this.btnNext);
            this.Name = "PagePrescription";
            this.Size = new System.Drawing.Size(214, 28);
            this.ResumeLayout(false);

        }

    }
}
