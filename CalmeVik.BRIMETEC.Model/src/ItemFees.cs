/*
 * Two field-only payment records with no methods or checks, so nulls or negative amounts are
 * stored as given.
 */
using System;

namespace CalmeVik.BRIMETEC.Model
{
    public class ItemFees
    {
        public string ID;
        /// <summary>
        /// Float amounts, unlike the decimal receipt totals.
        /// </summary>
        public float Pay;
        public DateTime PayDate;
        public string Worker;
        public string PayWay;
        public string PatientName;
        public string PatientID;
    }

    /// <summary>
    /// Price, Count and Discount are float too, so their products carry binary rounding error.
    /// </summary>
    public class RetailFees
    {
        public string FeesID;
        public string ItemID;
        public float Price;
        public float Count;
        public float Discount;
        public DateTime PayDate;
        public string PayWayCode;
        public string KeyData;
    }
}
