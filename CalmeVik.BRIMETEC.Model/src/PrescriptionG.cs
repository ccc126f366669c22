namespace CalmeVik.BRIMETEC.Model
{
    /// <summary>
    /// 窗口显示用的Prescription
    /// </summary>
    public class PrescriptionG:Prescription
    {
        /// <summary>
        /// 是否已取药
        /// </summary>
        public bool IsPayed;
    }
}
