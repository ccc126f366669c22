using System.Xml;
using CalmeVik.BRIMETEC.Model;
using Xunit;

namespace BRIMETEC.Tests
{
    public class ModelTests
    {
        [Fact]
        public void FeesTicketToXmlCarriesItemsAndOnlyFilledMedicineSections()
        {
            FeesTicket ticket = new FeesTicket();
            ticket.ID = "M2612130100001";
            ticket.LoginID = "1";
            FeesItem item = new FeesItem();
            item.ItemID = "000001"; item.Name = "挂号费"; item.Count = 2; item.Price = 12.5f; item.Discount = 80;
            ticket.FeesItemList.Add(item);
            MedicineR mr = new MedicineR();
            mr.ID = "6901234567890"; mr.Name = "阿莫西林"; mr.Count = 1;
            ticket.MedicineFees.ID = "X2612130100001";
            ticket.MedicineFees.MedicineList.Add(mr);

            XmlDocument doc = new XmlDocument();
            doc.LoadXml(ticket.ToXml());

            Assert.Equal("M2612130100001", doc.SelectSingleNode("FeesTicket/ID").InnerText);
            Assert.Equal("20.00", doc.SelectSingleNode("FeesTicket/FeesRows/FeesItem/Sum").InnerText);
            Assert.Equal("6901234567890", doc.SelectSingleNode("FeesTicket/FeesMedicine/DataRows/RowItem/ID").InnerText);
            Assert.Null(doc.SelectSingleNode("FeesTicket/FeesChineseMedicine"));
        }
    }
}
