/*
 * Represents one medicine row of a prescription with its manufacturer, name, specification, unit,
 * prices, quantity, discount, total and insurance ID. ToXmlNode serializes it to an XML "RowItem"
 * element. The properties are independent stores with no checks, so EndPrice and SUM are never
 * recomputed when Price, Count or Discount change. ToXmlNode takes a snapshot of the current
 * values, so every property should be filled in before it is called.
 */
using System.Xml;

namespace CalmeVik.BRIMETEC.Model
{
    public class MedicineR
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

        /// <summary>
        /// In the XML this goes right after Name and ahead of Standards, which differs from the
        /// order of the properties here. Any reader that goes by position rather than element name
        /// depends on that order.
        /// </summary>
        private string productionFactory;
        /// <summary>
        /// 生产厂家
        /// </summary>
        public string ProductionFactory
        {
        set
        {
          productionFactory = value;
        }
        get
        {
          return productionFactory;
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
        /// Only stored. Neither EndPrice nor SUM reads it, and ToXmlNode writes no Discount
        /// element.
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
        /// Set by the caller, not computed. A row with Price 2 and Count 5 reports 0 here until 10
        /// is assigned.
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

        /// <summary>
        /// Kept apart from Price and Discount, so a caller that works out a discounted price must
        /// assign it here itself.
        /// </summary>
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
        /// Creates a "RowItem" element in doc with ten children in the order ID, Name,
        /// ProductionFactory, Standards, Unit, Price, EndPrice, Count, SUM, MedicalInsuranceID. The
        /// returned element is not yet in any tree, and it can only be appended under nodes that
        /// belong to doc.
        /// </summary>
        public XmlNode ToXmlNode(XmlDocument doc)
        {
            XmlNode Node=doc.CreateElement("RowItem");
            XmlNode elem;
            elem = doc.CreateElement("ID");
            elem.InnerText = ID;
            Node.AppendChild(elem);
            elem = doc.CreateElement("Name");
            elem.InnerText = Name;
            Node.AppendChild(elem);
            elem = doc.CreateElement("ProductionFactory");
            elem.InnerText = ProductionFactory;
            Node.AppendChild(elem);
            elem = doc.CreateElement("Standards");
            elem.InnerText = Standards;
            Node.AppendChild(elem);
            elem = doc.CreateElement("Unit");
            elem.InnerText = Unit;
            Node.AppendChild(elem);
            elem = doc.CreateElement("Price");
            // Formats with the thread's current culture, so 12.5 may come out as "12,5". Price,
            // EndPrice and SUM must be parsed back under the same culture.
            elem.InnerText = Price.ToString();
            Node.AppendChild(elem);
            elem = doc.CreateElement("EndPrice");
            elem.InnerText = EndPrice.ToString();
            Node.AppendChild(elem);
            elem = doc.CreateElement("Count");
            // Count is an int, so its text has no decimal separator and does not depend on the
            // culture.
            elem.InnerText = Count.ToString();
            Node.AppendChild(elem);
            elem = doc.CreateElement("SUM");
            elem.InnerText = SUM.ToString();
            Node.AppendChild(elem);
            elem = doc.CreateElement("MedicalInsuranceID");
            elem.InnerText = MedicalInsuranceID;
            Node.AppendChild(elem);

            return Node;
        } 

        #endregion

    }
}
