namespace CalmeVik.BRIMETEC.Model
{
    /// <summary>
    /// Visit stages in order; values are spaced, not consecutive, so code should compare by name or
    /// order, never by index.
    /// </summary>
    public enum PatientState
    {
        Order=0,//预约
        Register=1,//挂号
        Examine=3,//检查 
        Diagnosis=7,//诊断 
        Prescribe=11,//开方 
        Payed=13,//已交费 
        /// <summary>
        /// Highest stage; a check such as State &gt;= Payed includes this one.
        /// </summary>
        Take=16,//已取药/检验
    }
}
