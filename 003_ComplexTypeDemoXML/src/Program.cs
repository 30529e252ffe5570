/*
 * Builds a daughter Person whose Mother and Father fields point to two other Person objects, then
 * serializes that graph with XmlSerializer into daughter.xml, nesting the parents inside the
 * daughter's element.
 */
using System.IO;
using System.Xml.Serialization;

namespace ComplexTypeDemoXML
{
    class Program
    {
        static void Main(string[] args)
        {
            Person mother = new Person();
            mother.Name = "Maria";
            mother.Id = 1;
            Person father = new Person();
            father.Name = "John";
            father.Id = 2;

            Person daughter = new Person();
            daughter.Name = "Franceca";
            daughter.Id = 3;
            daughter.Mother = mother;
            daughter.Father = father;

            // FileMode.Create overwrites any existing daughter.xml, so each run replaces the last
            // output.
            using (FileStream fileToWriteTo = new FileStream("daughter.xml", FileMode.Create, FileAccess.Write))
            {
                XmlSerializer theSerializer = new XmlSerializer(typeof(Person));                
                theSerializer.Serialize(fileToWriteTo, daughter);
                fileToWriteTo.Close();
            }
        }
    }

    public class Person
    {
        public string Name;
        public int Id;

        /// <summary>
        /// Parent links stay null unless assigned; here only the daughter gets them.
        /// </summary>
        public Person Father=null;
        public Person Mother=null;
    }
}
