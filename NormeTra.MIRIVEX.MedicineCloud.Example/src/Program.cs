using System;
using System.Data;
using CalmeVik.BRIMETEC.DAL;
using CalmeVik.BRIMETEC.Model;

namespace NormeTra.MIRIVEX.MedicineCloud.Example
{
    /// <summary>
    /// 药品云示例：按条码或批准文号查找药品，存入药品字典(DictionaryMdc)；再同步中药字典(DictionaryMdcChs)。
    /// 药品云的地址在 App.config，数据库连接在 BaseInfo.dll（与 BRIMETEC 相同）。
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            string barCodeOrLicenseTitle = args.Length > 0 ? args[0] : "6901234567892";
            if (!MedicineCloudClient.IsNetConnect())
            {
                Console.WriteLine("药品云连接失败");
                return;
            }

            DictionaryMdcDAL mdcDal = new DictionaryMdcDAL();
            DataTable found = MedicineCloundDB.Find(barCodeOrLicenseTitle);
            Console.WriteLine("Find({0})：{1} 条", barCodeOrLicenseTitle, found.Rows.Count);
            foreach (DataRow dr in found.Rows)
            {
                // 已有同名、同规格、同厂家的药品不再新增
                if (mdcDal.IsExistDictionaryMdc(dr["Name"].ToString(), dr["Standards"].ToString(), dr["ProductionFactoryCode"].ToString()).Rows.Count == 0)
                {
                    DictionaryMdc mdc = new DictionaryMdc();
                    mdc.No = Convert.ToInt32(mdcDal.GetDictionaryMdcMaxNo().Rows[0]["MaxNo"]) + 1;
                    mdc.BarCode = dr["BarCode"].ToString();
                    mdc.Name = dr["Name"].ToString();
                    mdc.ChsCode = dr["ChsCode"].ToString();
                    mdc.UnitCode = dr["UnitCode"].ToString();
                    mdc.LicenseTitle = dr["LicenseTitle"].ToString();
                    mdc.Standards = dr["Standards"].ToString();
                    mdc.ProductionFactoryCode = dr["ProductionFactoryCode"].ToString();
                    mdc.DrugFormCode = dr["DrugFormCode"].ToString();
                    mdcDal.Insert(mdc);
                }
                Print("DictionaryMdc", mdcDal.GetDictionaryMdcByBarCode(dr["BarCode"].ToString()));
            }

            Console.WriteLine("InputMdcChsAll：最后编号 {0}", MedicineCloundDB.InputMdcChsAll());
            Print("DictionaryMdcChs", new DictionaryMdcChsDAL().GetDictionaryMdcChs());
        }

        static void Print(string table, DataTable dt)
        {
            Console.WriteLine("{0}：{1} 行", table, dt.Rows.Count);
            foreach (DataRow dr in dt.Rows)
                Console.WriteLine("  " + string.Join(" | ", dr.ItemArray));
        }
    }
}
