using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using System.Resources;
using System.Reflection;

namespace Obrefen.UAT.BusinessObjects
{
	/// <summary>
	/// Summary description for CReportTemplateData.
	/// </summary>
	[XmlRoot("report_templates")]
	public class CReportTemplateData
	{
		//The serialization XML element names of all the member variables
		private const string XML_SERIALIZE_NAME_tco					= "tco";
        /// <summary>
        /// These names are the XML element names in saved templates; renaming one makes previously
        /// saved files load with that member left at its default.
        /// </summary>
        private const string XML_SERIALIZE_NAME_report_type			= "report_type";
        private const string XML_SERIALIZE_NAME_view				= "view";
        private const string XML_SERIALIZE_NAME_columns				= "columns";
		private const string XML_SERIALIZE_NAME_chart_type			= "chart_type";
		private const string XML_SERIALIZE_NAME_distribution_datas	= "distribution_datas";
		private const string XML_SERIALIZE_NAME_distribution_data	= "distribution_data";
		private const string XML_SERIALIZE_NAME_axis				= "axis";

		///member variables, stored in .dat up
		[XmlElement(XML_SERIALIZE_NAME_tco)]
		public byte				m_isTCO;

		[XmlElement(XML_SERIALIZE_NAME_report_type)]
		public enReportType		m_reportType;

		[XmlElement(XML_SERIALIZE_NAME_view)]
		public string			m_view = "";

		[XmlArray(XML_SERIALIZE_NAME_columns)]
		public CColumn[]		m_columns;
		
		[XmlElement(XML_SERIALIZE_NAME_chart_type)]
		public enChartType		m_chartType;

		/// <summary>
		/// Each entry of the array is written as its own distribution_data element inside
		/// distribution_datas.
		/// </summary>
		[XmlArray(XML_SERIALIZE_NAME_distribution_datas), XmlArrayItem(XML_SERIALIZE_NAME_distribution_data, typeof(string))]
		public string[]			m_distributionData;

		[XmlElement(XML_SERIALIZE_NAME_axis)]
		public CAxis			m_axis;

		/// <summary>
		/// Default constructor needed for deserialize
		/// </summary>
		public CReportTemplateData()
		{
		}

		// Constructor
		public CReportTemplateData(byte isTCO, enReportType reportType, string view, CColumn[] columns, 
			enChartType chartType, string[] distributionData, CAxis axis)
		{
			// Arrays and the axis are stored by reference, so later changes by the caller show up
			// in this template.
			m_isTCO = isTCO;
			m_reportType = reportType;
			m_view = view;
			m_columns = columns;
			m_chartType = chartType;
			m_distributionData = distributionData;
			m_axis = axis;
		}

		///<summary>
		/// Serializes this object into a file, or into a string when no file name is given
		///</summary>
		///<param name="fileName">file name to serialize into</param>
		///<returns>the serialized string, or null when written to a file</returns>
		///<exception cref="UATException">UAT Exception</exception>

		public string Serialize(string fileName)
		{
			TextWriter		writer		= null;
			StringWriter	strWriter	= null;
			
			try
			{
				// Serialize
				XmlSerializer	objXmlserializer = new XmlSerializer(typeof(CReportTemplateData));

				// Determine what value the method should return
				if(fileName != null && fileName != "")
				{
					// The lock only serializes writers that lock on this same instance; other
					// instances writing the same file are not held back.
					lock(this)
					{
						// StreamWriter overwrites an existing file rather than appending to it.
						writer = new StreamWriter(fileName);
						objXmlserializer.Serialize(writer, this);
						writer.Close();
					}

					writer = null;

					// Null signals that the XML went to the file; callers wanting the text must
					// pass a null or empty file name.
					return null;
				}
				else
				{
					// StringWriter reports UTF-16 in the XML declaration, whatever encoding the
					// string is later saved with.
					StringBuilder	strBuilder	= new StringBuilder();
					strWriter = new StringWriter(strBuilder);
					objXmlserializer.Serialize(strWriter, this);

					String ret = strWriter.ToString();

					strWriter.Close();
					strWriter = null;

					return ret;
				}		
			}
			catch(Exception e)
			{
				//if any Exception occurs, close the stream and throw UAT Exception
				if(writer !=null)
				{
					writer.Close();
				}

				if(strWriter != null)
				{
					strWriter.Close();
				}
				
				// Every failure, including IO and permission errors, is rethrown as
				// SERIALIZATION_FAILED carrying only the original message.
				throw new UATException(enErrorCodes.SERIALIZATION_FAILED, e.Message);
			}
		}


		///<summary>
		/// Deserializes a report template from a file or a string
		///</summary>
		///<param name="str">serialized string or file name</param>
		///<param name="isFile">does parameter 1 is file name?</param>
		///<exception cref="UATException">UAT Exception</exception>
		public static CReportTemplateData DeSerialize(string str, bool isFile)
		{	
			// A null or empty input returns null instead of throwing, so callers must check the
			// result.
			if(str == null || str == "")
			{
				return null;
			}
			
			XmlTextReader	 reader		=	null;
			StringReader	 strReader	=	null;
			XmlSerializer	 objXmlserializer;
			CReportTemplateData	objUATDataTemp;

			try
			{
				//1. Deserialize
				objXmlserializer = new XmlSerializer(typeof(CReportTemplateData));
				objUATDataTemp = null;
				
				if(isFile)
				{	
					// The lock is on the type, so file loads from all threads run one at a time.
					lock(typeof(CReportTemplateData))
					{
						reader = new XmlTextReader(str);
						// With no resolver, external DTDs and entities referenced by the file are
						// not fetched.
						reader.XmlResolver = null;
						objUATDataTemp = (CReportTemplateData)objXmlserializer.Deserialize(reader);
						reader.Close();
					}
					reader = null;
				}
				else
				{
					strReader = new StringReader(str);
					objUATDataTemp = (CReportTemplateData)objXmlserializer.Deserialize(strReader);
					strReader.Close();
					strReader = null;
				}

				return objUATDataTemp;
			}
			catch(Exception e)
			{
				//if any Exception occurs, close the stream and throw UAT Exception
				if(reader !=null)
				{
					reader.Close();
				}

				if(strReader != null)
				{
					strReader.Close();
				}
				
				// Malformed XML, a missing file and a root other than report_templates all surface
				// as DESERIALIZATION_FAILED.
				throw new UATException(enErrorCodes.DESERIALIZATION_FAILED, e.Message);
			}
		}

		///<summary>
		/// Resource manager for the string table
		///</summary>
		public static ResourceManager stringTableRes = new ResourceManager("Obrefen.UAT.BusinessObjects.UATBOResource", Assembly.GetAssembly(typeof(CReportTemplateData)));
	
	}
}
