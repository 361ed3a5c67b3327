/*
 * Round-trips each report, layout, usage and cost type through its own Serialize and DeSerialize
 * methods, both to a file and to a string, and checks the fields that come back. The boolean given
 * to DeSerialize picks the source: true reads the string as a file path, and false parses it as
 * XML. Given a path, Serialize writes the file and, where checked, returns null; given null or an
 * empty string, it returns the XML text. DeSerialize must return null on null or empty input.
 * Other failures must throw UATException with DESERIALIZATION_FAILED or SERIALIZATION_FAILED and a
 * system message.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using Xunit;

namespace Obrefen.UAT.BusinessObjects.Tests
{
	public class SerializationTests
	{
		/// <summary>
		/// Builds a report with every list field filled, two protocols included, so the round trips
		/// cover arrays of more than one entry; m_printType 4 and template type 2 are literals that
		/// AssertSameReport checks.
		/// </summary>
		private static CReportData NewReport(string name)
		{
			CReportPrinterDataCollection printers = new CReportPrinterDataCollection();
			printers.Add(new CReportPrinterData("00:11:22:33:44:55", "Floor 2"));
			CReportGroupDataCollection groups = new CReportGroupDataCollection();
			groups.Add(new CReportGroupData("Sales", false));
			CReportData report = new CReportData(name, new CTemplate("Monthly", 2), 1, true,
				printers, groups, new string[] { "alice", "bob" });
			report.m_printType = 4;
			report.m_media = new string[] { "A4" };
			report.m_protocol = new string[] { "IPP", "LPD" };
			return report;
		}

		/// <summary>
		/// Only the name is compared with expected; the other fields are checked against the
		/// literal values NewReport sets, so this helper fits only reports that NewReport built.
		/// </summary>
		private static void AssertSameReport(CReportData expected, CReportData actual)
		{
			Assert.Equal(expected.m_name, actual.m_name);
			Assert.Equal("Monthly", actual.m_reportTemplate.m_name);
			Assert.Equal(2, actual.m_reportTemplate.m_type);
			Assert.Equal(1, actual.m_reportType);
			Assert.Equal(4, actual.m_printType);
			Assert.True(actual.m_bIsGroupWise);
			Assert.Equal("00:11:22:33:44:55", actual.printers[0].m_macAddress);
			Assert.Equal("Floor 2", actual.printers[0].m_printerName);
			Assert.Equal("Sales", actual.groups[0].m_name);
			Assert.False(actual.groups[0].m_bIsPrinterGroup);
			Assert.Equal(new string[] { "alice", "bob" }, actual.m_users);
			Assert.Equal(new string[] { "A4" }, actual.m_media);
			Assert.Equal(new string[] { "IPP", "LPD" }, actual.m_protocol);
		}

		[Fact]
		public void ReportData_RoundTripsThroughFileAndString()
		{
			CReportData report = NewReport("Usage by user");
			string file = TempFiles.NewPath(".xml");

			// Serializing to a file must return null rather than the XML.
			Assert.Null(report.Serialize(file));
			AssertSameReport(report, CReportData.DeSerialize(file, true));

			string xml = report.Serialize(null);
			// The XML declaration is skipped by cutting after the first ?>, so the next element
			// must be the report root.
			Assert.StartsWith("<report", xml.Substring(xml.IndexOf("?>") + 2).Trim());
			AssertSameReport(report, CReportData.DeSerialize(xml, false));
		}

		[Fact]
		public void ReportDataCollection_RoundTripsThroughFileAndString()
		{
			CReportDataCollection reports = new CReportDataCollection();
			reports.Add(NewReport("first"));
			reports.Add(NewReport("second"));
			string file = TempFiles.NewPath(".xml");

			reports.Serialize(file);
			CReportDataCollection fromFile = CReportDataCollection.DeSerialize(file, true);
			// An empty path, like null, makes Serialize return the XML text, which is then parsed
			// back with false.
			CReportDataCollection fromString = CReportDataCollection.DeSerialize(reports.Serialize(""), false);

			foreach(CReportDataCollection loaded in new CReportDataCollection[] { fromFile, fromString })
			{
				// Both the file copy and the string copy must keep two reports in their original
				// order.
				Assert.Equal(2, loaded.Count);
				AssertSameReport(reports[0], loaded[0]);
				Assert.Equal("second", loaded[1].m_name);
			}
		}

		[Fact]
		public void PrinterAndGroupSelections_RoundTrip()
		{
			CReportPrinterDataCollection printers = new CReportPrinterDataCollection();
			printers.Add(new CReportPrinterData("aa", "one"));
			printers.Add(new CReportPrinterData("bb", "two"));
			CReportGroupDataCollection groups = new CReportGroupDataCollection();
			groups.Add(new CReportGroupData("Finance", true));
			string printerFile = TempFiles.NewPath(".xml");
			// The printers go through a file and the groups through a string, so each collection
			// is checked on one path only.
			printers.Serialize(printerFile);

			CReportPrinterDataCollection loadedPrinters = CReportPrinterDataCollection.DeSerialize(printerFile, true);
			CReportGroupDataCollection loadedGroups = CReportGroupDataCollection.DeSerialize(groups.Serialize(null), false);

			Assert.Equal(2, loadedPrinters.Count);
			Assert.Equal("bb", loadedPrinters[1].m_macAddress);
			Assert.Equal("two", loadedPrinters[1].m_printerName);
			Assert.Single(loadedGroups);
			Assert.Equal("Finance", loadedGroups[0].m_name);
			Assert.True(loadedGroups[0].m_bIsPrinterGroup);
		}

		[Fact]
		public void ReportTemplate_RoundTripsUnderReportTemplatesRoot()
		{
			CReportTemplateData template = new CReportTemplateData(1, enReportType.DATACHART, "by user",
				new CColumn[] { new CColumn("USER_NAME", 1, 2) }, enChartType.PIE,
				new string[] { "USER_NAME" }, new CAxis("USER_NAME", new string[] { "JAT_SHEETS_PRINTED", "JAT_TOTAL_JOB_COST" }));
			string file = TempFiles.NewPath(".xml");

			template.Serialize(file);
			// The root element written is report_templates, which is why a plain report root fails
			// in the malformed-input test.
			Assert.Contains("<report_templates", File.ReadAllText(file));
			CReportTemplateData loaded = CReportTemplateData.DeSerialize(file, true);

			Assert.Equal(1, loaded.m_isTCO);
			Assert.Equal(enReportType.DATACHART, loaded.m_reportType);
			Assert.Equal("by user", loaded.m_view);
			Assert.Equal("USER_NAME", loaded.m_columns[0].m_name);
			Assert.Equal(2, loaded.m_columns[0].m_sortPriority);
			Assert.Equal(enChartType.PIE, loaded.m_chartType);
			Assert.Equal(new string[] { "USER_NAME" }, loaded.m_distributionData);
			Assert.Equal("USER_NAME", loaded.m_axis.m_Xaxis);
			Assert.Equal(new string[] { "JAT_SHEETS_PRINTED", "JAT_TOTAL_JOB_COST" }, loaded.m_axis.m_Yaxis);
			// The string round trip is checked through the chart type alone.
			Assert.Equal(enChartType.PIE, CReportTemplateData.DeSerialize(template.Serialize(null), false).m_chartType);
		}

		[Fact]
		public void UILayouts_RoundTrip()
		{
			DateTime start = new DateTime(2026, 1, 5, 8, 30, 0);
			// Five 1 flags are followed by two 0 flags, and the loaded copy must give m_friday 1
			// and m_saturday 0.
			CUILayout layout = new CUILayout("Weekdays", 1, 0, new CDayOfWeek(1, 1, 1, 1, 1, 0, 0),
				new CDate(start), new CDate(start.AddDays(7)), new CColumn[] { new CColumn("JAT_JOB_NAME", 0, 1) });
			CUILayoutCollection layouts = new CUILayoutCollection();
			layouts.Add(layout);
			string file = TempFiles.NewPath(".xml");

			// A single layout round-trips through a string, and the collection through a file.
			CUILayout loaded = CUILayout.DeSerialize(layout.Serialize(null), false);
			layouts.Serialize(file);
			CUILayoutCollection loadedLayouts = CUILayoutCollection.DeSerialize(file, true);

			Assert.Equal("Weekdays", loaded.m_viewName);
			Assert.Equal(1, loaded.m_isDefault);
			Assert.Equal(0, loaded.m_isViewAllRecords);
			Assert.Equal(0, loaded.m_dayOfWeek.m_saturday);
			Assert.Equal(1, loaded.m_dayOfWeek.m_friday);
			// The CDate start and end must keep the time of day, not just the date.
			Assert.Equal(start, loaded.m_startDate.m_dateTime);
			Assert.Equal(start.AddDays(7), loaded.m_endDate.m_dateTime);
			Assert.Equal(0, loaded.m_columns[0].m_show);
			Assert.Single(loadedLayouts);
			Assert.Equal("JAT_JOB_NAME", loadedLayouts[0].m_columns[0].m_name);
		}

		[Fact]
		public void UsageRecords_RoundTripFromFileAndString()
		{
			CUsageRecord record = new CUsageRecord();
			record.USER_NAME = "alice";
			record.JAT_JOB_NAME = "budget.xls";
			record.JAT_SHEETS_PRINTED = 12;
			record.JAT_STD_CYAN_USED = 0.25;
			// A negative staple count and fractional cyan and cost values check that signed and
			// floating-point fields survive the XML text.
			record.JAT_STAPLES_USED = -1;
			record.JAT_START_TIME = new DateTime(2026, 3, 1, 9, 0, 0);
			record.JAT_TOTAL_JOB_COST = 1.5;
			CUsageRecordCollection records = new CUsageRecordCollection();
			records.Add(record);
			string file = TempFiles.NewPath(".xml");
			records.Serialize(file);

			foreach(CUsageRecordCollection loaded in new CUsageRecordCollection[] {
				CUsageRecordCollection.DeSerialize(file, true),
				CUsageRecordCollection.DeSerialize(records.Serialize(null), false) })
			{
				Assert.Single(loaded);
				Assert.Equal("alice", loaded[0].USER_NAME);
				Assert.Equal("budget.xls", loaded[0].JAT_JOB_NAME);
				Assert.Equal(12u, loaded[0].JAT_SHEETS_PRINTED);
				Assert.Equal(0.25, loaded[0].JAT_STD_CYAN_USED);
				Assert.Equal(-1, loaded[0].JAT_STAPLES_USED);
				Assert.Equal(record.JAT_START_TIME, loaded[0].JAT_START_TIME);
				Assert.Equal(1.5, loaded[0].JAT_TOTAL_JOB_COST);
			}
		}

		[Fact]
		public void NonSuppliesCosts_RoundTrip()
		{
			CNonSuppliesCost cost = new CNonSuppliesCost();
			cost.MacAddress = "aa";
			cost.CostName = "Service visit";
			cost.Cost = 80.5;
			cost.IncurredDate = new DateTime(2026, 2, 14);
			CNonSuppliesCostCollection costs = new CNonSuppliesCostCollection();
			costs.Add(cost);
			string file = TempFiles.NewPath(".xml");

			// Serializing to a file returns null here too, as it does for CReportData.
			Assert.Null(costs.Serialize(file));
			CNonSuppliesCostCollection loaded = CNonSuppliesCostCollection.DeSerialize(file, true);

			Assert.Equal("Service visit", loaded[0].CostName);
			Assert.Equal(80.5, loaded[0].Cost);
			Assert.Equal(cost.IncurredDate, loaded[0].IncurredDate);
			Assert.Equal("aa", CNonSuppliesCostCollection.DeSerialize(costs.Serialize(null), false)[0].MacAddress);
		}

		/// <summary>
		/// Round-trips types that have no Serialize methods of their own through XmlSerializer in
		/// memory. It checks that the output holds the expected root element name, which for the
		/// two group types differs from the class name.
		/// </summary>
		private static T XmlRoundTrip<T>(T value, string rootName)
		{
			XmlSerializer serializer = new XmlSerializer(typeof(T));
			StringWriter writer = new StringWriter();
			serializer.Serialize(writer, value);
			Assert.Contains("<" + rootName, writer.ToString());
			return (T)serializer.Deserialize(new StringReader(writer.ToString()));
		}

		[Fact]
		public void GroupsAndSummary_RoundTripUnderTheirXmlNames()
		{
			CPrinterGroup printerGroup = new CPrinterGroup();
			printerGroup.GroupID = "7";
			printerGroup.GroupName = "Colour lasers";
			printerGroup.IsModelGroup = true;
			CPrinter printer = new CPrinter();
			printer.PrinterName = "Floor 2";
			printer.LastJobDate = new DateTime(2026, 4, 1);
			// Each group carries a nested collection, so the round trip checks that its items come
			// back inside the group.
			printerGroup.printerCollection.Add(printer);
			CUserGroup userGroup = new CUserGroup();
			userGroup.GroupName = "Sales";
			CUser user = new CUser();
			user.UserName = "alice";
			userGroup.userCollection.Add(user);
			CUsageSummary summary = new CUsageSummary();
			summary.TotalJobs = 3;
			summary.CostPerTransparency = 0.4;

			CPrinterGroup loadedPrinterGroup = XmlRoundTrip(printerGroup, "PrinterGroup");
			CUserGroup loadedUserGroup = XmlRoundTrip(userGroup, "UserGroup");
			CUsageSummary loadedSummary = XmlRoundTrip(summary, "CUsageSummary");

			Assert.Equal("Colour lasers", loadedPrinterGroup.GroupName);
			Assert.True(loadedPrinterGroup.IsModelGroup);
			Assert.Equal("Floor 2", loadedPrinterGroup.printerCollection[0].PrinterName);
			Assert.Equal(printer.LastJobDate, loadedPrinterGroup.printerCollection[0].LastJobDate);
			Assert.Equal("alice", loadedUserGroup.userCollection[0].UserName);
			Assert.Equal(3, loadedSummary.TotalJobs);
			Assert.Equal(0.4, loadedSummary.CostPerTransparency);
		}

		[Fact]
		public void DeSerialize_NullOrEmptyInput_GivesNull()
		{
			// Null and empty input must both give null rather than throw, in both file mode and
			// string mode.
			foreach(string input in new string[] { null, "" })
			{
				Assert.Null(CReportData.DeSerialize(input, false));
				Assert.Null(CReportDataCollection.DeSerialize(input, true));
				Assert.Null(CReportPrinterDataCollection.DeSerialize(input, false));
				Assert.Null(CReportGroupDataCollection.DeSerialize(input, false));
				Assert.Null(CReportTemplateData.DeSerialize(input, false));
				Assert.Null(CUILayout.DeSerialize(input, false));
				Assert.Null(CUILayoutCollection.DeSerialize(input, false));
				Assert.Null(CUsageRecordCollection.DeSerialize(input, false));
				Assert.Null(CNonSuppliesCostCollection.DeSerialize(input, false));
			}
		}

		/// <summary>
		/// Requires a UATException with the given code and a non-empty SystemMessage, so each
		/// failure keeps the underlying error text.
		/// </summary>
		private static void AssertFailsWith(enErrorCodes code, Action action)
		{
			UATException e = Assert.Throws<UATException>(() => action());
			Assert.Equal(code, e.ErrorCode);
			Assert.False(string.IsNullOrEmpty(e.SystemMessage));
		}

		[Fact]
		public void DeSerialize_MalformedXmlOrMissingFile_ThrowsDeserializationFailed()
		{
			// The text stops mid-element, and NewPath names a file that is never created, so both
			// string and file modes of DeSerialize must turn the failure into
			// DESERIALIZATION_FAILED.
			string bad = "<report name='x'><template";
			string missing = TempFiles.NewPath(".xml");
			AssertFailsWith(enErrorCodes.DESERIALIZATION_FAILED, () => CReportData.DeSerialize(bad, false));
			AssertFailsWith(enErrorCodes.DESERIALIZATION_FAILED, () => CReportData.DeSerialize(missing, true));
			AssertFailsWith(enErrorCodes.DESERIALIZATION_FAILED, () => CReportDataCollection.DeSerialize(bad, false));
			AssertFailsWith(enErrorCodes.DESERIALIZATION_FAILED, () => CReportPrinterDataCollection.DeSerialize(bad, false));
			AssertFailsWith(enErrorCodes.DESERIALIZATION_FAILED, () => CReportGroupDataCollection.DeSerialize(missing, true));
			// Well-formed XML with the wrong root, report instead of report_templates, also has to
			// fail.
			AssertFailsWith(enErrorCodes.DESERIALIZATION_FAILED, () => CReportTemplateData.DeSerialize("<report/>", false));
			AssertFailsWith(enErrorCodes.DESERIALIZATION_FAILED, () => CUILayout.DeSerialize(bad, false));
			AssertFailsWith(enErrorCodes.DESERIALIZATION_FAILED, () => CUILayoutCollection.DeSerialize(missing, true));
			AssertFailsWith(enErrorCodes.DESERIALIZATION_FAILED, () => CUsageRecordCollection.DeSerialize(bad, false));
			AssertFailsWith(enErrorCodes.DESERIALIZATION_FAILED, () => CNonSuppliesCostCollection.DeSerialize(bad, false));
		}

		[Fact]
		public void Serialize_ToAnUnwritablePath_ThrowsSerializationFailed()
		{
			// no-such-folder under a fresh, uncreated path does not exist, so the write fails, and
			// every Serialize, even on an empty object, must throw SERIALIZATION_FAILED.
			string path = Path.Combine(TempFiles.NewPath(""), "no-such-folder", "out.xml");
			AssertFailsWith(enErrorCodes.SERIALIZATION_FAILED, () => NewReport("x").Serialize(path));
			AssertFailsWith(enErrorCodes.SERIALIZATION_FAILED, () => new CReportDataCollection().Serialize(path));
			AssertFailsWith(enErrorCodes.SERIALIZATION_FAILED, () => new CReportPrinterDataCollection().Serialize(path));
			AssertFailsWith(enErrorCodes.SERIALIZATION_FAILED, () => new CReportGroupDataCollection().Serialize(path));
			AssertFailsWith(enErrorCodes.SERIALIZATION_FAILED, () => new CReportTemplateData().Serialize(path));
			AssertFailsWith(enErrorCodes.SERIALIZATION_FAILED, () => new CUILayout().Serialize(path));
			AssertFailsWith(enErrorCodes.SERIALIZATION_FAILED, () => new CUILayoutCollection().Serialize(path));
			AssertFailsWith(enErrorCodes.SERIALIZATION_FAILED, () => new CUsageRecordCollection().Serialize(path));
			AssertFailsWith(enErrorCodes.SERIALIZATION_FAILED, () => new CNonSuppliesCostCollection().Serialize(path));
		}
	}
}
