using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using CalmeVik.BRIMETEC.DBUtility;
using CalmeVik.BRIMETEC.Model;
using CalmeVik.BRIMETEC.StatisticalReport;
using CalmeVik.BRIMETEC.StatisticalReport.Common;
using CalmeVik.BRIMETEC.Windows.Report;
using Xunit;

namespace BRIMETEC.Tests
{
    /// <summary>
    /// Statistical reports opened from the report hub (every one shows; one of each kind: sales, pay ways, stock, unsold) and a
    /// ReportTemplate voucher, on rows seeded here (all keys contain "RPT") and removed afterwards.
    /// </summary>
    public class ReportTests : IDisposable
    {
        static readonly DateTime Day = new DateTime(2031, 3, 5);

        public void Dispose()
        {
            foreach (string sql in new[] {
                "delete from Retail where ConsumptionID like '%RPT%' or BarCode like 'RPT%'", "delete from RetailChs where ConsumptionID like '%RPT%'",
                "delete from ConsumptionPay where ConsumptionID like '%RPT%'", "delete from Consumption where ID like '%RPT%'",
                "delete from MdcBatch where BarCode like 'RPT%'", "delete from MdcRoom where BarCode like 'RPT%'",
                "delete from InStorageHistory where InStorageID like '%RPT%'", "delete from BaseInfo where Code like 'RPT%'",
                "delete from ItemFees where ID like '%RPT%'" })
                SQLHelper.ExecuteNonQuery(CommandType.Text, sql);
            foreach (Form form in Application.OpenForms.Cast<Form>().ToArray()) form.Close();
        }

        static void Exec(string sql, params object[] values)
        {
            SQLHelper.ExecuteNonQuery(CommandType.Text, sql, values.Select((v, i) => new SqlParameter("@p" + i, v)).ToArray());
        }

        static void Sale(string table, string id, string code, int count, double inPrice, double outPrice, double discount, DateTime date)
        {
            Exec("insert into " + table + "(" + (table == "Retail" ? "BarCode" : "ChsMdcID") + ",[Count],InPrice,OutPrice,Discount,ConsumptionID,RetailDate) values(@p0,@p1,@p2,@p3,@p4,@p5,@p6)",
                code, count, inPrice, outPrice, discount, id, date);
        }

        static void Stock(string barCode, int count, DateTime inStorageDate, DateTime effectiveDate)
        {
            Exec("if not exists(select * from MdcRoom where BarCode=@p0) insert into MdcRoom(BarCode,TypeCode,Name,IsUnSell) values(@p0,'000000',@p0,0)", barCode);
            Exec("insert into MdcBatch(BarCode,[Count],InStorageDate,EffectiveDate,ProductionDate) values(@p0,@p1,@p2,@p3,@p2)", barCode, count, inStorageDate, effectiveDate);
        }

        /// <summary>Picks the report in the hub, sets its dates when given, clicks 显示报表 and reads the shown table.</summary>
        static DataTable ShowFromHub(string title, DateTime? start = null, DateTime? end = null)
        {
            ReportHubFrm hub = new ReportHubFrm();
            int progress = -1;
            hub.Completed += delegate (int present) { progress = present; };
            hub.Show();
            TreeView tvReports = (TreeView)hub.Controls.Find("tvReports", true)[0];
            tvReports.SelectedNode = tvReports.Nodes.Cast<TreeNode>().SelectMany(g => g.Nodes.Cast<TreeNode>()).Single(n => n.Text == title);
            if (start != null)
            {
                ((DateTimePicker)hub.Controls.Find("dtpStart", true)[0]).Value = start.Value;
                ((DateTimePicker)hub.Controls.Find("dtpEnd", true)[0]).Value = end.Value;
            }
            ((Button)hub.Controls.Find("btnShow", true)[0]).PerformClick();
            Assert.Equal(100, progress);
            return ShownTable(title);
        }

        static DataTable ShownTable(string title)
        {
            Form report = Application.OpenForms.Cast<Form>().Last(f => f.Text == title);
            return (DataTable)((DataGridView)report.Controls.Find("dgvReport", true)[0]).DataSource;
        }

