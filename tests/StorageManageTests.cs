using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CalmeVik.BRIMETEC.DBUtility;
using CalmeVik.BRIMETEC.Facade;
using CalmeVik.BRIMETEC.Model;
using CalmeVik.BRIMETEC.Windows.StorageManage;
using CalmeVik.CSharp.Ctrl;
using Xunit;

namespace BRIMETEC.Tests
{
    /// <summary>
    /// Storage management (Windows.StorageManage) through StorageManageFrm and its dialogs, on the database of stubs/start.
    /// Each test adds its own medicine (bar code TSM…, category 未分类) and removes it again.
    /// </summary>
    public class StorageManageTests : IDisposable
    {
        readonly StorageManageFCD fcd = new StorageManageFCD();
        readonly List<string> barCodes = new List<string>();
        readonly DateTime inDate = DateTime.Today.AddDays(-3);

        static object Field(object obj, string name)
        {
            return obj.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(obj);
        }

        static object Call(object obj, string method, params object[] args)
        {
            return obj.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(obj, args);
        }

        static void Pump()
        {
            for (int i = 0; i < 10; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(20); }
        }

        /// <summary>Runs action while a timer hands each modal dialog once to onDialog and closes message boxes; returns their texts.</summary>
        static List<string> WithDialogs(Action action, Action<Form> onDialog)
        {
            List<string> messages = new List<string>();
            List<Form> dialogs = new List<Form>();
            Timer timer = new Timer();
            timer.Interval = 200;
            timer.Tick += delegate
            {
                List<Form> forms = new List<Form>();
                foreach (Form form in Application.OpenForms) if (form.Modal) forms.Add(form);
                foreach (Form form in forms)
                {
                    FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    if (text != null) { messages.Add((string)text.GetValue(form)); form.Close(); }
                    else if (form.Tag as string != "seen")
                    {
                        // Posted, so that a message box the dialog shows is closed by a later tick.
                        form.Tag = "seen";
                        dialogs.Add(form);
                        form.BeginInvoke(new Action(() => onDialog(form)));
                    }
                }
            };
            timer.Start();
            try { action(); }
            finally
            {
                timer.Dispose();
                // Disposed while their owner still lives; Mono's finalizer would touch the disposed owner.
                foreach (Form dialog in dialogs) dialog.Dispose();
            }
            return messages;
        }

        string AddMedicine(string name)
        {
            string barCode = "TSM" + DateTime.Now.Ticks % 100000000;
            barCodes.Add(barCode);
            MdcRoom room = new MdcRoom();
            room.BarCode = barCode; room.TypeCode = "000000"; room.Name = name; room.ChsCode = "CSY"; room.UnitCode = "";
            room.LicenseTitle = "国药准字H0001"; room.Standards = "10mg*24"; room.ProductionFactoryCode = ""; room.DrugFormCode = "";
            room.UseWay = ""; room.Discount = 100; room.MaxStorage = 100;
            Assert.Equal(1, fcd.InsertMdcRoom(room));
            InStorageFCD inStorageFCD = new InStorageFCD();
            MdcBatch batch = new MdcBatch();
            batch.BarCode = barCode; batch.Count = 20; batch.InCount = 20; batch.SupplyFactoryCode = ""; batch.BatchNumber = "B2026";
            batch.ProductionDate = new DateTime(2026, 1, 1); batch.EffectiveDate = new DateTime(2028, 1, 1);
            batch.InPrice = 3.5f; batch.OutPrice = 5f; batch.PriceCode = "000001"; batch.InStorageDate = inDate; batch.Location = "A1";
            Assert.Equal(1, inStorageFCD.IntertMdcBatch(batch));
            InStorageHistory history = new InStorageHistory();
            history.BarCode = barCode; history.TypeCode = "000000"; history.Name = name; history.ChsCode = "CSY"; history.Price = 3.5f;
            history.Count = 20; history.UnitCode = ""; history.LicenseTitle = room.LicenseTitle; history.Standards = room.Standards;
            history.BatchNumber = "B2026"; history.ProductionDate = batch.ProductionDate; history.EffectiveDate = batch.EffectiveDate;
            history.InDate = inDate; history.ProductionFactoryCode = ""; history.InStorageID = "X" + inDate.ToString("yyyyMMdd") + "01";
            history.SupplyFactoryCode = ""; history.Worker = "Admin"; history.DrugFormCode = ""; history.Location = "A1"; history.InStorageDate = inDate;
            Assert.Equal(1, inStorageFCD.InsertInStorageHistory(history));
            return barCode;
        }

