using System;

namespace CalmeVik.BRIMETEC.Model
{
    /// <summary>
    /// 处方登记 的摘要说明
    /// </summary>
    public class RegisterPrescribe
    {
        /// <summary>
        /// 消费编号
        /// </summary>
        public string ConsumptionID;

        /// <summary>
        /// 姓名
        /// </summary>
        public string Name;

        /// <summary>
        /// 性别
        /// </summary>
        public bool Sex;

        /// <summary>
        /// 年龄
        /// </summary>
        public int Age;

        /// <summary>
        /// 通信方式
        /// </summary>
        public string Telephone;

        /// <summary>
        /// 联系地址
        /// </summary>
        public string Address;

        /// <summary>
        /// 入登记所日期
        /// </summary>
        public DateTime RegDate;

        /// <summary>
        /// 入登记位置
        /// </summary>
        public string RegAddress;

        /// <summary>
        /// 入登记方式
        /// </summary>
        public string RegPartType;

        /// <summary>
        /// 开方医生
        /// </summary>
        public string Doctor;

        /// <summary>
        /// 审核药师
        /// </summary>
        public string Checker;

        /// <summary>
        /// 调配药师
        /// </summary>
        public string Taker;

        /// <summary>
        /// 病情
        /// </summary>
        public string Illness;

        /// <summary>
        /// 备注
        /// </summary>
        public string Memo;

        /// <summary>
        /// 身份证号，作为唯一标记
        /// </summary>
        public string PersonID;
    }
}
