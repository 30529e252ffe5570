/*
 * Builds two accounts, writes the first to test.xml through XmlSerializer, reads it back and
 * prints both copies, then writes the shared static list of both accounts to array.xml. Account
 * controls its own XML. WriteXml emits the holder's serialized Person element followed by a
 * DateCreated element holding a file-time tick count, and ReadXml must consume them in that same
 * order.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace XMLSerializerExample
{
	
	class MainClass
	{
		/// <summary>
		/// Main fills this list, and the two array serializers write it out.
		/// </summary>
		static List<Account> list = new List<Account>();
		
		public static void Main (string[] args){
			Account a = new Account();
			a.Holder.FirstName="John";
			a.Holder.LastName="Smith";
			a.Holder.Year=1980;
			
			Account b = new Account();
			b.Holder.FirstName="Joe";
			b.Holder.LastName="Smith";
			b.Holder.Year=1967;
			
			list.Add(a);
			list.Add(b);
			
			using (XmlTextWriter writer = new XmlTextWriter("test.xml",null)){
				XmlSerializer s = new XmlSerializer(typeof(Account)) ;
				s.Serialize(writer,a);
				// Closing here, before the stream below reopens test.xml, flushes the whole
				// document to the file.
				writer.Close();
				Console.WriteLine(a);
			}
			
			using (FileStream stream = new FileStream("test.xml",FileMode.Open)){
				XmlSerializer s = new XmlSerializer(typeof(Account)) ;
				Account a2 = s.Deserialize(stream) as Account;
			  	stream.Close();
				Console.WriteLine(a2);
			} 
			
			SerializeArrayListGeneric();
			
		}
		
		public static void SerializeArrayListGeneric(){
            using (FileStream stream = new FileStream("array.xml", FileMode.Create)) {
				XmlSerializer s  = new XmlSerializer(typeof(List<Account>));
            	s.Serialize(stream, list);
                stream.Close();
			}
		}
		
		public static void SerializeArrayList(){
			//Types to be serialized	
			Type[] types ={typeof(Account)};
			
			//Start Serializing the object
            using (FileStream stream = new FileStream("array.xml", FileMode.OpenOrCreate, FileAccess.Write)) {
                XmlSerializer s = new XmlSerializer(typeof(ArrayList), types);
                s.Serialize(stream, list);
                stream.Close();
			}
		}
	}
	
	[XmlInclude(typeof(Person))]
	public class Account : IXmlSerializable{
		
		private Person holder;
		
		public Person Holder{
			get{ return holder;}
		}
		
		private DateTime _TimeCreated;
		
		[XmlIgnore]
		public DateTime TimeCreated{
			get{ return _TimeCreated;}
		}
		
		public Account(){
			holder = new Person();
			_TimeCreated = DateTime.Now;
		}
		
		
		#region IXmlSerializable implementation
		public void ReadXml (XmlReader reader)
		{
			// Steps from the Account start element onto its first child, the Person element that
			// WriteXml writes first.
			reader.Read();
			XmlSerializer s = new XmlSerializer(typeof(Person));
			// Takes the whole Person element as text and leaves the reader on the DateCreated
			// element, so a separate Person serializer can parse that text as its own document.
			string holderXml = reader.ReadOuterXml();
			Debug.WriteLine(holderXml);
			XmlReader r = new XmlTextReader(holderXml, XmlNodeType.Document, null);
			holder = s.Deserialize(r) as Person;
			
			string dateTimeCreatedStr = reader.ReadElementString();
			Debug.WriteLine(dateTimeCreatedStr);
			// Reads back the UTC file time as local time, as the constructor stored it.
			_TimeCreated = DateTime.FromFileTime(long.Parse(dateTimeCreatedStr));
		}
		
		public void WriteXml (XmlWriter writer)
		{
			XmlSerializer w = new XmlSerializer(typeof(Person));
			w.Serialize(writer,holder);
			
			// Holds the UTC file-time tick count as decimal text, which ReadXml turns back into a
			// number with long.Parse.
			writer.WriteElementString("DateCreated",TimeCreated.ToFileTimeUtc().ToString());
		}
		
		public System.Xml.Schema.XmlSchema GetSchema()
		{
			return null;
		}
		#endregion
		
		public override string ToString (){
			return string.Format ("[Account: Holder={0}, TimeCreated={1}]", Holder, TimeCreated);
		}
		
	}
}
