/*
 * Runs two deserializations and prints each result. order.xml goes through OrderInfo's own
 * ReadXml, and order2.xml through OrderInfo2's default element-to-field mapping, whose serializer
 * reports unmatched elements through an event. Console.ReadLine keeps the window open until Enter
 * is pressed.
 */
using System;

using System.Xml.Serialization;
using System.IO;

namespace XMLDeserializationDemo
{
    class Program
    {
        static void Main(string[] args)
        {
            Console.WriteLine("Custom deserialization");

            // FileMode.Open throws if order.xml is not in the working directory.
            using (FileStream reader = new FileStream("order.xml", FileMode.Open, FileAccess.Read))
            {
            XmlSerializer serializer = new XmlSerializer(typeof(OrderInfo));
            OrderInfo info = serializer.Deserialize(reader) as OrderInfo;
                Console.WriteLine(info.ToString());

                reader.Close();
            }

            Console.WriteLine("\nStandard deserialization");
            using (FileStream reader = new FileStream("order2.xml", FileMode.Open, FileAccess.Read))
            {
            XmlSerializer serializer = new XmlSerializer(typeof(OrderInfo2));
                // Elements with no matching OrderInfo2 field raise this event and are skipped, so
                // deserialization carries on.
                serializer.UnknownElement += new XmlElementEventHandler(serializer_UnknownElement);
            OrderInfo2 info = serializer.Deserialize(reader) as OrderInfo2;
                Console.WriteLine(info.ToString());

                reader.Close();
            }

            Console.ReadLine();
        }

        static void serializer_UnknownElement(object sender, XmlElementEventArgs e)
        {
            Console.WriteLine("Unknown element");
            Console.WriteLine("{0} {1}", e.Element.Name, e.Element.InnerXml);
            // LineNumber and LinePosition locate the unmatched element in the input file, which
            // helps trace a misnamed element.
            Console.WriteLine("LineNumber {0}", e.LineNumber);
            Console.WriteLine("LinePosition{0}", e.LinePosition);

        }
    }
}
