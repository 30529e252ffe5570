/*
 * Builds a child with two adult parents and writes it to daughter.xml with XmlSerializer, letting
 * attributes decide the XML shape: Name as an attribute, Id left out, and the subclass fields
 * under renamed elements.
 */
using System.IO;
using System.Xml.Serialization;


namespace ControllingXMLDemo
{
    /// <summary>
    /// Without these, serializing an Adult or Child through a serializer built for Person throws an
    /// InvalidOperationException.
    /// </summary>
    [XmlInclude(typeof(Adult))]
    [XmlInclude(typeof(Child))]
    public class Person
    {
      [XmlAttribute]
      public string Name;

      /// <summary>
      /// Id is not written, so it reads back as 0.
      /// </summary>
      [XmlIgnore]
      public int Id;

      /// <summary>
      /// Each parent is written as a nested element, including its subclass fields.
      /// </summary>
      public Person Father;
      public Person Mother;
    }

    public class Adult : Person
    {
      [XmlElement(ElementName="Retiring")]
      public int YearsUntilRetirement;
    }

    public class Child : Person // a Child IS-A Person
    {
      [XmlElement(ElementName = "LeavingSchool")]
      public int YearsUntilLeavingSchool;
    }

    class Program
    {
        static void Main(string[] args)
        {
            Adult diana = new Adult
            {
                Name = "Diana",
                Id = 1,
                YearsUntilRetirement = 20
            };

            Adult john = new Adult
            {
                Name = "John",
                Id = 2,
                YearsUntilRetirement = 18
            };

            Child francesca = new Child
            {
                Name = "Francesca",
                Id = 3,
                Mother = diana,
                Father = john,
                YearsUntilLeavingSchool = 5
            };

              using (FileStream stream = new FileStream("daughter.xml", FileMode.Create, FileAccess.Write))
            {
                // Built for the base type, so francesca is written as a Person element tagged
                // xsi:type="Child".
                XmlSerializer xmlSerializer = new XmlSerializer(typeof(Person));
                xmlSerializer.Serialize(stream, francesca);
                stream.Close();
            }
        }
    }
}
