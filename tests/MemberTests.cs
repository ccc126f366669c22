using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CalmeVik.BRIMETEC.Common;
using CalmeVik.BRIMETEC.Facade;
using CalmeVik.BRIMETEC.Model;
using CalmeVik.BRIMETEC.Windows.BaseCommon;
using CalmeVik.BRIMETEC.Windows.Member;
using NormeTra.BRIMETEC.PayBase;
using Xunit;

namespace BRIMETEC.Tests
{
    /// <summary>
    /// 诊疗卡 (Windows.Member's MemberCardFrm and its dialogs), the automatic points rebate and voiding a fee bill (BaseCommon's
    /// ReturnedFeesItemFrm), against the database stand-in. Every test makes its own card and bill.
    /// </summary>
    public class MemberTests : IDisposable
    {
        private static int n;
        private readonly string identity;
        private readonly List<string> messages = new List<string>();
        private readonly Timer closer = new Timer();
        private MemberCardFCD memberCardFCD = new MemberCardFCD();
        /// <summary>The answer given to a message box, from its text.</summary>
        private Func<string, DialogResult> answer = text => DialogResult.Yes;

        public MemberTests()
        {
            UserLogin.UserID = 0;
            UserLogin.UserName = "Admin";
            UserLogin.RoleID = 0;
            identity = "T" + DateTime.Now.ToString("MMddHHmmssfff") + (++n).ToString("00");
            Tool.PayDllList.Clear();
            closer.Interval = 50;
            closer.Tick += delegate
            {
                foreach (Form open in Application.OpenForms)
                {
                    if (open.GetType().Name != "MessageBoxForm" || !open.Visible) continue;
                    string text = "";
                    foreach (FieldInfo f in open.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance))
                        if (f.FieldType == typeof(string)) text += f.GetValue(open) + " ";
                    messages.Add(text);
                    open.DialogResult = answer(text);
                    return;
                }
            };
            closer.Start();
        }

        public void Dispose()
        {
            closer.Dispose();
            foreach (string m in messages) Console.WriteLine("MSG: " + m);
        }

        [Fact]
        public void IssueACard()
        {
            using (MemberCardFrm frm = new MemberCardFrm())
            {
                WhenShown<MemberCardLogin>(dlg =>
                {
                    Ctl(dlg, "txtName").Text = "测试会员";
                    Ctl(dlg, "txtIdentityCard").Text = identity;
                    Call(dlg, "btnOK_Click", null, EventArgs.Empty);
                });
                Call(frm, "btnLogin_Click", null, EventArgs.Empty);
                DataRow card = Card();
                Assert.Equal("正常", card["CardState"]);
                Assert.Equal(identity, card["ID"]);
                Assert.Equal(100, Convert.ToInt32(card["Discount"]));
                DataGridView grid = (DataGridView)Ctl(frm, "dgveMemberCard");
                Assert.Contains(identity, Column(grid, "IdentityCard"));
            }
            AssertNoError();
        }

        [Fact]
        public void EditACard()
        {
            NewCard(10, 20);
            using (MemberCardFrm frm = new MemberCardFrm())
            {
                frm.Show();
                ((RadioButton)Ctl(frm, "rdoIdentityCard")).Checked = true;
                Ctl(frm, "txtIdentityCard").Text = identity;
                Call(frm, "btnFind_Click", null, EventArgs.Empty);
                DataGridView grid = (DataGridView)Ctl(frm, "dgveMemberCard");
                grid.Rows[0].Selected = true;
                WhenShown<MemberCardLogin>(dlg =>
                {
                    Assert.Equal("测试会员", Ctl(dlg, "txtName").Text);
                    Ctl(dlg, "txtName").Text = "改名会员";
                    Ctl(dlg, "nebDiscount").Text = "90";
                    Call(dlg, "btnOK_Click", null, EventArgs.Empty);
                });
                Call(frm, "mnuItemEdit_Click", null, EventArgs.Empty);
                Assert.Equal("改名会员", grid.Rows[0].Cells["Name"].Value);
            }
            DataRow card = Card();
            Assert.Equal("改名会员", card["Name"]);
            Assert.Equal(90, Convert.ToInt32(card["Discount"]));
            Assert.Equal(10f, Convert.ToSingle(card["Cash"]));
            Assert.Equal(20f, Convert.ToSingle(card["Fraction"]));
            Assert.Equal("正常", card["CardState"]);
            AssertNoError();
        }

