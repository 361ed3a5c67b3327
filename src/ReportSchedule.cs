/*
 * Describes a scheduled report run, covering which report, when it runs, a printer and file name,
 * and mail addresses with an SMTP server name, and converts it to and from XML strings.
 * CReportScheduleOption holds weekly, fortnightly, monthly and quarterly switches, with a day
 * number for the monthly and quarterly cases. CWeeklySchedule holds one flag per weekday, and
 * CScheduledTime holds an hour and a minute. The static helpers lock on the ReportSchedule type
 * and wrap failures in a UATException.
 */
using System;
using System.IO;
using System.Xml.Serialization;

namespace Obrefen.UAT.BusinessObjects
{
	[XmlRoot("ReportSchedule")]
    public class ReportSchedule: UATSchedule
	{
		public ReportSchedule()
		{}

		/// <summary>
		/// Written as an attribute of the ReportSchedule root.
		/// </summary>
		[XmlAttribute("ReportScheduleName")]
		public string reportScheduleName="";
		[XmlElement("ReportName")]
		public string reportName="";
		/// <summary>
		/// Both address arrays are null by default, so their ToAddresses and CcAddresses wrappers
		/// are left out of the XML until arrays are assigned.
		/// </summary>
		[XmlArray("ToAddresses")]
		[XmlArrayItem("ToAddress",typeof(string))]
		public string[] toAddresses;
		[XmlArray("CcAddresses")]
		[XmlArrayItem("CcAddress",typeof(string))]
		public string[] ccAddresses;
		[XmlElement("ScheduleOption")]
		public CReportScheduleOption scheduleOption = new CReportScheduleOption();
		[XmlElement("Printer")]
		public string printer = "";
		[XmlElement("FileName")]
		public string fileName = "";
		[XmlElement("FromAddress")]
		public string fromAddress = "";
		[XmlElement("SMTPServerName")]
		public string smtpServerName = "";
		
		/// <summary>
		/// Expects XML text. Malformed XML or a null string comes back as a UATException with the
		/// deserialization code.
		/// </summary>
		public static ReportSchedule DeSerializeReportSchedule(string reportSchedule)
		{
			try
			{
                lock(typeof(ReportSchedule))
				{
					XmlSerializer p_xs = new XmlSerializer(typeof(Obrefen.UAT.BusinessObjects.ReportSchedule));
					
					TextReader p_rdr = new StringReader(reportSchedule);
					ReportSchedule aReportSchedule =(ReportSchedule) p_xs.Deserialize(p_rdr);
					p_rdr.Close();
					return aReportSchedule;
				}
                
			}
			catch(Exception reportScheduleException)
			{
				throw new UATException(enErrorCodes.DESERIALIZATION_FAILED,reportScheduleException.Message);
			}
		}
		
		/// <summary>
		/// Serializes under the type lock and reads the string after closing the writer, which
		/// StringWriter allows.
		/// </summary>
		public static string SerializeReportSchedule(ReportSchedule reportSchedule)
		{
			try
			{
                lock(typeof(ReportSchedule))
				{
					XmlSerializer p_xs=new XmlSerializer(typeof(Obrefen.UAT.BusinessObjects.ReportSchedule));
					TextWriter p_writer=new StringWriter();
					p_xs.Serialize(p_writer, reportSchedule);
					p_writer.Close();
					return p_writer.ToString();
				}			
			}
			catch(Exception reportException)
			{
				throw new UATException(enErrorCodes.SERIALIZATION_FAILED,reportException.Message);
			}
		}
	}
	public class CReportScheduleOption
	{
		
		public CReportScheduleOption()
		{
			
		}
		/// <summary>
		/// The four enable flags are independent, so several periods can be switched on at once.
		/// </summary>
		[XmlElement("WeeklyEnable")]
		public bool weeklyEnable = false;
		[XmlElement("FortnightlyEnable")]
		public bool fortnightlyEnable = false;
		[XmlElement("MonthlyEnable")]
		public bool monthlyEnable = false;
		/// <summary>
		/// Bytes that default to 0, and nothing here checks them against the days of a month or
		/// quarter.
		/// </summary>
		[XmlElement("MonthDay")]
		public byte monthDay = 0;
		[XmlElement("QuarterlyEnable")]
		public bool quarterlyEnable = false;
		[XmlElement("QuarterDay")]
		public byte quarterDay = 0;
		/// <summary>
		/// Weekly and fortnightly each get their own weekday set, created up front so neither is
		/// null.
		/// </summary>
		[XmlElement("Weekly")]
		public CWeeklySchedule weekly = new CWeeklySchedule();
		[XmlElement("Fortnightly")]
		public CWeeklySchedule fortnightly = new CWeeklySchedule();
		
	}
	/// <summary>
	/// Seven independent flags, so any combination of days can be chosen, including none.
	/// </summary>
	public class CWeeklySchedule
	{
		
		public CWeeklySchedule()
		{
			
		}
		[XmlElement("Sun")]
		public bool Sun = false;
		[XmlElement("Mon")]
		public bool Mon = false;
		[XmlElement("Tue")]
		public bool Tue = false;
		[XmlElement("Wed")]
		public bool Wed = false;
		[XmlElement("Thu")]
		public bool Thu = false;
		[XmlElement("Fri")]
		public bool Fri = false;
		[XmlElement("Sat")]
		public bool Sat = false;
		
	}
	/// <summary>
	/// Hour and minute are bytes that default to 0, meaning 00:00, and are not range-checked here.
	/// </summary>
	public class CScheduledTime
	{
		
		public CScheduledTime()
		{
		
		}
		[XmlElement("Hour")]
		public byte hour=0;
		[XmlElement("Minute")]
		public byte minute=0;
      
	}

	public class CReportChartImage
	{
		public CReportChartImage()
		{
		}
	}
	
}
