using System.IO;
using System.Xml.Serialization;

namespace CustomizeXMLSerializationDemo
{
    class Program
    {
        static void Main(string[] args)
        {
            Adult mother = new Adult();
            mother.Name = "Diana";
            mother.Id = 1;
            mother.YearsUntilRetirement = 20;

            Adult father = new Adult();
            father.Name = "John";
            father.Id = 2;
            father.YearsUntilRetirement = 18;

            Child child = new Child();
            child.Name = "Francesca";
            child.Id = 3;
            child.Mother = mother;
            child.Father = father;
            child.YearsUntilLeavingSchool = 5;

            // Create an XML file and write a Child object to it.
            // As the object is declared of type Person, it also
            // looks for derived types.
            using (FileStream outStream = new FileStream("daughter.xml", FileMode.Create, FileAccess.Write))
            {
                // Here the expected file holds Name="Francesca", Id 3, FatherName John, MotherName
                // Diana and YearsUntilLeavingSchool 5. The parents' retirement figures don't
                // appear, since only their names are written.
                XmlSerializer ser = new XmlSerializer(typeof(Person));
                ser.Serialize(outStream, child);
                outStream.Close();
            }
        }
    }
}