        [Fact]
        public void ACardWithoutCashDoesNotBreakTheTotal()
        {
            NewCard(0, 0);
            Exec("UPDATE MemberCard SET Cash=NULL WHERE IdentityCard=@P0", identity);
            using (MemberCardFrm frm = new MemberCardFrm())
            {
                ((RadioButton)Ctl(frm, "rdoIdentityCard")).Checked = true;
                Ctl(frm, "txtIdentityCard").Text = identity;
                Call(frm, "btnFind_Click", null, EventArgs.Empty);
                Assert.Equal("总金额： 0.00 元", Ctl(frm, "lblCardCash").Text);
            }
            Exec("UPDATE MemberCard SET Cash=0 WHERE IdentityCard=@P0", identity);
            AssertNoError();
        }

        [Fact]
        public void RolePermissionsOfTheMemberGroup()
        {
            Exec("DELETE FROM RolePermission WHERE RoleID=902");
            Exec("INSERT INTO RolePermission(RoleID,Code) VALUES(902,'02'); INSERT INTO RolePermission(RoleID,Code) VALUES(902,'0205');" +
                 "INSERT INTO RolePermission(RoleID,Code) VALUES(902,'0210')");
            UserLogin.RoleID = 902;
            using (MemberCardFrm frm = new MemberCardFrm())
            {
                MemberPermission permission = (MemberPermission)typeof(MemberCardFrm)
                    .GetField("memberPermission", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(frm);
                Assert.True(permission.Fill && permission.ToExcel);
                Assert.False(permission.Login || permission.Edit || permission.Delete || permission.Lost);
                Assert.True(Ctl(frm, "btnFill").Enabled);
                Assert.False(Ctl(frm, "btnLogin").Enabled);
                Assert.False(((DataGridView)Ctl(frm, "dgveMemberCard")).Columns["Delete"].Visible);
            }
        }

        [Fact]
        public void IssuingTheSameIdentityCardTwiceIsRefused()
        {
            NewCard(0, 0);
            using (MemberCardLogin dlg = new MemberCardLogin())
            {
                Ctl(dlg, "txtName").Text = "重复";
                Ctl(dlg, "txtIdentityCard").Text = identity;
                Call(dlg, "btnOK_Click", null, EventArgs.Empty);
                Assert.Equal(DialogResult.None, dlg.DialogResult);
            }
            Assert.Contains(messages, m => m.Contains("已经申请"));
            Assert.Equal(1, Scalar("SELECT COUNT(*) FROM MemberCard WHERE IdentityCard=@P0", identity));
        }

        [Fact]
        public void TopUpACard()
        {
            NewCard(10, 0);
            using (MemberCardFrm frm = new MemberCardFrm())
            {
                WhenShown<MemberCardFill>(dlg =>
                {
                    Ctl(dlg, "txtIdentityCard").Text = identity;
                    Ctl(dlg, "nebFillCash").Text = "50";
                    Call(dlg, "btnOK_Click", null, EventArgs.Empty);
                });
                Call(frm, "btnFill_Click", null, EventArgs.Empty);
            }
            Assert.Equal(60f, Convert.ToSingle(Card()["Cash"]));
            Assert.Equal(1, Scalar("SELECT COUNT(*) FROM MemberFillCash WHERE IdentityCard=@P0 AND Cash=50 AND Surplus=60 AND Worker='C0'", identity));
            AssertNoError();
        }

        [Fact]
        public void PointsRebateGoesOnTheCard()
        {
            NewCard(10, 250);
            ReturnMoney();
            DataRow card = Card();
            Assert.Equal(12f, Convert.ToSingle(card["Cash"]));
            Assert.Equal(50f, Convert.ToSingle(card["Fraction"]));
            Assert.Equal(1, Scalar("SELECT COUNT(*) FROM MemberFillCash WHERE IdentityCard=@P0 AND Cash=2 AND Worker='F0'", identity));
            AssertNoError();
        }

        [Fact]
        public void PointsPaidOutInCash()
        {
            NewCard(10, 250);
            answer = text => text.Contains("存入卡内") ? DialogResult.No : DialogResult.Yes;
            ReturnMoney();
            DataRow card = Card();
            Assert.Equal(10f, Convert.ToSingle(card["Cash"]));
            Assert.Equal(50f, Convert.ToSingle(card["Fraction"]));
            Assert.Equal(0, Scalar("SELECT COUNT(*) FROM MemberFillCash WHERE IdentityCard=@P0", identity));
            Assert.Contains(messages, m => m.Contains("需付现金：2元"));
        }

        [Fact]
        public void ReportLostThenEnable()
        {
            NewCard(0, 0);
            Log("btnLost_Click");
            Assert.Equal("挂失", Card()["CardState"]);
            Assert.False(Convert.ToBoolean(Card()["IsEffective"]));
            using (MemberCardFill fill = new MemberCardFill(identity))
            {
                Ctl(fill, "nebFillCash").Text = "5";
                Call(fill, "btnOK_Click", null, EventArgs.Empty);
            }
            Assert.Contains(messages, m => m.Contains("该卡已经 挂失"));
            Assert.Equal(0f, Convert.ToSingle(Card()["Cash"]));
            Log("btnEffective_Click");
            Assert.Equal("正常", Card()["CardState"]);
            Assert.True(Convert.ToBoolean(Card()["IsEffective"]));
            AssertNoError();
        }

        [Fact]
        public void LogOutACard()
        {
            NewCard(0, 0);
            Log("btnLogout_Click");
            Assert.Equal("注销", Card()["CardState"]);
            Assert.Equal(identity, Scalar("SELECT IdentityCard FROM MemberCard WHERE CardState='2' AND IdentityCard=@P0", identity));
            AssertNoError();
        }

        [Fact]
        public void AutomaticRebateConvertsPointsOnce()
        {
            NewCard(10, 250);
            AutoTimer.CompleteHandler progress = p => { };
            AutoTimer.Completeing += progress;
            try
            {
                AutoTimer.AutoMemberReturnMoney();
                AutoTimer.AutoMemberReturnMoney();
            }
            finally
            {
                AutoTimer.Completeing -= progress;
            }
            DataRow card = Card();
            Assert.Equal(12f, Convert.ToSingle(card["Cash"]));
            Assert.Equal(50f, Convert.ToSingle(card["Fraction"]));
            Assert.Equal(1, Scalar("SELECT COUNT(*) FROM MemberFillCash WHERE IdentityCard=@P0 AND Worker='SS' AND Cash=2", identity));
        }

        [Fact]
        public void ConsumptionReportOfTheCard()
        {
            NewCard(0, 0);
            string consumption = "X" + identity.Substring(1);
            Exec("INSERT INTO MemberConsumption(CardID,IdentityCard,Fraction,ConsumptionID,Consumption) VALUES(@P0,@P0,0,@P1,12.5)", identity, consumption);
            Exec("INSERT INTO Retail(BarCode,[Count],UnitCode,InPrice,OutPrice,ConsumptionID,Discount,PriceCode,SNO,RetailDate,InStorageDate) " +
                 "VALUES('T91',1,'',5,12.5,@P0,100,'','1',@P1,@P1)", consumption, DateTime.Now.Date.AddDays(-1));
            using (MemberCardFrm frm = new MemberCardFrm())
            {
                frm.Show();
                ((RadioButton)Ctl(frm, "rdoIdentityCard")).Checked = true;
                Ctl(frm, "txtIdentityCard").Text = identity;
                Call(frm, "btnFind_Click", null, EventArgs.Empty);
                ((DataGridView)Ctl(frm, "dgveMemberCard")).Rows[0].Selected = true;
                ((TabControl)Ctl(frm, "tabMember")).SelectedIndex = 2;
                Call(frm, "btnReport_Click", null, EventArgs.Empty);
                Form report = null;
                foreach (Form open in Application.OpenForms)
                    if (open.Text == "会员消费明细报表") report = open;
                Assert.NotNull(report);
                DataGridView rows = Grids(report)[0];
                Assert.Equal(1, rows.RowCount);
                Assert.Equal(consumption, rows.Rows[0].Cells["ConsumptionID"].Value);
                report.Close();
            }
            AssertNoError();
        }

        [Fact]
        public void ExportTheCardListWritesTheVisibleColumnsInDisplayOrder()
        {
            NewCard(0, 0);
            string xls = System.IO.Path.GetTempFileName() + ".xls";
            Timer save = new Timer();
            save.Interval = 50;
            save.Tick += delegate
            {
                foreach (Form open in Application.OpenForms)
                {
                    if (open.GetType().Name != "DialogForm" || !open.Visible) continue;
                    save.Stop();
                    object dialog = open.GetType().GetField("owner", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(open);
                    ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog)).Text = xls;
                    ((Button)typeof(FileDialog).GetField("openSaveButton", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog)).PerformClick();
                    return;
                }
            };
            using (MemberCardFrm frm = new MemberCardFrm())
            {
                frm.Show();
                ((RadioButton)Ctl(frm, "rdoIdentityCard")).Checked = true;
                Ctl(frm, "txtIdentityCard").Text = identity;
                Call(frm, "btnFind_Click", null, EventArgs.Empty);
                save.Start();
                Call(frm, "mnuExcel_Click", null, EventArgs.Empty);
            }
            DataTable read = new CalmeVik.CSharp.Ctrl.DataGridExtend().ExecleDs(xls);
            System.IO.File.Delete(xls);
            Assert.Equal(new[] { "是否启用", "状态", "余额", "积分", "诊疗折扣", "姓名" }, new[] { 0, 1, 2, 3, 4, 5 }.Select(i => read.Columns[i].ColumnName));
            Assert.Equal(identity, read.Rows[0]["身份证号"]);
            AssertNoError();
        }

