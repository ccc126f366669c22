using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using CalmeVik.BRIMETEC.BLL;
using CalmeVik.BRIMETEC.DAL;
using CalmeVik.BRIMETEC.DBUtility;
using CalmeVik.BRIMETEC.Facade;
using CalmeVik.BRIMETEC.Model;
using Xunit;

namespace BRIMETEC.Tests
{
    /// <summary>
    /// Rows for the data tests, made through the project's own code on the shared database (the SQL Server stand-in).
    /// Every test makes its own rows under unique codes.
    /// </summary>
    static class Data
    {
        static int n;

        public static string Unique()
        {
            return DateTime.Now.ToString("MMddHHmmss") + (++n).ToString("000");
        }

        /// <summary>A receipt line of a new medicine whose unit and category are made through BaseInfoFCD as the import does.</summary>
        public static InStorageView Receipt(string barCode, int count, float price)
        {
            BaseInfoFCD baseInfo = new BaseInfoFCD();
            InStorageView view = new InStorageView();
            view.BarCode = barCode;
            view.Name = "测试药" + barCode;
            view.ChsCode = "CSY";
            view.TypeCode = baseInfo.GetDictionaryCode('X', "FL", "类别" + barCode);
            view.UnitCode = baseInfo.GetDictionaryCode('X', "DW", "盒" + barCode);
            view.Count = count;
            view.Price = price;
            view.BatchNumber = "B" + barCode;
            view.ProductionDate = view.EffectiveDate = view.InDate = new DateTime(1753, 1, 1);
            view.InStorageID = "R" + barCode;
            view.Location = "A1";
            return view;
        }

        /// <summary>Posts one receipt line as InStorageFrm.InStorage(InStorageView) does (no repeat on the day).</summary>
        public static void StockIn(InStorageView view, DateTime inDate)
        {
            InStorageFCD fcd = new InStorageFCD();
            MdcRoom mdcRoom = fcd.ToMdcRoom(view);
            MdcBatch mdcBatch = fcd.ToMdcBatch(view);
            InStorageHistory history = fcd.ToInStorageHistory(view);
            mdcBatch.InStorageDate = history.InStorageDate = inDate;
            Assert.False(fcd.IsInStoreHistory(history.BarCode, history.InStorageDate));
            if (fcd.IsMdcRoomExistBarCode(mdcRoom.BarCode))
            {
                Assert.True(fcd.UpdateMdcRoomInfo(mdcRoom) > 0);
                Assert.True(fcd.IntertMdcBatch(mdcBatch) > 0);
                fcd.InStorageDeleteMdcBatch(mdcRoom.BarCode);
            }
            else
            {
                Assert.True(fcd.InsertMdcRoom(mdcRoom) > 0);
                Assert.True(fcd.IntertMdcBatch(mdcBatch) > 0);
            }
            fcd.InsertInStorageHistory(history);
            fcd.DeleteInStorage(mdcRoom.BarCode, mdcRoom.Name, view.InStorageID, mdcBatch.BatchNumber);
        }

        /// <summary>A priced medicine in stock: received, then its batch priced as the storage screen does.</summary>
        public static string Stocked(int count, float inPrice, float outPrice, DateTime inDate)
        {
            string barCode = "69" + Unique();
            StockIn(Receipt(barCode, count, inPrice), inDate);
            StorageManageFCD storage = new StorageManageFCD();
            MdcBatch batch = storage.GetMdcBatch(barCode, inDate);
            batch.OutPrice = outPrice;
            batch.PriceCode = "000001";
            Assert.Equal(1, storage.UpdateMdcBatch(batch));
            return barCode;
        }

        public static int Stock(string barCode)
        {
            return Convert.ToInt32(new SellMedicineFCD().GetSell(barCode).Rows[0]["Count"]);
        }

        /// <summary>Sells count of the medicine as the POS's checkout does: consumption, SellOut over the sale grid, pay way.</summary>
        public static string Sell(string barCode, int count)
        {
            UserLogin.UserID = 0;
            UserLogin.UserName = "Admin";
            SellMedicineFCD fcd = new SellMedicineFCD();
            DataRow row = fcd.GetSell(barCode).Rows[0];
            string id = fcd.GetNewMdcConsumptionID();
            float sum = count * Convert.ToSingle(row["OutPrice"]);

            Consumption consumption = new Consumption();
            consumption.ID = id;
            consumption.Amount = 1;
            consumption.Cost = count * Convert.ToSingle(row["InPrice"]);
            consumption.RealPay = sum;
            consumption.PayDate = DateTime.Now.Date;
            consumption.Worker = UserLogin.UserName;
            Assert.Equal(1, fcd.InsertConsumption(consumption));

            DataGridView grid = new DataGridView();
            foreach (string name in new[] { "ID", "BarCode", "SellCount", "OutPrice", "InPrice", "Discount", "UnitCode", "InStorageDate", "PriceCode" })
                grid.Columns.Add(name, name);
            grid.Rows.Add(1, barCode, count, row["OutPrice"], row["InPrice"], 100, row["UnitCode"], row["InStorageDate"], row["PriceCode"]);
            fcd.SellOut(grid, id);
            fcd.SaveConsmPayWay(id, sum, "000001");
            return id;
        }
    }

