using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using CalmeVik.BRIMETEC.Common;
using CalmeVik.BRIMETEC.Facade;
using CalmeVik.BRIMETEC.Register;
using CalmeVik.BRIMETEC.Windows.Login;
using Xunit;

namespace BRIMETEC.Tests
{
    /// <summary>Start-up: login and registration (the stand-ins of stubs/start must be up).</summary>
    public class StartTests
    {
        static object Field(object form, string name)
        {
            Type t = form.GetType();
            while (t.GetField(name, BindingFlags.NonPublic | BindingFlags.Instance) == null) t = t.BaseType;
            return t.GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        static void Click(object form, string handler)
        {
            Type t = form.GetType();
            while (t.GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance) == null) t = t.BaseType;
            t.GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });
        }

        /// <summary>Runs the action while closing each message box it shows; returns their texts.</summary>
        static List<string> CloseMessages(Action action)
        {
            List<string> texts = new List<string>();
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 200;
            timer.Tick += delegate
            {
                List<Form> forms = new List<Form>();
                foreach (Form form in Application.OpenForms) if (form.Modal) forms.Add(form);
                foreach (Form form in forms)
                {
                    FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    texts.Add(text == null ? form.Text : (string)text.GetValue(form));
                    form.Close();
                }
            };
            timer.Start();
            try { action(); }
            finally { timer.Dispose(); }
            return texts;
        }

        static LoginFrm Login(string name, string password, out List<string> messages)
        {
            UserLogin.UserID = -1;
            LoginFrm login = new LoginFrm();
            ((TextBox)Field(login, "txtUserName")).Text = name;
            ((TextBox)Field(login, "txtPassword")).Text = password;
            messages = CloseMessages(() => Click(login, "btnOK_Click"));
            return login;
        }

        [Fact]
        public void LoginAcceptsAdmin()
        {
            List<string> messages;
            LoginFrm login = Login("Admin", "111111", out messages);
            Assert.Equal(DialogResult.OK, login.DialogResult);
            Assert.Empty(messages);
            Assert.Equal(0, UserLogin.UserID);
            Assert.Equal("Admin", UserLogin.UserName);
            Assert.Equal(0, UserLogin.RoleID);
            Assert.Equal("超级管理员", UserLogin.RoleName);
        }

        [Fact]
        public void LoginRefusesWrongPasswordAndEmptyName()
        {
            List<string> messages;
            LoginFrm login = Login("Admin", "111112", out messages);
            Assert.NotEqual(DialogResult.OK, login.DialogResult);
            Assert.Equal(new[] { "用户名或密码错误，请重新输入！" }, messages);
            Assert.Equal(-1, UserLogin.UserID);

            login = Login("  ", "111111", out messages);
            Assert.NotEqual(DialogResult.OK, login.DialogResult);
            Assert.Equal(new[] { "请输入用户名！" }, messages);
            Assert.Equal(-1, UserLogin.UserID);
        }

        [Fact]
        public void ActivationIsRefusedByTheLicenceServer()
        {
            string app = DataBaseInfo.AppPath();
            string info = app + "LoginOut.dll", verification = app + "BRIMETEC_Combase.dll";
            File.WriteAllText(info, "User:\r\nDrugstore:\r\nAddress:\r\nMailCode:\r\nPhone:\r\nCode:\r\n");
            MakeFile.ArchivesID = "X20261213";
            MakeFile.State = "Book";
            MakeFile.ValidDate = DateTime.Now.AddDays(30).ToString("yyyy-MM-dd");
            MakeFile.Write(verification, SecurityDES.GetYearBytes(""));
            try
            {
                DataBaseInfo.IsRegister = false;
                RegisterCodeFrm frm = new RegisterCodeFrm();
                frm.Show();
                ((TextBox)Field(frm, "txtRegisterUser")).Text = "张三";
                ((TextBox)Field(frm, "txtRegisterDrugstore")).Text = "康泰药店";
                ((TextBox)Field(frm, "txtRegisterAddress")).Text = "人民路1号";
                ((TextBox)Field(frm, "txtIdentityNo")).Text = "110101199001011234";
                ((TextBox)Field(frm, "txtRegisterMailCode")).Text = "100000";
                Assert.True(((Button)Field(frm, "btnActivation")).Enabled);
                List<string> messages = CloseMessages(() => Click(frm, "btnActivation_Click"));
                frm.Close();

                Assert.Equal(new[] { "请检查Internet连接是否正常！" }, messages);
                Assert.False(DataBaseInfo.IsRegister);
                MakeFile.Read(verification, SecurityDES.GetYearBytes(""));
                Assert.Equal("X20261213", MakeFile.ArchivesID);
                Assert.Equal("Book", MakeFile.State);
            }
            finally
            {
                File.Delete(info);
                File.Delete(verification);
            }
        }
    }
}
