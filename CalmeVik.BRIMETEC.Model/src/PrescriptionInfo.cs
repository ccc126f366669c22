using System;

namespace CalmeVik.BRIMETEC.Model
{
    /// <summary>
    /// 病人处方信息
    /// </summary>
    public class PrescriptionInfo
    {
        /// <summary>
        /// Instance method mapping a fee type name to its index; unknown or null names fall back to
        /// 0, the same as self-paid.
        /// </summary>
        public int GetFeesTypeIndex(string name)
        {
            switch (name)
            {
                case "自费":
                    return 0;
                case "公费":
                    return 1;
                case "医保":
                    return 2;
                case "其他":
                    return 3;
                // The default shares 0 with "自费", so an unrecognised name cannot be told apart
                // from self-paid.
                default:
                    return 0;
            }
        }

        /// <summary>
        /// 获得收费类别名称
        /// </summary>
        /// <param name="index">序号</param>
        /// <returns>收费类别名称</returns>
        public static string GetFeesType(string index)
        {
            // Inverse of GetFeesTypeIndex for "0" to "3"; any other text, including null, yields
            // "自费", so the round trip is lossy for unknown input.
            switch (index)
            {
                case "0":
                    return "自费";
                case "1":
                    return "公费";
                case "2":
                    return "医保";
                case "3":
                    return "其他";
                default:
                    return "自费";
            }
        }

        /// <summary>
        /// 处方号
        /// </summary>
        public string ID;
        /// <summary>
        /// 病人ID
        /// </summary>
        public string PatientID;
        /// <summary>
        /// 诊疗类别
        /// </summary>
        public string SubjectType;
        /// <summary>
        /// 病例号
        /// </summary>
        public string MedicalRecordID;

        /// <summary>
        /// 收费类别
        /// </summary>
        public string FeesType;
        /// <summary>
        /// 处方类别
        /// </summary>
        public string PrescriptionType;
        /// <summary>
        /// 临床诊断
        /// </summary>
        public string ClinicalDiagnosis;
        /// <summary>
        /// 备注
        /// </summary>
        public string Remark;
        /// <summary>
        /// 处方时间
        /// </summary>
        public DateTime PrescriptionDate;

        /// <summary>
        /// 处方医师
        /// </summary>
        public string PrescribingDoctor;
        /// <summary>
        /// 审核医生
        /// </summary>
        public string ReviewDoctor;
        /// <summary>
        /// 处方有正式和非正式
        /// </summary>
        public string Formal;
        /// <summary>
        /// 配药药师
        /// </summary>
        public string AllocateDruggist;
        /// <summary>
        /// 复核药师
        /// </summary>
        public string ReviewDruggist;
        /// <summary>
        /// 收费药师
        /// </summary>
        public string DruggistSender;
        /// <summary>
        /// 剂数
        /// </summary>
        public int Recipes;//中药处方有剂数
    }
}
