namespace CalmeVik.BRIMETEC.Model
{
    /// <summary>
    /// 病人病历信息
    /// </summary>
    public class PatientInfoMedical
    {
        /// <summary>
        /// 病历编号
        /// </summary>
        public string ID = "";

        /// <summary>
        /// 血型
        /// </summary>
        public string BloodGroup = "";
        /// <summary>
        /// 住址
        /// </summary>
        public string NativePlace = "";
        /// <summary>
        /// 职业
        /// </summary>
        public string Occupation = "";
        /// <summary>
        /// 婚否
        /// </summary>
        public string MaritalStatus = "";
        /// <summary>
        /// 过敏史
        /// </summary>
        public string AllergiesHistory = "";
        /// <summary>
        /// 费用类型
        /// </summary>
        public string FeesType = "";        
    }

    /// <summary>
    /// Dispensing permission as a single flag; false unless the constructor is given true.
    /// </summary>
    public class TakeMdcPermission
    { 
        /// <summary>
        /// 发药
        /// </summary>
        public bool Take = false;

        /// <summary>
        /// The only constructor takes the flag, so every instance states its permission explicitly.
        /// </summary>
        public TakeMdcPermission(bool value)
        {
            Take = value;
        }

    }
}
