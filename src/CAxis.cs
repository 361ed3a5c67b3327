using System.Xml;
using System.Xml.Serialization;

namespace Obrefen.UAT.BusinessObjects
{
	/// <summary>
	/// Summary description for CAxis.
	/// </summary>
	public class CAxis
	{
		//The serialization XML element names of all the member variables
		private const string XML_SERIALIZE_NAME_x						= "x";
		/// <summary>
		/// y-axis wraps the list, and each y child is one series name.
		/// </summary>
		private const string XML_SERIALIZE_NAME_yAxis					= "y-axis";
		private const string XML_SERIALIZE_NAME_y						= "y";

		//member variables, stored in .dat up
		[XmlElement(XML_SERIALIZE_NAME_x)]
		public string			m_Xaxis;

		[XmlArray(XML_SERIALIZE_NAME_yAxis), XmlArrayItem(XML_SERIALIZE_NAME_y, typeof(string))]
		public string[]			m_Yaxis;

		/// <summary>
		/// Default constructor needed for deserialize
		/// </summary>
		public CAxis()
		{
		}

		// Constructor
		public CAxis(string x, string[] y)
		{
			// The array is kept by reference, not copied.
			m_Xaxis = x;
			m_Yaxis = y;
		}  
	}
}