        [Fact]
        public void DaySellReportSumsSalesPerDayAndKind()
        {
            Sale("Retail", "X31RPT01", "RPTA", 2, 6, 10, 100, Day);
            Sale("Retail", "X31RPT01", "RPTB", 1, 8, 20, 50, Day);
            Sale("Retail", "PX31RPT02", "RPTA", -1, 6, 10, 100, Day);
            Sale("RetailChs", "Z31RPT03", "RPTC", 3, 2, 5, 100, Day.AddDays(1));
            DataTable dt = ShowFromHub("销售统计日报表", Day.AddDays(-4), Day.AddDays(20));
            Assert.Equal(2, dt.Rows.Count);
            Assert.Equal(new object[] { "2031-3-5", "药品", 3.0, 20.0, 30.0 }, Row(dt.Rows[0], "DateName", "MdcType", "SumCount", "Cost", "RealPay"));
            Assert.Equal(new object[] { "2031-3-6", "中药", 3.0, 6.0, 15.0 }, Row(dt.Rows[1], "DateName", "MdcType", "SumCount", "Cost", "RealPay"));
        }

        [Fact]
        public void PayWayReportTotalsEachPayWayLeavingOutStorageOut()
        {
            foreach (object[] pay in new[] { new object[] { "X31RPT01", "000001", 30.0 }, new object[] { "Z31RPT02", "000001", 10.0 },
                new object[] { "Z31RPT02", "000002", 5.0 }, new object[] { "CX31RPT03", "000001", 100.0 } })
            {
                Exec("if not exists(select * from Consumption where ID=@p0) insert into Consumption(ID,PayDate) values(@p0,@p1)", pay[0], Day);
                Exec("insert into ConsumptionPay(ConsumptionID,PayWay,Pay) values(@p0,@p1,@p2)", pay[0], pay[1], pay[2]);
            }
            DataTable dt = ShowFromHub("结算方式统计图报表", Day, Day.AddDays(1));
            Assert.Equal(new[] { "现金:40", "诊疗卡:5" }, dt.Rows.Cast<DataRow>().Select(r => r["Name"] + ":" + Convert.ToDouble(r["Payed"])).ToArray());
        }

        [Fact]
        public void FeesPayWayReportTakesInTheWholeEndDay()
        {
            Exec("insert into ItemFees(ID,PayDate,PayWay,Pay) values('MRPT01',@p0,'000001',12.5)", Day.AddHours(10));
            DataTable dt = ShowFromHub("门诊结算方式统计图报表", Day, Day);
            Assert.Equal(new[] { "现金:12.5" }, dt.Rows.Cast<DataRow>().Select(r => r["Name"] + ":" + Convert.ToDouble(r["Payed"])).ToArray());
        }

        [Fact]
        public void UserPayWayReportShowsTodaysSalesWithItsDefaultDates()
        {
            Exec("insert into Consumption(ID,PayDate,Worker) values('XRPT01',@p0,'RPTW')", DateTime.Now.Date);
            Exec("insert into ConsumptionPay(ConsumptionID,PayWay,Pay) values('XRPT01','000001',38.5)");
            DataTable dt = ShowFromHub("人员结算统计报表");
            Assert.Equal(new[] { "现金:38.5" }, dt.Select("Worker='RPTW'").Select(r => r["Name"] + ":" + Convert.ToDouble(r["Payed"])).ToArray());
        }

        [Fact]
        public void EffectingReportListsBatchesExpiringWithinTheSetDays()
        {
            DateTime today = DateTime.Now.Date;
            Stock("RPTE", 5, today.AddDays(-30), today.AddDays(10));
            Stock("RPTE", 7, today.AddDays(-30), today.AddDays(200));
            Stock("RPTE", 3, today.AddDays(-30), today.AddDays(-1));
            DataTable dt = ShowFromHub("近效期药品表");
            Assert.Equal(new[] { 5 }, dt.Rows.Cast<DataRow>().Where(r => (string)r["BarCode"] == "RPTE").Select(r => Convert.ToInt32(r["Count"])).ToArray());
        }

