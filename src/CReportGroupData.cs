/*
 * Defines a report group entry and a typed collection of these entries that can be written to and
 * read from XML. The collection wraps CollectionBase with typed add, insert, lookup and removal,
 * and OnValidate admits only objects of exactly the CReportGroupData type. Serialize and
 * DeSerialize use the same file-or-string pattern as the report definition: a non-empty file name
 * or a true isFile goes through a file, and anything else goes through an in-memory string.
 * Failures surface as a UATException with a serialization error code.
 */
using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace Obrefen.UAT.BusinessObjects
{
	[XmlType("group")]
	public class CReportGroupData
    {
		private const string XML_SERIALIZE_NAME_name="name";
		private const string XML_SERIALIZE_NAME_type="type";

		[XmlAttribute("name")]
		public string m_name="";
		/// <summary>
		/// Defaults to true and is written as the type attribute, so the XML holds true or false
		/// here.
		/// </summary>
		[XmlAttribute("type")]
		public bool m_bIsPrinterGroup=true;
		public CReportGroupData(){}
		public CReportGroupData(string name, bool bIsPrinterGroup)
		{
			m_name=name;
			m_bIsPrinterGroup=bIsPrinterGroup;
		}

    }

	public class CReportGroupDataCollection:System.Collections.CollectionBase
	{
		public CReportGroupDataCollection()
		{
		}

		/// <summary>
		/// The setter goes through List, so OnValidate runs and rejects null or a foreign type
		/// before the slot is replaced.
		/// </summary>
		public CReportGroupData this[int index]
		{
			get
			{	return (CReportGroupData)List[index];}
			set
			{List[index]=value;}
		}

		public int Add(CReportGroupData aGroupData)
		{
			return List.Add(aGroupData);
		}
			
		/// <summary>
		/// IndexOf and Contains rely on the list's equality check. CReportGroupData does not
		/// override Equals, so this is reference identity, and a separately built entry with the
		/// same name and type is not found.
		/// </summary>
		public int IndexOf(CReportGroupData  aGroupData)
		{
			return List.IndexOf(aGroupData);
		}
			
		public void Insert(int index, CReportGroupData aGroupData)
		{
			List.Insert(index, aGroupData);
		}

		/// <summary>
		/// Takes an index, not an item. An index outside 0 to Count-1 throws from RemoveAt.
		/// </summary>
		public void Remove(int index)
		{
			List.RemoveAt(index);
		}

		public bool Contains(CReportGroupData aGroupData)
		{
			return List.Contains(aGroupData);
		}

		/// <summary>
		/// CollectionBase calls this before add, insert and set. Null raises ArgumentNullException.
		/// The exact runtime-type comparison means that even a subclass of CReportGroupData raises
		/// ArgumentException.
		/// </summary>
		protected override void OnValidate(Object aGroupData)
		{
			if (aGroupData == null)
			{
				throw new ArgumentNullException();
			}
			else if(aGroupData.GetType()!=Type.GetType("Obrefen.UAT.BusinessObjects.CReportGroupData"))
			{
				throw new ArgumentException();
			}
		}
		/// <summary>
		/// Returns null after writing to a non-empty fileName, and returns the XML string
		/// otherwise.
		/// </summary>
		public string Serialize(string fileName)
		{
			TextWriter reportWriter = null;
			StringWriter writer = null;
			try
			{
				XmlSerializer rpSerializer = new XmlSerializer( typeof(CReportGroupDataCollection) );
				if(fileName!=null && fileName!="")
				{
					// Locks only this collection instance while the file is written.
					lock(this)
					{
						reportWriter = new StreamWriter(fileName);
						rpSerializer.Serialize(reportWriter, this);
						reportWriter.Close();
					}
					reportWriter = null;
					return null;
				}

				else
				{
					StringBuilder reportText = new StringBuilder();
					writer = new StringWriter(reportText);
					rpSerializer.Serialize(writer,this);
					string temp=writer.ToString();
					writer.Close();
					writer = null;
					return temp;
				}
			}
			catch(Exception reportException)
			{
				if(reportWriter!=null)
					reportWriter.Close();
				if(writer!=null)
					writer.Close();
				throw new UATException(enErrorCodes.SERIALIZATION_FAILED,reportException.Message);
			}
		}

     
		/// <summary>
		/// Null or empty input yields null. isFile decides whether str is a path or XML text.
		/// </summary>
		public static CReportGroupDataCollection DeSerialize(string str, bool isFile)
		{
			if(str==null || str=="")
				return null;
			XmlTextReader tmpReader = null;
			StringReader strTmpReader = null;
			try
			{
				XmlSerializer xmlSerializer = new XmlSerializer(typeof(CReportGroupDataCollection));
				CReportGroupDataCollection aGroupDataCollection = null;
				if(isFile)
				{
					// File reads are serialized on the collection type. The null resolver stops
					// external references in the file from being fetched.
					lock (typeof(CReportGroupDataCollection))
					{
						tmpReader = new XmlTextReader(str);
						tmpReader.XmlResolver = null;
						aGroupDataCollection=(CReportGroupDataCollection) xmlSerializer.Deserialize(tmpReader);
						tmpReader.Close();
					}
                    
					tmpReader = null;
				}
				else
				{
					strTmpReader = new StringReader(str);
					aGroupDataCollection = (CReportGroupDataCollection)xmlSerializer.Deserialize(strTmpReader);
					strTmpReader.Close();
					strTmpReader = null;
				}
			return aGroupDataCollection;
			}
			catch(Exception deserializationException)
			{
				if(tmpReader!=null)
					tmpReader.Close();
				if(strTmpReader!=null)
					strTmpReader.Close();
				throw new UATException(enErrorCodes.DESERIALIZATION_FAILED,deserializationException.Message);
			}
		}
	}
}