    /// <summary>SQLHelper as the DAL classes call it.</summary>
    public class SQLHelperTests
    {
        [Fact]
        public void InsertCountsItsRowAndParameterisedSelectFindsIt()
        {
            string identity = "T" + Data.Unique();
            MemberCard card = new MemberCard();
            card.Id = identity; card.IdentityCard = identity; card.Name = "张三";
            card.Birthday = card.LoginDate = card.StateChangeDate = DateTime.Now.Date;
            card.IsEffective = true; card.Discount = 100; card.CardState = "0";
            MemberCardDAL dal = new MemberCardDAL();

            Assert.Equal(1, dal.Insert(card));
            Assert.Equal("张三", dal.GetMemberCardByIdentity(identity).Rows[0]["Name"]);
            Assert.Equal(0, dal.GetMemberCardByIdentity(identity + "' or '1'='1").Rows.Count);
        }

        [Fact]
        public void BadStatementRaisesSqlException()
        {
            Assert.Throws<SqlException>(() => new MemberCardFCD().GetMemberCard("NoSuchColumn=1"));
        }

        [Fact]
        public void ReportProcedureSumsSalesInDateRange()
        {
            string barCode = Data.Stocked(10, 2f, 5f, DateTime.Now.AddDays(-1));
            Data.Sell(barCode, 3);
            string typeCode = new StorageManageFCD().GetMdcRoomByCode(barCode).TypeCode;

            // as the statistical reports' MdcSellTypeReport calls it
            SqlParameter start = new SqlParameter("@StartDate", SqlDbType.DateTime) { Value = DateTime.Now.Date.AddDays(-1).ToString("yyyy年MM月dd日") };
            SqlParameter end = new SqlParameter("@EndDate", SqlDbType.DateTime) { Value = DateTime.Now.Date.ToString("yyyy年MM月dd日") };
            SqlParameter type = new SqlParameter("@TypeCode", SqlDbType.VarChar, 8) { Value = typeCode };
            SqlParameter isOut = new SqlParameter("@IsContanOut", SqlDbType.Bit) { Value = false };
            DataTable dt = SQLHelper.ExecuteDataTable("MdcSellTypeSumReport", true, start, end, type, isOut);

            Assert.Equal(1, dt.Rows.Count);
            Assert.Equal("盒" + barCode, dt.Rows[0]["Unit"]);
            Assert.Equal(3, Convert.ToInt32(dt.Rows[0]["SumCount"]));
            Assert.Equal(15.0, Convert.ToDouble(dt.Rows[0]["RealPay"]), 3);
            Assert.Equal(9.0, Convert.ToDouble(dt.Rows[0]["InCome"]), 3);

            start.Value = DateTime.Now.Date.AddDays(1).ToString("yyyy年MM月dd日");
            end.Value = DateTime.Now.Date.AddDays(2).ToString("yyyy年MM月dd日");
            Assert.Equal(0, SQLHelper.ExecuteDataTable("MdcSellTypeSumReport", true, start, end, type, isOut).Rows.Count);
        }
    }

    public class BaseInfoFCDTests
    {
        [Fact]
        public void DictionaryCodeIsMadeOnceAndItsNameJoinsTheStockLookup()
        {
            BaseInfoFCD fcd = new BaseInfoFCD();
            string name = "瓶" + Data.Unique();
            string code = fcd.GetDictionaryCode('X', "DW", name);
            Assert.Equal(6, code.Length);
            Assert.Equal(code, fcd.GetDictionaryCode('X', "DW", name));

            InStorageView view = Data.Receipt("69" + Data.Unique(), 1, 1f);
            view.UnitCode = code;
            Data.StockIn(view, DateTime.Now);
            MdcRoomView room = new StorageManageFCD().GetMdcRoomByCode(view.BarCode);
            Assert.Equal(name, room.Unit);
            Assert.Equal("类别" + view.BarCode, room.Type);
        }
    }

    public class InStorageFCDTests
    {
        [Fact]
        public void StockInAddsTheMedicineAndRaisesBatchCount()
        {
            InStorageFCD fcd = new InStorageFCD();
            InStorageView view = Data.Receipt("69" + Data.Unique(), 10, 2.5f);
            Assert.Equal(1, fcd.InsertInStorage(view));
            Assert.Equal(1, fcd.GetInStorage(view.InStorageID).Rows.Count);

            DateTime first = DateTime.Now.Date.AddDays(-2);
            Data.StockIn(view, first);
            Assert.Equal(view.Name, fcd.GetMdcRoomView(view.BarCode).Name);
            Assert.Equal(10, fcd.GetMdcBatchView(view.BarCode).Count);
            Assert.True(fcd.IsInStoreHistory(view.BarCode, first));
            Assert.Equal(0, fcd.GetInStorage(view.InStorageID).Rows.Count);

            view.Count = 5;
            Data.StockIn(view, first.AddDays(1));
            Assert.Equal(15, fcd.GetMdcBatchView(view.BarCode).Count);
            Assert.Equal(15, Data.Stock(view.BarCode));
            Assert.Equal(2, new StorageManageFCD().GetMdcBatch(view.BarCode).Rows.Count);
        }
    }

