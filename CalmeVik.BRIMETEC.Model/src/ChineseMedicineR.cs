/*
 * Holds one medicine line of a prescription as plain get/set properties: identity, name,
 * specification, unit, unit price, discounted unit price, quantity, discount, total and insurance
 * ID. ToXmlNode turns these into an XML row. The setters do no checks, and no value is worked out
 * from another, so SUM and EndPrice keep whatever the caller last assigned. ToXmlNode reads the
 * properties at the moment it is called, so fill them all in before building the XML.
 */
using System.Xml;

namespace CalmeVik.BRIMETEC.Model
{
    public class ChineseMedicineR
    {
        #region 公共属性
        private string id;
        /// <summary>
        /// ID
        /// </summary>
        public string ID
        {
          set
          {
            id = value;
          }
          get
          {
            return id;
          }
        }

        private string name;
        /// <summary>
        /// 药品名称
        /// </summary>
        public string Name
        {
            set
            {
                name = value;
            }
            get
            {
                return name;
            }
        }

        private string standards;
        /// <summary>
        /// 药品规格
        /// </summary>
        public string Standards
        {
          set
          {
            standards = value;
          }
          get
          {
            return standards;
          }
        }


        private string unit;
        /// <summary>
        /// 单位
        /// </summary>
        public string Unit
        {
          set
          {
            unit = value;
          }
          get
          {
            return unit;
          }
        }

        /// <summary>
        /// Kept as a float, so the price has binary rounding, and totals built from it can differ
        /// in the last digits from decimal arithmetic.
        /// </summary>
        private float price;
        /// <summary>
        /// 单价
        /// </summary>
        public float Price
        {
          set
          {
            price = value;
          }
          get
          {
            return price;
          }
        }

        private int count;
        /// <summary>
        /// 数量
        /// </summary>
        public int Count
        {
          set
          {
            count = value;
          }
          get
          {
            return count;
          }
        }

        /// <summary>
        /// Stored only. It does not change EndPrice or SUM, and ToXmlNode does not write it.
        /// </summary>
        private float discount;
        /// <summary>
        /// 折扣
        /// </summary>
        public float Discount
        {
          set
          {
            discount = value;
          }
          get
          {
            return discount;
          }
        }

        /// <summary>
        /// Not derived from Price, Count or Discount. With Price 3.5 and Count 4, SUM stays 0 until
        /// a caller assigns 14.
        /// </summary>
        private float sum;
        /// <summary>
        /// 总金额
        /// </summary>
        public float SUM
        {
          set
          {
            sum = value;
          }
          get
          {
            return sum;
          }
        }

        private float endPrice;
        /// <summary>
        /// 折后药品单价
        /// </summary>
        public float EndPrice
        {
            get { return endPrice; }
            set { endPrice = value; }
        }

        private string medicalInsuranceID;
        /// <summary>
        /// 医保统筹ID
        /// </summary>
        public string MedicalInsuranceID
        {
            get { return medicalInsuranceID; }
            set { medicalInsuranceID = value; }
        }

        #endregion

        #region 公共方法

        /// <summary>
        /// Creates a "RowItem" element owned by doc, with nine children in the order ID, Name,
        /// Standards, Unit, Price, EndPrice, Count, SUM, MedicalInsuranceID. The element is
        /// returned detached, so the caller must append it. XmlNode.AppendChild only accepts it
        /// under nodes of the same doc.
        /// </summary>
        public XmlNode ToXmlNode(XmlDocument doc)
        {
            XmlNode Node = doc.CreateElement("RowItem");
            XmlNode elem;
            elem = doc.CreateElement("ID");
            elem.InnerText = ID;
            Node.AppendChild(elem);
            elem = doc.CreateElement("Name");
            elem.InnerText = Name;
            Node.AppendChild(elem);
            elem = doc.CreateElement("Standards");
            elem.InnerText = Standards;
            Node.AppendChild(elem);
            elem = doc.CreateElement("Unit");
            elem.InnerText = Unit;
            Node.AppendChild(elem);
            elem = doc.CreateElement("Price");
            // float.ToString() uses the current culture, so under a comma-decimal culture a price
            // of 12.5 is written as "12,5". Price, EndPrice and SUM must be parsed back with the
            // same culture.
            elem.InnerText = Price.ToString();
            Node.AppendChild(elem);
            elem = doc.CreateElement("EndPrice");
            elem.InnerText = EndPrice.ToString();
            Node.AppendChild(elem);
            elem = doc.CreateElement("Count");
            elem.InnerText = Count.ToString();
            Node.AppendChild(elem);
            elem = doc.CreateElement("SUM");
            elem.InnerText = SUM.ToString();
            Node.AppendChild(elem);
            elem = doc.CreateElement("MedicalInsuranceID");
            // A null MedicalInsuranceID still produces the element, so every row has the same nine
            // children whatever is filled in.
            elem.InnerText = MedicalInsuranceID;
            Node.AppendChild(elem);
            return Node;
        }

        #endregion
    }
}
