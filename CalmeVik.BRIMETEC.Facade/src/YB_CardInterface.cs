/*
 * Builds a fee ticket as an XML string and reverses a whole fee record. GetReturnXML gathers the
 * login user, the fee header, its item rows and one medicine section per medicine item into a
 * single XmlDocument. The three private helpers each return a subtree created in that same
 * document. ReturnItemAll zeroes the record's counts and pay, then returns each medicine line to
 * stock and updates its retail and consumption data. Both public methods share the static
 * returnedMedicineFCD instance and split medicine items the same way: an ItemID containing "X"
 * takes the western-medicine path, and any other ItemID takes the Chinese-medicine path.
 */
using System;
using System.Data;
using System.Xml;
using CalmeVik.BRIMETEC.BLL;

namespace CalmeVik.BRIMETEC.Facade
{
    /// <summary>
    /// Holds only static members, so callers use it without creating an instance.
    /// </summary>
    public class YB_CardInterface
    {
        /// <summary>
        /// Created once per type and shared by every call to GetReturnXML and ReturnItemAll.
        /// </summary>
        static ReturnedMedicineFCD returnedMedicineFCD = new ReturnedMedicineFCD();

        /// <summary>
        /// Takes either a retail fee ID or another ID that is mapped to one. It returns the
        /// document's InnerXml, which includes the XML declaration. The root FeesTicket element
        /// gets, in this order: LoginID, LoginName, ID, TotalSum, PayDate, KeyData, FeesRows, and
        /// then zero or more medicine sections.
        /// </summary>
        public static string GetReturnXML(string id)
        {
            XmlDocument doc = new XmlDocument();
            doc.AppendChild(doc.CreateXmlDeclaration("1.0", "GB2312", ""));//xml声明
            XmlElement elmtFeesTicket = doc.CreateElement("FeesTicket");

            XmlNode elmtLoginID = doc.CreateElement("LoginID");
            elmtLoginID.InnerText = UserLogin.UserID.ToString();
            elmtFeesTicket.AppendChild(elmtLoginID);

            XmlNode elmtLoginName = doc.CreateElement("LoginName");
            elmtLoginName.InnerText = UserLogin.UserName;
            elmtFeesTicket.AppendChild(elmtLoginName);

            RetailFeesBLL retailFees = new RetailFeesBLL();
            
            
            string retailFeesID;
            DataTable dtRetailFeesItems = null;
            // An id containing "M" is used directly as the retail fee ID. Any other id is first
            // resolved through GetRetailFeesID, and the result is used for every later lookup and
            // for the ID element.
            if (id.IndexOf("M") >= 0)
            {
                dtRetailFeesItems = returnedMedicineFCD.GetRetailFeesItems(id);
                retailFeesID=id;
            }
            else
            {
                retailFeesID = returnedMedicineFCD.GetRetailFeesID(id);

                dtRetailFeesItems =returnedMedicineFCD.GetRetailFeesItems(retailFeesID);
            }

            ItemFeesBLL itemfees = new ItemFeesBLL();
            // Only the first row of this table is read, for Pay and PayDate.
            DataTable retailFeesData = itemfees.GetItemFees(retailFeesID);
            

            XmlNode elmtID = doc.CreateElement("ID");
            elmtID.InnerText = retailFeesID;
            elmtFeesTicket.AppendChild(elmtID);

            XmlNode elmtTotalSum = doc.CreateElement("TotalSum");
            // With no item-fee row, TotalSum is written as "0" and PayDate as an empty string, so
            // both elements are still present.
            if (retailFeesData.Rows.Count > 0)
            {
                elmtTotalSum.InnerText = retailFeesData.Rows[0]["Pay"].ToString();
            }
            else
            {
                elmtTotalSum.InnerText = "0";
            }
            elmtFeesTicket.AppendChild(elmtTotalSum);

            XmlNode elmtPayDate = doc.CreateElement("PayDate");
            elmtPayDate.InnerText = retailFeesData.Rows.Count > 0 ? retailFeesData.Rows[0]["PayDate"].ToString() : "";
            elmtFeesTicket.AppendChild(elmtPayDate);

            XmlNode elmtKeyData = doc.CreateElement("KeyData");
            // When the record has no item rows, KeyData comes from the fee record's own row
            // through GetRetailFees. If that table is also empty, KeyData is left empty. Otherwise
            // KeyData is taken from the first item row.
            if (dtRetailFeesItems.Rows.Count < 1)
            {
                DataTable dt = returnedMedicineFCD.GetRetailFees(retailFeesID);
                elmtKeyData.InnerText = dt.Rows.Count > 0 ? dt.Rows[0]["KeyData"].ToString() : "";
            }
            else
            {
                elmtKeyData.InnerText = dtRetailFeesItems.Rows.Count > 0 ? dtRetailFeesItems.Rows[0]["KeyData"].ToString() : "";
            }
            elmtFeesTicket.AppendChild(elmtKeyData);

            // FeesRows is always appended. With no item rows it is an empty element.
            elmtFeesTicket.AppendChild(ToItemXmlNode(doc, dtRetailFeesItems));
            
            DataTable dtmdc = retailFees.GetRetailFeesExistMDC(retailFeesID); //查询当前消费记录是否有药品
            DataTable dtretailfees = null;

            // Each row of dtmdc adds one FeesMedicine or FeesChineseMedicine element to the
            // ticket. For example, two western items give two sibling FeesMedicine elements. If
            // dtmdc is empty, no medicine section is added.
            foreach (DataRow rw in dtmdc.Rows)
            {
                string itemid = rw["ItemID"].ToString();
                if (itemid.IndexOf("X") > -1)//西药
                {
                    RetailBLL retail = new RetailBLL();
                    dtretailfees = retail.GetReturnMedicine(itemid);
                    
                    elmtFeesTicket.AppendChild(ToMedicineXmlNode(doc, dtretailfees));
                }
                else
                {
                    RetailChsBLL retailChs = new RetailChsBLL();
                    dtretailfees = retailChs.GetReturnMedicine(itemid);
                    
                    elmtFeesTicket.AppendChild(ToChineseMedicineXmlNode(doc, dtretailfees));

                }
            }
            // The root is attached last, after the declaration, so it becomes the document
            // element.
            doc.AppendChild(elmtFeesTicket);
            return doc.InnerXml;
        }
        /// <summary>
        /// Writes one FeesItem per row, in table order. Column Code becomes ItemID, and column Type
        /// becomes FeesType.
        /// </summary>
        private static XmlNode ToItemXmlNode(XmlDocument doc, DataTable tblItems)
        {

            XmlNode elmtFeesRows = doc.CreateElement("FeesRows");

            foreach (DataRow row in tblItems.Rows)
            {
                XmlNode elmtFeesItem = doc.CreateElement("FeesItem");

                XmlNode elmtItemID = doc.CreateElement("ItemID");
                elmtItemID.InnerText = row["Code"].ToString();
                elmtFeesItem.AppendChild(elmtItemID);

                XmlNode elmtName = doc.CreateElement("Name");
                elmtName.InnerText = row["Name"].ToString();
                elmtFeesItem.AppendChild(elmtName);

                XmlNode elmtUnit = doc.CreateElement("Unit");
                elmtUnit.InnerText = row["Unit"].ToString();
                elmtFeesItem.AppendChild(elmtUnit);

                XmlNode elmtCount = doc.CreateElement("Count");
                elmtCount.InnerText = row["Count"].ToString();
                elmtFeesItem.AppendChild(elmtCount);

                XmlNode elmtPrice = doc.CreateElement("Price");
                // Discount is a percentage. A value of 0 or 100 leaves Price as stored. Any other
                // value scales the price by Discount/100 and rounds it to two places with decimal
                // Math.Round, which rounds halves to even. For example, Price 12.50 with Discount
                // 80 gives 10.00, and 10.125 rounds to 10.12. An empty or non-numeric Discount
                // cell makes Convert.ToDecimal throw a FormatException.
                Decimal Discount = Convert.ToDecimal(row["Discount"].ToString());
                if (Discount == 0 || Discount == 100)
                {
                    elmtPrice.InnerText = row["Price"].ToString();
                }
                else
                {
                    Decimal discount = Convert.ToDecimal(row["Price"].ToString()) * Discount / 100;
                    elmtPrice.InnerText = Math.Round(discount, 2).ToString("0.00");
                }
                elmtFeesItem.AppendChild(elmtPrice);

                XmlNode elmtProject = doc.CreateElement("SubjectStudio");
                elmtProject.InnerText = row["SubjectStudio"].ToString();
                elmtFeesItem.AppendChild(elmtProject);

                XmlNode elmtFeesType = doc.CreateElement("FeesType");
                elmtFeesType.InnerText = row["Type"].ToString();
                elmtFeesItem.AppendChild(elmtFeesType);

                XmlNode elmtSum = doc.CreateElement("Sum");
                elmtSum.InnerText = row["Sum"].ToString();
                elmtFeesItem.AppendChild(elmtSum);

                XmlNode elmtMedicalInsuranceID = doc.CreateElement("MedicalInsuranceID");
                elmtMedicalInsuranceID.InnerText = row["MedicalInsuranceID"].ToString();
                elmtFeesItem.AppendChild(elmtMedicalInsuranceID);

                elmtFeesRows.AppendChild(elmtFeesItem);
            }
            return elmtFeesRows;
        }

