/*
 * Holds a prescription header together with its list of Medicine items. The header covers fee
 * type, insurance code, patient identity and description, diagnosis, date, remarks, and the staff
 * who wrote, reviewed, prepared, checked and handed it out. Each header value is a string that is
 * stored and returned unchanged, with no parsing or validation. It has the same header properties
 * as ChinesePrescription except the dose count, and its list holds Medicine instead of
 * ChineseMedicine. PrescriptionG adds an IsPayed flag on top.
 */
using System.Collections.Generic;

namespace CalmeVik.BRIMETEC.Model
{
    public class Prescription
    {
        /// <summary>
        /// Free text. PrescriptionInfo.GetFeesType maps the codes "0" to "3" to fee names and
        /// GetFeesTypeIndex maps back, and both fall back to the first entry for unknown input, so
        /// a code and a name are both possible here.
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
        /// A string, whereas PatientInfo keeps sex as a bool (true for male), so filling this from
        /// a PatientInfo needs a conversion chosen by the caller.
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
        /// Text, while PatientInfo holds Age and Weight as floats and Age has a separate AgeUnit.
        /// The caller decides how to format them, and nothing here checks that they are numeric.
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
        /// Kept as text, while PrescriptionInfo.PrescriptionDate is a DateTime. Converting needs a
        /// parse that matches the format the caller used, and comparing these strings orders them
        /// by characters, not by time.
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


        /// <summary>
        /// Stored as given. PrescriptionInfo describes the matching field as formal or informal,
        /// but nothing here limits the value to those two.
        /// </summary>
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
        /// <summary>
        /// Created with the object, so MedicineDetail is not null unless null is assigned.
        /// Assigning a new list replaces the reference, so code that kept the old list from the
        /// getter no longer sees this prescription's items.
        /// </summary>
        private List<Medicine> medicineDetail=new List<Medicine>();
        /// <summary>
        /// 药品列表
        /// </summary>
        public List<Medicine> MedicineDetail
        {
          get { return medicineDetail; }
          set { medicineDetail = value; }
        }
    }
}
