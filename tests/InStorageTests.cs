using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using CalmeVik.BRIMETEC.BLL;
using CalmeVik.BRIMETEC.DAL;
using CalmeVik.BRIMETEC.Facade;
using CalmeVik.BRIMETEC.Model;
using CalmeVik.BRIMETEC.Windows.CheckStorage;
using CalmeVik.BRIMETEC.Windows.Find;
using CalmeVik.BRIMETEC.Windows.OutStorage;
using Xunit;

namespace BRIMETEC.Tests
{
    /// <summary>Stock-out, stock check and find on a stock item (the SQL Server stand-in must be up).</summary>
    public class InStorageTests
    {
        internal static T Field<T>(object form, string name)
        {
            Type t = form.GetType();
            while (t.GetField(name, BindingFlags.NonPublic | BindingFlags.Instance) == null) t = t.BaseType;
            return (T)t.GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        internal static void Call(object form, string method, params object[] args)
        {
            Type t = form.GetType();
            while (t.GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance) == null) t = t.BaseType;
            t.GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, args.Length == 0 ? new object[] { null, EventArgs.Empty } : args);
        }

        /// <summary>
        /// Runs the action; every modal form it opens is handed to handle, a message box is answered
        /// Yes (YesNo) or OK and its text kept.
        /// </summary>
        internal static List<string> Modal(Action action, Action<Form> handle)
        {
            List<string> texts = new List<string>();
            HashSet<Form> seen = new HashSet<Form>();
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 200;
            timer.Tick += delegate
            {
                List<Form> forms = new List<Form>();
                foreach (Form form in Application.OpenForms) if (form.Modal && !seen.Contains(form)) forms.Add(form);
                foreach (Form form in forms)
                {
                    seen.Add(form);
                    FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    if (text == null) { handle(form); continue; }
                    string message = (string)text.GetValue(form);
                    texts.Add(message);
                    form.DialogResult = message.StartsWith("是否新增") ? DialogResult.Yes : DialogResult.OK;
                }
            };
            timer.Start();
            try { action(); }
            finally { timer.Dispose(); }
            return texts;
        }

        internal static void Admin()
        {
            UserLogin.UserID = 0;
            UserLogin.RoleID = 0;
            UserLogin.UserName = "Admin";
        }

        /// <summary>A stock item with one batch of 10 (in price 2, out price 3) and its receipt record.</summary>
        static string NewStock(out DateTime inDate)
        {
            string barCode = "T" + DateTime.Now.ToString("MMddHHmmssfff");
            inDate = DateTime.Now.Date.AddHours(9);
            InStorageFCD fcd = new InStorageFCD();
            InStorageView view = new InStorageView();
            view.BarCode = barCode;
            view.Name = "测试药" + barCode;
            view.ChsCode = "CSY";
            view.TypeCode = "000000";
            view.Count = 10;
            view.Price = 2;
            view.BatchNumber = "B1";
            view.ProductionDate = view.EffectiveDate = view.InDate = new DateTime(1753, 1, 1);
            view.InStorageID = "";
            fcd.InsertMdcRoom(fcd.ToMdcRoom(view));
            MdcBatch batch = fcd.ToMdcBatch(view);
            batch.InStorageDate = inDate;
            batch.OutPrice = 3;
            fcd.IntertMdcBatch(batch);
            InStorageHistory history = fcd.ToInStorageHistory(view);
            history.InStorageDate = inDate;
            fcd.InsertInStorageHistory(history);
            return barCode;
        }

        static int Stock(string barCode)
        {
            int count = 0;
            foreach (DataRow row in new MdcBatchDAL().GetOutSellGetMdcBatch(barCode).Rows) count += Convert.ToInt32(row["Count"]);
            return count;
        }

        [Fact]
        public void StockOutTakesTheCountFromTheBatchAsAnOutVoucher()
        {
            Admin();
            DateTime inDate;
            string barCode = NewStock(out inDate);
            List<int> progress = new List<int>();
            OutStorageFrm form = new OutStorageFrm(true, barCode, inDate, "报损", new MdcRoomPermission(true));
            form.Completed += new OutStorageFrm.CompleteHandler(progress.Add);
            form.Show();
            Field<TextBox>(form, "txtCount").Text = "11";
            Call(form, "btnOK_Click");
            Assert.Equal(10, Stock(barCode));
            Field<TextBox>(form, "txtCount").Text = "3";
            Call(form, "btnOK_Click");
            Assert.Equal(DialogResult.OK, form.DialogResult);
            Assert.Equal(100, progress[progress.Count - 1]);
            Assert.Equal(7, Stock(barCode));
            Field<TextBox>(form, "txtCount").Text = "8";
            Call(form, "btnOK_Click");
            Assert.Equal(7, Stock(barCode));
            DataTable outs = new StorageManageFCD().GetOutRetail(barCode, inDate);
            Assert.Equal(1, outs.Rows.Count);
            Assert.StartsWith("CX", outs.Rows[0]["ConsumptionID"].ToString());
            Assert.Equal("报损", outs.Rows[0]["OutStorageName"].ToString());
            form.Dispose();
        }

        [Fact]
        public void StockCheckSetsTheBatchToTheCountedNumber()
        {
            Admin();
            DateTime inDate;
            string barCode = NewStock(out inDate);
            CheckOutStorageFrm form = new CheckOutStorageFrm(barCode);
            form.Show();
            DataTable batches = (DataTable)Field<DataGridView>(form, "dgvBatch").DataSource;
            batches.Rows[0]["RealCount"] = "8";
            Call(form, "btnOK_Click");
            Assert.Equal(DialogResult.OK, form.DialogResult);
            Assert.Equal(8, Stock(barCode));
            DataTable checks = new StorageManageFCD().GetCheckRetail(barCode, inDate);
            Assert.Equal(1, checks.Rows.Count);
            Assert.Equal(-2, Convert.ToInt32(checks.Rows[0]["CheckCount"]));
            form.Dispose();
        }

        [Fact]
        public void FindShowsTheReceiptsOfTheKeyAndHidesInPricesWithoutTheRight()
        {
            Admin();
            DateTime inDate;
            string barCode = NewStock(out inDate);
            MdcRoomPermission permission = new MdcRoomPermission(true);
            permission.ViewInPrice = false;
            List<int> progress = new List<int>();
            FindInStorageFrm form = new FindInStorageFrm(true, permission);
            form.Completed += new FindInStorageFrm.CompleteHandler(progress.Add);
            form.Show();
            Field<TextBox>(form, "txtKey").Text = barCode;
            Call(form, "btnFind_Click");
            DataGridView grid = Field<DataGridView>(form, "dgvFind");
            Assert.Equal(1, grid.Rows.Count);
            Assert.Equal(barCode, grid.Rows[0].Cells["BarCode"].Value.ToString());
            Assert.False(grid.Columns["Price"].Visible);
            Assert.Equal(new[] { 0, 50, 100 }, progress.ToArray());
            form.Dispose();
        }
    }
}
