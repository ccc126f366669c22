namespace CalmeVik.BRIMETEC.Model
{
  /// <summary>
  /// 窗口显示的处方信息
  /// </summary>
  public class PrescriptionInfoG:PrescriptionInfo
  {
    /// <summary>
    /// 是否已开
    /// </summary>
    public bool IsPrescribe;
  }
}
