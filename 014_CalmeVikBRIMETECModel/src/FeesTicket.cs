using System;
using System.Collections.Generic;

namespace CalmeVik.BRIMETEC.Model
{
    /// <summary>
    /// One payment receipt: charged items plus herbal and regular medicine sections, each with its
    /// own totals and remainder.
    /// </summary>
    public class FeesTicket
    {
        private string id;

        public string ID
        {
            get { return id; }
            set { id = value; }
        }
        private string patientName;

        public string PatientName
        {
            get { return patientName; }
            set { patientName = value; }
        }
        private string billingClerk; 

        public string BillingClerk
        {
            get { return billingClerk; }
            set { billingClerk = value; }
        }
        private decimal totalSum; 

        public decimal TotalSum
        {
            get { return totalSum; }
            set { totalSum = value; }
        }

        /// <summary>
        /// The total in words is stored apart from TotalSum and nothing here keeps the two in step;
        /// whoever sets one must set the other.
        /// </summary>
        private string largeTotalSum;

        public string LargeTotalSum
        {
            get { return largeTotalSum; }
            set { largeTotalSum = value; }
        }
        private DateTime payDate;

        public DateTime PayDate
        {
            get { return payDate; }
            set { payDate = value; }
        }
        private string payWay;

        public string PayWay
        {
            get { return payWay; }
            set { payWay = value; }
        }

        public string PayWayCode;

        /// <summary>
        /// The list starts empty rather than null, so a new ticket can be iterated or appended to
        /// without a null check; assigning null through the setter removes that.
        /// </summary>
        private List<FeesItem> feesItemList = new List<FeesItem>();

        public List<FeesItem> FeesItemList
        {
            get { return feesItemList; }
            set { feesItemList = value; }
        }
        
        /// <summary>
        /// Both medicine sections are created up front, so a ticket with no herbal or regular
        /// medicine still has sections with zero totals and empty lists.
        /// </summary>
        private FeesChineseMedicine chineseMedicineFees = new FeesChineseMedicine();

        public FeesChineseMedicine ChineseMedicineFees
        {
            get { return chineseMedicineFees; }
            set { chineseMedicineFees = value; }
        }

        private FeesMedicine medicineFees = new FeesMedicine();

        public FeesMedicine MedicineFees
        {
            get { return medicineFees; }
            set { medicineFees = value; }
        }

        /// <summary>
        /// Rounding remainders are kept as text in the form "0.00", not as decimals; they start at
        /// "0.00" so an unset ticket reads as no remainder.
        /// </summary>
        public string fraction = "0.00";

        public string Fraction
        {
            get { return fraction; }
            set { fraction = value; }
        }
        /// <summary>
        /// Holds a second remainder apart from Fraction; both begin at "0.00" and are never derived
        /// from TotalSum here.
        /// </summary>
        public string sumfraction = "0.00";

        public string SumFraction
        {
            get { return sumfraction; }
            set { sumfraction = value; }
        }
    }

    public class FeesChineseMedicine
    {
        private string id;

        public string ID
        {
            get { return id; }
            set { id = value; }
        }

        private string largeTotalSum;

        public string LargeTotalSum
        {
            get { return largeTotalSum; }
            set { largeTotalSum = value; }
        }
        private decimal totalSum;

        public decimal TotalSum
        {
            get { return totalSum; }
            set { totalSum = value; }
        }

        private List<ChineseMedicine> medicineList = new List<ChineseMedicine>();

        public List<ChineseMedicine> MedicineList
        {
            get { return medicineList; }
            set { medicineList = value; }
        }
        /// <summary>
        /// Defaults to one recipe so a herbal section with a list of items counts as a single
        /// prescription until set otherwise.
        /// </summary>
        private int recipes = 1;

        public int Recipes
        {
            get { return recipes; }
            set { recipes = value; }
        }

        public string fraction = "0.00";

        public string Fraction
        {
            get { return fraction; }
            set { fraction = value; }
        }
    }

    public class FeesMedicine
    {
        private string id;

        public string ID
        {
            get { return id; }
            set { id = value; }
        }

        private string largeTotalSum;

        public string LargeTotalSum
        {
            get { return largeTotalSum; }
            set { largeTotalSum = value; }
        }
        private decimal totalSum;

        public decimal TotalSum
        {
            get { return totalSum; }
            set { totalSum = value; }
        }

        private List<Medicine> medicineList = new List<Medicine>();

        public List<Medicine> MedicineList
        {
            get { return medicineList; }
            set { medicineList = value; }
        }
        public string fraction = "0.00";

        public string Fraction
        {
            get { return fraction; }
            set { fraction = value; }
        }
    }
}
