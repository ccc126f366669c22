using System;

namespace CalmeVik.BRIMETEC.Model
{
    /// <summary>
    /// MdcMaintenance 的摘要说明
    /// </summary>
    public class MdcMaintenance
    {
        /// <summary>
        /// ID
        /// </summary>
        public string ID = "";

        /// <summary>
        /// 管理码
        /// </summary>
        public string BarCode = "";

        /// <summary>
        /// 入库时间
        /// </summary>
        public DateTime InStorageDate;

        /// <summary>
        /// 养护时间
        /// </summary>
        public DateTime MaintenanceDate;

        /// <summary>
        /// 养护人
        /// </summary>
        public string MaintenancePerson = "";

        /// <summary>
        /// 养护数量
        /// </summary>
        public int MaintenanceCount = 0;

        /// <summary>
        /// 养护情况
        /// </summary>
        public string MaintenanceInfo = "";

        /// <summary>
        /// 备注
        /// </summary>
        public string Memo = "";
    }
}
