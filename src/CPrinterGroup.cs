using System.Xml.Serialization;

namespace Obrefen.UAT.BusinessObjects
{
	/// <summary>
	/// This is the object respresentation of the Printer Group.
	/// </summary>
	[XmlRoot("PrinterGroup")]
	public class CPrinterGroup
	{
		/// <summary>
		/// XML tag used for specifing Group ID.
		/// </summary>
		private const string XML_SERIALIZE_NAME_GroupID = "GroupID";
		/// <summary>
		/// XML tag used for specifing Group Name.
		/// </summary>
		private const string XML_SERIALIZE_NAME_GroupName = "GroupName";
		/// <summary>
		/// XML tag used for specifing whether the group is model group.
		/// </summary>
		private const string XML_SERIALIZE_NAME_IsModelGroup = "IsModelGroup";
		/// <summary>
		/// XML tag to specify sysObjectID.
		/// </summary>
		private const string XML_SERIALIZE_NAME_SysObjectID  = "SysObjectID";
	

		/// <summary>
		/// To indicate whether the group is Model-Group or not.
		/// </summary>
		private bool m_isModelGroup = false;

		/// <summary>
		/// Storage for printers.
		/// </summary>
		public CPrinterCollection printerCollection = new CPrinterCollection();
  
		/// <summary>
		/// Group ID (the database table ID.)
		/// </summary>
		private string m_groupID = "";
  
		/// <summary>
		/// Group name.
		/// </summary>
		private string m_groupName = "";
  
		/// <summary>
		/// SysObjectID - (Model-Group alone)
		/// </summary>
		private string m_sysObjectID = "";
  
		/// <summary>
		/// Default Constructor.
		/// </summary>
		public CPrinterGroup()
		{
		}

		/// <summary>
		/// GroupID property.Database ID of the table.
		/// </summary>
		[XmlElement(ElementName = CPrinterGroup.XML_SERIALIZE_NAME_GroupID)]
		public string GroupID
		{
			get
			{
				return(m_groupID);
			}
			set
			{
				m_groupID = value;
			}
		}

		/// <summary>
		/// GroupName property.
		/// </summary>
		[XmlElement(ElementName = CPrinterGroup.XML_SERIALIZE_NAME_GroupName)]
		public string GroupName
		{
			get
			{
				return(m_groupName);
			}
			set
			{
				m_groupName = value;
			}
		}

		/// <summary>
		/// IsModelGroup property.
		/// </summary>
		[XmlElement(ElementName = CPrinterGroup.XML_SERIALIZE_NAME_IsModelGroup)]
		public bool IsModelGroup
		{
			get
			{
				return(m_isModelGroup);
			}
			set
			{
				m_isModelGroup = value;
			}
		}

		/// <summary>
		/// SysObjectID property,(Model-Group) alone.
		/// </summary>
		[XmlElement(ElementName = CPrinterGroup.XML_SERIALIZE_NAME_SysObjectID)]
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
	}
}
