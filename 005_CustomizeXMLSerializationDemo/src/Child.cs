/*
 * Adds the years until leaving school to a person's custom XML output, written after the shared
 * content.
 */
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Schema;

namespace CustomizeXMLSerializationDemo
{
    public class Child : Person, IXmlSerializable
    {
        [XmlElement(ElementName = "LeavingSchool")]
        public int YearsUntilLeavingSchool;

        public override void WriteXml(XmlWriter writer)
        {
            // Must run first: Person writes the Name attribute, and an attribute has to come
            // before any child element.
            base.WriteXml(writer);
            writer.WriteElementString("YearsUntilLeavingSchool", this.YearsUntilLeavingSchool.ToString());
        }
    }
}
