/*
 * Writes a person through direct XmlWriter calls: Name becomes an attribute, and Id and each known
 * parent's name become elements. Subclasses add their own elements after calling the base writer.
 */
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Schema;

namespace CustomizeXMLSerializationDemo
{
    [XmlInclude(typeof(Child))]
    [XmlInclude(typeof(Adult))]
    public class Person : IXmlSerializable
    {
        [XmlAttribute]
        public string Name;

        [XmlIgnore]
        public int Id;
        public Person Father;
        public Person Mother;

        public virtual void WriteXml(XmlWriter writer)
        {
            writer.WriteAttributeString("Name", this.Name);
            // Id is written even though it is marked XmlIgnore, because this hand-written output
            // does not use the serialization attributes.
            writer.WriteElementString("Id", this.Id.ToString());

            // Only the parent's name is stored, so whole Person objects are never nested; a null
            // parent writes no element.
            if (this.Father != null)
            {
                writer.WriteElementString("FatherName", this.Father.Name);
            }

            if (this.Mother != null)
            {
                writer.WriteElementString("MotherName", this.Mother.Name);
            }
        }

        public void ReadXml(XmlReader reader)
        {
        }

        public XmlSchema GetSchema()
        {
            return null;
        }
    }
}
