/*
 * Adds a retirement count to a person's custom XML output, written after the shared content that
 * the base writer emits.
 */
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Schema;

namespace CustomizeXMLSerializationDemo
{
    public class Adult : Person, IXmlSerializable
    {
        [XmlElement(ElementName = "Retiring")]
        public int YearsUntilRetirement;

        public override void WriteXml(XmlWriter writer)
        {
            base.WriteXml(writer);
            // The element name comes from this call, not from the XmlElement attribute on the
            // field.
            writer.WriteElementString("YearsUntilRetirement", this.YearsUntilRetirement.ToString());
        }
    }
}
