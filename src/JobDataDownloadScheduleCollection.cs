/*
 * Keeps JobDataDownloadSchedule objects in a CollectionBase list and finds them by printer group
 * name.
 */
using System;

namespace Obrefen.UAT.BusinessObjects
{
	public class JobDataDownloadScheduleCollection : System.Collections.CollectionBase
	{
		public JobDataDownloadSchedule this[int index]
		{
			get
			{	return (JobDataDownloadSchedule)List[index];}
			set
			{List[index]=value;}
		}

		public int Add(JobDataDownloadSchedule downloadSchedule)
		{
			return List.Add(downloadSchedule);
		}

		/// <summary>
		/// Scans linearly and returns the first schedule whose printerGroupName equals the argument
		/// by ordinal string comparison, or -1. With duplicate names, only the first index is ever
		/// returned.
		/// </summary>
		public int IndexOf(string printerGroupName)
		{
			JobDataDownloadSchedule aSchedule;
			for(int i=0;i<List.Count;i++)
			{
				aSchedule=(JobDataDownloadSchedule)List[i];
				
				if( aSchedule .printerGroupName == printerGroupName)
				{
					return i;
				}
			}
			return -1;
		}

		public void Insert(int index, JobDataDownloadSchedule downloadSchedule)
		{
			List.Insert(index,downloadSchedule);
		}

		/// <summary>
		/// Unlike the other collections' Remove, an out-of-range index returns quietly. For
		/// example, Remove(IndexOf(name)) for an unknown name calls Remove(-1), which does nothing.
		/// </summary>
		public void Remove(int index)
		{
			if (index > Count-1 || index < 0)
			{
				// Invalid index - ignore
				return;
			}
			List.RemoveAt(index);
		}
		/// <summary>
		/// Matches by reference, because JobDataDownloadSchedule shows no Equals override.
		/// </summary>
		public bool Contains(JobDataDownloadSchedule downloadSchedule)
		{
			return List.Contains(downloadSchedule);
		}
      
	}
}