        private static List<DataGridView> Grids(Control parent)
        {
            List<DataGridView> grids = new List<DataGridView>();
            foreach (Control c in parent.Controls)
            {
                if (c is DataGridView) grids.Add((DataGridView)c);
                grids.AddRange(Grids(c));
            }
            return grids;
        }

        [Fact]
        public void VoidAMemberCardBillBackToTheCard()
        {
            NewCard(5, 120);
            string bill = Bill("000002", 30, 15);
            Void(bill);
            AssertBillVoided(bill);
            DataRow card = Card();
            Assert.Equal(35f, Convert.ToSingle(card["Cash"]));
            Assert.Equal(105f, Convert.ToSingle(card["Fraction"]));
            Assert.Equal(0, Scalar("SELECT Fraction+Consumption FROM MemberConsumption WHERE ConsumptionID=@P0", bill));
            Assert.Equal(1, Scalar("SELECT COUNT(*) FROM MemberFillCash WHERE IdentityCard=@P0 AND Cash=30 AND Worker='R0'", identity));
            AssertNoError();
        }

        [Fact]
        public void ConsumptionOfTheCardAndItsDetail()
        {
            NewCard(0, 0);
            string bill = Bill("000002", 30, 15);
            using (MemberCardFrm frm = new MemberCardFrm())
            {
                frm.Show();
                ((RadioButton)Ctl(frm, "rdoIdentityCard")).Checked = true;
                Ctl(frm, "txtIdentityCard").Text = identity;
                Call(frm, "btnFind_Click", null, EventArgs.Empty);
                ((DataGridView)Ctl(frm, "dgveMemberCard")).Rows[0].Selected = true;
                ((TabControl)Ctl(frm, "tabMember")).SelectedIndex = 2;
                DataGridView consumption = (DataGridView)Ctl(frm, "dgvMemberConsumption");
                Assert.Equal(new List<string> { bill }, Column(consumption, "ConsumptionID"));
                Assert.Equal("消费总额：30元", Ctl(frm, "lblConsumption").Text);
                consumption.Rows[0].Selected = true;
                WhenShown<RetailList>(list =>
                {
                    Assert.Equal(new List<string> { "测试诊费" }, Column((DataGridView)Ctl(list, "dgvRetailList"), "Name"));
                    list.Close();
                });
                Call(frm, "mnuItemDetail_Click", null, EventArgs.Empty);
            }
            AssertNoError();
        }

