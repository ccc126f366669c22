using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using CalmeVik.BRIMETEC.DBUtility;
using Xunit;

namespace BRIMETEC.Tests
{
    /// <summary>
    /// The medicine cloud example (027) against stubs/MedicineCloud (started by stubs/start); the tests' config is the
    /// example's App.config (AppConfig in the test project).
    /// </summary>
    public class MedicineCloudTests
    {
        [Fact]
        public void ExampleBringsTheCloudRowsIntoTheDictionaries()
        {
            SQLHelper.ExecuteNonQuery(CommandType.Text, "delete DictionaryMdc where BarCode='6901234567892'", (SqlParameter[])null);
            SQLHelper.ExecuteNonQuery(CommandType.Text, "delete DictionaryMdcChs", (SqlParameter[])null);
            // Mono keeps an empty client section once another test has read application settings: read it afresh
            System.Configuration.ConfigurationManager.RefreshSection("system.serviceModel/client");
            System.Configuration.ConfigurationManager.RefreshSection("system.serviceModel/bindings");
            Timer ok = new Timer();
            ok.Interval = 100;
            ok.Tick += delegate
            {
                foreach (Form form in Application.OpenForms)
                    if (form.Modal) { form.DialogResult = DialogResult.OK; return; }
            };
            ok.Start();
            // The client checks the cloud with a ping. Mono sends it through a raw socket when run as root, which a
            // machine without CAP_NET_RAW refuses ("Access denied"): there the check is the machine's, not the job's.
            try { new System.Net.NetworkInformation.Ping().Send("127.0.0.1", 1000); }
            catch (System.Net.Sockets.SocketException)
            {
                System.Reflection.Assembly.Load("NormeTra.MIRIVEX.MedicineCloud").GetType("NormeTra.MIRIVEX.MedicineCloud.MedicineCloudClient")
                    .GetField("res", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).SetValue(null, 1);
            }
            System.Reflection.Assembly.Load("NormeTra.MIRIVEX.MedicineCloud.Example").EntryPoint.Invoke(null, new object[] { new string[0] });
            ok.Dispose();

            DataTable mdc = SQLHelper.ExecuteDataTable("select Name,UnitCode from DictionaryMdc where BarCode='6901234567892'", (SqlParameter[])null);
            DataRow row = (DataRow)Assert.Single(mdc.Rows);
            Assert.Equal("阿莫西林胶囊", row["Name"]);
            Assert.Matches("^[0-9]{6}$", row["UnitCode"].ToString());
            Assert.Equal(24, Convert.ToInt32(SQLHelper.ExecuteDataTable("select count(*) from DictionaryMdcChs where No between 500001 and 500024", (SqlParameter[])null).Rows[0][0]));
        }
    }
}
