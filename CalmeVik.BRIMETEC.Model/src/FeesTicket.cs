/*
 * Holds a fee ticket (patient, payment, clerk, itemized fee rows and two medicine sections) and
 * turns it into an XML string with ToXml. ToXml writes the header fields as text elements through
 * AppendText, then a FeesRows element built from FeesItemList. After that it adds a medicine
 * section through MedicineBlock only when that section has lines. FeesMedicine and
 * FeesChineseMedicine each carry their own ID, total and line list, and the Chinese one also
 * carries a Recipes count.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace CalmeVik.BRIMETEC.Model
{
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
        /// <summary>
        /// ToXml writes this with a plain ToString(), so the text follows the current culture and
        /// keeps the decimal's scale, e.g. 12.50m is written as 12.50.
        /// </summary>
        private decimal totalSum; 

        public decimal TotalSum
        {
            get { return totalSum; }
            set { totalSum = value; }
        }

        private string largeTotalSum;

        public string LargeTotalSum
        {
            get { return largeTotalSum; }
            set { largeTotalSum = value; }
        }
        /// <summary>
        /// ToXml writes only the date part ("yyyy-MM-dd"), so a payment at 14:30 is written without
        /// its time.
        /// </summary>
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

        /// <summary>
        /// Public fields from here on sit alongside the property-backed ones, and ToXml reads both
        /// kinds the same way.
        /// </summary>
        public string PayWayCode;

        public string PatientID;
        public string LoginID;
        public string LoginName;
        /// <summary>
        /// 开方医生
        /// </summary>
        public string PrescribingDoctorID;
        public string SubjectTypeCode;
        public string SubjectTypeName;

        /// <summary>
        /// 支付接口返回的关键数据; "" until a pay plug-in answers
        /// </summary>
        public string Response_KeyData = "";
        /// <summary>
        /// The card cash and card pay fields below are not written by ToXml.
        /// </summary>
        public string CardAccountCash;
        public string[] CardCashPayItems;
        public Dictionary<string, string> CardPayItems;

        /// <summary>
        /// Starts non-null because ToXml walks it directly, so a ticket with no fee lines still
        /// yields an empty FeesRows element.
        /// </summary>
        private List<FeesItem> feesItemList = new List<FeesItem>();

        public List<FeesItem> FeesItemList
        {
            get { return feesItemList; }
            set { feesItemList = value; }
        }
        
        /// <summary>
        /// Both sections start as empty objects so ToXml's Count checks work on a new ticket
        /// without null tests.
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
        /// The fraction strings default to "0.00" and are not included in ToXml's output.
        /// </summary>
        public string fraction = "0.00";

        public string Fraction
        {
            get { return fraction; }
            set { fraction = value; }
        }
        public string sumfraction = "0.00";

        public string SumFraction
        {
            get { return sumfraction; }
            set { sumfraction = value; }
        }

        /// <summary>
        /// 收费单XML (交给支付接口 IPay.Paying): the FeesTicket layout of YB_CardInterface.GetReturnXML,
        /// with a medicine block only for a section that has lines.
        /// </summary>
        public string ToXml()
        {
            // The declaration names GB2312, but InnerXml returns a .NET string, so that encoding
            // only matters once a consumer writes the text out as bytes.
            XmlDocument doc = new XmlDocument();
            doc.AppendChild(doc.CreateXmlDeclaration("1.0", "GB2312", ""));
            XmlElement root = doc.CreateElement("FeesTicket");
            // Twelve name/value pairs, and their order fixes the order of the child elements. A
            // null value such as an unset LoginID comes out as an empty element.
            string[,] items = {{"LoginID", LoginID}, {"LoginName", LoginName}, {"ID", ID}, {"PatientID", PatientID},
                {"PatientName", PatientName}, {"PrescribingDoctorID", PrescribingDoctorID}, {"SubjectTypeCode", SubjectTypeCode},
                {"SubjectTypeName", SubjectTypeName}, {"TotalSum", TotalSum.ToString()}, {"PayDate", PayDate.ToString("yyyy-MM-dd")},
                {"PayWay", PayWay}, {"PayWayCode", PayWayCode}};
            for (int i = 0; i < items.GetLength(0); i++)
                AppendText(root, items[i, 0], items[i, 1]);
            XmlNode rows = doc.CreateElement("FeesRows");
            foreach (FeesItem item in FeesItemList)
                rows.AppendChild(item.ToXmlNode(doc));
            root.AppendChild(rows);
            // A section with no lines is left out entirely, even if its ID or TotalSum is set.
            if (MedicineFees.MedicineList.Count > 0)
            {
                XmlNode block = MedicineBlock(root, "FeesMedicine", MedicineFees.ID, MedicineFees.TotalSum, null);
                foreach (MedicineR mr in MedicineFees.MedicineList)
                    block.AppendChild(mr.ToXmlNode(doc));
            }
            if (ChineseMedicineFees.MedicineList.Count > 0)
            {
                // Passing a non-null Recipes string makes MedicineBlock add a Recipes element. The
                // other section passes null, so it gets none.
                XmlNode block = MedicineBlock(root, "FeesChineseMedicine", ChineseMedicineFees.ID, ChineseMedicineFees.TotalSum,
                    ChineseMedicineFees.Recipes.ToString());
                foreach (ChineseMedicineR cmr in ChineseMedicineFees.MedicineList)
                    block.AppendChild(cmr.ToXmlNode(doc));
            }
            // The root is attached last, after the declaration, so the document has one root and
            // InnerXml starts with the declaration.
            doc.AppendChild(root);
            return doc.InnerXml;
        }

        /// <summary>
        /// Maps null text to an empty element, so every header field appears in the output whether
        /// or not it is set.
        /// </summary>
        private static void AppendText(XmlElement parent, string name, string text)
        {
            XmlNode elem = parent.OwnerDocument.CreateElement(name);
            elem.InnerText = text ?? "";
            parent.AppendChild(elem);
        }

        /// <summary>
        /// Adds a medicine section (ID, TotalSum, Recipes for herbs) to the ticket and returns its DataRows node.
        /// </summary>
        private static XmlNode MedicineBlock(XmlElement root, string name, string id, decimal totalSum, string recipes)
        {
            // Children are added in the order ID, TotalSum, optional Recipes, then DataRows. The
            // block is attached to root before any rows are added, so sections appear in call
            // order: FeesMedicine before FeesChineseMedicine.
            XmlElement block = root.OwnerDocument.CreateElement(name);
            AppendText(block, "ID", id);
            AppendText(block, "TotalSum", totalSum.ToString());
            if (recipes != null)
                AppendText(block, "Recipes", recipes);
            XmlNode rows = root.OwnerDocument.CreateElement("DataRows");
            block.AppendChild(rows);
            root.AppendChild(block);
            return rows;
        }
    }

    /// <summary>
    /// Medicine section whose lines are ChineseMedicineR. ToXml writes it as FeesChineseMedicine,
    /// with an extra Recipes element.
    /// </summary>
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

        private List<ChineseMedicineR> medicineList = new List<ChineseMedicineR>();

        public List<ChineseMedicineR> MedicineList
        {
            get { return medicineList; }
            set { medicineList = value; }
        }
        /// <summary>
        /// Defaults to 1, and ToXml writes it as the Recipes element text, e.g. "1".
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

    /// <summary>
    /// Same shape as FeesChineseMedicine but without Recipes, with MedicineR lines. ToXml writes it
    /// as FeesMedicine.
    /// </summary>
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

        private List<MedicineR> medicineList = new List<MedicineR>();

        public List<MedicineR> MedicineList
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