        [Fact]
        public void VoidABillOfALostCardCompletes()
        {
            NewCard(5, 120);
            memberCardFCD.UpdateMemberCardState(identity, false, '1', DateTime.Now, "Admin");
            string bill = Bill("000002", 30, 15);
            Void(bill);
            AssertBillVoided(bill);
            Assert.Equal(35f, Convert.ToSingle(Card()["Cash"]));
            Assert.Contains(messages, m => m.Contains("该卡已经 挂失"));
            AssertNoError();
        }

        [Fact]
        public void VoidABillThroughItsPayPlugIn()
        {
            TestPay pay = new TestPay();
            Tool.PayDllList["现金"] = pay;
            string bill = Bill("000001", 30, 0);
            Void(bill);
            AssertBillVoided(bill);
            Assert.Contains("<FeesID>" + bill + "</FeesID>", pay.Ticket);
            Assert.Contains("<Sum>30.00</Sum>", pay.Ticket);
            Assert.Contains(messages, m => m.Contains("已返回[现金]账户金额：30.00元"));
        }

        [Fact]
        public void RefusedPlugInRefundLeavesTheBill()
        {
            TestPay pay = new TestPay();
            pay.State = 1;
            Tool.PayDllList["现金"] = pay;
            string bill = Bill("000001", 30, 0);
            Void(bill);
            Assert.Equal(30, Scalar("SELECT Pay FROM ItemFees WHERE ID=@P0", bill));
            Assert.Equal(2, Scalar("SELECT SUM([Count]) FROM RetailFees WHERE FeesID=@P0", bill));
            Assert.Contains(messages, m => m.Contains("退药失败"));
        }

