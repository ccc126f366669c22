namespace CalmeVik.BRIMETEC.Model
{
    /// <summary>
    /// 窗口显示的病人基本信息(预约时间，等等附加信息)
    /// </summary>
    public class PatientInfoG : PatientInfo
    {
        /// <summary>
        /// 看病进度
        /// </summary>
        public int State = 0;

    }
}
