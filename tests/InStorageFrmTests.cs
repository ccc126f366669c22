using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using CalmeVik.BRIMETEC.DAL;
using CalmeVik.BRIMETEC.Facade;
using CalmeVik.BRIMETEC.Model;
using CalmeVik.BRIMETEC.Windows.BaseCommon;
using CalmeVik.BRIMETEC.Windows.EnterStorage;
using Xunit;

namespace BRIMETEC.Tests
{
    /// <summary>
    /// Receipts (入库单) through InStorageFrm and splitting a stock (the SQL Server stand-in must be up).
    /// </summary>
    public class InStorageFrmTests
    {
        static void Select(ComboBox cbo, string name)
        {
            foreach (object item in cbo.Items) if (((Bind)item).Name == name) cbo.SelectedItem = item;
        }

        /// <summary>A new receipt of the open tab for the test supplier; returns its ID.</summary>
        static string NewVoucher(InStorageFrm form, string supplier)
        {
            InStorageTests.Modal(() => InStorageTests.Call(form, "btnInStorageOder_Click"), dialog =>
            {
                Select(InStorageTests.Field<ComboBox>(dialog, "cboSupplyFactory"), supplier);
                InStorageTests.Call(dialog, "btnOK_Click");
            });
            return InStorageTests.Field<TextBox>(form, "txtId").Text;
        }

        static void Fill(Form dialog, string count, string price, params string[] nameValue)
        {
            for (int i = 0; i < nameValue.Length; i += 2) InStorageTests.Field<TextBox>(dialog, nameValue[i]).Text = nameValue[i + 1];
            InStorageTests.Field<TextBox>(dialog, "txtCount").Text = count;
            InStorageTests.Field<TextBox>(dialog, "txtPrice").Text = price;
        }

        [Fact]
        public void ReceiveWesternMedicineRaisesStockAndPostsTheVoucher()
        {
            InStorageTests.Admin();
            new BaseInfoFCD().GetDictionaryCode('X', "GY", "测试供应商");
            string barCode = "R" + DateTime.Now.ToString("MMddHHmmssfff");
            InStorageFrm form = new InStorageFrm();
            form.Show();
            string id = NewVoucher(form, "测试供应商");
            Assert.Contains("X", id.Substring(1));
            InStorageTests.Modal(() => InStorageTests.Call(form, "mnuItemAdd_Click"), dialog =>
            {
                Fill(dialog, "10", "2.5", "txtBarCode", barCode, "txtName", "测试西药" + barCode, "txtBatchNumber", "P1");
                InStorageTests.Call(dialog, "btnSave_Click");
            });
            Assert.Equal(1, new InStorageFCD().GetInStorage(id).Rows.Count);
            List<string> messages = InStorageTests.Modal(() => InStorageTests.Call(form, "btnInStorage_Click"), dialog => { });
            Assert.StartsWith("是否确定[", Assert.Single(messages));
            Assert.Equal("测试西药" + barCode, new StorageManageFCD().GetMdcRoomByCode(barCode).Name);
            DataTable batches = new MdcBatchDAL().GetOutSellGetMdcBatch(barCode);
            Assert.Equal(1, batches.Rows.Count);
            Assert.Equal(10, Convert.ToInt32(batches.Rows[0]["Count"]));
            Assert.Equal(DateTime.Today, Convert.ToDateTime(batches.Rows[0]["InStorageDate"]));
            Assert.Equal(0, new InStorageFCD().GetInStorage(id).Rows.Count);
            Assert.Equal(1, new InStorageFCD().GetInStorageByID(id).Rows.Count);
            Assert.True(Convert.ToBoolean(new InStorageFCD().GetMdcInVouchers(id).Rows[0]["IsIn"]));
            Assert.Equal("合计金额：25.00元", InStorageTests.Field<Label>(form, "lblSum").Text);
            form.Dispose();
        }

