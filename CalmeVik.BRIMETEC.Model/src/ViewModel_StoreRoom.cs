using System;

namespace CalmeVik.BRIMETEC.Model
{
    /// <summary>
    /// MdcRoom 的摘要说明
    /// </summary>
    public class MdcRoom
    {
        /// <summary>
        /// 管理编号
        /// </summary>
        public string BarCode;

        /// <summary>
        /// 类别
        /// </summary>
        public string TypeCode;

        /// <summary>
        /// 药品名
        /// </summary>
        public string Name;

        /// <summary>
        /// 药品拼音
        /// </summary>
        public string ChsCode;

        /// <summary>
        /// 单位编码
        /// </summary>
        public string UnitCode;

        /// <summary>
        /// 批准文号
        /// </summary>
        public string LicenseTitle;

        /// <summary>
        /// 规格
        /// </summary>
        public string Standards;

        /// <summary>
        /// 生产厂家编码
        /// </summary>
        public string ProductionFactoryCode;

        /// <summary>
        /// 最小库存
        /// </summary>
        public int MinStorage;
 
        /// <summary>
        /// 最大库存
        /// </summary>
        public int MaxStorage;

        /// <summary>
        /// 小数开关
        /// </summary>
        public bool IsFraction;
        
        /// <summary>
        /// 折扣开关
        /// </summary>
        public bool IsDiscount;

        /// <summary>
        /// 显示开关
        /// </summary>
        public bool IsUnSell;

        /// <summary>
        /// 小数基数
        /// </summary>
        public float FractionBase;

        /// <summary>
        /// 折扣数
        /// </summary>
        public int Discount;

        /// <summary>
        /// 剂型编号
        /// </summary>
        public string DrugFormCode;

        /// <summary>
        /// 提成费用
        /// </summary>
        public float WorkMoney = 0;

        /// <summary>
        /// 限售数量
        /// </summary>
        public int LimiteCount = 0;

        /// <summary>
        /// 用法
        /// </summary>
        public string UseWay = "";
    }

    /// <summary>
    /// MdcRoomView 的摘要说明
    /// </summary>
    public class MdcRoomView : MdcRoom
    {
        /// <summary>
        /// Display name for TypeCode. It is filled for showing only, and changing it does not
        /// change the code the record is stored under.
        /// </summary>
        public string Type;
        /// <summary>
        /// Display name for UnitCode. Keep it in step with the code when both are set by hand.
        /// </summary>
        public string Unit;
        /// <summary>
        /// Display name for ProductionFactoryCode. It is left null unless the code is looked up.
        /// </summary>
        public string ProductionFactory;
        /// <summary>
        /// Display name for DrugFormCode. Like the other three, it holds text for display and is
        /// not a key.
        /// </summary>
        public string DrugForm;

    }
}