        /// <summary>Opens the screen as Admin and shows the one medicine found by scanning its bar code.</summary>
        StorageManageFrm OpenWith(string barCode)
        {
            UserLogin.RoleID = 0;
            StorageManageFrm frm = null;
            List<string> messages = WithDialogs(() =>
            {
                frm = new StorageManageFrm();
                frm.Show();
                Pump();
                ((TextBox)Field(frm, "txtBarCode")).Text = barCode;
                Call(frm, "txtBarCode_KeyDown", null, new KeyEventArgs(Keys.Enter));
                Pump();
            }, dialog => dialog.Close());
            Assert.Empty(messages);
            return frm;
        }

        public void Dispose()
        {
            foreach (string barCode in barCodes)
            {
                foreach (string code in new[] { barCode, barCode + "N" })
                {
                    fcd.DeleteMdcRoom(code);
                    fcd.DeleteMdcBatch(code);
                    fcd.DeleteInStorageHisBatch(code, inDate);
                    fcd.DeleteMdcPriceTag(code);
                }
            }
        }

        [Fact]
        public void EditStockItem()
        {
            string barCode = AddMedicine("测试感冒灵");
            StorageManageFrm frm = OpenWith(barCode);
            DataGridView grid = (DataGridView)Field(frm, "dgveStorageManage");
            Assert.Equal(1, grid.Rows.Count);
            Assert.Equal(1, ((DataGridView)Field(frm, "dgvMdcBatch")).Rows.Count);

            List<string> messages = WithDialogs(() => Call(frm, "mnuItemEdit_Click", null, EventArgs.Empty), dialog =>
            {
                Assert.IsType<StorageManageEdit>(dialog);
                ((TextBox)Field(dialog, "txtName")).Text = "测试感冒灵颗粒";
                ((TextBox)Field(dialog, "txtStandards")).Text = "10g*9";
                Call(dialog, "btnSave_Click", null, EventArgs.Empty);
            });
            object shown = grid.Rows[0].Cells["Name"].Value;
            frm.Close();

            Assert.Empty(messages);
            MdcRoomView saved = fcd.GetMdcRoomByCode(barCode);
            Assert.Equal("测试感冒灵颗粒", saved.Name);
            Assert.Equal("10g*9", saved.Standards);
            Assert.Equal("测试感冒灵颗粒", shown);
        }

        [Fact]
        public void ChangeBarCode()
        {
            string barCode = AddMedicine("测试阿莫西林");
            StorageManageFrm frm = OpenWith(barCode);
            List<string> messages = WithDialogs(() => Call(frm, "mnuChangeBarCode_Click", null, EventArgs.Empty), dialog =>
            {
                Assert.Equal(barCode, ((TextBox)Field(dialog, "txtOldBarCode")).Text);
                ((TextBox)Field(dialog, "txtNewBarCode")).Text = barCode + "N";
                Call(dialog, "btnEdit_Click", null, EventArgs.Empty);
            });
            frm.Close();

            Assert.Equal(new[] { "变更成功！" }, messages);
            Assert.False(fcd.IsMdcRoomExistBarCode(barCode));
            Assert.Equal("测试阿莫西林", fcd.GetMdcRoomByCode(barCode + "N").Name);
            Assert.Equal(1, fcd.GetMdcBatch(barCode + "N").Rows.Count);
        }