        [Fact]
        public void UnSelledReportListsStockNotSoldWithinTheSetDays()
        {
            DateTime today = DateTime.Now.Date;
            Stock("RPTU1", 4, today.AddDays(-200), today.AddDays(400));
            Stock("RPTU2", 6, today.AddDays(-200), today.AddDays(400));
            Sale("Retail", "XRPTU1", "RPTU1", 1, 1, 2, 100, today.AddDays(-150));
            Sale("Retail", "XRPTU2", "RPTU2", 1, 1, 2, 100, today.AddDays(-10));
            DataTable dt = ShowFromHub("滞销药品报表");
            DataRow[] rows = dt.Rows.Cast<DataRow>().Where(r => ((string)r["BarCode"]).StartsWith("RPTU")).ToArray();
            Assert.Equal(new object[] { "RPTU1", 4.0 }, Row(rows.Single(), "BarCode", "Count"));
        }

        [Fact]
        public void InStorageReportShowsThePostedVoucherLinesWithoutAProgressListener()
        {
            foreach (object[] line in new[] { new object[] { "RPTI1", 10, 2.5 }, new object[] { "RPTI2", 4, 7.0 } })
                Exec("insert into InStorageHistory(BarCode,Name,[Count],Price,InStorageID,InDate,InStorageDate,ProductionDate,EffectiveDate) values(@p0,@p0,@p1,@p2,'RKX31RPT',@p3,@p3,@p3,@p3)",
                    line[0], line[1], line[2], Day);
            MdcInVouchersView voucher = new MdcInVouchersView { ID = "RKX31RPT", VoucherNo = "RPT-1", VoucherDate = Day, IsIn = true };
            ReportTemplate.InStorageReport(BRIMETEC_PaperSize.A4, voucher);
            DataTable dt = ShownTable("药品入库单");
            Assert.Equal(2, dt.Rows.Count);
            Assert.Equal(53.0, dt.Rows.Cast<DataRow>().Sum(r => Convert.ToDouble(r["Count"]) * Convert.ToDouble(r["Price"])));
        }

        [Fact]
        public void EveryHubReportShowsOnSeededSales()
        {
            // The price-type and out-type panels need a type to pick (their Show reads the selection).
            Exec("insert into BaseInfo(MdsType,NodeType,Code,Name) values('C','JG','RPT002','会员价')");
            Exec("insert into BaseInfo(MdsType,NodeType,Code,Name) values('C','CK','RPT001','报损')");
            DateTime day = DateTime.Now.Date.AddDays(-1);
            Stock("RPTA", 5, day.AddDays(-30), day.AddDays(30));
            Sale("Retail", "XRPT01", "RPTA", 2, 6, 10, 100, day);
            Sale("RetailChs", "ZRPT02", "RPTC", 1, 2, 5, 100, day);
            Exec("insert into Consumption(ID,PayDate,Worker) values('XRPT01',@p0,'Admin')", day);
            Exec("insert into ConsumptionPay(ConsumptionID,PayWay,Pay) values('XRPT01','000001',20)");
            ReportHubFrm hub = new ReportHubFrm();
            hub.Show();
            TreeView tvReports = (TreeView)hub.Controls.Find("tvReports", true)[0];
            TreeNode[] reports = tvReports.Nodes.Cast<TreeNode>().SelectMany(g => g.Nodes.Cast<TreeNode>()).ToArray();
            Assert.Equal(51, reports.Length);
            foreach (TreeNode node in reports)
            {
                tvReports.SelectedNode = node;
                ((ReportBase)node.Tag).Show();
                Assert.NotNull(ShownTable(node.Text));
            }
        }

        static object[] Row(DataRow row, params string[] columns)
        {
            return columns.Select(c => row[c] is string ? row[c] : (object)Convert.ToDouble(row[c])).ToArray();
        }
    }
}
