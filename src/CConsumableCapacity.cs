using System.Xml;
using System.Xml.Serialization;

namespace Obrefen.UAT.BusinessObjects
{
	/// <summary>
	/// Summary description for CConsumableCapacity.
	/// One more class for maintaining capacities of consumables
	/// </summary>
	public class CConsumableCapacity
	{
		/// <summary>
		/// Private fields
		/// </summary>
		private string printerModel = "";
		/// <summary>
		/// Fields start empty or zero, so a new instance never returns null strings.
		/// </summary>
		private string consumableName = "";
		private bool isConsumableMedia = false;
		private double capacity = 0;

		public CConsumableCapacity()
		{
			//Initailize values
			printerModel = "";
			consumableName = "";
			isConsumableMedia = false;
			capacity = 0;

		}
	
		/// <summary>
		/// Public properties for keeping track of the values
		/// </summary>
		[XmlElement("PrinterModel")]
		public string PrinterModel
		{
			get
			{
				return printerModel;
			}
			set
			{
				printerModel = value;
			}
		}

		[XmlElement("ConsumableName")]
		public string ConsumableName
		{
			get
			{
				return consumableName;
			}
			set
			{
				consumableName = value;
			}
		}

		/// <summary>
		/// Serialized as IsMedia, not under the property name, so existing XML depends on this
		/// name.
		/// </summary>
		[XmlElement("IsMedia")]
		public bool IsConsumableMedia
		{
			get
			{
				return isConsumableMedia;
			}
			set
			{
				isConsumableMedia = value;
			}
		}

		/// <summary>
		/// Capacity is a double with no range check; zero or negative values are stored as given.
		/// </summary>
		[XmlElement("Capacity")]
		public double Capacity
		{
			get
			{
				return capacity;
			}
			set
			{
				capacity = value;
			}
		}
	}
}
