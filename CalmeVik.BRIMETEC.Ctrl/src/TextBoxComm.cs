/*
 * A TextBox that moves focus to preset controls on Enter and the arrow keys and refuses a typed
 * single quote. Focus targets are plain properties read on every KeyDown, so they can be changed
 * at any time; a null target turns the move off for that key.
 */
using System.Windows.Forms;

namespace CalmeVik.BRIMETEC.Ctrl
{
    public class TextBoxComm:System.Windows.Forms.TextBox
    {

        private System.ComponentModel.IContainer components = null;


        /// <summary>
        /// 相对位置设定
        /// </summary>
        Control enterFoucCtrl = null;
        Control upFoucCtrl = null;
        Control downFoucCtrl = null;
        Control rightFoucCtrl = null;
        Control leftFoucCtrl = null;

        public TextBoxComm()
        {
            InitializeComponent();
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

        /// <summary>
        /// Focus moves before base.OnKeyDown, so KeyDown subscribers receive the key after focus
        /// has already gone to the target.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case System.Windows.Forms.Keys.Return:
                    if (enterFoucCtrl != null) enterFoucCtrl.Focus();
                    break;
                case System.Windows.Forms.Keys.Up:
                    if (upFoucCtrl != null) upFoucCtrl.Focus();
                    break;
                case System.Windows.Forms.Keys.Down:
                    if (downFoucCtrl != null) downFoucCtrl.Focus();
                    break;
                // Left and Right move focus whenever a target is set, regardless of where the
                // caret sits in the text.
                case System.Windows.Forms.Keys.Right:
                    if (rightFoucCtrl != null) rightFoucCtrl.Focus();
                    break;
                case System.Windows.Forms.Keys.Left:
                    if (leftFoucCtrl != null) leftFoucCtrl.Focus();
                    break;
            }
         
            base.OnKeyDown(e);
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {

            // The quote is dropped by setting Handled without calling the base, so neither the
            // text nor KeyPress subscribers get it; every other character goes through unchanged.
            if (e.KeyChar=='\'')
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

        /// <summary>
        /// Only suspends and resumes layout; components is not assigned here, so it stays null and
        /// Dispose skips it.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // TextBoxComm
            // 
            this.ResumeLayout(false);

        }



     
    }
}
