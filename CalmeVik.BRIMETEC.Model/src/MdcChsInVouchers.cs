using System;

namespace CalmeVik.BRIMETEC.Model
{
    /// <summary>
    /// MdcChsInVouchers 的摘要说明
    /// </summary>
    public class MdcChsInVouchers
    {
        /// <summary>
        /// 入库凭证号
        /// </summary>
        public string ID;

        /// <summary>
        /// 供应商编号
        /// </summary>
        public string SupplyFactoryCode;

        /// <summary>
        /// 发票号
        /// </summary>
        public string VoucherNo;

        /// <summary>
        /// 入库人
        /// </summary>
        public string InWorker;

        /// <summary>
        /// 发票时间
        /// </summary>
        public DateTime VoucherDate;

        /// <summary>
        /// 入库类型
        /// </summary>
        public string InStorageTypeCode;

        /// <summary>
        /// 付款方式
        /// </summary>
        public string PayState;

        /// <summary>
        /// 备注
        /// </summary>
        public string Memo;

        /// <summary>
        /// 是否已办理注册
        /// </summary>
        public bool IsIn = false;
    }
}
