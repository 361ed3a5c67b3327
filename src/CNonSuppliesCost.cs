/*
 * Holds one cost record as a plain data object that XmlSerializer writes as a NonSuppliesCost
 * element, with one child element per property. Each property only reads or writes its backing
 * field.
 */
using System;
using System.Xml.Serialization;

namespace Obrefen.UAT.BusinessObjects
{
	[XmlType("NonSuppliesCost")]
	public class CNonSuppliesCost
	{
		private const string XML_SERIALIZE_NAME_MacAddress = "MacAddress";
		private const string XML_SERIALIZE_NAME_CostName = "CostName";
		private const string XML_SERIALIZE_NAME_Cost = "Cost";
		private const string XML_SERIALIZE_NAME_IncurredDate = "IncurredDate";

		public CNonSuppliesCost()
		{
		}
		/// <summary>
		/// The element name comes from the constant above, so renaming the constant changes the XML
		/// and stops earlier documents from mapping back to this property.
		/// </summary>
		[XmlElement(ElementName=XML_SERIALIZE_NAME_MacAddress)]
		public string MacAddress
		{
			get
			{
				return m_macAddress;
			}
			set
			{
				m_macAddress = value;
			}
		}
		[XmlElement(ElementName=XML_SERIALIZE_NAME_CostName)]
		public string CostName
		{
			get
			{
				return m_costName;
			}
			set
			{
				m_costName = value;
			}
		}
		[XmlElement(ElementName=XML_SERIALIZE_NAME_Cost)]
		public double Cost
		{
			get
			{
				return m_cost;
			}
			set
			{
				m_cost = value;
			}
		}
		[XmlElement(ElementName=XML_SERIALIZE_NAME_IncurredDate)]
		public System.DateTime IncurredDate
		{
			get
			{
				return m_incurredDate;
			}
			set
			{
				m_incurredDate = value;
			}
		}
		private double m_cost;
		private string m_macAddress = "";
		private string m_costName = "";
		/// <summary>
		/// An unset date stays at DateTime.MinValue and is still written out. The two strings start
		/// empty rather than null, so a new object writes them as empty elements.
		/// </summary>
		private System.DateTime m_incurredDate = System.DateTime.MinValue;
	}
}
