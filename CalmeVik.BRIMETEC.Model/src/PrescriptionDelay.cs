namespace CalmeVik.BRIMETEC.Model
{
  /// <summary>
  /// 处方转诊模型
  /// </summary>
  public class PrescriptionDelay
  {
    /// <summary>
    /// 病人信息
    /// </summary>
    public PatientInfo Patient = null;
    /// <summary>
    /// 处方信息
    /// </summary>
    public PrescriptionInfo Prescription = null;
   
  }
}
