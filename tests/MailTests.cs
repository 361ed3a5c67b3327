/*
 * Checks CReportHelper's two mail paths. With the first argument true, the report goes by SMTP to
 * a local server, and the stored messages are read back from a maildir. With false, it goes to the
 * SimpleMAPI client, whose SentMessages list records each message handed to it. The tests also
 * cover the address-book dialog and the argument checks that return REPORT_PRINT_FAILED or
 * REPORT_MAIL_FAILED.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;
using MAPI = SimpleMAPI.SimpleMAPI;

namespace Obrefen.UAT.BusinessObjects.Tests
{
	public class MailTests
	{
		// .ci/run starts the SMTP server on the port that App.config names, keeping each message
		// it receives in this maildir.
		private const string MailDir = "/tmp/uat-maildir";

		[Fact]
		public void ScheduledReport_ReachesTheSmtpServerWithBothFiles()
		{
			// A fresh GUID in the subject lets the test pick its own message out of a shared
			// maildir; Single fails if none or several messages match.
			string subject = "Usage " + Guid.NewGuid().ToString("N");
			string html = TempFiles.NewFile(".html", "attached");
			string chart = TempFiles.NewFile(".png", "attached");

			Assert.Equal(enErrorCodes.READY, CReportHelper.MailReport(true, subject, enReportType.DATACHART,
				new string[] { "alice@example.com", "bob@example.com" }, new string[] { "carol@example.com" },
				chart, html, "uat@example.com", "localhost"));

			string message = Directory.GetFiles(Path.Combine(MailDir, "new"))
				.Select(File.ReadAllText).Single(text => text.Contains(subject));
			Assert.Contains("Subject: " + subject, message);
			Assert.Contains("alice@example.com, bob@example.com", message);
			Assert.Contains("Cc: carol@example.com", message);
			Assert.Contains("From: uat@example.com", message);
			Assert.Contains(Path.GetFileName(html), message);
			Assert.Contains(Path.GetFileName(chart), message);
			// The attachments are released once the mail is sent.
			File.Open(html, FileMode.Open, FileAccess.ReadWrite, FileShare.None).Dispose();
			File.Open(chart, FileMode.Open, FileAccess.ReadWrite, FileShare.None).Dispose();
		}

		[Fact]
		public void ImmediateChartReport_HandsTheMailClientTheChartAlone()
		{
			// SentMessages is static and shared, so it is cleared before Assert.Single counts this
			// test's message.
			MAPI.SentMessages.Clear();
			string chart = TempFiles.NewFile(".png", "attached");

			// The test expects only the chart to be attached for a CHART report, even though an
			// HTML name is passed; this path needs no SMTP host or addresses.
			Assert.Equal(enErrorCodes.READY, CReportHelper.MailReport(false, "Chart", enReportType.CHART,
				null, null, chart, "report.html", null, null));

			MAPI.MapiMessage message = Assert.Single(MAPI.SentMessages);
			Assert.Equal("Chart", message.szSubject);
			Assert.Equal(1, message.nFileCount);
			Assert.Equal(chart, message.lpFiles[0].szPathName);
			Assert.Equal(-1, message.lpFiles[0].nPosition);
		}

		[Fact]
		public void LaunchAddressBook_GivesTheToAndCcNamesPicked()
		{
			MAPI.AddressBookPicks.Clear();
			// Each pair is a recipient class and a name. The test expects class 1 names in toNames
			// and class 2 names in ccNames, with class 3 dropped, each name followed by a
			// semicolon in pick order.
			foreach(object[] pick in new object[][] { new object[] { 1, "Alice" }, new object[] { 2, "Carol" },
				new object[] { 3, "Dropped" }, new object[] { 1, "Bob" } })
			{
				MAPI.MapiRecipDesc recipient = new MAPI.MapiRecipDesc();
				recipient.RecipClass = (int)pick[0];
				recipient.szName = (string)pick[1];
				MAPI.AddressBookPicks.Add(recipient);
			}
			string toNames, ccNames;

			Assert.Equal(enErrorCodes.READY, CReportHelper.LaunchAddressBook(out toNames, out ccNames));

			Assert.Equal("Alice;Bob;", toNames);
			Assert.Equal("Carol;", ccNames);
		}

		[Fact]
		public void MailReport_RefusesMissingNamesAndScheduledReportsWithoutAddresses()
		{
			string chart = TempFiles.NewFile(".png", "attached");
			string html = TempFiles.NewFile(".html", "attached");

			// An empty subject, a null chart name or an empty HTML name each gives
			// REPORT_PRINT_FAILED. A scheduled send with null or empty address lists, or with an
			// unparseable address, gives REPORT_MAIL_FAILED.
			Assert.Equal(enErrorCodes.REPORT_PRINT_FAILED, CReportHelper.MailReport(false, "", enReportType.DATA, null, null, chart, html, null, null));
			Assert.Equal(enErrorCodes.REPORT_PRINT_FAILED, CReportHelper.MailReport(false, "r", enReportType.DATA, null, null, null, html, null, null));
			Assert.Equal(enErrorCodes.REPORT_PRINT_FAILED, CReportHelper.MailReport(false, "r", enReportType.DATA, null, null, chart, "", null, null));
			Assert.Equal(enErrorCodes.REPORT_MAIL_FAILED, CReportHelper.MailReport(true, "r", enReportType.DATA,
				null, null, chart, html, "uat@example.com", "localhost"));
			Assert.Equal(enErrorCodes.REPORT_MAIL_FAILED, CReportHelper.MailReport(true, "r", enReportType.DATA,
				new string[0], new string[0], chart, html, "uat@example.com", "localhost"));
			// A failed send releases the attachments too.
			Assert.Equal(enErrorCodes.REPORT_MAIL_FAILED, CReportHelper.MailReport(true, "r", enReportType.DATA,
				new string[] { "not an address" }, null, chart, html, "uat@example.com", "localhost"));
			File.Open(html, FileMode.Open, FileAccess.ReadWrite, FileShare.None).Dispose();
		}
	}
}
