/*
 * Describes a job data download schedule tied to one printer group and converts it to and from XML
 * strings. The group name is an attribute of the root element. The options hold an enable flag, a
 * repeatHours byte, weekday flags and an array of download times. Serialization follows the other
 * schedules: a lock on the type, a new XmlSerializer per call, and a UATException on failure.
 */
using System;
using System.IO;
using System.Xml.Serialization;

namespace Obrefen.UAT.BusinessObjects
{
	[XmlRoot("JobDataDownloadSchedule")]
    public class JobDataDownloadSchedule: UATSchedule
    {
		public JobDataDownloadSchedule()
		{
		}
		/// <summary>
		/// JobDataDownloadScheduleCollection.IndexOf looks schedules up by this value.
		/// </summary>
		[XmlAttribute("PrinterGroupName")]
		public string printerGroupName = "";
		[XmlElement("ScheduleOption")]
		public CJobDataDownloadScheduleOption scheduleOption=new CJobDataDownloadScheduleOption();
		/// <summary>
		/// Takes XML text. Malformed or null input is rethrown as a UATException with the
		/// deserialization code.
		/// </summary>
		public static JobDataDownloadSchedule DeSerializeDownloadSchedule
		(string downloadSchedule)
		{
			JobDataDownloadSchedule aDataDownloadSchedule = null;
			try
			{
                lock(typeof(JobDataDownloadSchedule))
				{
					XmlSerializer p_xs = new XmlSerializer(typeof(Obrefen.UAT.BusinessObjects.JobDataDownloadSchedule));
					
					TextReader p_rdr = new StringReader(downloadSchedule);
					aDataDownloadSchedule =(JobDataDownloadSchedule) p_xs.Deserialize(p_rdr);
					p_rdr.Close();
					return aDataDownloadSchedule;
				}
                
			}
			catch(Exception dataDownloadScheduleException)
			{
				throw new UATException(enErrorCodes.DESERIALIZATION_FAILED,dataDownloadScheduleException.Message);
			}
      
		}
		/// <summary>
		/// Serializes to a string under the type lock. ToString still works after Close.
		/// </summary>
		public static string SerializeDownloadSchedule(JobDataDownloadSchedule downloadSchedule)
		{
			try
			{
                lock(typeof(JobDataDownloadSchedule))
                {
                    XmlSerializer p_xs = new XmlSerializer(typeof(Obrefen.UAT.BusinessObjects.JobDataDownloadSchedule));
                    TextWriter p_writer = new StringWriter();
                    p_xs.Serialize(p_writer, downloadSchedule);
                    p_writer.Close();
                    return p_writer.ToString();
                }			
			}
			catch(Exception dataDownloadException)
			{
				throw new UATException(enErrorCodes.SERIALIZATION_FAILED,dataDownloadException.Message);
			}
		}
      
	}

	public class CJobDataDownloadScheduleOption
	{
		/// <summary>
		/// Fills all three slots so that a new option has no null times.
		/// </summary>
		public CJobDataDownloadScheduleOption()
		{
			for(int i=0;i<3;i++)
			{
				times[i]=new CScheduledTime();
			}
		}
		[XmlElement("Enable")]
		public bool enable;
		/// <summary>
		/// A byte, so values run from 0 to 255, with 0 as the default.
		/// </summary>
		[XmlElement("RepeatHours")]
		public byte repeatHours;
		[XmlElement("Weekly")]
		public CWeeklySchedule weekly=new CWeeklySchedule();
		/// <summary>
		/// XmlSerializer assigns a new array on reading. The deserialized array therefore holds as
		/// many entries as there are DownloadTime elements, not necessarily three.
		/// </summary>
		[XmlArrayItem("DownloadTime",typeof(CScheduledTime))]
		[XmlArray("DownloadTimes")]
		public CScheduledTime[] times=new CScheduledTime[3];
      
	}
}
