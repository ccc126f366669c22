/*
 * A numeric edit box that moves focus to preset neighbour controls on Enter and the four arrow
 * keys, leaving any key without a target to the base behaviour.
 */
using System.Windows.Forms;
using CalmeVik.CSharp.Ctrl;
namespace CalmeVik.BRIMETEC.Ctrl
{
    public class EditNumBox : NumEditBox
    {
        /// <summary>
        /// 相对位置设定
        /// </summary>
        Control enterFoucCtrl = null;
        /// <summary>
        /// Each of these fields is the focus target for one key; all start null, so no key moves
        /// focus until one is assigned.
        /// </summary>
        Control upFoucCtrl = null;
        Control downFoucCtrl = null;
        Control rightFoucCtrl = null;
        Control leftFoucCtrl = null;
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
        /// Only forwards to the base; key-up gets no focus handling.
        /// </summary>
        protected override void OnKeyUp(KeyEventArgs e)
        {
            base.OnKeyUp(e);
        }

        /// <summary>
        /// Each key moves focus only when its target is set; a null target leaves the key to
        /// NumEditBox alone.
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
                case System.Windows.Forms.Keys.Right:
                    if (rightFoucCtrl != null) rightFoucCtrl.Focus();
                    break;
                case System.Windows.Forms.Keys.Left:
                    if (leftFoucCtrl != null) leftFoucCtrl.Focus();
                    break;
            }
         
            // The base runs for every key, including those that just moved focus, so NumEditBox's
            // own key handling and KeyDown subscribers still see them.
            base.OnKeyDown(e);
        }


    }
}
