using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using CalmeVik.BRIMETEC;
using CalmeVik.BRIMETEC.Common;
using CalmeVik.BRIMETEC.DBUtility;
using CalmeVik.BRIMETEC.Facade;
using CalmeVik.BRIMETEC.Windows.Login;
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

        /// <summary>Runs the action while answering OK to each message box it shows; returns their texts.</summary>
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
                    if (text != null) form.DialogResult = DialogResult.OK; else form.Close();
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

        /// <summary>Runs the action on a copy of the shared database (backed up and restored under another name by SQLDatabase),
        /// with one medicine that has an old, sold-out batch (SMC1, SMV1) and a current one (SMC2, SMV2); drops the copy after.</summary>
        static void OnOwnDatabase(Action action)
        {
            string shared = DataBaseInfo.Database, file = Path.GetTempFileName();
            SQLDatabase copy = new SQLDatabase { Server = DataBaseInfo.Server, Database = shared, User = DataBaseInfo.User, Password = DataBaseInfo.Password };
            copy.DbBackup(file);
            copy.Database = shared + "_SysManage";
            copy.DbRestore(file);
            DataBaseInfo.Database = copy.Database;
            try
            {
                Sql("insert into MdcBatch(BarCode,[Count],InCount,InStorageDate) values(@Code,5,10,@Now);" +
                    "insert into InStorageHistory(BarCode,[Count],InStorageDate,InStorageID) values(@Code,10,@Old,'SMV1');" +
                    "insert into InStorageHistory(BarCode,[Count],InStorageDate,InStorageID) values(@Code,10,@Now,'SMV2');" +
                    "insert into Retail(BarCode,[Count],ConsumptionID,InStorageDate) values(@Code,10,'SMC1',@Old);" +
                    "insert into Retail(BarCode,[Count],ConsumptionID,InStorageDate) values(@Code,5,'SMC2',@Now);" +
                    "insert into Consumption(ID,Cost,PayDate) values('SMC1',10,@Old);insert into Consumption(ID,Cost,PayDate) values('SMC2',5,@Now)",
                    new SqlParameter("@Code", "SM-X1"), new SqlParameter("@Old", new DateTime(2025, 1, 1, 10, 0, 0)), new SqlParameter("@Now", new DateTime(2025, 6, 1, 10, 0, 0)));
                UserLogin.RoleID = 0;
                action();
            }
            finally
            {
                DataBaseInfo.Database = shared;
                SqlConnection.ClearAllPools();
                using (SqlConnection conn = new SqlConnection(new SqlConnectionStringBuilder(DataBaseInfo.SqlConnectionString) { InitialCatalog = "master" }.ConnectionString))
                {
                    conn.Open();
                    new SqlCommand("DROP DATABASE [" + shared + "_SysManage]", conn).ExecuteNonQuery();
                }
                File.Delete(file);
            }
        }

        static string Values(string sql)
        {
            List<string> values = new List<string>();
            foreach (DataRow row in SQLHelper.ExecuteDataTable(sql).Rows) values.Add(row[0].ToString());
            values.Sort();
            return string.Join(",", values);
        }

        [Fact]
        public void SysManageInitEmptiesTheBusinessTablesAndLeavesAdminToLogIn()
        {
            OnOwnDatabase(() =>
            {
                SysManage sysManage = new SysManage();
                Assert.Contains("初始化数据完成！", CloseMessages(() => sysManage.btnInit_Click(null, EventArgs.Empty)));
                sysManage.Dispose();
                Assert.Equal("0,0,0,0", Values("select count(*) from MdcBatch union all select count(*) from InStorageHistory union all select count(*) from Retail union all select count(*) from Consumption"));
                Assert.Equal("Admin", Values("select Name from UserInfo"));
                LoginFrm login = new LoginFrm();
                ((TextBox)Field(login, "txtUserName")).Text = "Admin";
                ((TextBox)Field(login, "txtPassword")).Text = "111111";
                Assert.Empty(CloseMessages(() => typeof(LoginFrm).GetMethod("btnOK_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(login, new object[] { null, EventArgs.Empty })));
                Assert.Equal(DialogResult.OK, login.DialogResult);
                Assert.Equal("超级管理员", UserLogin.RoleName);
            });
        }

        [Fact]
        public void SysManageAdjustKeepsOnlyTheCurrentBatchHistory()
        {
            OnOwnDatabase(() =>
            {
                SysManage sysManage = new SysManage();
                Assert.Contains("整理数据完成！", CloseMessages(() => sysManage.btnAdjust_Click(null, EventArgs.Empty)));
                sysManage.Dispose();
                Assert.Equal("SMV2", Values("select InStorageID from InStorageHistory where BarCode='SM-X1'"));
                Assert.Equal("SMC2", Values("select ConsumptionID from Retail where BarCode='SM-X1'"));
                Assert.Equal("SMC2", Values("select ID from Consumption where ID like 'SMC%'"));
                Assert.Equal("5", Values("select [Count] from MdcBatch where BarCode='SM-X1'"));
            });
        }
    }
}
