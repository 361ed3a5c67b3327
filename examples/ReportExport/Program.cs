/*
 * Builds a report definition with one printer and two users, saves it to an XML file, loads it
 * back and prints the loaded fields. It then reads the sample report XML and exports it to six
 * files, printing each export's result code. The HTML export has to run before the DOC, RTF and
 * XLS exports, because those three read report.html rather than the XML.
 */
using System;
using System.IO;
using Obrefen.UAT.BusinessObjects;

namespace ReportExport
{
	/// <summary>
	/// Saves a report definition and loads it back, then writes the sample report XML as XML,
	/// HTML, CSV, DOC, RTF and XLS in the current folder, where report_datachart.xsl is found.
	/// </summary>
	public class Program
	{
		/// <summary>
		/// Prints one line per export: the format label, the returned enErrorCodes value by its
		/// enum name, and the target file.
		/// </summary>
		private static void Print(string format, enErrorCodes result, string fileName)
		{
			Console.WriteLine(format + ": " + result + " -> " + fileName);
		}

		public static void Main()
		{
			CReportPrinterDataCollection printers = new CReportPrinterDataCollection();
			printers.Add(new CReportPrinterData("00:11:22:33:44:55", "Floor 2"));
			CReportData definition = new CReportData("Usage by user", new CTemplate("Sheets per user", 1),
				(byte)enReportType.DATA, false, printers, null, new string[] { "alice", "bob" });
			definition.Serialize("report-definition.xml");
			// The true argument makes DeSerialize read the string as a file path; the tests pass
			// false when the string is XML text.
			CReportData loaded = CReportData.DeSerialize("report-definition.xml", true);
			Console.WriteLine("definition: " + loaded.m_name + ", template " + loaded.m_reportTemplate.m_name +
				", printer " + loaded.printers[0].m_printerName + ", users " + string.Join(" ", loaded.m_users) +
				" -> report-definition.xml");

			string xmlReport = File.ReadAllText("sample-report.xml");
			string htmlReport;
			Print("XML", CReportHelper.SaveAsXmlFile("report.xml", xmlReport), "report.xml");
			Print("HTML", CReportHelper.GetHTMLReport("sample-report.xml", "report.html", out htmlReport), "report.html");
			Print("CSV", CReportHelper.SaveAsCSVReport("report.csv", xmlReport), "report.csv");
			Print("DOC", CReportHelper.SaveAsDoc("report.html", "report.doc", (int)enWordSaveFormat.DOC), "report.doc");
			Print("RTF", CReportHelper.SaveAsDoc("report.html", "report.rtf", (int)enWordSaveFormat.RTF), "report.rtf");
			Print("XLS", CReportHelper.SaveAsXls("report.html", "report.xls"), "report.xls");
		}
	}
}