        [Fact]
        public void ReceiveChineseMedicineSavedAndStraightFromTheEditorPostsTheChineseVoucher()
        {
            InStorageTests.Admin();
            new BaseInfoFCD().GetDictionaryCode('Z', "GY", "测试中药供应商");
            string name = "测试中药" + DateTime.Now.ToString("HHmmssfff");
            InStorageFrm form = new InStorageFrm();
            form.Show();
            TabControl tabs = InStorageTests.Field<TabControl>(form, "tbcMedicine");
            tabs.SelectedTab = InStorageTests.Field<TabPage>(form, "tabChsMdcPage");
            string id = NewVoucher(form, "测试中药供应商");
            Assert.DoesNotContain("X", id);
            InStorageTests.Modal(() => InStorageTests.Call(form, "mnuItemAdd_Click"), dialog =>
            {
                Fill(dialog, "300", "0.1", "txtName", name + "A");
                InStorageTests.Call(dialog, "btnSave_Click");
            });
            InStorageTests.Modal(() => InStorageTests.Call(form, "mnuItemAdd_Click"), dialog =>
            {
                Fill(dialog, "500", "0.2", "txtName", name);
                InStorageTests.Call(dialog, "btnInStorage_Click");
            });
            InStorageTests.Modal(() => InStorageTests.Call(form, "btnInStorage_Click"), dialog => { });

            DataTable history = new InStorageFCD().GetInChsStorageByID(id);
            Assert.Equal(2, history.Rows.Count);
            foreach (DataRow row in history.Rows)
                Assert.Equal(row["Name"].ToString(), new StorageManageFCD().GetMdcChsRoomByCode(row["ChsMdcID"].ToString()).Name);
            string chsMdcID = history.Select("Name='" + name + "'")[0]["ChsMdcID"].ToString();
            Assert.Equal(8, chsMdcID.Length);
            Assert.Equal(500, Convert.ToInt32(new MdcChsBatchDAL().GetOutSellGetMdcChsBatch(chsMdcID).Rows[0]["Count"]));
            Assert.True(Convert.ToBoolean(new InStorageFCD().GetMdcInVouchers(id).Rows[0]["IsIn"]));
            form.Dispose();
        }

        [Fact]
        public void SplittingPacksMovesThemIntoTheStarItemOfTheSameBatch()
        {
            InStorageTests.Admin();
            string barCode = "S" + DateTime.Now.ToString("MMddHHmmssfff");
            DateTime inDate = DateTime.Now.Date.AddHours(9);
            InStorageFCD fcd = new InStorageFCD();
            InStorageView view = new InStorageView();
            view.BarCode = barCode;
            view.Name = "测试拆零" + barCode;
            view.TypeCode = "000000";
            view.Count = 5;
            view.Price = 10;
            view.ProductionDate = view.EffectiveDate = view.InDate = new DateTime(1753, 1, 1);
            fcd.InsertMdcRoom(fcd.ToMdcRoom(view));
            MdcBatch batch = fcd.ToMdcBatch(view);
            batch.InStorageDate = inDate;
            fcd.IntertMdcBatch(batch);
            new BaseInfoFCD().GetDictionaryCode('X', "DW", "片");

            ScrapsMdcFrm form = new ScrapsMdcFrm(barCode, new MdcRoomPermission(true));
            form.Show();
            InStorageTests.Field<TextBox>(form, "txtCount").Text = "2";
            InStorageTests.Field<TextBox>(form, "txtFractionBase").Text = "10";
            InStorageTests.Field<TextBox>(form, "txtOutPrice").Text = "1.5";
            Select(InStorageTests.Field<ComboBox>(form, "cboUnit"), "片");
            InStorageTests.Call(form, "btnOK_Click");

            MdcBatchDAL mdcBatchDAL = new MdcBatchDAL();
            Assert.Equal(3, Convert.ToInt32(mdcBatchDAL.GetOutSellGetMdcBatch(barCode).Rows[0]["Count"]));
            DataTable pieces = mdcBatchDAL.GetOutSellGetMdcBatch(barCode + "*");
            Assert.Equal(20, Convert.ToInt32(pieces.Rows[0]["Count"]));
            Assert.Equal(inDate, Convert.ToDateTime(pieces.Rows[0]["InStorageDate"]));
            Assert.Equal(1f, Convert.ToSingle(pieces.Rows[0]["InPrice"]));
            Assert.Equal("测试拆零" + barCode, new StorageManageFCD().GetMdcRoomByCode(barCode + "*").Name);
            form.Dispose();
        }
    }
}
