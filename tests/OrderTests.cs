/*
 * Runs the order program against two input files built from one template and checks how each
 * deserialization path handles CostPrice and Markup. It also checks that reading those elements
 * out of order throws.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using System.Xml.Serialization;
using XMLDeserializationDemo;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Part 006: Main reads order.xml by OrderInfo.ReadXml and order2.xml by the standard
    /// deserialization.
    /// </summary>
    public class OrderTests
    {
        /// <summary>
        /// {0} becomes the root name; the expected Cost of 90 matches CostPrice 60 raised by a
        /// Markup of 50 percent.
        /// </summary>
        const string Order = "<{0}><OrderId>77</OrderId><OrderDate>2023-01-02T09:00:00</OrderDate>" +
            "<CostPrice>60</CostPrice><Markup>50</Markup></{0}>";

        /// <summary>
        /// The date is formatted with the current culture's short date pattern, so the expected
        /// text follows the machine's culture and carries no time of day.
        /// </summary>
        static readonly string date = new DateTime(2023, 1, 2).ToString("d");

        static string StartWithOrders()
        {
            string folder = Programs.NewFolder();
            File.WriteAllText(Path.Combine(folder, "order.xml"), string.Format(Order, "OrderInfo"));
            File.WriteAllText(Path.Combine(folder, "order2.xml"), string.Format(Order, "OrderInfo2"));
            return Programs.Start(typeof(OrderInfo), folder);
        }

        [Fact]
        public void CustomDeserializationComputesCostFromCostPriceAndMarkup()
        {
            Assert.Contains("Custom deserialization" + Environment.NewLine +
                "OrderId:77, OrderDate:" + date + ", Cost:90", StartWithOrders());
        }

        [Fact]
        public void StandardDeserializationReportsUnknownElementsAndLeavesCost()
        {
            Assert.Matches(@"Standard deserialization\s+" +
                @"Unknown element\s+CostPrice 60\s+LineNumber \d+\s+LinePosition\d+\s+" +
                @"Unknown element\s+Markup 50\s+LineNumber \d+\s+LinePosition\d+\s+" +
                "OrderId:77, OrderDate:" + Regex.Escape(date) + ", Cost:0", StartWithOrders());
        }

        [Fact]
        public void ReadXmlFailsOnElementsOutOfOrder()
        {
            // Markup comes before CostPrice here; XmlSerializer reports a failure inside
            // deserialization as InvalidOperationException.
            XmlSerializer serializer = new XmlSerializer(typeof(OrderInfo));
            string order = "<OrderInfo><OrderId>77</OrderId><OrderDate>2023-01-02T09:00:00</OrderDate>" +
                "<Markup>50</Markup><CostPrice>60</CostPrice></OrderInfo>";

            Assert.Throws<InvalidOperationException>(() => serializer.Deserialize(new StringReader(order)));
        }
    }
}
