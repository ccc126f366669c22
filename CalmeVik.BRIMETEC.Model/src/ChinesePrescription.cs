/*
 * Carries the header of a Chinese-medicine prescription together with its list of medicine items.
 * The header covers patient details, fee and insurance codes, diagnosis, date, remarks, the
 * doctors and pharmacists involved, and the number of doses. Every header value, including age,
 * weight, sex and date, is held as a string, so parsing and formatting are left to the code that
 * fills and reads it. The item list starts empty and is handed out directly: callers add items
 * through the getter or replace the whole list through the setter.
 */
using System.Collections.Generic;

namespace CalmeVik.BRIMETEC.Model
{
    public class ChinesePrescription
    {
        #region 数据成员
        /// <summary>
        /// Defaults to the text "2", so a new prescription reads two doses until it is set.
        /// PrescriptionInfo keeps the same count as an int, so copying between them needs int.Parse
        /// or ToString, and int.Parse throws FormatException on a non-numeric value here.
        /// </summary>
        private string recipes="2";
        /// <summary>
        /// 剂数
        /// </summary>
        public string Recipes
        {
            get { return recipes; }
            set { recipes = value; }
        }
        
        /// <summary>
        /// Free text with no check. PrescriptionInfo.GetFeesType and GetFeesTypeIndex convert
        /// between the codes "0" to "3" and the fee names, and both fall back to the self-pay entry
        /// for anything unknown.
        /// </summary>
        private string strFeesType;
        /// <summary>
        /// 收费类型
        /// </summary>
        public string FeesType
        {
            get { return strFeesType; }
            set { strFeesType = value; }
        } 


        private string strHealthyID;
        /// <summary>
        /// 医疗保险编码
        /// </summary>
        public string HealthyID
        {
            get { return strHealthyID; }
            set { strHealthyID = value; }
        } 


        private string strPrescriptionID;
        /// <summary>
        /// 处方号
        /// </summary>
        public string PrescriptionID
        {
            get { return strPrescriptionID; }
            set { strPrescriptionID = value; }
        } 


        private string strName;
        /// <summary>
        /// 姓名
        /// </summary>
        public string Name
        {
            get { return strName; }
            set { strName = value; }
        } 


        /// <summary>
        /// A string here, while PatientInfo stores sex as a bool (true for male), so copying
        /// between the two needs a mapping that the caller chooses.
        /// </summary>
        private string strSex;
        /// <summary>
        /// 性别
        /// </summary>
        public string Sex
        {
            get { return strSex; }
            set { strSex = value; }
        } 


        /// <summary>
        /// Text here, while PatientInfo keeps Age and Weight as floats and Age has a separate
        /// AgeUnit. A value copied from there must be formatted, for example with the unit joined
        /// on, by the caller.
        /// </summary>
        private string strAge;
        /// <summary>
        /// 年龄
        /// </summary>
        public string Age
        {
            get { return strAge; }
            set { strAge = value; }
        } 


        private string strWeight;
        /// <summary>
        /// 体重
        /// </summary>
        public string Weight
        {
            get { return strWeight; }
            set { strWeight = value; }
        } 


        private string strSubjectType;
        /// <summary>
        /// 医疗类别 
        /// </summary>
        public string SubjectType
        {
            get { return strSubjectType; }
            set { strSubjectType = value; }
        } 


        private string strMedicalRecordID;
        /// <summary>
        /// 病历号
        /// </summary>
        public string MedicalRecordID
        {
            get { return strMedicalRecordID; }
            set { strMedicalRecordID = value; }
        } 


        private string strPersonID;
        /// <summary>
        /// 身份证
        /// </summary>
        public string PersonID
        {
            get { return strPersonID; }
            set { strPersonID = value; }
        } 


        private string strClinicalDiagnosis;
        /// <summary>
        /// 临床诊断
        /// </summary>
        public string ClinicalDiagnosis
        {
            get { return strClinicalDiagnosis; }
            set { strClinicalDiagnosis = value; }
        } 


        /// <summary>
        /// A string, unlike PrescriptionInfo.PrescriptionDate, which is a DateTime. Its format is
        /// whatever the caller wrote, and comparing or sorting these values works on characters,
        /// not on time.
        /// </summary>
        private string strPrescriptionDate;
        /// <summary>
        /// 处方日期
        /// </summary>
        public string PrescriptionDate
        {
            get { return strPrescriptionDate; }
            set { strPrescriptionDate = value; }
        } 


        private string strAddress;
        /// <summary>
        /// 住址
        /// </summary>
        public string Address
        {
            get { return strAddress; }
            set { strAddress = value; }
        } 

        private string strRemarks;
        /// <summary>
        /// 备注
        /// </summary>
        public string Remarks
        {
            get { return strRemarks; }
            set { strRemarks = value; }
        } 


        private string strPrescribingDoctor;
        /// <summary>
        /// 开方医生
        /// </summary>
        public string PrescribingDoctor
        {
            get { return strPrescribingDoctor; }
            set { strPrescribingDoctor = value; }
        } 


        private string strReviewDoctor;
        /// <summary>
        /// 审核医生
        /// </summary>
        public string ReviewDoctor
        {
            get { return strReviewDoctor; }
            set { strReviewDoctor = value; }
        } 


        private string strFormal;
        /// <summary>
        /// 正式处方
        /// </summary>
        public string Formal
        {
            get { return strFormal; }
            set { strFormal = value; }
        } 


        private string strAllocateDruggist;
        /// <summary>
        /// 配药药师
        /// </summary>
        public string AllocateDruggist
        {
            get { return strAllocateDruggist; }
            set { strAllocateDruggist = value; }
        } 


        private string strReviewDruggist;
        /// <summary>
        /// 复核药师
        /// </summary>
        public string ReviewDruggist
        {
            get { return strReviewDruggist; }
            set { strReviewDruggist = value; }
        } 


        private string strDruggistSender;
        /// <summary>
        /// 发药药师
        /// </summary>
        public string DruggistSender
        {
            get { return strDruggistSender; }
            set { strDruggistSender = value; }
        }

        private const string DEFALT_DATE = "1753-01-01";
        /// <summary>
        /// Created with the object, so ChineseMedicineDetail is not null unless null is assigned.
        /// The setter swaps the reference, so a list obtained earlier through the getter stops
        /// reflecting this prescription after a set.
        /// </summary>
        private List<ChineseMedicine> medicineDetail = new List<ChineseMedicine>();
        /// <summary>
        /// 药品列表
        /// </summary>
        public List<ChineseMedicine> ChineseMedicineDetail
        {
            get { return medicineDetail; }
            set { medicineDetail = value; }
        }
        #endregion
    }
}
