using System;

namespace CalmeVik.BRIMETEC.Model
{
    /// <summary>
    /// MemberCard 的摘要说明
    /// </summary>
    public class MemberCard
    {
        /// <summary>
        /// 卡号
        /// </summary>
        public string Id;

        /// <summary>
        ///姓名
        /// </summary>
        public string Name;

        /// <summary>
        ///性别
        /// </summary>
        public bool Sex;

        /// <summary>
        ///生日
        /// </summary>
        public DateTime Birthday;

        /// <summary>
        ///身份证号
        /// </summary>
        public string IdentityCard;

        /// <summary>
        ///固定电话
        /// </summary>
        public string Telephone;

        /// <summary>
        /// 移动电话
        /// </summary>
        public string Mobilephone;

        /// <summary>
        /// 通信地址
        /// </summary>
        public string Address;

        /// <summary>
        ///有效
        /// </summary>
        public bool IsEffective;

        /// <summary>
        ///现金   
        /// </summary>
        public float Cash;

        /// <summary>
        ///积分
        /// </summary>
        public float Fraction;

        ///<summary>
        ///折扣
        ///</summary>
        public Int16 Discount;

        /// <summary>
        /// 登记时间
        /// </summary>
        public DateTime LoginDate;

        /// <summary>
        /// 状态转换时间
        /// </summary>
        public DateTime StateChangeDate;

        /// <summary>
        ///备注
        /// </summary>
        public string Remarks;

        /// <summary>
        /// 办卡人
        /// </summary>
        public string Worker;

        /// <summary>
        /// 会员状态
        /// </summary>
        public string CardState;
    }

    /// <summary>
    /// MemberFillCash 的摘要说明
    /// </summary>
    public class MemberFillCash
    {
        /// <summary>
        /// 卡号
        /// </summary>
        public string CardID;

        /// <summary>
        /// 身份证号
        /// </summary>
        public string IdentityCard;

        /// <summary>
        /// 充值的现金
        /// </summary>
        public float Cash;

        /// <summary>
        /// 当前的余额
        /// </summary>
        public float Surplus;

        /// <summary>
        /// 充值的时间
        /// </summary>
        public DateTime Date;

        /// <summary>
        /// 充值操作人
        /// </summary>
        public string Worker;
    }

    /// <summary>
    /// MemberConsumption 的摘要说明
    /// </summary>
    public class MemberConsumption
    {
        /// <summary>
        /// 卡号
        /// </summary>
        public string CardID;

        /// <summary>
        /// 身份证号
        /// </summary>
        public string IdentityCard;

        /// <summary>
        /// 消费得到的积分
        /// </summary>
        public float Fraction;

        /// <summary>
        /// 消费编码
        /// </summary>
        public string ConsumptionID;

        /// <summary>
        /// 消费
        /// </summary>
        public float Consumption;
    }
}
