using System;
using System.Xml;

namespace CalmeVik.BRIMETEC.Model
{
    /// <summary>
    /// 收费项目
    /// </summary>
    public class FeesItem
    {
        /// <summary>
        /// 项目编码
        /// </summary>
        public string ItemID;

        /// <summary>
        /// 项目名称
        /// </summary>
        public string Name;

        /// <summary>
        /// 费用类别
        /// </summary>
        public string FeesType;

        /// <summary>
        /// 科室
        /// </summary>
        public string SubjectStudio;

        /// <summary>
        /// 单位
        /// </summary>
        public string Unit;

        /// <summary>
        /// 医保统筹ID
        /// </summary>
        public string MedicalInsuranceID;

        /// <summary>
        /// 数量
        /// </summary>
        public int Count;

        /// <summary>
        /// 单价
        /// </summary>
        public float Price;

        /// <summary>
        /// 折扣
        /// </summary>
        public float Discount;

        /// <summary>
        /// 折后单价
        /// </summary>
        public float EndPrice;

        /// <summary>
        /// 生成FeesItem节点
        /// </summary>
        /// <remarks>Sum is worked out as on the sale grid: Price * Count * Discount / 100.</remarks>
        public XmlNode ToXmlNode(XmlDocument doc)
        {
            XmlNode node = doc.CreateElement("FeesItem");
            string[,] items = {{"ItemID", ItemID}, {"Name", Name}, {"Unit", Unit}, {"Count", Count.ToString()},
                {"Price", Price.ToString()}, {"EndPrice", EndPrice.ToString()}, {"SubjectStudio", SubjectStudio},
                {"FeesType", FeesType}, {"Sum", Math.Round(Price * Count * Discount / 100, 2).ToString("0.00")},
                {"MedicalInsuranceID", MedicalInsuranceID}};
            for (int i = 0; i < items.GetLength(0); i++)
            {
                XmlNode elem = doc.CreateElement(items[i, 0]);
                elem.InnerText = items[i, 1];
                node.AppendChild(elem);
            }
            return node;
        }
    }
}
