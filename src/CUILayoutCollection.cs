using System;
using System.Collections;
using System.IO;
using System.Xml.Serialization;
using System.Text;
using System.Xml;

namespace Obrefen.UAT.BusinessObjects
{
	/// <summary>
	/// Collection of CUILayout objects.
	/// </summary>
	public class CUILayoutCollection : CollectionBase
	{
		#region Construction/Destruction

		//	Construction
		public CUILayoutCollection()
		{
		}

		#endregion //Construction/Destruction

		#region Public Functions

		//	Index Property, usefull when get/set operation is performed without index

		public CUILayout this[int index]
		{
			// The cast cannot fail because OnValidate admits only CUILayout objects.
			get {return  (CUILayout) List[index];}
			set {List[index] = value;}
		}

		//	Add
		public int Add(CUILayout aLayout)
		{
			return List.Add(aLayout);

		}
			
		public int IndexOf(CUILayout aLayout)
		{
			return List.IndexOf(aLayout);
		}

		public void Insert(int index, CUILayout aLayout)
		{
			List.Insert(index, aLayout);
		}

		public void Remove(int index)
		{
			List.RemoveAt(index);
		}

		public bool Contains(CUILayout aLayout)
		{
			return List.Contains(aLayout);
		}
		
		
		#endregion

		#region OnOperation

		protected override void OnValidate(Object aLayout)
		{
			if (aLayout == null)
			{
				// Null entries are rejected here, so every stored item can be cast back to
				// CUILayout by the indexer.
				throw new ArgumentNullException();
			}
			else if (aLayout.GetType() != Type.GetType("Obrefen.UAT.BusinessObjects.CUILayout"))
			{
				throw new ArgumentException();
			}
		}
		#endregion

		#region Serialization


		/// <summary>
		///		Serialize : this function Serializes the object to XML,
		///	if filePath = null then it gives you the Serialized string
		/// </summary>
		/// <param name="fileName">string containing the full path name of the file.</param>
		/// <returns>The serialized XML, or null when the object was written to the file.</returns>
		public string Serialize(string fileName)
		{
			TextWriter textWriter = null;
			StringWriter strWriter = null;
			XmlSerializer serializer = null;
			try
			{
				// The serializer is built inside the try block so that a failure to create it is
				// also reported as SERIALIZATION_FAILED.
				serializer = new XmlSerializer(typeof(CUILayoutCollection));

				//	Write the serialized object in the file
				if (!(fileName == null || fileName == ""))
				{
					// Writing to a file takes a lock on this instance, which only serializes file
					// writes made through the same collection object.
					lock(this)
					{
						textWriter = new StreamWriter(fileName);
						serializer.Serialize(textWriter,this);
						textWriter.Close();
					}
					textWriter = null;
					//	return null as we have wrote the object to the file.
					return null; 
				}

				//	Serialize the object to the string and return the string.
				StringBuilder strBuilder = new StringBuilder();
				strWriter = new StringWriter(strBuilder);

				serializer.Serialize(strWriter,this);
				string strConfigXML = strWriter.ToString();
				strWriter.Close();
				strWriter = null;

				return strConfigXML;

			}
			catch(Exception e)
			{
				// Writers are closed here only when an exception occurs before the normal Close
				// call, so the file handle is not left open.
				if (textWriter!=null)
					textWriter.Close();

				if (strWriter!=null)
					strWriter.Close();
				
				// Every failure, including an I/O error on the path, is wrapped with the
				// SERIALIZATION_FAILED code and the original message.
				throw new UATException(enErrorCodes.SERIALIZATION_FAILED,e.Message);
			}
		}
		#endregion

		#region Deserialization


		/// <summary>
		///		DeSerialize : this function Deserializes the object from the XML file,
		/// or from the string.
		/// </summary>
		/// <param name="str">If isFile is true then it is a string containing the full path name of the file.
		///	Otherwise it is a string containing the XML</param>
		/// <param name="isFile">If true then str is a file name. Otherwise it is string</param>
		public static CUILayoutCollection DeSerialize(string str, bool isFile)
		{
			// An empty or null input gives null rather than an empty collection, so callers must
			// check for null.
			if (str == null || str == "")
				return null;
			XmlTextReader  xmlReader = null;
			StringReader strReader = null;
			XmlSerializer serializer = null;
			try
			{
				serializer = new XmlSerializer(typeof(CUILayoutCollection));
				CUILayoutCollection aLayoutCollection = null;

				if (isFile)
				{
					// Reading from a file locks on the type, so file reads are serialized across
					// all callers in the process.
					lock(typeof(CUILayoutCollection))
					{
						xmlReader = new XmlTextReader(str);
						// External entities and DTDs are not resolved while reading from the file.
						xmlReader.XmlResolver = null;
						aLayoutCollection =(CUILayoutCollection) serializer.Deserialize(xmlReader);
						xmlReader.Close();
					}
					xmlReader = null;
				}
				else
				{
					strReader = new StringReader(str);
					aLayoutCollection =(CUILayoutCollection) serializer.Deserialize(strReader);
					strReader.Close();
					strReader = null;
				}
				return aLayoutCollection;
			}
			catch(Exception e)
			{
				if (xmlReader != null)
					xmlReader.Close();

				if (strReader != null)
					strReader.Close();
				
				// Every failure, including bad XML, is wrapped with the DESERIALIZATION_FAILED
				// code and the original message.
				throw new UATException(enErrorCodes.DESERIALIZATION_FAILED,e.Message);
			}
		}
		#endregion

	}
}
