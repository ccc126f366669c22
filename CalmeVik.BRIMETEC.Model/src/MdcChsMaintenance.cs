using System;

namespace CalmeVik.BRIMETEC.Model
{
    /// <summary>
    /// MdcChsMaintenance 的摘要说明
    /// </summary>
    public class MdcChsMaintenance
    {
        /// <summary>
        /// 入库时间
        /// </summary>
        public DateTime InStorageDate;

        /// <summary>
        /// 养护时间
        /// </summary>
        public DateTime MaintenanceDate;

        /// <summary>
        /// ID
        /// </summary>
        public string ID = "";

        /// <summary>
        /// 唯一标识
        /// </summary>
        public string ChsMdcID = "";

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
