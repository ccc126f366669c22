/*
 * Plain data records for outpatient fee entries. The view subclass adds SubjectStudio and Type
 * next to the inherited codes.
 */
using System;

namespace CalmeVik.BRIMETEC.Model
{
    public class OutPatientsFees
    {
        public string Code;
        public string Name;
        public string ChsCode;
        /// <summary>
        /// Price is a float, unlike the decimal totals.
        /// </summary>
        public float Price;
        public string Unit;
        public string SubjectStudioCode;
        public string TypeCode;
        public bool IsMemberDiscount;
    }

    public class OutPatientsFeeView : OutPatientsFees
    {
        public string SubjectStudio;
        public string Type;
    }
}
