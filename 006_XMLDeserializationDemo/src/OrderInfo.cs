/*
 * Reads an order from XML through the IXmlSerializable hook, which XmlSerializer calls in place of
 * its own field mapping. The stored Cost is derived from a cost price and a percentage markup read
 * from the input. ToString then formats the fields for display.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Schema;

namespace XMLDeserializationDemo
{
    public class OrderInfo : IXmlSerializable
    {
        public string OrderId;
        public DateTime OrderDate;
        public decimal Cost;
        internal int ProfitPercent = 75;

        public virtual void WriteXml(XmlWriter writer)
        {

        }

        public void ReadXml(XmlReader reader)
        {
            // Steps past the wrapping start element. ReadStartElement skips whitespace, but the
            // four children must appear in exactly this order.
            reader.Read();

            reader.ReadStartElement("OrderId");
            OrderId = reader.ReadString();
            reader.ReadEndElement();

            reader.ReadStartElement("OrderDate");
            OrderDate = reader.ReadContentAsDateTime();
            reader.ReadEndElement();

            reader.ReadStartElement("CostPrice");
            decimal costPrice = reader.ReadContentAsDecimal();
            reader.ReadEndElement();

            reader.ReadStartElement("Markup");
            int markup = reader.ReadContentAsInt();
            reader.ReadEndElement();

            // Markup is a percentage: a cost price of 100 with a markup of 20 gives 100 +
            // 100*20/100 = 120, and decimal arithmetic keeps the fractions.
            Cost = costPrice + (costPrice * markup / 100);
        }

        public XmlSchema GetSchema()
        {
            // This method is reserved, so return null
            return null;
        }

        public override string ToString()
        {
            return string.Format("OrderId:{0}, OrderDate:{1}, Cost:{2}",
                OrderId,
                OrderDate.ToString("d"),
                Cost.ToString());
        }
    }
}
