/*
 * Adds a public IsPrescribe flag, false by default, to ChinesePrescription.
 */
namespace CalmeVik.BRIMETEC.Model
{
    public class ChinesePrescriptionG : ChinesePrescription
    {
        /// <summary>
        /// 是否已取药
        /// </summary>
        public bool IsPrescribe;
    }
}
