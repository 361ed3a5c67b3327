/*
 * Covers CReportHelper's exports against one small sample report. Its reportFields element lists
 * two column names, and its dataFields element holds one Job_Acc_Table row per user. The HTML
 * tests use the XSL file next to the test assembly. The DOC, RTF and XLS tests expect
 * byte-for-byte copies, because the interop classes in this document save what they read
 * unchanged. The last two tests cover the INVALID_PARAMETER, REPORT_SAVE_FAILED and
 * REPORT_GENERATION_FAILED returns.
 */
using System;
using System.IO;
using Xunit;

namespace Obrefen.UAT.BusinessObjects.Tests
{
	public class ReportHelperTests
	{
		/// <summary>
		/// myImage names the chart image that the HTML keeps when the chart path given to
		/// SaveAsHtmlFile does not exist.
		/// </summary>
		private const string SampleReport =
			"<report><myImage>chart.png</myImage>" +
			"<reportFields><USER_NAME/><JAT_SHEETS_PRINTED/></reportFields>" +
			"<dataFields>" +
			"<Job_Acc_Table USER_NAME=\"alice\" JAT_SHEETS_PRINTED=\"3\"/>" +
			"<Job_Acc_Table USER_NAME=\"bob\" JAT_SHEETS_PRINTED=\"5\"/>" +
			"</dataFields></report>";

		private static readonly string StyleSheet =
			Path.Combine(AppDomain.CurrentDomain.BaseDirectory, CReportHelper.XSL_FILE_NAME);

		[Fact]
		public void SaveAsXmlFile_WritesTheReport()
		{
			string file = TempFiles.NewFile(".xml", "old content that is overwritten");

			Assert.Equal(enErrorCodes.READY, CReportHelper.SaveAsXmlFile(file, SampleReport));
			Assert.Equal(SampleReport, File.ReadAllText(file));
		}

		[Fact]
		public void SaveAsHtmlFile_MergesTheChartNameOnlyWhenTheChartExists()
		{
			string chart = TempFiles.NewFile(".png", "png");
			string withChart = TempFiles.NewPath(".html");
			string withoutChart = TempFiles.NewPath(".html");

			Assert.Equal(enErrorCodes.READY, CReportHelper.SaveAsHtmlFile(chart, StyleSheet, SampleReport, withChart));
			// A chart path with .gone appended cannot exist, so this file must keep the sample's
			// own chart.png image source.
			Assert.Equal(enErrorCodes.READY, CReportHelper.SaveAsHtmlFile(chart + ".gone", StyleSheet, SampleReport, withoutChart));

			string html = File.ReadAllText(withChart);
			Assert.Contains("<img src=\"" + chart + "\"", html);
			Assert.Contains("<th>USER_NAME</th>", html);
			Assert.Contains("<td>bob</td>", html);
			Assert.Contains("<img src=\"chart.png\"", File.ReadAllText(withoutChart));
		}

		[Fact]
		public void GetHTMLReport_TransformsTheDataFileAndSavesItWhenAsked()
		{
			string data = TempFiles.NewFile(".xml", SampleReport);
			string html = TempFiles.NewPath(".html");
			string report, unsaved;
			// GetHTMLReport is given no style sheet path, so the current folder is set to where
			// the XSL file sits.
			Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory);

			Assert.Equal(enErrorCodes.READY, CReportHelper.GetHTMLReport(data, html, out report));
			// A null output name must still return the HTML text while writing no file; both
			// results have to match.
			Assert.Equal(enErrorCodes.READY, CReportHelper.GetHTMLReport(data, null, out unsaved));

			Assert.Contains("<th>JAT_SHEETS_PRINTED</th>", report);
			Assert.Contains("<td>alice</td>", report);
			Assert.Contains("<td>5</td>", report);
			Assert.Equal(report, File.ReadAllText(html));
			Assert.Equal(report, unsaved);
		}

		[Fact]
		public void SaveAsCSVReport_WritesTheFieldsThenOneLinePerRow()
		{
			string csv = TempFiles.NewPath(".csv");

			Assert.Equal(enErrorCodes.READY, CReportHelper.SaveAsCSVReport(csv, SampleReport));

			// The test expects every line, the header included, to end with a comma after its last
			// value, with rows in dataFields order.
			Assert.Equal(new string[] { "USER_NAME,JAT_SHEETS_PRINTED,", "alice,3,", "bob,5," }, File.ReadAllLines(csv));
		}

