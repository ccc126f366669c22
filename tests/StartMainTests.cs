using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using CalmeVik.BRIMETEC;
using CalmeVik.BRIMETEC.DBUtility;
using CalmeVik.BRIMETEC.Facade;
using Xunit;

namespace BRIMETEC.Tests
{
    /// <summary>Start-up: the main window's menus and system management (the SQL Server stand-in must be up).</summary>
    public class StartMainTests
    {
        static object Field(object form, string name)
        {
            return form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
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

        static void Sql(string sql, params SqlParameter[] parameters)
        {
            SQLHelper.ExecuteNonQuery(CommandType.Text, sql, parameters);
        }

        static string DispositionValue(string key)
        {
            return SQLHelper.ExecuteDataTable("select Value from SysDisposition where KeyCode=@Key", new SqlParameter("@Key", key)).Rows[0][0].ToString();
        }

        [Fact]
        public void MainFrmEnablesOnlyTheMenusTheRoleHolds()
        {
            Sql("delete RolePermission where RoleID=9");
            Sql("insert into RolePermission(RoleID,Code) values(9,'05')");
            Sql("insert into RolePermission(RoleID,Code) values(9,'0501')");
            try
            {
                UserLogin.RoleID = 9;
                MainFrm main = new MainFrm();
                Assert.True(((ToolStripMenuItem)Field(main, "mnuInStorage")).Enabled);
                foreach (string menu in new[] { "mnuSysManage", "mnuDisposition", "mnuBaseInfo", "mnuStorageManage", "mnuOutStorage", "mnuSellOut", "mnuMember", "mnuReport" })
                    Assert.False(((ToolStripMenuItem)Field(main, menu)).Enabled, menu);
                Assert.True(((ToolStripMenuItem)Field(main, "mnuEditPassword")).Enabled);
                main.Dispose();

                UserLogin.RoleID = 0;
                main = new MainFrm();
                Assert.True(((ToolStripMenuItem)Field(main, "mnuSysManage")).Enabled);
                Assert.True(((ToolStripMenuItem)Field(main, "mnuDisposition")).Enabled);
                main.Dispose();
            }
            finally
            {
                Sql("delete RolePermission where RoleID=9");
            }
        }

        [Fact]
        public void SysManageBackUpThenRestoreBringsBackAChangedRow()
        {
            string folder = Path.Combine(Path.GetTempPath(), "brimetec-backup-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            string before = DispositionValue("UnSelledDay");
            bool pathIs = SysDispositionFCD.BackUpPathIs;
            string path = SysDispositionFCD.BackUpPath;
            try
            {
                UserLogin.RoleID = 0;
                SysDispositionFCD.Save("BackUpPathIs", "true");
                SysDispositionFCD.Save("BackUpPath", folder);
                SysManage sysManage = new SysManage();
                List<string> messages = CloseMessages(() => sysManage.btnBackUp_Click(null, EventArgs.Empty));
                string file = Path.Combine(folder, DateTime.Now.ToString("yyMMdd") + ".bak");
                Assert.Contains(messages, m => m.Contains("文件备份成功"));
                Assert.True(File.Exists(file));

                Sql("update SysDisposition set Value=@Value where KeyCode='UnSelledDay'", new SqlParameter("@Value", before + "1"));
                Assert.True((Field(sysManage, "sqlDatabase") as CalmeVik.BRIMETEC.Common.SQLDatabase).DbRestore(file));
                Assert.Equal(before, DispositionValue("UnSelledDay"));
                sysManage.Dispose();
            }
            finally
            {
                SysDispositionFCD.Save("BackUpPathIs", pathIs ? "true" : "false");
                SysDispositionFCD.Save("BackUpPath", path);
                Directory.Delete(folder, true);
            }
        }

        static void ClickOK(DispositionFrm frm)
        {
            typeof(DispositionFrm).GetMethod("btnOK_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(frm, new object[] { null, EventArgs.Empty });
        }

        [Fact]
        public void DispositionFrmSavesTheEditedSettings()
        {
            DataTable before = SQLHelper.ExecuteDataTable("select KeyCode,Value from SysDisposition");
            try
            {
                DispositionFrm frm = new DispositionFrm();
                ((NumericUpDown)Field(frm, "numEffectiveDay")).Value = 45;
                CheckBox chsCodeLike = (CheckBox)Field(frm, "chkChsCodeLike");
                chsCodeLike.Checked = !chsCodeLike.Checked;
                Assert.Empty(CloseMessages(() => ClickOK(frm)));
                Assert.Equal(DialogResult.OK, frm.DialogResult);
                Assert.Equal("45", DispositionValue("EffectiveDay"));
                Assert.Equal(45, SysDispositionFCD.EffectiveDay);
                Assert.Equal(chsCodeLike.Checked.ToString().ToLower(), DispositionValue("ChsCodeLike"));
                Assert.Equal(chsCodeLike.Checked, SysDispositionFCD.ChsCodeLike);
            }
            finally
            {
                foreach (DataRow row in before.Rows)
                    SysDispositionFCD.Save(row["KeyCode"].ToString(), row["Value"].ToString());
            }
        }

        [Fact]
        public void DispositionFrmRefusesAutoBackUpToAMissingFolder()
        {
            string pathIs = DispositionValue("BackUpPathIs");
            DispositionFrm frm = new DispositionFrm();
            ((CheckBox)Field(frm, "chkBackUpPathIs")).Checked = true;
            ((TextBox)Field(frm, "txtBackUpPath")).Text = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Assert.Equal(new[] { "请选择已存在的备份路径！" }, CloseMessages(() => ClickOK(frm)));
            Assert.NotEqual(DialogResult.OK, frm.DialogResult);
            Assert.Equal(pathIs, DispositionValue("BackUpPathIs"));
            frm.Dispose();
        }
    }
}
