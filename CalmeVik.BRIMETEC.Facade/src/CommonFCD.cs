using System.Data;
using System.Windows.Forms;
using CalmeVik.BRIMETEC.DAL;

namespace CalmeVik.BRIMETEC.Facade
{
    /// <summary>
    /// 公用业务：基础信息下拉列表与表格合计
    /// </summary>
    public static class CommonFCD
    {
        private static BaseInfoDal baseInfoDal = new BaseInfoDal();

        private static Bind[] GetBaseInfo(char mdsType, string nodeType)
        {
            DataTable dt = baseInfoDal.GetBaseInfos(mdsType, nodeType);
            Bind[] binding = new Bind[dt.Rows.Count];
            foreach (DataRow dr in dt.Rows)
                binding[dt.Rows.IndexOf(dr)] = new Bind(dr["Name"].ToString(), dr["Code"].ToString());
            return binding;
        }

        /// <summary>西药分类</summary>
        public static Bind[] GetMdsType() { return GetBaseInfo('X', "FL"); }
        /// <summary>西药单位</summary>
        public static Bind[] GetMdsUnit() { return GetBaseInfo('X', "DW"); }
        /// <summary>西药剂型</summary>
        public static Bind[] GetMdsDrugForm() { return GetBaseInfo('X', "JX"); }
        /// <summary>中药分类</summary>
        public static Bind[] GetMdsChsType() { return GetBaseInfo('Z', "FL"); }
        /// <summary>中药单位</summary>
        public static Bind[] GetMdsChsUnit() { return GetBaseInfo('Z', "DW"); }
        /// <summary>西药供应厂商</summary>
        public static Bind[] GetMdsSupplyFactory() { return GetBaseInfo('X', "GY"); }
        /// <summary>中药供应厂商</summary>
        public static Bind[] GetMdsChsSupplyFactory() { return GetBaseInfo('Z', "GY"); }
        /// <summary>生产厂商</summary>
        public static Bind[] GetMdsProductionFactory() { return GetBaseInfo('X', "SC"); }
        /// <summary>中药产地</summary>
        public static Bind[] GetMdsChsProductionArea() { return GetBaseInfo('Z', "CD"); }
        /// <summary>往来单位</summary>
        public static Bind[] GetContactShop() { return GetBaseInfo('X', "WL"); }
        /// <summary>入库类型</summary>
        public static Bind[] GetInStorageType() { return GetBaseInfo('C', "RK"); }
        /// <summary>出库类型</summary>
        public static Bind[] GetOutStorageType() { return GetBaseInfo('C', "CK"); }

        /// <summary>
        /// 表格某列之和，空单元格不计
        /// </summary>
        private static float GetColumnSum(DataGridView dgv, string column)
        {
            float sum = 0f;
            foreach (DataGridViewRow row in dgv.Rows)
            {
                object value = row.Cells[column].Value;
                if (value != null && value.ToString() != "")
                    sum += float.Parse(value.ToString());
            }
            return sum;
        }

        /// <summary>金额合计（SUM列）</summary>
        public static float GetSum(DataGridView dgv) { return GetColumnSum(dgv, "SUM"); }
        /// <summary>成本合计（Cost列）</summary>
        public static float GetCost(DataGridView dgv) { return GetColumnSum(dgv, "Cost"); }
        /// <summary>积分合计（Fraction列）</summary>
        public static float GetFraction(DataGridView dgv) { return GetColumnSum(dgv, "Fraction"); }
    }
}