        [Fact]
        public void ChangeBarCodeRefusesSplitCode()
        {
            string barCode = AddMedicine("测试布洛芬");
            StorageManageFrm frm = OpenWith(barCode);
            string error = null;
            WithDialogs(() => Call(frm, "mnuChangeBarCode_Click", null, EventArgs.Empty), dialog =>
            {
                TextBox newBarCode = (TextBox)Field(dialog, "txtNewBarCode");
                newBarCode.Text = barCode + "*";
                Call(dialog, "btnEdit_Click", null, EventArgs.Empty);
                error = ((ErrorProvider)Field(dialog, "error")).GetError(newBarCode);
                dialog.Close();
            });
            frm.Close();

            Assert.Equal("不能变更为拆零药品，即不能带有“*”！", error);
            Assert.True(fcd.IsMdcRoomExistBarCode(barCode));
        }

        [Fact]
        public void BatchEditKeepsTheBatchPriceType()
        {
            string barCode = AddMedicine("测试板蓝根");
            SQLHelper.ExecuteNonQuery(CommandType.Text, "insert into BaseInfo(MdsType,NodeType,Code,Name) values('C','JG','TSM002','会员价')");
            SQLHelper.ExecuteNonQuery(CommandType.Text, "update MdcBatch set PriceCode='TSM002' where BarCode=@BarCode", new SqlParameter("@BarCode", barCode));
            try
            {
                StorageManageFrm frm = OpenWith(barCode);
                List<string> messages = WithDialogs(() => Call(frm, "dgvMdcBatch_CellDoubleClick", null, null),
                    dialog => Call(dialog, "btnSave_Click", null, EventArgs.Empty));
                frm.Close();
                Assert.Empty(messages);
                Assert.Equal("TSM002", SQLHelper.ExecuteDataTable("select PriceCode from MdcBatch where BarCode=@BarCode", new SqlParameter("@BarCode", barCode)).Rows[0][0]);
            }
            finally { SQLHelper.ExecuteNonQuery(CommandType.Text, "delete from BaseInfo where Code='TSM002'"); }
        }

        [Fact]
        public void CodeSearchWithNoMatchOffersANewMedicine()
        {
            StorageManageFrm frm = OpenWith("TSMNONE");
            ((TextBox)Field(frm, "txtChsCode")).Text = "TSMNONE";
            Form shown = null;
            List<string> messages = WithDialogs(() => Call(frm, "txtChsCode_KeyDown", null, new KeyEventArgs(Keys.Return)),
                dialog => { shown = dialog; dialog.Close(); });
            frm.Close();
            Assert.Empty(messages);
            Assert.IsType<StorageManageEdit>(shown);
        }

        [Fact]
        public void InChsStorageGridShowsTheNameThird()
        {
            StorageManageFrm frm = OpenWith("TSMNONE");
            int nameIndex = ((DataGridView)Field(frm, "dgveInChsStorage")).Columns["Name"].DisplayIndex;
            frm.Close();
            Assert.Equal(2, nameIndex);
        }

        [Fact]
        public void TrackBatch()
        {
            string barCode = AddMedicine("测试维生素C");
            StorageManageFrm frm = OpenWith(barCode);
            string name = null, batchNumber = null;
            WithDialogs(() => Call(frm, "btnTrackBatch_Click", null, EventArgs.Empty), dialog =>
            {
                Assert.IsType<TrackBatch>(dialog);
                name = ((TextBox)Field(dialog, "txtName")).Text;
                batchNumber = ((TextBox)Field(dialog, "txtBatchNumber")).Text;
                dialog.Close();
            });
            frm.Close();

            Assert.Equal("测试维生素C", name);
            Assert.Equal("B2026", batchNumber);
        }

