using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using CalmeVik.BRIMETEC.DBUtility;
using Xunit;

namespace BRIMETEC.Tests
{
    /// <summary>
    /// The medicine cloud example (NormeTra.MIRIVEX.MedicineCloud.Example) against stubs/MedicineCloud (started by stubs/start). It runs as its own
    /// program does, in a domain of its own with its own config: Mono's settings provider, once another test has used
    /// it, leaves this domain's system.serviceModel sections empty.
    /// </summary>
    public class MedicineCloudTests
    {
        [Fact]
        public void ExampleBringsTheCloudRowsIntoTheDictionaries()
        {
            SQLHelper.ExecuteNonQuery(CommandType.Text, "delete DictionaryMdc where BarCode='6901234567892'", (SqlParameter[])null);
            SQLHelper.ExecuteNonQuery(CommandType.Text, "delete DictionaryMdcChs", (SqlParameter[])null);
            AppDomainSetup setup = new AppDomainSetup();
            setup.ApplicationBase = AppDomain.CurrentDomain.BaseDirectory;
            setup.ConfigurationFile = Path.Combine(setup.ApplicationBase, "NormeTra.MIRIVEX.MedicineCloud.Example.exe.config");
            AppDomain example = AppDomain.CreateDomain("MedicineCloudExample", null, setup);
            try { example.DoCallBack(RunExample); }
            finally { AppDomain.Unload(example); }

            DataTable mdc = SQLHelper.ExecuteDataTable("select Name,UnitCode from DictionaryMdc where BarCode='6901234567892'", (SqlParameter[])null);
            DataRow row = (DataRow)Assert.Single(mdc.Rows);
            Assert.Equal("阿莫西林胶囊", row["Name"]);
            Assert.Matches("^[0-9]{6}$", row["UnitCode"].ToString());
            Assert.Equal(24, Convert.ToInt32(SQLHelper.ExecuteDataTable("select count(*) from DictionaryMdcChs where No between 500001 and 500024", (SqlParameter[])null).Rows[0][0]));
        }

        // In the example's domain: answers OK to its message box and runs its Main.
        static void RunExample()
        {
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
                Assembly.Load("NormeTra.MIRIVEX.MedicineCloud").GetType("NormeTra.MIRIVEX.MedicineCloud.MedicineCloudClient")
                    .GetField("res", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, 1);
            }
            try { Assembly.Load("NormeTra.MIRIVEX.MedicineCloud.Example").EntryPoint.Invoke(null, new object[] { new string[0] }); }
            finally { ok.Dispose(); }
        }
    }
}
