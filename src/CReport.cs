/*
 * Describes a report definition and converts it to and from XML text or a file. It holds a name, a
 * template, type codes, a group-wise flag, printer and group collections, and user, media and
 * protocol lists. Serialize and DeSerialize mirror each other: a non-empty file name or a true
 * isFile goes through the file system, and anything else goes through an in-memory string. Both
 * close any open writer or reader on failure and throw a UATException carrying a serialization
 * error code and the inner message. CTemplate is the nested template element.
 */
using System;
using System.Text;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace Obrefen.UAT.BusinessObjects
{
	[XmlType("report")]
	public class CReportData
	{
		private const string XML_SERIALIZE_NAME_name="name";
		private const string XML_SERIALIZE_NAME_template="template";
		private const string XML_SERIALIZE_NAME_report_type="report_type";
		private const string XML_SERIALIZE_NAME_group_wise="group_wise";

		private const string XML_SERIALIZE_NAME_printers="printers";
		private const string XML_SERIALIZE_NAME_printer="printer";

		private const string XML_SERIALIZE_NAME_users="users";
		private const string XML_SERIALIZE_NAME_user="user";

		private const string XML_SERIALIZE_NAME_media="media";
		private const string XML_SERIALIZE_NAME_protocol="protocol";
		
		private const string XML_SERIALIZE_NAME_print_type="print_type";
		private const string XML_SERIALIZE_NAME_ismedia="includemedia";

		/// <summary>
		/// Written as an attribute of the report element, not as a child element.
		/// </summary>
		[XmlAttribute("name")]
		public string m_name="";
		[XmlElement("template")]
		public CTemplate m_reportTemplate;
		/// <summary>
		/// The defaults of 3 and 1 apply on the parameterless constructor and also when the XML
		/// being read lacks these elements, because XmlSerializer leaves field initializers in
		/// place for missing elements.
		/// </summary>
		[XmlElement("report_type")]
		public byte m_reportType=3;
		[XmlElement("print_type")]
		public byte m_printType=1;
		[XmlElement("group_wise")]
		public bool m_bIsGroupWise=false;

		/// <summary>
		/// These collections carry no XML attributes, so they are written as elements named
		/// printers and groups, and their items take the printer and group names from their types'
		/// XmlType attributes.
		/// </summary>
		public CReportPrinterDataCollection printers;
		public CReportGroupDataCollection groups;
		[XmlElement("includemedia")]
		public bool m_bIsMedia=true;

		/// <summary>
		/// The three arrays are null by default, so their wrapper elements are left out of the
		/// output until arrays are assigned.
		/// </summary>
		[XmlArrayItem("user",typeof(string))]
		[XmlArray("users")]
		public string[] m_users=null;
		[XmlArray("media")]
		[XmlArrayItem("media",typeof(string))]
		public string[] m_media=null;
		/// <summary>
		/// The wrapper and its items share the name protocol, so protocol elements nest inside a
		/// protocol element.
		/// </summary>
		[XmlArrayItem("protocol",typeof(string))]
		[XmlArray("protocol")]
		public string[] m_protocol = null;

		public CReportData()
		{}

		/// <summary>
		/// Stores the given collections and array by reference. Print type, the media flag, media
		/// and protocol keep their field defaults.
		/// </summary>
		public CReportData(string name, CTemplate reportTemplate,
                              byte reportType, bool bIsGroupWise,
                              CReportPrinterDataCollection prns, 
							  CReportGroupDataCollection grps,
							  string[] users)
		{
			m_name=name;
			m_reportTemplate=reportTemplate;
			m_reportType=reportType;
			m_bIsGroupWise=bIsGroupWise;
			printers=prns;
			groups=grps;
			m_users=users;

		}

		/// <summary>
		/// With a non-empty fileName, it writes the XML to that file, replacing any earlier
		/// content, and returns null. With a null or empty fileName, it returns the XML as a
		/// string.
		/// </summary>
		public string Serialize(string fileName)
		{
			TextWriter reportWriter = null;
			StringWriter writer = null;
			try
			{
				XmlSerializer rpSerializer = new XmlSerializer( typeof(CReportData) );
				if(fileName!=null && fileName!="")
				{
					// The lock is on this instance, so it only orders file writes made through the
					// same object.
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
				// Closes whichever writer was still open when the failure happened. Only the
				// original exception's message is passed to the UATException.
				if(reportWriter!=null)
					reportWriter.Close();
				if(writer!=null)
					writer.Close();
				throw new UATException(enErrorCodes.SERIALIZATION_FAILED,reportException.Message);
			}
		}

     
		/// <summary>
		/// Null or empty input returns null instead of throwing. Otherwise isFile decides whether
		/// str is a file path or the XML text itself.
		/// </summary>
		public static CReportData DeSerialize(string str, bool isFile)
		{
			if(str==null || str=="")
				return null;
			XmlTextReader tmpReader = null;
			StringReader strTmpReader = null;
			try
			{
				XmlSerializer xmlSerializer = new XmlSerializer(typeof(CReportData));
				CReportData aReport = null;
				if(isFile)
				{
					// The file branch locks on the type, so file reads through this method run one
					// at a time across all callers. String reads take no lock.
					lock (typeof(CReportData))
					{
						tmpReader = new XmlTextReader(str);
						// A null XmlResolver stops the reader from fetching external resources,
						// such as a DTD, that the file refers to.
						tmpReader.XmlResolver = null;
						aReport=(CReportData) xmlSerializer.Deserialize(tmpReader);
						tmpReader.Close();
					}
                    
					tmpReader = null;
				}
				else
				{
					strTmpReader = new StringReader(str);
					aReport = (CReportData)xmlSerializer.Deserialize(strTmpReader);
					strTmpReader.Close();
					strTmpReader = null;
				}
				return aReport;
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

	/// <summary>
	/// Template reference inside the report's template element. Both name and type are written as
	/// attributes, and type defaults to 0.
	/// </summary>
	public class CTemplate
    {
		private const string XML_SERIALIZE_NAME_name="name";
		private const string XML_SERIALIZE_NAME_type="type";

		[XmlAttribute("name")]
		public string m_name="";
		[XmlAttribute("type")]
		public byte m_type=0;

		public CTemplate()
		{}

		public CTemplate(string name, byte type)
		{
			m_name=name;
			m_type=type;
		}
	}
}