        /// <summary>
        /// ID and TotalSum are written empty for every section. Each row's ID comes from BarCode
        /// and its price from OutPrice, with the same discount rule and two-place rounding as the
        /// item rows.
        /// </summary>
        private static XmlNode ToMedicineXmlNode(XmlDocument doc, DataTable tblMedicine)
        {
            XmlNode elmtFeesMedicine = doc.CreateElement("FeesMedicine");

            XmlNode elmtID = doc.CreateElement("ID");
            elmtID.InnerText = "";
            elmtFeesMedicine.AppendChild(elmtID);

            XmlNode elmtTotalSum = doc.CreateElement("TotalSum");
            elmtTotalSum.InnerText = "";
            elmtFeesMedicine.AppendChild(elmtTotalSum);

            XmlNode elmtDataRows = doc.CreateElement("DataRows");
            foreach (DataRow row in tblMedicine.Rows)
            {
                XmlNode elmtRowItem = doc.CreateElement("RowItem");

                XmlNode elmtID1 = doc.CreateElement("ID");
                elmtID1.InnerText = row["BarCode"].ToString();
                elmtRowItem.AppendChild(elmtID1);

                XmlNode elmtName = doc.CreateElement("Name");
                elmtName.InnerText = row["Name"].ToString();
                elmtRowItem.AppendChild(elmtName);

                XmlNode elmtpProductionFactory = doc.CreateElement("ProductionFactory");
                elmtpProductionFactory.InnerText = row["ProductionFactory"].ToString();
                elmtRowItem.AppendChild(elmtpProductionFactory);

                XmlNode elmtStandard = doc.CreateElement("Standards");
                elmtStandard.InnerText = row["Standards"].ToString();
                elmtRowItem.AppendChild(elmtStandard);

                XmlNode elmtUnit = doc.CreateElement("Unit");
                elmtUnit.InnerText = row["Unit"].ToString();
                elmtRowItem.AppendChild(elmtUnit);

                XmlNode elmtPrice = doc.CreateElement("Price");
                Decimal Discount = Convert.ToDecimal(row["Discount"].ToString());
                if (Discount == 0 || Discount == 100)
                {
                    elmtPrice.InnerText = row["OutPrice"].ToString();
                }
                else
                {
                    Decimal discount = Convert.ToDecimal(row["OutPrice"].ToString()) * Discount / 100;
                    elmtPrice.InnerText = Math.Round(discount, 2).ToString("0.00");
                }
                elmtRowItem.AppendChild(elmtPrice);

                XmlNode elmtCount = doc.CreateElement("Count");
                elmtCount.InnerText = row["Count"].ToString();
                elmtRowItem.AppendChild(elmtCount);

                // XML names are case-sensitive, so readers of this element must look for "SUM",
                // not the "Sum" used in FeesItem.
                XmlNode elmtSum = doc.CreateElement("SUM");
                elmtSum.InnerText = row["SUM"].ToString();
                elmtRowItem.AppendChild(elmtSum);

                XmlNode elmtMedicalInsuranceID = doc.CreateElement("MedicalInsuranceID");
                elmtMedicalInsuranceID.InnerText = row["MedicalInsuranceID"].ToString();
                elmtRowItem.AppendChild(elmtMedicalInsuranceID);

                elmtDataRows.AppendChild(elmtRowItem);
            }
            elmtFeesMedicine.AppendChild(elmtDataRows);
            return elmtFeesMedicine;
        }


