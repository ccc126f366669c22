using System;
using System.Collections.Generic;
using System.Data;
using CalmeVik.BRIMETEC.DAL;
using CalmeVik.BRIMETEC.Model;

namespace CalmeVik.BRIMETEC.Facade
{
    /// <summary>
    /// 系统设置（SysDisposition表，按KeyCode取值）；第一次读取时从数据库载入
    /// </summary>
    public static class SysDispositionFCD
    {
        private static SysDispositionDAL sysDispositionDAL = new SysDispositionDAL();

        private static Dictionary<string, string> values;

        /// <summary>
        /// 从数据库载入全部设置
        /// </summary>
        private static void Load()
        {
            Dictionary<string, string> list = new Dictionary<string, string>();
            foreach (DataRow dr in sysDispositionDAL.GetSysDisposition().Rows)
                list[dr["KeyCode"].ToString().Trim()] = dr["Value"].ToString().Trim();
            values = list;
        }

        /// <summary>
        /// 保存设置；没有该键时新增
        /// </summary>
        public static void Save(string keyCode, string value)
        {
            if (sysDispositionDAL.Update(keyCode, value) <= 0)
            {
                SysDisposition sysDisp = new SysDisposition();
                foreach (DataRow dr in sysDispositionDAL.GetSysDisposition().Rows)
                    sysDisp.ID = Math.Max(sysDisp.ID, Convert.ToInt32(dr["ID"]));
                sysDisp.ID++;
                sysDisp.KeyCode = keyCode;
                sysDisp.Name = keyCode;
                sysDisp.Value = value;
                sysDispositionDAL.Insert(sysDisp);
            }
            if (values != null) values[keyCode] = value;
        }

        private static string GetValue(string keyCode)
        {
            if (values == null) Load();
            string value;
            return values.TryGetValue(keyCode, out value) ? value : "";
        }

        private static void SetValue(string keyCode, string value)
        {
            if (values == null) Load();
            values[keyCode] = value;
        }

        private static bool GetBool(string keyCode)
        {
            string value = GetValue(keyCode);
            bool result;
            return bool.TryParse(value, out result) ? result : value == "1";
        }

        private static int GetInt(string keyCode, int defaultValue)
        {
            int result;
            return int.TryParse(GetValue(keyCode), out result) ? result : defaultValue;
        }

        private static float GetFloat(string keyCode)
        {
            float result;
            return float.TryParse(GetValue(keyCode), out result) ? result : 0f;
        }

        private static DateTime GetDate(string keyCode)
        {
            DateTime result;
            return DateTime.TryParse(GetValue(keyCode), out result) ? result : DateTime.MinValue;
        }

        /// <summary>报表打印机（默认打印机）</summary>
        public static string ReportPrinter { get { return GetValue("ReportPrinter"); } }
        /// <summary>A4纸张类型，-1为按模板</summary>
        public static int A4_RawKind { get { return GetInt("A4_RawKind", -1); } }
        /// <summary>销售报表包含出库</summary>
        public static bool OutStorageSellReport { get { return GetBool("OutStorageSellReport"); } }
        /// <summary>近效期天数</summary>
        public static int EffectiveDay { get { return GetInt("EffectiveDay", 0); } }
        /// <summary>滞销天数</summary>
        public static int UnSelledDay { get { return GetInt("UnSelledDay", 0); } }
        /// <summary>助记码模糊查询</summary>
        public static bool ChsCodeLike { get { return GetBool("ChsCodeLike"); } }
        /// <summary>积分返现基数</summary>
        public static float ReturnBase { get { return GetFloat("ReturnBase"); } }
        /// <summary>入库数量合并</summary>
        public static bool InCountTogether { get { return GetBool("InCountTogether"); } }
        /// <summary>会员卡可充值</summary>
        public static bool IsFillCash { get { return GetBool("IsFillCash"); } }
        /// <summary>付款时可打折</summary>
        public static bool IsPayDiscount { get { return GetBool("IsPayDiscount"); } }
        /// <summary>西药中药合并收费</summary>
        public static bool IsSellerTogether { get { return GetBool("IsSellerTogether"); } }
        /// <summary>西药售价利润系数</summary>
        public static float MdcInCome { get { return GetFloat("MdcInCome"); } }
        /// <summary>中药售价利润系数</summary>
        public static float MdcChsInCome { get { return GetFloat("MdcChsInCome"); } }
        /// <summary>数据库版本</summary>
        public static float DBVersion { get { return GetFloat("DBVersion"); } }
        /// <summary>系统数据库</summary>
        public static bool IsSysDB
        {
            get { return GetBool("IsSysDB"); }
            set { SetValue("IsSysDB", value.ToString().ToLower()); }
        }
        /// <summary>自动备份到指定路径</summary>
        public static bool BackUpPathIs { get { return GetBool("BackUpPathIs"); } }
        /// <summary>定时自动备份</summary>
        public static bool BackUpTimeIs { get { return GetBool("BackUpTimeIs"); } }
        /// <summary>备份路径</summary>
        public static string BackUpPath { get { return GetValue("BackUpPath"); } }
        /// <summary>备份文件最多个数</summary>
        public static int BackUpFileMax { get { return GetInt("BackUpFileMax", 0); } }
        /// <summary>每隔几天备份</summary>
        public static int BackUpPerDay { get { return GetInt("BackUpPerDay", 0); } }
        /// <summary>备份时间</summary>
        public static DateTime BackUpTime { get { return GetDate("BackUpTime"); } }
        /// <summary>上次备份时间</summary>
        public static DateTime BackUpLastTime
        {
            get { return GetDate("BackUpLastTime"); }
            set { SetValue("BackUpLastTime", value.ToString("yyyy-MM-dd HH:mm")); }
        }
    }
}
