using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Soap;

namespace SerializableTypeDemo
{
	//Remember to mark the Data type as Serializable
	[Serializable]
	public class Data
	{
		/// <summary>
		/// SoapFormatter writes fields, not properties, so this private field is saved under its
		/// field name.
		/// </summary>
		private string privateData = "This is private data";
		public string PrivateData 
		{
			get{return privateData;} 
			set{privateData = value;}
		}

		public string publicData = "This is public data";
	}
}

namespace SerializableTypeDemo
{
	class Program
	{
		static void Main(string[] args)
		{
			//Create a new Data
			Data data = new Data();

			using (FileStream stream = new FileStream("SoapData.txt", FileMode.Create, FileAccess.Write))
			{
				//Serialize the Data
				SoapFormatter formatter = new SoapFormatter();
				formatter.Serialize(stream, data);
				stream.Close();
			}
		}
	}
}
