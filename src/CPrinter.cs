using System;
using System.Xml.Serialization;

namespace Obrefen.UAT.BusinessObjects
{
	/// <summary>
	/// This is the object respresentation of the Printer.
	/// </summary>
	[XmlRoot("Printer")]
	public class CPrinter
	{
		
		/// <summary>
		/// XML tag to specify sysObjectID.
		/// </summary>
		private const string XML_SERIALIZE_NAME_SysObjectID  = "SysObjectID";
		/// <summary>
		/// XML tag to specify MacAddress.
		/// </summary>
		private const string XML_SERIALIZE_NAME_MacAddress = "MacAddress";
		/// <summary>
		/// XML tag to specify IpAddress.
		/// </summary>
		private const string XML_SERIALIZE_NAME_IPAddress = "IPAddress";
		/// <summary>
		/// XML tag to specify PrinterName.
		/// </summary>
		private const string XML_SERIALIZE_NAME_PrinterName = "PrinterName";
		/// <summary>
		/// XML tag to specify PrinterModel.
		/// </summary>
		private const string XML_SERIALIZE_NAME_PrinterModel = "PrinterModel";
		/// <summary>
		/// XML tag to specify CanDownload.
		/// </summary>
		private const string XML_SERIALIZE_NAME_CanDownload = "CanDownload";
		/// <summary>
		/// XML tag to specify DownloadStatus.
		/// </summary>
		private const string XML_SERIALIZE_NAME_DownloadStatus = "DownloadStatus";
		/// <summary>
		/// XML tag to specify LastDownloadDate.
		/// </summary>
		private const string XML_SERIALIZE_NAME_LastDownloadDate = "LastDownloadDate";
		/// <summary>
		/// XML tag to specify LastJobDate.
		/// </summary>
		private const string XML_SERIALIZE_NAME_LastJobDate  = "LastJobDate";

		/// <summary>
		/// CanDownload
		/// </summary>
		private bool m_canDownload = false;
    
		/// <summary>
		/// int value of download status.
		/// </summary>
		private int m_downloadStatus = 0;

		/// <summary>
		/// SysObjectID - for Model-Groups.
		/// </summary>
		private string m_sysObjectID = "";
  
		/// <summary>
		/// Mac Address id.
		/// </summary>
		private string m_macAddress = "";
  
		/// <summary>
		/// IP Address string.
		/// </summary>
		private string m_ipAddress = "";
  
		/// <summary>
		/// Printer Name.
		/// </summary>
		private string m_printerName = "";
  
		/// <summary>
		/// Printer Model.
		/// </summary>
		private string m_printerModel = "";
  
		/// <summary>
		/// The latest time-stamp of job-data download(Datetime value).
		/// </summary>
		private DateTime m_lastDownloadDate = DateTime.MinValue;
  
		/// <summary>
		/// The last time-stamp at which job-data was found. 
		/// </summary>
		private DateTime m_lastJobDate = DateTime.MinValue;

		/// <summary>
		/// Default Constructor.
		/// </summary>
		public CPrinter()
		{
		}

		// properties
		/// <summary>
		/// SysObjectID property.
		/// </summary>
		[XmlElement(ElementName = CPrinter.XML_SERIALIZE_NAME_SysObjectID)]
		public string SysObjectID
		{
			get
			{
				return(m_sysObjectID);
			}
			set
			{
				m_sysObjectID = value;
			}
		}

		/// <summary>
		/// MacAddress property.
		/// </summary>
		[XmlElement(ElementName = CPrinter.XML_SERIALIZE_NAME_MacAddress)]
		public string MacAddress
		{
			get
			{
				return(m_macAddress);
			}
			set
			{
				m_macAddress = value;
			}
		}

		/// <summary>
		/// IPAddress property.
		/// </summary>
		[XmlElement(ElementName = CPrinter.XML_SERIALIZE_NAME_IPAddress)]
		public string IPAddress
		{
			get
			{
				return(m_ipAddress);
			}
			set
			{
				m_ipAddress = value;
			}
		}

		/// <summary>
		/// PrinterName property.
		/// </summary>
		[XmlElement(ElementName = CPrinter.XML_SERIALIZE_NAME_PrinterName)]
		public string PrinterName
		{
			get
			{
				return(m_printerName);
			}
			set
			{
				m_printerName = value;
			}
		}

		/// <summary>
		/// PrinterModel property.
		/// </summary>
		[XmlElement(ElementName = CPrinter.XML_SERIALIZE_NAME_PrinterModel)]
		public string PrinterModel
		{
			get
			{
				return(m_printerModel);
			}
			set
			{
				m_printerModel = value;
			}
		}

		/// <summary>
		/// CanDownload property.
		/// </summary>
		[XmlElement(ElementName = CPrinter.XML_SERIALIZE_NAME_CanDownload)]
		public bool CanDownload
		{
			get
			{
				return(m_canDownload);
			}
			set
			{
				m_canDownload = value;
			}
		}

		/// <summary>
		/// DownloadStatus property.
		/// </summary>
		[XmlElement(ElementName = CPrinter.XML_SERIALIZE_NAME_DownloadStatus)]
		public int DownloadStatus
		{
			get
			{
				return(m_downloadStatus);
			}
			set
			{
				m_downloadStatus = value;
			}
		}

		/// <summary>
		/// LastDownloadDate property.
		/// </summary>
		[XmlElement(ElementName = CPrinter.XML_SERIALIZE_NAME_LastDownloadDate)]
		public DateTime LastDownloadDate
		{
			get
			{
				return(m_lastDownloadDate);
			}
			set
			{
				m_lastDownloadDate = value;
			}
		}

		/// <summary>
		/// LastJobDate property.
		/// </summary>
		[XmlElement(ElementName = CPrinter.XML_SERIALIZE_NAME_LastJobDate)]
		public DateTime LastJobDate
		{
			get
			{
				return(m_lastJobDate);
			}
			set
			{
				m_lastJobDate = value;
			}
		}
	}
}