        [Fact]
        public void ExportStockListToCsvAndExcel()
        {
            string barCode = AddMedicine("测试板蓝根");
            StorageManageFrm frm = OpenWith(barCode);
            DataGridExtend grid = (DataGridExtend)Field(frm, "dgveStorageManage");
            // What btnExcel_Click does once the save dialog has given a file name.
            DataTable table = (DataTable)Call(frm, "ToStorageManageExcel");
            string csv = Path.GetTempFileName() + ".csv", xls = Path.GetTempFileName() + ".xls";
            grid.ToCSV(table, csv, frm);
            grid.ToExcel(table, xls, frm);
            frm.Close();

            string text = File.ReadAllText(csv);
            Assert.StartsWith("分类,条形码,名称", text.TrimStart('\uFEFF'));
            Assert.Contains(barCode + ",测试板蓝根,国药准字H0001,10mg*24", text);
            DataTable read = new DataGridExtend().ExecleDs(xls);
            Assert.Contains(read.Rows.Cast<DataRow>(), r => r["条形码"].ToString() == barCode && r["当前库存"].ToString() == "20");
            File.Delete(csv);
            File.Delete(xls);
        }
        [Fact]
        public void RoleRightsShapeTheScreen()
        {
            // A role with only 西药查看 and 西药修改 (X1101, X1103): no Chinese page, no delete, no export.
            const int roleID = 9101;
            CalmeVik.BRIMETEC.BLL.RolePermissionBLL rights = new CalmeVik.BRIMETEC.BLL.RolePermissionBLL();
            rights.Delete(roleID);
            foreach (string code in new[] { "X1101", "X1103" })
            {
                RolePermission right = new RolePermission();
                right.RoleID = roleID;
                right.Code = code;
                rights.Insert(right);
            }
            try
            {
                string barCode = AddMedicine("测试甘草片");
                UserLogin.RoleID = roleID;
                StorageManageFrm frm = new StorageManageFrm();
                frm.Show();
                Pump();
                TabControl tabs = (TabControl)Field(frm, "tbcMedicine");
                DataGridView grid = (DataGridView)Field(frm, "dgveStorageManage");
                bool chsPage = tabs.TabPages.Contains((TabPage)Field(frm, "tabChsMdcPage"));
                bool mdcPage = tabs.TabPages.Contains((TabPage)Field(frm, "tabMdcPage"));
                bool edit = grid.Columns["Edit"].Visible, delete = grid.Columns["Delete"].Visible;
                bool excel = ((Button)Field(frm, "btnExcel")).Enabled;
                frm.Close();

                Assert.True(mdcPage);
                Assert.False(chsPage);
                Assert.True(edit);
                Assert.False(delete);
                Assert.False(excel);
            }
            finally
            {
                rights.Delete(roleID);
                UserLogin.RoleID = 0;
            }
        }

        [Fact]
        public void PriceTagsSavedAndPrinted()
        {
            string barCode = AddMedicine("测试复方丹参片");
            StorageManageFrm frm = OpenWith(barCode);
            int shown = 0;
            DataTable printed = null;
            List<string> messages = WithDialogs(() => Call(frm, "btnPriceTag_Click", null, EventArgs.Empty), dialog =>
            {
                Assert.IsType<PriceTagFrm>(dialog);
                ((RadioButton)Field(dialog, "rdoBarCode")).Checked = true;
                ((TextBox)Field(dialog, "txtBarCode")).Text = barCode;
                Call(dialog, "btnFind_Click", null, EventArgs.Empty);
                foreach (DataGridViewRow row in ((DataGridView)Field(dialog, "dgvMdcPriceInfo")).Rows) row.Cells["IsAdd"].Value = true;
                Call(dialog, "tsbAddPrice_Click", null, EventArgs.Empty);
                shown = ((DataGridView)Field(dialog, "dgvMdcPriceTag")).Rows.Cast<DataGridViewRow>().Count(r => barCode.Equals(r.Cells["BarCode"].Value));
                string title = ((ToolStripTextBox)Field(dialog, "tsxtTitle")).Text;
                Call(dialog, "btnPrint_Click", null, EventArgs.Empty);
                Form report = Application.OpenForms.Cast<Form>().Last(f => f.Text == title);
                printed = (DataTable)((DataGridView)report.Controls.Find("dgvReport", true)[0]).DataSource;
                report.Close();
                dialog.Close();
            });
            frm.Close();

            Assert.Empty(messages);
            Assert.Equal(1, shown);
            DataRow tag = fcd.GetMdcPriceTag(barCode).Rows[0];
            Assert.Equal("测试复方丹参片", tag["Name"]);
            Assert.Equal(5.0, Convert.ToDouble(tag["OutPrice"]));
            Assert.Contains(printed.Rows.Cast<DataRow>(), r => barCode.Equals(r["BarCode"]) && Convert.ToDouble(r["OutPrice"]) == 5.0);
        }
    }
}
