using System;
using System.Reflection;
using System.Windows.Forms;
using CalmeVik.BRIMETEC.Ctrl;
using CalmeVik.BRIMETEC.Facade;
using CalmeVik.BRIMETEC.Windows.Member;
using CalmeVik.CSharp.Ctrl;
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

        [Fact]
        public void CardIssuedWithEmptyBirthdayKeepsNoDate()
        {
            string identity = "D" + DateTime.Now.ToString("MMddHHmmssfff");
            MemberCardFCD fcd = new MemberCardFCD();
            try
            {
                using (MemberCardLogin dlg = new MemberCardLogin())
                {
                    dlg.Show();
                    DateEdit birthday = (DateEdit)Field(dlg, "dteBirthday");
                    birthday.Value = "1990-05-06";
                    birthday.Value = "";
                    Assert.Equal("    -  -", birthday.Value);
                    ((Control)Field(dlg, "txtName")).Text = "测试空生日";
                    ((Control)Field(dlg, "txtIdentityCard")).Text = identity;
                    dlg.GetType().GetMethod("btnOK_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(dlg, new object[] { null, EventArgs.Empty });
                    Assert.Equal(DialogResult.OK, dlg.DialogResult);
                }
                // Stored as 1753-01-01, which the card queries read back as no date.
                Assert.Equal("", fcd.GetMemberCardByIdentity(identity).Rows[0]["Birthday"]);
                using (MemberCardLogin dlg = new MemberCardLogin(identity))
                {
                    dlg.Show();
                    Assert.Equal("    -  -", ((DateEdit)Field(dlg, "dteBirthday")).Value);
                }
            }
            finally
            {
                fcd.DeleteMemberCard(identity);
            }
        }

        private static object Field(object owner, string name)
        {
            return owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }
    }
}
