/*
 * Checks the three schedule types. Each round-trips through its static XML Serialize and
 * DeSerialize methods, and malformed or null XML throws UATException with DESERIALIZATION_FAILED.
 * Their collections look items up by name and ignore out-of-range removes. All three sort together
 * by nextOccurance as UATSchedule values.
 */
using System;
using System.Collections;
using Xunit;

namespace Obrefen.UAT.BusinessObjects.Tests
{
	public class ScheduleTests
	{
		[Fact]
		public void ReportSchedule_RoundTripsThroughXml()
		{
			ReportSchedule schedule = new ReportSchedule();
			schedule.reportScheduleName = "weekly usage";
			schedule.reportName = "Usage by user";
			schedule.toAddresses = new string[] { "a@example.com" };
			schedule.scheduleOption.weeklyEnable = true;
			schedule.scheduleOption.weekly.Wed = true;
			schedule.scheduleOption.monthDay = 15;
			schedule.smtpServerName = "localhost";
			// nextOccurance is compared after the round trip, so the XML must keep the full date
			// and time.
			schedule.nextOccurance = new DateTime(2026, 12, 16, 7, 0, 0);

			string xml = ReportSchedule.SerializeReportSchedule(schedule);
			ReportSchedule loaded = ReportSchedule.DeSerializeReportSchedule(xml);

			// The schedule name must be written as a ReportScheduleName attribute.
			Assert.Contains("ReportScheduleName=\"weekly usage\"", xml);
			Assert.Equal("Usage by user", loaded.reportName);
			Assert.Equal(new string[] { "a@example.com" }, loaded.toAddresses);
			// ccAddresses was never set, so it must come back null rather than as an empty array.
			Assert.Null(loaded.ccAddresses);
			Assert.True(loaded.scheduleOption.weeklyEnable);
			Assert.True(loaded.scheduleOption.weekly.Wed);
			Assert.False(loaded.scheduleOption.weekly.Thu);
			Assert.Equal(15, loaded.scheduleOption.monthDay);
			Assert.Equal("localhost", loaded.smtpServerName);
			Assert.Equal(schedule.nextOccurance, loaded.nextOccurance);
		}

		[Fact]
		public void DownloadAndDiscoverySchedules_RoundTripThroughXml()
		{
			JobDataDownloadSchedule download = new JobDataDownloadSchedule();
			download.printerGroupName = "Floor 2";
			download.scheduleOption.enable = true;
			download.scheduleOption.repeatHours = 6;
			// Index 2 is written without creating the array, so a new download schedule must
			// already hold three times; the length check after loading shows all three survive.
			download.scheduleOption.times[2].hour = 23;
			DiscoverySchedule discovery = new DiscoverySchedule();
			discovery.scheduleOption.enable = true;
			discovery.scheduleOption.weekly.Sun = true;
			discovery.scheduleOption.time.minute = 45;

			JobDataDownloadSchedule loadedDownload = JobDataDownloadSchedule.DeSerializeDownloadSchedule(
				JobDataDownloadSchedule.SerializeDownloadSchedule(download));
			DiscoverySchedule loadedDiscovery = DiscoverySchedule.DeSerializeDiscoverySchedule(
				DiscoverySchedule.SerializeDiscoverySchedule(discovery));

			Assert.Equal("Floor 2", loadedDownload.printerGroupName);
			Assert.True(loadedDownload.scheduleOption.enable);
			Assert.Equal(6, loadedDownload.scheduleOption.repeatHours);
			Assert.Equal(3, loadedDownload.scheduleOption.times.Length);
			Assert.Equal(23, loadedDownload.scheduleOption.times[2].hour);
			Assert.True(loadedDiscovery.scheduleOption.enable);
			Assert.True(loadedDiscovery.scheduleOption.weekly.Sun);
			Assert.Equal(45, loadedDiscovery.scheduleOption.time.minute);
		}

		[Fact]
		public void Schedules_FromMalformedXml_ThrowDeserializationFailed()
		{
			string bad = "<ReportSchedule><ReportName>";
			Assert.Equal(enErrorCodes.DESERIALIZATION_FAILED,
				Assert.Throws<UATException>(() => ReportSchedule.DeSerializeReportSchedule(bad)).ErrorCode);
			Assert.Equal(enErrorCodes.DESERIALIZATION_FAILED,
				Assert.Throws<UATException>(() => JobDataDownloadSchedule.DeSerializeDownloadSchedule(bad)).ErrorCode);
			Assert.Equal(enErrorCodes.DESERIALIZATION_FAILED,
				Assert.Throws<UATException>(() => DiscoverySchedule.DeSerializeDiscoverySchedule(null)).ErrorCode);
		}

		[Fact]
		public void ScheduleCollections_FindByNameAndIgnoreABadRemove()
		{
			ReportScheduleCollection reports = new ReportScheduleCollection();
			foreach(string name in new string[] { "daily", "weekly" })
			{
				ReportSchedule schedule = new ReportSchedule();
				schedule.reportScheduleName = name;
				reports.Add(schedule);
			}
			JobDataDownloadScheduleCollection downloads = new JobDataDownloadScheduleCollection();
			JobDataDownloadSchedule download = new JobDataDownloadSchedule();
			download.printerGroupName = "Floor 2";
			// An unnamed schedule is added first, so IndexOf for the group name returning 1 shows
			// the lookup is by printerGroupName and skips the unnamed one.
			downloads.Add(new JobDataDownloadSchedule());
			downloads.Add(download);

			Assert.Equal(1, reports.IndexOf("weekly"));
			Assert.Equal(-1, reports.IndexOf("Weekly"));
			Assert.Equal(1, downloads.IndexOf("Floor 2"));
			Assert.Equal(-1, downloads.IndexOf("Floor 3"));

			// Both lists hold two items, so indexes 2 and -1 are out of range and are ignored
			// rather than thrown, unlike the collections in CollectionTests.
			reports.Remove(2);
			reports.Remove(-1);
			downloads.Remove(2);
			downloads.Remove(-1);
			Assert.Equal(2, reports.Count);
			Assert.Equal(2, downloads.Count);
			// Removing index 0 shifts the second item down, so the weekly schedule and the named
			// download schedule then sit at index 0.
			reports.Remove(0);
			downloads.Remove(0);
			Assert.Equal("weekly", reports[0].reportScheduleName);
			Assert.Same(download, downloads[0]);
		}

		[Fact]
		public void Schedules_SortByNextOccurance()
		{
			DateTime now = new DateTime(2026, 12, 14);
			ReportSchedule late = new ReportSchedule();
			late.nextOccurance = now.AddDays(2);
			JobDataDownloadSchedule early = new JobDataDownloadSchedule();
			early.nextOccurance = now;
			DiscoverySchedule middle = new DiscoverySchedule();
			middle.nextOccurance = now.AddHours(1);
			// Mixing all three types in one ArrayList shows CompareTo works across UATSchedule
			// subclasses. Late is two days on, middle one hour on and early at the base time, so
			// the sorted order is early, middle, late.
			ArrayList schedules = new ArrayList(new UATSchedule[] { late, early, middle });

			schedules.Sort();

			Assert.Equal(new object[] { early, middle, late }, schedules.ToArray());
			// Comparing with a non-schedule object throws InvalidCastException rather than
			// returning a value.
			Assert.Throws<InvalidCastException>(() => early.CompareTo("not a schedule"));
		}
	}
}
