/*
 * A Simple-style ComboBox that suggests base-info entries while the user types and moves focus
 * with Enter and the arrow keys. Each text change clears the items, queries BaseInfoBLL with
 * MdcType, NodeType and the upper-cased text, then opens or closes the list through Height. Height
 * is the list's open state: 100 means open, so the focus moves test Height < 100 before acting.
 * Leave and Click collapse the list, and SelectTagCode copies the chosen item's code into Tag for
 * the caller.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using CalmeVik.BRIMETEC.Facade;


namespace CalmeVik.BRIMETEC.Ctrl
{
    public class ComboxChsCode : System.Windows.Forms.ComboBox
    {
        /// <summary>
        /// Queried on every non-empty text change that does not match the selected item, so each
        /// such change costs one lookup.
        /// </summary>
        private BLL.BaseInfoBLL baseInfoBll = new BLL.BaseInfoBLL();

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 相对位置设定
        /// </summary>
        Control enterFoucCtrl = null;
        Control upFoucCtrl = null;
        Control downFoucCtrl = null;
        Control rightFoucCtrl = null;
        Control leftFoucCtrl = null;


        /// <summary>
        /// Passed unchanged as the first filter of GetBaseInfos; 'X' is used until a caller sets
        /// MdcType.
        /// </summary>
        char mdcType = 'X';
        public ComboxChsCode()
        {
            InitializeComponent();
            // Simple style draws the list inside the control, so Height alone decides whether
            // suggestions show: 20 closed (the box's least height, 21 under Mono; designers set 18-25),
            // 100 open.
            DropDownStyle = ComboBoxStyle.Simple;
            IntegralHeight = false;
            this.Height = 20;
        }

        /// <summary>
        /// 回车
        /// </summary>
        public Control FoucEnterContrl
        {
            get { return enterFoucCtrl; }
            set { enterFoucCtrl = value; }
        }

        public Control FoucUpContrl
        {
            get { return upFoucCtrl; }
            set { upFoucCtrl = value; }
        }

        public Control FoucDownContrl
        {
            get { return downFoucCtrl; }
            set { downFoucCtrl = value; }
        }

        public Control FoucRightContrl
        {
            get { return rightFoucCtrl; }
            set { rightFoucCtrl = value; }
        }

        public Control FoucLeftContrl
        {
            get { return leftFoucCtrl; }
            set { leftFoucCtrl = value; }
        }

        public char MdcType
        {
            get { return mdcType; }
            set { mdcType = value; }
        }
        /// <summary>
        /// Passed as the second filter of GetBaseInfos, "SC" until NodeType is set.
        /// </summary>
        string nodeType = "SC";
        public string NodeType
        {
            get { return nodeType; }
            set { nodeType = value; }
        }
        protected override void OnLeave(EventArgs e)
        {
            this.Height = 20;
            base.OnLeave(e);
        }

        /// <summary>
        /// Any click the control receives shrinks it back to its closed height of 20.
        /// </summary>
        protected override void OnClick(EventArgs e)
        {
            this.Height = 20;
            base.OnClick(e);
        }
        protected override void OnKeyDown(KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case System.Windows.Forms.Keys.Return:
                    // Enter with a selected item always collapses the list and returns before
                    // base.OnKeyDown, so KeyDown subscribers never see that Enter.
                    if (SelectedItem != null)
                    {
                        // A height under 100 means the list is closed. With the list open, Enter only
                        // closes it and a second Enter moves on. Returning skips the base.
                        if (enterFoucCtrl != null && this.Height < 100)
                        {
                            enterFoucCtrl.Focus();
                        }
                        this.Height = 20;
                        return;
                    }
                    else if (Items.Count > 0)
                    {
                        this.SelectedIndex = 0;

                    }
                    if (enterFoucCtrl != null) enterFoucCtrl.Focus();
                    break;
                // Arrow keys move focus only while the list is closed; with it open they fall
                // through to the base for moving within the list.
                case System.Windows.Forms.Keys.Up:
                    if (upFoucCtrl != null && this.Height < 100) upFoucCtrl.Focus();
                    break;
                case System.Windows.Forms.Keys.Down:
                    if (downFoucCtrl != null && this.Height < 100) downFoucCtrl.Focus();
                    break;
                case System.Windows.Forms.Keys.Right:
                    if (rightFoucCtrl != null && this.Height < 100) rightFoucCtrl.Focus();
                    break;
                case System.Windows.Forms.Keys.Left:
                    if (leftFoucCtrl != null && this.Height < 100) leftFoucCtrl.Focus();
                    break;
            }
         
            base.OnKeyDown(e);
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            // Setting Handled and skipping base.OnKeyPress keeps the quote out of the text and
            // hides it from KeyPress subscribers.
            if (e.KeyChar == '\'')
            {
                //如果输入字符为英单引号，屏蔽，防止破坏Sql语句;
                e.Handled = true;
            }
            else
            {
                base.OnKeyPress(e);
            }
        }


        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        /// <summary>
        /// 改变输入项
        /// </summary>
        /// <param name="e"></param>
        protected override void OnTextChanged(EventArgs e)
        {
            string text = this.Text;
            int nLength = text.Length;
            if (nLength > 0)
            {
                
                // If the text already equals the selected item's Name, the method returns without
                // re-querying, moving the caret or calling base.OnTextChanged.
                if (SelectedItem != null)
                {
                    Facade.Bind item = SelectedItem as Facade.Bind;
                    if (item.Name == text) return;
                }


                Items.Clear();
                // The typed text is upper-cased before querying, e.g. "ab" is looked up as "AB".
                DataTable dtable = baseInfoBll.GetBaseInfos(mdcType, nodeType, text.ToUpper());
                foreach (DataRow dr in dtable.Rows)
                {
                    this.Items.Add(new Facade.Bind(dr["Name"].ToString(), dr["Code"].ToString()));
                   
                }
                this.ValueMember = "Code";
                this.DisplayMember = "Name";
               
                // No matches keeps the list closed at 20; any match opens it at 100 so the
                // suggestions are visible.
                if (dtable.Rows.Count == 0)
                {
                    this.Height = 20;
                }
                else
                {
                    this.Height = 100;
                }

            }
            else
            {
                this.Height = 20;

            }
            // Puts the caret after the last character, e.g. 2 for "ab", so typing continues at the
            // end; empty text puts it at 0.
            SelectionStart = nLength;

            base.OnTextChanged(e);
        }

        /// <summary>
        /// 选择后，设置Tag 为另一个界面录入数据
        /// </summary>
        public void SelectTagCode()
        {
            // Tag is left as it was when no Facade.Bind item is selected.
            Facade.Bind bind = SelectedItem as Facade.Bind;
            if(bind!=null)this.Tag = bind.Code;
        }
    }
}
