/*
 * Runs each of four writer programs in a fresh folder and inspects the XML it leaves behind with
 * LINQ to XML. The first is expected to write a SOAP envelope and the second plain nested Person
 * elements. The third marks derived types with xsi:type and moves some values into attributes. The
 * fourth writes child elements in an order its custom writer chooses.
 */
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Parts 002 to 005: each program writes one object to a file in the current folder.
    /// </summary>
    public class WriterTests
    {
        /// <summary>
        /// Namespace of the SOAP envelope, needed to reach its Body element.
        /// </summary>
        static readonly XNamespace soap = "http://schemas.xmlsoap.org/soap/envelope/";
        /// <summary>
        /// Namespace of the type attribute that names the derived type actually written.
        /// </summary>
        static readonly XNamespace xsi = "http://www.w3.org/2001/XMLSchema-instance";

        /// <summary>
        /// Starts the program in a folder that already holds a longer file of the same name, and
        /// loads what it wrote there.
        /// </summary>
        static XElement Write(System.Type program, string file)
        {
            string folder = Programs.NewFolder();
            // The stale file is longer than any expected output, so a program that overwrote it
            // without truncating would leave a tail that makes XDocument.Load fail.
            File.WriteAllText(Path.Combine(folder, file), new string(' ', 4096) + "<old/>");
            Programs.Start(program, folder);
            return XDocument.Load(Path.Combine(folder, file)).Root;
        }

        [Fact]
        public void SerializableTypeDemoWritesDataAsSoap()
        {
            // Single also asserts that the Body holds exactly one element, the serialized Data.
            XElement data = Write(typeof(SerializableTypeDemo.Data), "SoapData.txt").Element(soap + "Body").Elements().Single();

            Assert.Equal("Data", data.Name.LocalName);
            Assert.Equal("This is private data", (string)data.Element("privateData"));
            Assert.Equal("This is public data", (string)data.Element("publicData"));
        }

        [Fact]
        public void ComplexTypeDemoWritesParentsAsNestedElements()
        {
            // Father and Mother are expected as nested content under their own element names, each
            // carrying its own Name and Id.
            XElement daughter = Write(typeof(ComplexTypeDemoXML.Person), "daughter.xml");

            Assert.Equal("Person", daughter.Name);
            Assert.Equal("Franceca", (string)daughter.Element("Name"));
            Assert.Equal("3", (string)daughter.Element("Id"));
            Assert.Equal("John", (string)daughter.Element("Father").Element("Name"));
            Assert.Equal("2", (string)daughter.Element("Father").Element("Id"));
            Assert.Equal("Maria", (string)daughter.Element("Mother").Element("Name"));
            Assert.Equal("1", (string)daughter.Element("Mother").Element("Id"));
        }

        [Fact]
        public void ControllingXMLDemoWritesDerivedTypesAndLeavesOutId()
        {
            XElement daughter = Write(typeof(ControllingXMLDemo.Person), "daughter.xml");

            Assert.Equal("Person", daughter.Name);
            Assert.Equal("Child", (string)daughter.Attribute(xsi + "type"));
            Assert.Equal("Francesca", (string)daughter.Attribute("Name"));
            Assert.Equal("5", (string)daughter.Element("LeavingSchool"));
            // Id must be absent anywhere in the tree, both as an element and as an attribute, the
            // root included.
            Assert.DoesNotContain(daughter.DescendantsAndSelf(), e => e.Name == "Id" || e.Attribute("Id") != null);
            XElement father = daughter.Element("Father"), mother = daughter.Element("Mother");
            Assert.Equal(new[] { "Adult", "John", "18" }, new[] { (string)father.Attribute(xsi + "type"), (string)father.Attribute("Name"), (string)father.Element("Retiring") });
            Assert.Equal(new[] { "Adult", "Diana", "20" }, new[] { (string)mother.Attribute(xsi + "type"), (string)mother.Attribute("Name"), (string)mother.Element("Retiring") });
        }

        [Fact]
        public void CustomizeXMLSerializationDemoWritesThroughWriteXml()
        {
            XElement daughter = Write(typeof(CustomizeXMLSerializationDemo.Person), "daughter.xml");

            Assert.Equal("Person", daughter.Name);
            Assert.Equal("Francesca", (string)daughter.Attribute("Name"));
            // Comparing the whole sequence fixes the order of the elements and rules out any extra
            // child element.
            Assert.Equal(new[] { "Id:3", "FatherName:John", "MotherName:Diana", "YearsUntilLeavingSchool:5" },
                daughter.Elements().Select(e => e.Name + ":" + e.Value));
        }
    }
}