        /// <summary>
        /// Unlike the western section, ID comes from ChsMdcID, there is no ProductionFactory
        /// element, and a discounted price keeps four decimal places. For example, OutPrice 0.0375
        /// with Discount 90 gives 0.03375, which rounds half to even as 0.0338.
        /// </summary>
        private static XmlNode ToChineseMedicineXmlNode(XmlDocument doc, DataTable tblMedicine)
        {
            XmlNode elmtFeesChineseMedicine = doc.CreateElement("FeesChineseMedicine");

            XmlNode elmtID = doc.CreateElement("ID");
            elmtID.InnerText = "";
            elmtFeesChineseMedicine.AppendChild(elmtID);

            XmlNode elmtTotalSum = doc.CreateElement("TotalSum");
            elmtTotalSum.InnerText = "";
            elmtFeesChineseMedicine.AppendChild(elmtTotalSum);

            XmlNode elmtDataRows = doc.CreateElement("DataRows");
            foreach (DataRow row in tblMedicine.Rows)
            {
                XmlNode elmtRowItem = doc.CreateElement("RowItem");

                XmlNode elmtID1 = doc.CreateElement("ID");
                elmtID1.InnerText = row["ChsMdcID"].ToString();
                elmtRowItem.AppendChild(elmtID1);

                XmlNode elmtName = doc.CreateElement("Name");
                elmtName.InnerText = row["Name"].ToString();
                elmtRowItem.AppendChild(elmtName);

                XmlNode elmtStandard = doc.CreateElement("Standards");
                elmtStandard.InnerText = row["Standards"].ToString();
                elmtRowItem.AppendChild(elmtStandard);

                XmlNode elmtUnit = doc.CreateElement("Unit");
                elmtUnit.InnerText = row["Unit"].ToString();
                elmtRowItem.AppendChild(elmtUnit);


                XmlNode elmtPrice = doc.CreateElement("Price");
                Decimal Discount = Convert.ToDecimal(row["Discount"].ToString());
                if (Discount == 0 || Discount == 100)
                {
                    elmtPrice.InnerText = row["OutPrice"].ToString();
                }
                else
                {
                    Decimal discount = Convert.ToDecimal(row["OutPrice"].ToString()) * Discount / 100;
                    elmtPrice.InnerText = Math.Round(discount, 4).ToString("0.0000");
                }
                elmtRowItem.AppendChild(elmtPrice);

                XmlNode elmtCount = doc.CreateElement("Count");
                elmtCount.InnerText = row["Count"].ToString();
                elmtRowItem.AppendChild(elmtCount);

                XmlNode elmtSum = doc.CreateElement("SUM");
                elmtSum.InnerText = row["SUM"].ToString();
                elmtRowItem.AppendChild(elmtSum);

                XmlNode elmtMedicalInsuranceID = doc.CreateElement("MedicalInsuranceID");
                elmtMedicalInsuranceID.InnerText = row["MedicalInsuranceID"].ToString();
                elmtRowItem.AppendChild(elmtMedicalInsuranceID);

                elmtDataRows.AppendChild(elmtRowItem);
            }
            elmtFeesChineseMedicine.AppendChild(elmtDataRows);
            return elmtFeesChineseMedicine;
        }
        /// <summary>
        /// 医保退药
        /// </summary>
        /// <param name="feesID"></param>
        /// <returns></returns>
        public static int ReturnItemAll(string feesID)
        {
            int result = returnedMedicineFCD.SetRetailFeesCount(0, feesID);

            result += returnedMedicineFCD.EditItemFeesPay(feesID, 0);

            ConsumptionBLL consumption = new ConsumptionBLL();
            ConsumptionPayBLL consumptionpay = new ConsumptionPayBLL();
            RetailFeesBLL retailFees = new RetailFeesBLL();
            DataTable dtmdc = retailFees.GetRetailFeesExistMDC(feesID); //查询当前消费记录是否有药品
            DataTable dtretailfees = null;

            // Uses the same "X" test as GetReturnXML, so the XML sections and the reversal cover
            // the same items.
            foreach (DataRow rw in dtmdc.Rows)
            {
                string itemid = rw["ItemID"].ToString();
                if (itemid.IndexOf("X") > -1)//西药
                {
                    RetailBLL retail = new RetailBLL();
                    dtretailfees = retail.GetReturnMedicine(itemid);
                    foreach (DataRow row in dtretailfees.Rows)
                    {
                        string barcode = row["BarCode"].ToString(); //条形码
                        int count = Convert.ToInt32(row["Count"].ToString());//数量
                        float outprice = float.Parse(row["OutPrice"].ToString());//出售单价
                        DateTime instoragedate = Convert.ToDateTime(row["InStorageDate"]);//入库时间
                        string sno = row["SNO"].ToString();
                        // Western stock is returned by barcode, quantity, sale price and
                        // in-storage date. The retail line, identified by SNO, is then updated
                        // with 0.
                        result += returnedMedicineFCD.ReturnMdcRoom(barcode, count, outprice, instoragedate);
                        result += returnedMedicineFCD.UpdateRetail(sno, barcode, itemid, 0,instoragedate);
                    }
                    // Runs once per item, after all of that item's stock lines have been handled.
                    result += consumption.ReturnALL(itemid);
                    // The value from ReturnPay is not added to result, so it never affects the
                    // returned total.
                    consumptionpay.ReturnPay(itemid, 0);
                }
                else
                {
                    RetailChsBLL retailChs = new RetailChsBLL();
                    dtretailfees = retailChs.GetReturnMedicine(itemid);
                    foreach (DataRow row in dtretailfees.Rows)
                    {
                        string barcode = row["ChsMdcID"].ToString(); //条形码
                        int count = Convert.ToInt32(row["Count"].ToString());//数量
                        float outprice = float.Parse(row["OutPrice"].ToString());//出售单价
                        DateTime instoragedate = Convert.ToDateTime(row["InStorageDate"]);
                        // Chinese stock is returned by ChsMdcID and quantity only. The retail
                        // update is keyed by ChsMdcID, item and in-storage date, with no SNO.
                        result += returnedMedicineFCD.ReturnMdcChsRoom(barcode, count);
                        result += returnedMedicineFCD.UpdateRetailChs(barcode, itemid, 0,instoragedate);
                    }
                    result += consumption.ReturnALL(itemid);
                    consumptionpay.ReturnPay(itemid, 0);

                }
            }
            // The loop has no early exit, so every step runs even when an earlier call returns 0.
            return result;
        }
    }
}
