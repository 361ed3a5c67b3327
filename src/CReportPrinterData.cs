/*
 * Defines a printer entry, identified by a MAC address and a name, and a typed collection of
 * printer entries that can be saved as XML. The collection wraps CollectionBase and lets in only
 * objects of exactly the CReportPrinterData type. Serialize writes to a file and returns null when
 * given a non-empty file name, and returns the XML string otherwise. DeSerialize reads from a path
 * or from XML text according to isFile. Both wrap failures in a UATException.
 */
using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace Obrefen.UAT.BusinessObjects
{
	[XmlType("printer")]
	public class CReportPrinterData
    {
		private const string XML_SERIALIZE_NAME_mac_address="mac_address";
        private const string XML_SERIALIZE_NAME_name="name";
		
		/// <summary>
		/// Both fields are attributes of the printer element and start as empty strings.
		/// </summary>
		[XmlAttribute("mac_address")]
		public string m_macAddress="";
		[XmlAttribute("name")]
		public string m_printerName="";


		public CReportPrinterData(){}
		public CReportPrinterData(string macAddress, string printerName)
		{
			m_macAddress=macAddress;
			m_printerName=printerName;
		}

    }

	public class CReportPrinterDataCollection:System.Collections.CollectionBase
	{
		public CReportPrinterDataCollection()
		{
		}

		/// <summary>
		/// Setting an element goes through List, so OnValidate checks the new value first.
		/// </summary>
		public CReportPrinterData this[int index]
		{
			get
			{	return (CReportPrinterData)List[index];}
			set
			{List[index]=value;}
		}

		public int Add(CReportPrinterData aPrinterData)
		{
			return List.Add(aPrinterData);
		}
			
		/// <summary>
		/// Matches by reference, because CReportPrinterData does not override Equals. For example,
		/// a new CReportPrinterData with the same MAC address as a stored one gives -1.
		/// </summary>
		public int IndexOf(CReportPrinterData aPrinterData)
		{
			return List.IndexOf(aPrinterData);
		}
			
		public void Insert(int index, CReportPrinterData aPrinterData)
		{
			List.Insert(index, aPrinterData);
		}

		/// <summary>
		/// Removes by position. A bad index throws rather than being ignored.
		/// </summary>
		public void Remove(int index)
		{
			List.RemoveAt(index);
		}

		public bool Contains(CReportPrinterData aPrinterData)
		{
			return List.Contains(aPrinterData);
		}

		/// <summary>
		/// Runs before every add, insert and set. Null raises ArgumentNullException, and any type
		/// other than exactly CReportPrinterData, including a subclass, raises ArgumentException.
		/// </summary>
		protected override void OnValidate(Object aPrinterData)
		{
			if (aPrinterData == null)
			{
				throw new ArgumentNullException();
			}
			else if(aPrinterData.GetType()!=Type.GetType("Obrefen.UAT.BusinessObjects.CReportPrinterData"))
			{
				throw new ArgumentException();
			}
		}

		/// <summary>
		/// A non-empty fileName writes the file and returns null. A null or empty fileName returns
		/// the XML text.
		/// </summary>
		public string Serialize(string fileName)
		{
			TextWriter reportWriter = null;
			StringWriter writer = null;
			try
			{
				XmlSerializer rpSerializer = new XmlSerializer( typeof(CReportPrinterDataCollection) );
				if(fileName!=null && fileName!="")
				{
					// The per-instance lock only orders writes made through the same collection
					// object.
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
				// Closes the writer left open by the failure before rethrowing with the
				// serialization error code.
				if(reportWriter!=null)
					reportWriter.Close();
				if(writer!=null)
					writer.Close();
				throw new UATException(enErrorCodes.SERIALIZATION_FAILED,reportException.Message);
			}
		}

     
		/// <summary>
		/// Returns null for null or empty input. A true isFile treats str as a path, and false
		/// treats it as XML text.
		/// </summary>
		public static CReportPrinterDataCollection DeSerialize(string str, bool isFile)
		{
			if(str==null || str=="")
				return null;
			XmlTextReader tmpReader = null;
			StringReader strTmpReader = null;
			try
			{
				XmlSerializer xmlSerializer = new XmlSerializer(typeof(CReportPrinterDataCollection));
				CReportPrinterDataCollection aPrinterDataCollection = null;
				if(isFile)
				{
					// A type-wide lock makes file reads through this method take turns, and the
					// null resolver keeps external references in the file from being fetched.
					lock (typeof(CReportPrinterDataCollection))
					{
						tmpReader = new XmlTextReader(str);
						tmpReader.XmlResolver = null;
						aPrinterDataCollection=(CReportPrinterDataCollection) xmlSerializer.Deserialize(tmpReader);
						tmpReader.Close();
					}
                    
					tmpReader = null;
				}
				else
				{
					strTmpReader = new StringReader(str);
					aPrinterDataCollection = (CReportPrinterDataCollection)xmlSerializer.Deserialize(strTmpReader);
					strTmpReader.Close();
					strTmpReader = null;
				}
			return aPrinterDataCollection;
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
