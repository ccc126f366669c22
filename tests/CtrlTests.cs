using System.Windows.Forms;
using CalmeVik.BRIMETEC.Ctrl;
using Xunit;

namespace BRIMETEC.Tests
{
    public class CtrlTests
    {
        private class NumBox : EditNumBox
        {
            public bool Refuses(char c)
            {
                KeyPressEventArgs e = new KeyPressEventArgs(c);
                OnKeyPress(e);
                return e.Handled;
            }
        }

        private class KeyCombox : Combox
        {
            public void Press(Keys key) { OnKeyDown(new KeyEventArgs(key)); }
        }

        [Fact]
        public void EditNumBoxShowsTwoPlaces()
        {
            EditNumBox box = new EditNumBox();
            box.DecimalLength = 2;
            box.Text = "12.345";
            Assert.Equal("12.35", box.Text);
            Assert.Equal(12.35m, box.Value);
        }

        [Fact]
        public void MinusRefusedOnlyWherePositive()
        {
            NumBox box = new NumBox();
            Assert.True(box.Refuses('-'));
            box.IsPositiveNumber = false;
            Assert.False(box.Refuses('-'));
        }

        [Fact]
        public void ComboxEnterMovesFocusAndRaisesKeyDown()
        {
            using (Form form = new Form())
            {
                KeyCombox combox = new KeyCombox();
                TextBoxComm next = new TextBoxComm();
                form.Controls.Add(combox);
                form.Controls.Add(next);
                form.Show();
                combox.FoucEnterContrl = next;
                Keys seen = Keys.None;
                combox.KeyDown += (s, e) => seen = e.KeyCode;
                combox.Press(Keys.Return);
                Assert.Equal(Keys.Return, seen);
                Assert.True(next.Focused);
            }
        }
    }
}