        [Fact]
        public void CardBillRefundedThroughItsPlugInStaysOffTheCard()
        {
            Tool.PayDllList["诊疗卡"] = new TestPay();
            NewCard(5, 120);
            string bill = Bill("000002", 30, 15);
            Void(bill);
            AssertBillVoided(bill);
            DataRow card = Card();
            Assert.Equal(5f, Convert.ToSingle(card["Cash"]));
            Assert.Equal(105f, Convert.ToSingle(card["Fraction"]));
            Assert.Equal(0, Scalar("SELECT COUNT(*) FROM MemberFillCash WHERE IdentityCard=@P0", identity));
        }

        [Fact]
        public void VoidOfACardBillWithoutIdentityLeavesTheCardOfTheBillLoadedBefore()
        {
            NewCard(5, 120);
            string bill = Bill("000002", 30, 15);
            string other = bill.Substring(0, bill.Length - 1) + "X";
            Exec("INSERT INTO ItemFees(Pay,PayDate,Worker,PayWay,PatientName,PatientID,ID) VALUES(30,GETDATE(),'Admin','000002','测试会员','',@P0)", other);
            Exec("INSERT INTO RetailFees(Price,[Count],Discount,PayDate,ItemID,FeesID,State,PayWayCode,KeyData) VALUES(15,2,100,GETDATE(),'T91',@P0,0,'000002','K1')", other);
            Exec("INSERT INTO MemberConsumption(CardID,IdentityCard,Fraction,ConsumptionID,Consumption) VALUES('','',15,@P0,30)", other);
            using (ReturnedFeesItemFrm frm = new ReturnedFeesItemFrm(bill))
            {
                frm.Show();
                Ctl(frm, "txtConsumptionID").Text = bill;
                Call(frm, "txtConsumptionID_KeyDown", null, new KeyEventArgs(Keys.Enter));
                Ctl(frm, "txtConsumptionID").Text = other;
                Call(frm, "txtConsumptionID_KeyDown", null, new KeyEventArgs(Keys.Enter));
                Call(frm, "btnReturn_Click", null, EventArgs.Empty);
            }
            AssertBillVoided(other);
            Assert.Equal(5f, Convert.ToSingle(Card()["Cash"]));
            Assert.Equal(120f, Convert.ToSingle(Card()["Fraction"]));
        }

        /// <summary>A payment plug-in that allows refunds and answers with State.</summary>
        private class TestPay : IPay
        {
            public string Ticket = "";
            public int State = 0;

            public TestPay()
            {
                IsAllowReturn = true;
            }

            public override ResponsePay Return(string ticket)
            {
                Ticket = ticket;
                return ResponsePayed(State, "", "拒绝退费");
            }
        }

        private void ReturnMoney()
        {
            using (MemberCardFrm frm = new MemberCardFrm())
            {
                WhenShown<ReturnMoneyFrm>(dlg =>
                {
                    Ctl(dlg, "txtIdentityCard").Text = identity;
                    Call(dlg, "btnOK_Click", null, EventArgs.Empty);
                });
                Call(frm, "btnReturnMoney_Click", null, EventArgs.Empty);
            }
        }

        /// <summary>Lost, enable or log out from MemberCardFrm's toolbar.</summary>
        private void Log(string button)
        {
            using (MemberCardFrm frm = new MemberCardFrm())
            {
                WhenShown<MemberCardLog>(dlg =>
                {
                    Ctl(dlg, "txtIdentityCard").Text = identity;
                    Call(dlg, "btnOK_Click", null, EventArgs.Empty);
                });
                Call(frm, button, null, EventArgs.Empty);
            }
        }

