/*
 * Describes when discovery runs, with an enable flag, weekday flags and a time of day, and
 * converts the schedule to and from XML strings. Both static helpers build a serializer under a
 * lock on the DiscoverySchedule type and turn any failure into a UATException with a serialization
 * error code.
 */
using System;
using System.IO;
using System.Xml.Serialization;

namespace Obrefen.UAT.BusinessObjects
{
	[XmlRoot("DiscoverySchedule")]
    public class DiscoverySchedule: UATSchedule
    {
		public DiscoverySchedule()
		{
		}
		/// <summary>
		/// Created with the schedule, so the option and its nested weekly and time parts exist
		/// before any field is set.
		/// </summary>
		[XmlElement("ScheduleOption")]
		public CDiscoveryScheduleOption scheduleOption=new CDiscoveryScheduleOption();
		/// <summary>
		/// Expects XML text, not a file path. A null argument makes the StringReader constructor
		/// throw, and that comes back as a UATException.
		/// </summary>
		public static DiscoverySchedule DeSerializeDiscoverySchedule(string discoverySchedule)
		{
			try
			{
                lock(typeof(DiscoverySchedule))
				{
					XmlSerializer p_xs = new XmlSerializer(typeof(Obrefen.UAT.BusinessObjects.DiscoverySchedule));
					TextReader p_rdr = new StringReader(discoverySchedule);
					DiscoverySchedule aDiscoverySchedule =(DiscoverySchedule) p_xs.Deserialize(p_rdr);
					p_rdr.Close();
					return aDiscoverySchedule;
				}
                
			}
			catch(Exception discoveryScheduleException)
			{
				throw new UATException(enErrorCodes.DESERIALIZATION_FAILED,discoveryScheduleException.Message);
			}
      
		}
		/// <summary>
		/// Returns the XML as a string.
		/// </summary>
		public static string SerializeDiscoverySchedule(DiscoverySchedule discoverySchedule)
		{
			try
			{
                lock(typeof(DiscoverySchedule))
                {
                    XmlSerializer p_xs = new XmlSerializer(typeof(Obrefen.UAT.BusinessObjects.DiscoverySchedule));
                    TextWriter p_writer = new StringWriter();
                    p_xs.Serialize(p_writer, discoverySchedule);
                    p_writer.Close();
                    // ToString is read after Close, which works because a StringWriter keeps its
                    // buffer after closing.
                    return p_writer.ToString();
                }			
			}
			catch(Exception discoveryException)
			{
				throw new UATException(enErrorCodes.SERIALIZATION_FAILED,discoveryException.Message);
			}
		}
      
	}

	public class CDiscoveryScheduleOption
	{
		public CDiscoveryScheduleOption()
		{
		}
		[XmlElement("Enable")]
		public bool enable;
		[XmlElement("Weekly")]
		public CWeeklySchedule weekly=new CWeeklySchedule();
		[XmlElement("Time")]
		public CScheduledTime time=new CScheduledTime();
      
	}
}
