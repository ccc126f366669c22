using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Reflection;
using System.Windows.Forms;
using CalmeVik.BRIMETEC.Common;
using CalmeVik.BRIMETEC.Facade;
using CalmeVik.BRIMETEC.Windows.POS;
using Xunit;

namespace BRIMETEC.Tests
{
    /// <summary>
    /// The point of sale (Windows.POS's SellMedicine) against the database stand-in, as its menus and keys drive it.
    /// </summary>
    public class PosTests : IDisposable
    {
        private const string W1 = "POS-W1", W2 = "POS-W2", H1 = "POSH1", CARD = "银行卡";
        private SellMedicine form;
        private List<string> messages = new List<string>();
        private Timer closer = new Timer();
        private object settings;

        public PosTests()
        {
            UserLogin.UserID = 0;
            UserLogin.UserName = "Admin";
            UserLogin.RoleID = 0;
            UserLogin.RoleName = "系统管理员";
            Exec("DELETE FROM MdcRoom WHERE BarCode LIKE 'POS-%'; DELETE FROM MdcBatch WHERE BarCode LIKE 'POS-%';" +
                 "DELETE FROM MdcChsRoom WHERE ID LIKE 'POSH%'; DELETE FROM MdcChsBatch WHERE ID LIKE 'POSH%'");
            foreach (string barCode in new string[] { W1, W2 })
            {
                Exec("INSERT INTO MdcRoom(BarCode,TypeCode,ChsCode,Name,UnitCode,Standards,ProductionFactoryCode,MinStorage,MaxStorage,IsFraction,IsDiscount,IsUnSell,FractionBase,Discount,MedicalInsuranceID) " +
                     "VALUES(@ID,'','TEST',@Name,'','10片','',0,100,0,0,0,0,100,'')", barCode, "测试西药" + barCode);
                Exec("INSERT INTO MdcBatch(BarCode,[Count],InCount,SupplyFactoryCode,BatchNumber,ProductionDate,EffectiveDate,InPrice,PriceCode,OutPrice,InStorageDate,Location) " +
                     "VALUES(@ID,50,50,'','B1','2026-01-01','2028-01-01',5,'',12.5,'2026-02-01','')", barCode, null);
            }
            Exec("INSERT INTO MdcChsRoom(ID,TypeCode,ChsCode,Name,UnitCode,Standards,ProductionAreaCode,MinStorage,MaxStorage,IsFraction,IsDiscount,IsUnSell,ProductionFactoryCode,FractionBase,Discount,MedicalInsuranceID) " +
                 "VALUES(@ID,'','GC',@Name,'','','',0,1000,0,0,0,'',0,100,'')", H1, "测试甘草");
            Exec("INSERT INTO MdcChsBatch(ID,[Count],InCount,SupplyFactoryCode,InPrice,PriceCode,OutPrice,BatchNumber,ProductionDate,EffectiveDate,InStorageDate,Location) " +
                 "VALUES(@ID,500,500,'',0.1,'',0.2,'B1','2026-01-01','2028-01-01','2026-02-01','')", H1, null);
            Exec("DELETE FROM BaseInfo WHERE MdsType='C' AND NodeType='JS' AND Code=@ID", "POS999");
            Exec("INSERT INTO BaseInfo(MdsType,NodeType,Code,Name,ChsCode) VALUES('C','JS',@ID,@Name,'')", "POS999", CARD);
            // the stand-in payment plug-in (stubs/PayStub), listed in the POS settings as the plug-ins to load
            settings = typeof(SellMedicine).Assembly.GetType("CalmeVik.BRIMETEC.Windows.POS.Properties.Settings").GetProperty("Default").GetValue(null);
            settings.GetType().GetProperty("PayDlls").SetValue(settings, System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "PayStub.dll"));
            closer.Interval = 50;
            closer.Tick += delegate
            {
                foreach (Form open in Application.OpenForms)
                {
                    if (open.GetType().Name != "MessageBoxForm" || !open.Visible) continue;
                    foreach (FieldInfo f in open.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance))
                        if (f.FieldType == typeof(string)) messages.Add((string)f.GetValue(open));
                    open.DialogResult = DialogResult.OK;
                    return;
                }
            };
            closer.Start();
            form = new SellMedicine();
            form.Show();
            WaitPaySum();
        }

        /// <summary>
        /// The per-pay-way totals are summed on a background thread after the form shows, a return or a handover.
        /// </summary>
        private void WaitPaySum()
        {
            Label sum = (Label)Field("lblPayChsSum");
            DateTime end = DateTime.Now.AddSeconds(20);
            while (!sum.Text.StartsWith("累计") && DateTime.Now < end) Application.DoEvents();
        }

        public void Dispose()
        {
            Set("nebSum", "0");
            Setting("PayedPrint", false);
            Setting("CashBoxEnable", true);
            form.Close();
            form.Dispose();
            closer.Dispose();
        }

        [Fact]
        public void CashSaleOfTwoWesternAndOneHerbal()
        {
            WhenShown<RegisteredLoginFrm>(frm =>
            {
                Control(frm, "txtName").Text = "POS Patient";
                frm.GetType().GetMethod("btnOK_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(frm, new object[] { null, EventArgs.Empty });
            });
            Call("btnRegisteredLogin_Click", null, EventArgs.Empty);
            Assert.Single(((DataTable)Grid("dgvPatientInfo").DataSource).Select("PatientID='" + Text("lblPatientID") + "'"));
            Scan(W1);
            Scan(W2);
            ScanHerb(H1);
            string mdcID = Text("lblConsumptionID"), chsID = Text("lblChsConsumptionID");
            decimal given = -1;
            // the ticket is printed and the cash drawer (none here) opened after the payment
            Setting("PayedPrint", true);
            Setting("CashBoxEnable", false);
            WhenShown<PayCash>(pay =>
            {
                Assert.Equal(25m + 2m, decimal.Parse(Control(pay, "txtRealPay").Text));
                Control(pay, "txtRealPay").Text = "30";
                given = pay.Givesmall;
                pay.DialogResult = DialogResult.OK;
            });
            Call("mnuPay_Click", null, EventArgs.Empty);
            Assert.Equal(3m, given);
            string ticket = ((CalmeVik.BRIMETEC.Windows.POS.PrintBase.PrintTicketBase)Field("posPrinter")).GetPrintTXT();
            Assert.Contains("实付:30.00", ticket);
            Assert.Contains("找零:3.00", ticket);
            Assert.Equal(49, Scalar("SELECT [Count] FROM MdcBatch WHERE BarCode=@ID", W1));
            Assert.Equal(490, Scalar("SELECT [Count] FROM MdcChsBatch WHERE ID=@ID", H1));
            Assert.Equal(2, Scalar("SELECT COUNT(*) FROM Retail WHERE ConsumptionID=@ID", mdcID));
            Assert.Equal(1, Scalar("SELECT COUNT(*) FROM RetailChs WHERE ConsumptionID=@ID", chsID));
            Assert.Equal(2, Scalar("SELECT COUNT(*) FROM Consumption WHERE ID IN (@ID, @Name)", mdcID, chsID));
            Assert.Equal(0, Grid("dgvSellList").RowCount);
        }

        [Fact]
        public void PayByMemberCard()
        {
            Exec("DELETE FROM MemberCard WHERE ID=@ID", "POSM1");
            Exec("INSERT INTO MemberCard(ID,Name,Sex,Birthday,IdentityCard,Telephone,Mobilephone,Address,IsEffective,Cash,Fraction,Discount,LoginDate,StateChangeDate,Remarks,Worker,CardState) " +
                 "VALUES(@ID,@Name,1,'1980-01-01','POSM1ID','','','',1,100,0,100,'2026-01-01','2026-01-01','','Admin','0')", "POSM1", "测试会员");
            Set("txtID", "POSM1");
            Call("txtID_KeyDown", null, new KeyEventArgs(Keys.Enter));
            Scan(W1);
            Set("cboPayWay", "诊疗卡");
            Call("mnuPay_Click", null, EventArgs.Empty);
            Assert.Equal(875, Scalar("SELECT Cash*10 FROM MemberCard WHERE ID=@ID", "POSM1"));
            Assert.Equal(49, Scalar("SELECT [Count] FROM MdcBatch WHERE BarCode=@ID", W1));
        }

        [Fact]
        public void HoldAndRecallABill()
        {
            Scan(W1);
            Call("mnuDelayPay_Click", null, EventArgs.Empty);
            Assert.Equal(0, Grid("dgvSellList").RowCount);
            Call("mnuDelayPay_Click", null, EventArgs.Empty);
            Assert.Equal(1, Grid("dgvSellList").RowCount);
            Assert.Equal("测试西药" + W1, Grid("dgvSellList").Rows[0].Cells["Name"].Value);
            Assert.Equal("12.50", Text("nebSum"));
            Assert.Equal("tabMdcPage", ((TabControl)Field("tabSellMdc")).SelectedTab.Name);
        }

        [Fact]
        public void ReturnASale()
        {
            Exec("UPDATE MdcBatch SET OutPrice=10 WHERE BarCode=@ID", W2);
            Scan(W1);
            Scan(W2);
            ScanHerb(H1);
            string mdcID = Text("lblConsumptionID"), chsID = Text("lblChsConsumptionID"), feesID = Text("lblFeesID");
            WhenShown<PayCash>(pay => pay.DialogResult = DialogResult.OK);
            Call("mnuPay_Click", null, EventArgs.Empty);
            Assert.Equal(49, Scalar("SELECT [Count] FROM MdcBatch WHERE BarCode=@ID", W1));
            ReturnLine(mdcID, W1);
            Assert.Equal(50, Scalar("SELECT [Count] FROM MdcBatch WHERE BarCode=@ID", W1));
            Assert.Equal(0, Scalar("SELECT [Count] FROM Retail WHERE ConsumptionID=@ID AND BarCode=@Name", mdcID, W1));
            // what stays paid is the other line, in the payment, the bill's fees and the sale's lines
            Assert.Equal(100, Scalar("SELECT Pay*10 FROM ConsumptionPay WHERE ConsumptionID=@ID", mdcID));
            Assert.Equal(100, Scalar("SELECT Price*10 FROM RetailFees WHERE ItemID=@ID", mdcID));
            Assert.Equal(120, Scalar("SELECT Pay*10 FROM ItemFees WHERE ID=@ID", feesID));
            Assert.Equal(1, Scalar("SELECT Amount FROM Consumption WHERE ID=@ID", mdcID));
            ReturnLine(mdcID, W2);
            Assert.Equal(0, Scalar("SELECT Pay*100 FROM ConsumptionPay WHERE ConsumptionID=@ID", mdcID));
            Assert.Equal(0, Scalar("SELECT Amount FROM Consumption WHERE ID=@ID", mdcID));
            // the herb still partly paid keeps the bill's medicine charges, whichever fee row comes first
            ReturnLine(chsID, H1, 5);
            Assert.True(new ReturnedMedicineFCD().GetRetailFeesExistMDC(feesID));
            ReturnLine(chsID, H1, 5);
            Assert.False(new ReturnedMedicineFCD().GetRetailFeesExistMDC(feesID));
        }

        [Fact]
        public void ReturnOfACardSaleGoesBackToTheCard()
        {
            Exec("DELETE FROM MemberCard WHERE ID=@ID", "POSM2");
            Exec("INSERT INTO MemberCard(ID,Name,Sex,Birthday,IdentityCard,Telephone,Mobilephone,Address,IsEffective,Cash,Fraction,Discount,LoginDate,StateChangeDate,Remarks,Worker,CardState) " +
                 "VALUES(@ID,@Name,1,'1980-01-01','POSM2ID','','','',1,100,0,100,'2026-01-01','2026-01-01','','Admin','0')", "POSM2", "测试会员");
            Set("txtID", "POSM2");
            Call("txtID_KeyDown", null, new KeyEventArgs(Keys.Enter));
            Scan(W1);
            Scan(W2);
            string mdcID = Text("lblConsumptionID"), feesID = Text("lblFeesID");
            Set("cboPayWay", "诊疗卡");
            Call("mnuPay_Click", null, EventArgs.Empty);
            Assert.Equal(750, Scalar("SELECT Cash*10 FROM MemberCard WHERE ID=@ID", "POSM2"));
            // the question "back to the card?" is answered yes
            ReturnLine(mdcID, W1);
            Assert.Equal(875, Scalar("SELECT Cash*10 FROM MemberCard WHERE ID=@ID", "POSM2"));
            Assert.Equal(125, Scalar("SELECT Consumption*10 FROM MemberConsumption WHERE ConsumptionID=@ID", feesID));
        }

        /// <summary>
        /// 退药 (F12) of one line of a sale (a Western bar code or a herb's ID), count units of it.
        /// </summary>
        private void ReturnLine(string consumptionID, string line, int count = 1)
        {
            WhenShown<ReturnedMedicineFrm>(frm =>
            {
                frm.Find(consumptionID);
                foreach (DataGridViewRow row in ((DataGridView)Control(frm, "dgvReturn")).Rows)
                    if (row.Cells[consumptionID.Contains("X") ? "BarCode" : "ChsMdcID"].Value.ToString() == line) row.Cells["ReturnCount"].Value = count;
                Assert.Equal(count, frm.Return());
                frm.Close();
            });
            ((Label)Field("lblPayChsSum")).Text = "";
            Call("mnuReturnMdc_Click", null, EventArgs.Empty);
            WaitPaySum();
        }

        [Fact]
        public void PlugInAnsweringUnpaidLeavesTheBillOpen()
        {
            Assert.True(Tool.PayDllList.ContainsKey(CARD));
            Scan(W1);
            string mdcID = Text("lblConsumptionID");
            Set("cboPayWay", CARD);
            Call("mnuPay_Click", null, EventArgs.Empty);
            Assert.Contains("支付平台未连接，未支付。", messages);
            Assert.Equal(1, Grid("dgvSellList").RowCount);
            Assert.Equal(50, Scalar("SELECT [Count] FROM MdcBatch WHERE BarCode=@ID", W1));
            Assert.Equal(0, Scalar("SELECT COUNT(*) FROM Consumption WHERE ID=@ID", mdcID));
        }

        [Fact]
        public void HerbScanWorksAfterAHerbThatFailsToLoad()
        {
            Exec("INSERT INTO MdcChsRoom(ID,ChsCode,Name) VALUES(@ID,'GC',@Name)", "POSH2", "测试无状态甘草");
            Exec("INSERT INTO MdcChsBatch(ID,[Count],OutPrice,InStorageDate) VALUES(@ID,500,0.2,'2026-02-01')", "POSH2");
            ScanHerb("POSH2");
            Assert.NotEmpty(messages);
            ScanHerb(H1);
            Assert.Equal(1, Grid("dgvSellChsList").Rows.Count);
        }

        [Fact]
        public void PrintedTicketCarriesTheSoldLines()
        {
            Scan(W1);
            ScanHerb(H1);
            Call("Print", Call("ToFeesTicket"), null);
            string text = ((CalmeVik.BRIMETEC.Windows.POS.PrintBase.PrintTicketBase)Field("posPrinter")).GetPrintTXT();
            Assert.Contains("测试西药" + W1, text);
            Assert.Contains("测试甘草", text);
            Assert.Contains("应付:14.50", text);
        }

        private void Scan(string barCode)
        {
            Set("txtBarCode", barCode);
            Call("txtBarCode_KeyDown", null, new KeyEventArgs(Keys.Enter));
        }

        private void ScanHerb(string id)
        {
            TabControl tab = (TabControl)Field("tabSellMdc");
            tab.SelectedTab = (TabPage)Field("tabMdcChsPage");
            Set("txtChsID", id);
            Call("txtChsID_KeyDown", null, new KeyEventArgs(Keys.Enter));
            Set("txtSellCount", "10");
            Call("txtSellCount_Validating", null, new System.ComponentModel.CancelEventArgs());
        }

        /// <summary>
        /// Acts on the next modal dialog of type T; message boxes shown meanwhile are noted and closed.
        /// </summary>
        private void WhenShown<T>(Action<T> action) where T : Form
        {
            Timer timer = new Timer();
            timer.Interval = 50;
            timer.Tick += delegate
            {
                foreach (Form open in Application.OpenForms)
                {
                    if (open is T && open.Visible)
                    {
                        timer.Stop();
                        action((T)open);
                        return;
                    }
                }
            };
            timer.Start();
        }

        private object Field(string name)
        {
            return typeof(SellMedicine).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        private static Control Control(Form owner, string name)
        {
            return (Control)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        private void Setting(string name, object value) { settings.GetType().GetProperty(name).SetValue(settings, value); }
        private DataGridView Grid(string name) { return (DataGridView)Field(name); }
        private string Text(string name) { return ((Control)Field(name)).Text; }
        private void Set(string name, string text) { ((Control)Field(name)).Text = text; }

        private object Call(string name, params object[] args)
        {
            foreach (MethodInfo method in typeof(SellMedicine).GetMethods(BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance))
            {
                if (method.Name == name && method.GetParameters().Length == args.Length)
                    return method.Invoke(form, args);
            }
            throw new MissingMethodException(name);
        }

        private static SqlCommand Command(SqlConnection conn, string sql, string id, string name)
        {
            SqlCommand cmd = new SqlCommand(sql, conn);
            cmd.Parameters.AddWithValue("@ID", id);
            cmd.Parameters.AddWithValue("@Name", (object)name ?? DBNull.Value);
            return cmd;
        }

        private static void Exec(string sql, string id = "", string name = null)
        {
            using (SqlConnection conn = new SqlConnection(DataBaseInfo.SqlConnectionString))
            {
                conn.Open();
                Command(conn, sql, id, name).ExecuteNonQuery();
            }
        }

        private static int Scalar(string sql, string id, string name = null)
        {
            using (SqlConnection conn = new SqlConnection(DataBaseInfo.SqlConnectionString))
            {
                conn.Open();
                return Convert.ToInt32(Command(conn, sql, id, name).ExecuteScalar());
            }
        }
    }
}
