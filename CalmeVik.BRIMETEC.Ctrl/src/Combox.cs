/*
 * A ComboBox that moves focus to a chosen control when Enter is pressed, plus a small class
 * pairing a name with a code. The focus target is set through FoucEnterContrl; with none set,
 * Enter behaves as in a plain ComboBox.
 */
using System.Windows.Forms;


namespace CalmeVik.BRIMETEC.Ctrl
{
    public class Combox : System.Windows.Forms.ComboBox
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 相对位置设定
        /// </summary>
        Control enterFoucCtrl = null;

        /// <summary>
        /// 回车
        /// </summary>
        public Control FoucEnterContrl
        {
            get { return enterFoucCtrl; }
            set { enterFoucCtrl = value; }
        }

        public Combox()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Registers the control with a designer container before building its own components, so
        /// disposing the container disposes this control too.
        /// </summary>
        public Combox(System.ComponentModel.IContainer container)
        {
            container.Add(this);
            InitializeComponent();
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            Keys key = e.KeyCode;
            switch (key)
            {
                // Focus moves first and base.OnKeyDown still runs afterwards, so KeyDown
                // subscribers see Enter after focus has already left.
                case System.Windows.Forms.Keys.Return:
                    if (enterFoucCtrl != null) enterFoucCtrl.Focus();

                    break;

                default:
                    break;
            }
            base.OnKeyDown(e);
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
    }

    /// <summary>
    /// 绑定用的Bind类用于区分 显示TEXT与名称不一致的情况
    /// </summary>
    class Bind
    {
        /// <summary>
        /// Pairs a text to show (strName) with a separate code; the Name and Code properties only
        /// read these public fields.
        /// </summary>
        public  string strName;
        public  string strCode;
        public Bind(string name, string code)
        {
            strName = name;
            strCode = code;
        }
        public string Name
        {
            get
            {
                return strName;
            }
        }
        public string Code
        {
            get
            {
                return strCode;
            }
        }

    }
}
