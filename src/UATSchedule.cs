/*
 * Orders schedules by their next occurrence time and keeps report schedules in a list searchable
 * by name. UATSchedule's CompareTo lets a sort place the earliest nextOccurance first.
 * ReportScheduleCollection is a typed CollectionBase list of ReportSchedule.
 */
using System;
using System.Xml;
using System.Xml.Serialization;

namespace Obrefen.UAT.BusinessObjects
{
	/// <summary>
	/// Summary description for UATSchedule.
	/// </summary>
	public class UATSchedule : System.IComparable
	{
		private DateTime m_nextOccurance = DateTime.MinValue;

		[XmlElement("NextOccurance")]
		public DateTime nextOccurance { get {return m_nextOccurance;} set{m_nextOccurance = value;} }

		#region IComparable Members

		public int CompareTo(object obj)
		{
			// A null or non-UATSchedule argument throws rather than returning a sign.
			UATSchedule another = (UATSchedule) obj;
			return this.nextOccurance.CompareTo(another.nextOccurance);
		}

		#endregion

	}

	/// <summary>
	/// Summary description for ReportScheduleCollection.
	/// </summary>
	/// 
	public class ReportScheduleCollection: System.Collections.CollectionBase
	{
		public ReportSchedule this[int index] 
		{ 
			get 
			{
				return (ReportSchedule)List[index];
			}
			set 
			{
				List[index] = value;
			}
		}

		public int Add(ReportSchedule reportSchedule) 
		{
			return List.Add(reportSchedule);
		}

		/// <summary>
		/// Returns the first schedule whose name matches exactly, or -1.
		/// </summary>
		public int IndexOf(string reportScheduleName) 
		{
			ReportSchedule sched;
			for (int i = 0; i < List.Count; i++)
			{
				sched = (ReportSchedule) List[i];
				if (sched.reportScheduleName == reportScheduleName)
				{
					return i;
				}
			}	
			return -1;
		}

		public void Insert(int index, ReportSchedule reportSchedule) 
		{
			List.Insert(index, reportSchedule);
		}
  
		public void Remove(int index) 
		{
			// An out-of-range index is ignored silently instead of throwing.
			if ((index >= Count) || (index < 0))
				return;
			List.RemoveAt(index);
		}
  
		public bool Contains(ReportSchedule reportSchedule) 
		{
			return List.Contains(reportSchedule);
		}
	}

}