		[Fact]
		public void SaveAsDocAndXls_GoThroughWordAndExcel()
		{
			string source = TempFiles.NewFile(".html", "<html><body>report</body></html>");
			string doc = TempFiles.NewPath(".doc");
			string rtf = TempFiles.NewPath(".rtf");
			string xls = TempFiles.NewPath(".xls");

			Assert.Equal(enErrorCodes.READY, CReportHelper.SaveAsDoc(source, doc, enWordSaveFormat.DOC));
			Assert.Equal(enErrorCodes.READY, CReportHelper.SaveAsDoc(source, rtf, enWordSaveFormat.RTF));
			Assert.Equal(enErrorCodes.READY, CReportHelper.SaveAsXls(source, xls));

			Assert.Equal(File.ReadAllBytes(source), File.ReadAllBytes(doc));
			Assert.Equal(File.ReadAllBytes(source), File.ReadAllBytes(rtf));
			Assert.Equal(File.ReadAllBytes(source), File.ReadAllBytes(xls));
		}

		[Fact]
		public void GetInstalledMsOfficeFileTypes_ListsWordAndExcelTypes()
		{
			int[] types;
			int size;

			CReportHelper.GetInstalledMsOfficeFileTypes(out types, out size);

			// The expected three types are DOC, RTF and XLS in that order, and size must match the
			// array length.
			Assert.Equal(3, size);
			Assert.Equal(new int[] { (int)enSupportedReportFileTypes.DOC, (int)enSupportedReportFileTypes.RTF,
				(int)enSupportedReportFileTypes.XLS }, types);
		}

		[Fact]
		public void ReportSavers_RefuseMissingNamesAndReports()
		{
			string file = TempFiles.NewPath(".out");
			// Each call has a null or empty output name or a null or empty report, and none may
			// create the target file. A null chart name alone is not refused, as the
			// REPORT_SAVE_FAILED test shows.
			Assert.Equal(enErrorCodes.INVALID_PARAMETER, CReportHelper.SaveAsXmlFile("", SampleReport));
			Assert.Equal(enErrorCodes.INVALID_PARAMETER, CReportHelper.SaveAsXmlFile(file, null));
			Assert.Equal(enErrorCodes.INVALID_PARAMETER, CReportHelper.SaveAsHtmlFile(null, StyleSheet, SampleReport, null));
			Assert.Equal(enErrorCodes.INVALID_PARAMETER, CReportHelper.SaveAsHtmlFile(null, StyleSheet, "", file));
			Assert.Equal(enErrorCodes.INVALID_PARAMETER, CReportHelper.SaveAsCSVReport(null, SampleReport));
			Assert.Equal(enErrorCodes.INVALID_PARAMETER, CReportHelper.SaveAsCSVReport(file, ""));
			Assert.False(File.Exists(file));
		}

		[Fact]
		public void ReportSavers_FailOnAMissingSourceOrABadStyleSheet()
		{
			string missing = TempFiles.NewPath(".html");
			string target = TempFiles.NewPath(".out");
			string report;

			Assert.Equal(enErrorCodes.REPORT_SAVE_FAILED, CReportHelper.SaveAsDoc(missing, target, enWordSaveFormat.DOC));
			// A null save format counts as a failed save, just as a missing source file does.
			Assert.Equal(enErrorCodes.REPORT_SAVE_FAILED, CReportHelper.SaveAsDoc(TempFiles.NewFile(".html", "x"), target, null));
			Assert.Equal(enErrorCodes.REPORT_SAVE_FAILED, CReportHelper.SaveAsXls(missing, target));
			Assert.Equal(enErrorCodes.REPORT_SAVE_FAILED, CReportHelper.SaveAsHtmlFile(null, missing, SampleReport, target));
			// An unclosed report element makes the XML unreadable, so the transform and the CSV
			// export return a save failure rather than a bad-parameter code.
			Assert.Equal(enErrorCodes.REPORT_SAVE_FAILED, CReportHelper.SaveAsHtmlFile(null, StyleSheet, "<report>", target));
			Assert.Equal(enErrorCodes.REPORT_SAVE_FAILED, CReportHelper.SaveAsCSVReport(target, "<report><reportFields>"));
			// On failure the out report must be null, and an empty data file name fails the same
			// way rather than returning INVALID_PARAMETER.
			Assert.Equal(enErrorCodes.REPORT_GENERATION_FAILED, CReportHelper.GetHTMLReport(missing, null, out report));
			Assert.Null(report);
			Assert.Equal(enErrorCodes.REPORT_GENERATION_FAILED, CReportHelper.GetHTMLReport("", null, out report));
		}
	}
}