    public class SellMedicineFCDTests
    {
        [Fact]
        public void SaleLowersStockAndRecordsRetail()
        {
            string barCode = Data.Stocked(10, 2f, 5f, DateTime.Now.AddDays(-1));
            string id = Data.Sell(barCode, 3);

            Assert.Equal(7, Data.Stock(barCode));
            DataTable retail = new SellMedicineFCD().GetRetailList(id);
            Assert.Equal(1, retail.Rows.Count);
            Assert.Equal(3, Convert.ToInt32(retail.Rows[0]["Count"]));
        }

        [Fact]
        public void SaleBeyondTheFirstBatchTakesTheNext()
        {
            DateTime first = DateTime.Now.AddDays(-3);
            string barCode = Data.Stocked(2, 2f, 5f, first);
            InStorageView more = Data.Receipt(barCode, 4, 3f);
            Data.StockIn(more, first.AddDays(1));

            Data.Sell(barCode, 5);
            StorageManageFCD storage = new StorageManageFCD();
            Assert.Equal(0, storage.GetMdcBatch(barCode, first).Count);
            Assert.Equal(1, storage.GetMdcBatch(barCode, first.AddDays(1)).Count);
        }
    }

    public class ReturnedMedicineFCDTests
    {
        [Fact]
        public void ReturnRestoresStock()
        {
            string barCode = Data.Stocked(10, 2f, 5f, DateTime.Now.AddDays(-1));
            string id = Data.Sell(barCode, 4);

            // the sale's fee line as the POS writes it, then the whole ticket returned
            SellMedicineFCD fcd = new SellMedicineFCD();
            string feesID = "M" + Data.Unique();
            RetailFees fees = new RetailFees { Count = 1, Discount = 100, FeesID = feesID, ItemID = id, PayDate = DateTime.Now.Date, Price = 20, PayWayCode = "000001" };
            Assert.Equal(1, fcd.InsertRetailFees(fees));
            Assert.True(YB_CardInterface.ReturnItemAll(feesID) > 0);

            Assert.Equal(10, Data.Stock(barCode));
            Assert.Equal(0, Convert.ToInt32(new SellMedicineFCD().GetRetailList(id).Rows[0]["Count"]));
        }
    }

    public class MemberCardFCDTests
    {
        [Fact]
        public void TopUpRaisesBalanceAndIsListed()
        {
            string identity = "T" + Data.Unique();
            MemberCard card = new MemberCard();
            card.Id = identity; card.IdentityCard = identity; card.Name = "李四";
            card.Birthday = card.LoginDate = card.StateChangeDate = DateTime.Now.Date;
            card.IsEffective = true; card.Cash = 20; card.Discount = 100; card.CardState = "0";
            new MemberCardBLL().Insert(card);

            // the card keeps the money: balance written, the fill recorded (as BaseCommon's ReturnedFeesItemFrm does)
            ReturnedMedicineFCD returned = new ReturnedMedicineFCD();
            returned.UpdateMemberCard(identity, identity, 20 + 50, 0);
            MemberFillCash fill = new MemberFillCash { CardID = identity, IdentityCard = identity, Cash = 50, Surplus = 20, Date = DateTime.Now.Date, Worker = "H0" };
            Assert.Equal(1, returned.MemberCardFillCash(fill));

            MemberCardFCD fcd = new MemberCardFCD();
            Assert.Equal(70f, Convert.ToSingle(fcd.GetMemberCardByIdentity(identity).Rows[0]["Cash"]));
            DataTable fills = fcd.GetMemberFillCashByIdentity(identity);
            Assert.Equal(1, fills.Rows.Count);
            Assert.Equal(50f, Convert.ToSingle(fills.Rows[0]["Cash"]));
            Assert.Equal("Admin", fills.Rows[0]["Worker"]);
        }
    }

    public class SysDispositionFCDTests
    {
        [Fact]
        public void SavedSettingReadsBack()
        {
            int old = SysDispositionFCD.EffectiveDay;
            try
            {
                SysDispositionFCD.Save("EffectiveDay", "45");
                Assert.Equal(45, SysDispositionFCD.EffectiveDay);
                Assert.Equal("45", new SysDispositionDAL().GetSysDisposition("EffectiveDay").Rows[0]["Value"].ToString().Trim());
            }
            finally
            {
                SysDispositionFCD.Save("EffectiveDay", old.ToString());
            }
        }
    }
}
