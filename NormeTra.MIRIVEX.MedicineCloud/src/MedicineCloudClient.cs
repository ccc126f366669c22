/*
 * Wraps the generated SOAP client for the medicine cloud. Each call first checks reachability,
 * then builds a fresh client and credential header and forwards its arguments unchanged.
 * Reachability is tested by pinging the host of the client's configured endpoint. The result is
 * cached in a static field for the life of the process, so a failed first check makes every later
 * call return its offline value ("" or -1) without contacting the service.
 */
using System;
using NormeTra.MIRIVEX.MedicineCloud.MedicineService;
using Microsoft.VisualBasic.Devices;
using CalmeVik.BRIMETEC.Common;
namespace NormeTra.MIRIVEX.MedicineCloud
{
    public class MedicineCloudClient
    {
        private static MedicineService.MedicineServiceSoapClient client;
        private static MedicineService.Credentials cred;
        private static int res;

        public static bool IsNetConnect()
        {
            Computer computer = new Computer();
            // res is -1 only until the first check; after that the cached 0 or 1 is returned and
            // the host is never pinged again.
            if (res>-1)
            {
                return Convert.ToBoolean(res);
            }
            try
            {

                res = Convert.ToInt16(computer.Network.Ping(new MedicineService.MedicineServiceSoapClient().Endpoint.Address.Uri.Host));
            }
            catch
            {

                // Any exception from building the client or pinging counts as offline and is
                // cached like a failed ping.
                res = 0;
            }
            return Convert.ToBoolean(res);
            
        }
        static MedicineCloudClient()
        {
             res = -1;
        }
        internal static string Find(string barCodeOrLicenseTitle)
        {
            if (!IsNetConnect()) return "";
            // Init runs on every call, so client and cred are replaced each time rather than
            // reused.
            Init();
            return client.Find(cred, barCodeOrLicenseTitle);
        }

        internal static int Insert(string id, string barCode, string supervisionCode, string name, string standards, string drugForm, string licenseTitle, string productionFactory, string unit, string YBLSH, string useWay)
        {
            if (!IsNetConnect()) return -1;
            Init();
            return client.Insert(cred,id,barCode,supervisionCode,name,standards,drugForm,licenseTitle,productionFactory,unit,YBLSH,useWay);
        }

        internal static string GetMdcChs(int lastNo,int pageSize)
        {

            if (!IsNetConnect()) return "";
            Init();
            return client.GetMdcChs(cred, lastNo, pageSize);
        }

        private static void Init()
        {
            client = new MedicineService.MedicineServiceSoapClient() ;
            cred = new NormeTra.MIRIVEX.MedicineCloud.MedicineService.Credentials();
            cred.AccountID = "<ACCOUNT_ID>";
            cred.PIN = "<PIN>";
        }
    }
}