        /// <summary>Loads the bill in 单据作废 as Enter in the bill box does, then voids it.</summary>
        private void Void(string bill)
        {
            using (ReturnedFeesItemFrm frm = new ReturnedFeesItemFrm(bill))
            {
                frm.Show();
                Ctl(frm, "txtConsumptionID").Text = bill;
                Call(frm, "txtConsumptionID_KeyDown", null, new KeyEventArgs(Keys.Enter));
                Assert.Equal("30.00", Ctl(frm, "nebSum").Text);
                Call(frm, "btnReturn_Click", null, EventArgs.Empty);
            }
        }

        private void AssertBillVoided(string bill)
        {
            Assert.Equal(0, Scalar("SELECT Pay FROM ItemFees WHERE ID=@P0", bill));
            Assert.Equal(0, Scalar("SELECT SUM([Count]) FROM RetailFees WHERE FeesID=@P0", bill));
        }

        private void AssertNoError()
        {
            Assert.DoesNotContain(messages, m => m.Contains("异常"));
        }

        private void NewCard(float cash, float fraction)
        {
            MemberCard card = new MemberCard();
            card.Id = card.IdentityCard = identity;
            card.Name = "测试会员";
            card.Sex = true;
            card.Birthday = new DateTime(1753, 1, 1);
            card.Telephone = card.Mobilephone = card.Address = card.Remarks = "";
            card.IsEffective = true;
            card.Cash = cash;
            card.Fraction = fraction;
            card.Discount = 100;
            card.LoginDate = card.StateChangeDate = DateTime.Now;
            card.Worker = "Admin";
            card.CardState = "0";
            Assert.Equal(1, memberCardFCD.Insert(card));
        }

        /// <summary>A paid outpatient fee bill of two items at 15.00 (pay way code), paid with the card when points are given.</summary>
        private string Bill(string payWay, float pay, float fraction)
        {
            string bill = "M" + identity.Substring(1);
            Exec("DELETE FROM OutPatientsFees WHERE Code='T91'");
            Exec("INSERT INTO OutPatientsFees(Name,ChsCode,Price,Unit,SubjectStudioCode,TypeCode,IsMemberDiscount,Code,MedicalInsuranceID) VALUES('测试诊费','CSZF',15,'次','','',0,'T91','')");
            Exec("INSERT INTO ItemFees(Pay,PayDate,Worker,PayWay,PatientName,PatientID,ID) VALUES(@P1,GETDATE(),'Admin',@P2,'测试会员','',@P0)", bill, pay, payWay);
            Exec("INSERT INTO RetailFees(Price,[Count],Discount,PayDate,ItemID,FeesID,State,PayWayCode,KeyData) VALUES(15,2,100,GETDATE(),'T91',@P0,0,@P1,'K1')", bill, payWay);
            if (fraction > 0)
                Exec("INSERT INTO MemberConsumption(CardID,IdentityCard,Fraction,ConsumptionID,Consumption) VALUES(@P1,@P1,@P2,@P0,@P3)", bill, identity, fraction, pay);
            return bill;
        }

        private DataRow Card()
        {
            return memberCardFCD.GetMemberCardByIdentity(identity).Rows[0];
        }

        private static List<string> Column(DataGridView grid, string name)
        {
            List<string> values = new List<string>();
            foreach (DataGridViewRow row in grid.Rows)
                values.Add(Convert.ToString(row.Cells[name].Value));
            return values;
        }

        /// <summary>Acts on the next modal dialog of type T.</summary>
        private static void WhenShown<T>(Action<T> action) where T : Form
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

        private static Control Ctl(Form owner, string name)
        {
            return (Control)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        private static void Call(Form owner, string name, params object[] args)
        {
            owner.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(owner, args);
        }

        private static SqlCommand Command(SqlConnection conn, string sql, object[] args)
        {
            SqlCommand cmd = new SqlCommand(sql, conn);
            for (int i = 0; i < args.Length; i++)
                cmd.Parameters.AddWithValue("@P" + i, args[i]);
            return cmd;
        }

        private static void Exec(string sql, params object[] args)
        {
            using (SqlConnection conn = new SqlConnection(DataBaseInfo.SqlConnectionString))
            {
                conn.Open();
                Command(conn, sql, args).ExecuteNonQuery();
            }
        }

        private static object Scalar(string sql, params object[] args)
        {
            using (SqlConnection conn = new SqlConnection(DataBaseInfo.SqlConnectionString))
            {
                conn.Open();
                object value = Command(conn, sql, args).ExecuteScalar();
                return value is string ? value : (object)Convert.ToInt32(value);
            }
        }
    }
}
