using System;

namespace CalmeVik.BRIMETEC.Model
{
    /// <summary>
    /// 病人基本信息
    /// </summary>
    public class PatientInfo
    {
        /// <summary>
        /// 编号
        /// </summary>
        public string ID;
        /// <summary>
        /// 姓名
        /// </summary>
        public string Name;
        /// <summary>
        /// 性别(男True 女False)
        /// </summary>
        public bool Sex;
        /// <summary>
        /// 年龄
        /// </summary>
        public float Age;
        /// <summary>
        /// 年龄单位
        /// </summary>
        public string AgeUnit;
        /// <summary>
        /// 体重
        /// </summary>
        public float Weight;
        /// <summary>
        /// 身份证号
        /// </summary>
        public string PersonID;
        /// <summary>
        /// 住址
        /// </summary>
        public string Address;
        /// <summary>
        /// 登录时间
        /// </summary>
        public DateTime LoginDate;  
        /// <summary>
        /// 医保卡号
        /// </summary>
        public string HealthyID;
        /// <summary>
        /// 人口编码
        /// </summary>
        public string ChsCode; 
    }
}
