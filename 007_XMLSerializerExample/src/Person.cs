/*
 * A plain data class with three settable properties and a ToString that prints all three.
 */
namespace XMLSerializerExample
{
	public class Person{
		
		public string FirstName { get; set; }
		public string LastName { get; set; }
		public int Year { get; set; }
		
		public override string ToString (){
			return string.Format ("[Person: FirstName={0}, LastName={1}, Year={2}]", FirstName, LastName, Year);
		}
	}
}
