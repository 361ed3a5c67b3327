using System.Xml.Serialization;

namespace Obrefen.UAT.BusinessObjects
{
	/// <summary>
	/// This is the object respresentation of the User.
	/// </summary>
	[XmlRoot("User")]
	public class CUser
	{
		/// <summary>
		/// XML tag used for specifing user ID.
		/// </summary>
		private const string XML_SERIALIZE_NAME_UserName = "UserName";
  
		/// <summary>
		/// UAT user name.
		/// </summary>
		private string m_userName = "";
  
		/// <summary>
		/// Default Constructor.
		/// </summary>
		public CUser()
		{
		}

		// properties
		/// <summary>
		/// UserName property.
		/// </summary>
		[XmlElement(ElementName = CUser.XML_SERIALIZE_NAME_UserName)]
		public string UserName
		{
			get
			{
				return(m_userName);
			}
			set
			{
				m_userName = value;
			}
		}
	}
}
