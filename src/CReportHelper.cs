using System;
using System.IO;
using System.Xml;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Xml.Serialization;
using System.Reflection;
using System.Net.Mail;
using System.Collections.Specialized;

using Word	= Microsoft.Office.Interop.Word;
using Excel	= Microsoft.Office.Interop.Excel;

namespace Obrefen.UAT.BusinessObjects
{
	/// <summary>
	/// UAT report file types supported.
	/// </summary>
	public enum enSupportedReportFileTypes
	{
		/// <summary>
		/// Unsupported file type.
		/// </summary>
		UNSUPPORTED = 0,
		/// <summary>
		/// HTML file.
		/// </summary>
		HTML = 1,
	
		/// <summary>
		/// XML file.
		/// </summary>
		XML = 2,
	
		/// <summary>
		/// CSV file.
		/// </summary>
		CSV = 3,
	
		/// <summary>
		/// Microsoft Word file.
		/// </summary>
		DOC = 4,
	
		/// <summary>
		/// Microsoft Wordpad file.
		/// </summary>
		RTF = 5,
	
		/// <summary>
		/// Microsoft Excel file.
		/// </summary>
		XLS = 6
	}

	/// <summary>
	/// Microsoft Word document file types.
	/// </summary>
	public enum enWordSaveFormat
	{
		/// <summary>
		/// Microsoft Word 6.0 - 97 Document format.
		/// </summary>
		DOC = 0,
	
		/// <summary>
		/// Rich Text File.
		/// </summary>
		RTF	= 6
	
	}

	/// <summary>
	/// Types of reports.
	/// </summary>
	public enum enReportType
	{
		/// <summary>
		/// Unknown report type.
		/// </summary>
		UNKNOWN		= 0,

		/// <summary>
		/// Data report.
		/// </summary>
		DATA		= 1,

		/// <summary>
		/// Chart report.
		/// </summary>
		CHART		= 2,

		/// <summary>
		/// Data and chart report.
		/// </summary>
		DATACHART	= 3
	}

		/// <summary>
		/// Windows OS types.
		/// </summary>
		public enum WIN_OS
		{
			/// <summary>
			/// OS not supported.
			/// </summary>
			UNSUPPORTED,
			/// <summary>
			/// OS prior to Vista.
			/// </summary>
			PRE_VISTA,
			/// <summary>
			/// OS Vista and later.
			/// </summary>
			VISTA
		};

		/// <summary>
		/// Types of supported report file formats.
		/// </summary>
		public class CReportHelper
		{

			/// <summary>
			/// HTML file extension.
			/// </summary>
			public const string extHTML = ".html";
    
			/// <summary>
			/// XML file extension.
			/// </summary>
			public const string extXML  = ".xml";
    
			/// <summary>
			/// CSV file extension.
			/// </summary>
			public const string extCSV  = ".csv";
    
			/// <summary>
			/// Microsoft Word Document file extension.
			/// </summary>
			public const string extDOC  = ".doc";
    
			/// <summary>
			/// Microsoft Excel Spreadsheet file extension.
			/// </summary>
			public const string extXLS  = ".xls";
    
			/// <summary>
			/// Microsoft Wordpad file extension.
			/// </summary>
			public const string extRTF  = ".rtf";
    
			/// <summary>
			/// Name of the XSl used to create the HTML report.
			/// </summary>
			public const string XSL_FILE_NAME = "report_datachart.xsl";

			/// <summary>
			/// XML tag that holds the chart image file name in the report.
			/// </summary>
			public const string IMAGE_HEADER_TAG = "myImage";

			/// <summary>
			/// Used to check whether Word is installed or not.
			/// </summary>
			/// <returns>
			/// true - if WINWORD is installed 
			/// false - otherwise
			/// </returns>
			private static bool IsWordInstalled()
			{
				try
				{
					// Creating the Word application object throws when Word is not registered, so
					// the catch below is what reports "not installed"; the null check is only a
					// second guard.
					Word.Application wordApp = new Microsoft.Office.Interop.Word.ApplicationClass();
      
					if(wordApp == null)
					{
						return false;
					}

					// word is installed.
					// now close the app.
					object save = false;
					object unknown = Missing.Value;
					object originalFormat = Missing.Value;
					// Quit is called with save set to false so the probe never leaves a Word
					// process or a prompt behind.
					wordApp.Quit(ref save, ref originalFormat, ref unknown);
					return true;
				}
				catch
				{
					// Word is not installed.
					return false;
				}
			}

			/// <summary>
			/// Used to check whether Excel is installed or not.
			/// </summary>
			/// <returns>
			/// true - if EXCEL is installed 
			/// false - otherwise
			/// </returns>
			private static bool IsExcelInstalled()
			{
				try
				{
					// Creating the Excel application object throws when Excel is not registered,
					// which the catch turns into false.
					Excel.Application excelApp = new Excel.ApplicationClass();
      
					if(excelApp == null)
					{
						return false;
					}

					// excel is installed.
					// now close the app.
					excelApp.Quit();
					return true;
				}
				catch
				{
					// Excel is not installed.
					return false;
				}
			}

			/// <summary>
			/// Used to determine the installed MS office file types.
			/// </summary>
			/// <param name="msOfficeFileTypes">
			/// Outputs the installed MS office file types.
			/// </param>
			/// <param name="size">
			/// Outputs the size of the array msOfficeFileTypes.
			/// </param>
			public static void GetInstalledMsOfficeFileTypes(out int[] msOfficeFileTypes, out int size)
			{
				msOfficeFileTypes = null;
				size = 0;

				try
				{
					// Each probe starts and quits a full Office application, so this call is slow
					// and should not run in a tight loop.
					bool wordInstalled			= IsWordInstalled();
					bool excelInstalled			= IsExcelInstalled();

					// DOC and RTF are both saved through Word, so they appear together; XLS
					// depends on Excel alone. With both installed the array is DOC, RTF, XLS and
					// size is 3.
					if((wordInstalled == true) &&
						(excelInstalled == true))
					{
						msOfficeFileTypes = new int[3];
						msOfficeFileTypes[0] = (int)enSupportedReportFileTypes.DOC;
						msOfficeFileTypes[1] = (int)enSupportedReportFileTypes.RTF;
						msOfficeFileTypes[2] = (int)enSupportedReportFileTypes.XLS;
					}
					else if(wordInstalled == true)
					{
						msOfficeFileTypes = new int[2];
						msOfficeFileTypes[0] = (int)enSupportedReportFileTypes.DOC;
						msOfficeFileTypes[1] = (int)enSupportedReportFileTypes.RTF;
					}
					else if(excelInstalled == true)
					{
						msOfficeFileTypes = new int[1];
						msOfficeFileTypes[0] = (int)enSupportedReportFileTypes.XLS;
					}

					// When neither application is found the array stays null and size stays 0, so
					// callers must check size before indexing.
					if(msOfficeFileTypes != null)
					{
						size = msOfficeFileTypes.Length;
					}
				}
				catch
				{
				}
			}

			/// <summary>
			/// Save report in XML format.
			/// </summary>
			/// <param name="xmlFileName">
			/// File to store the report in.
			/// </param>
			/// <param name="xmlReport">
			/// Report in XML format.
			/// </param>
			/// <returns>
			/// enErrorCodes.READY: If everything went fine.
			/// enErrorCodes.INVALID_PARAMETER: if xmlFileName/xmlReport is not specified.
			/// enErrorCodes.REPORT_SAVE_FAILED: if any error occurred while saving the report.
			/// </returns>
			public static enErrorCodes SaveAsXmlFile(string xmlFileName, string xmlReport)
			{
				if((xmlFileName == null) || (xmlFileName == "") ||
					(xmlReport == null) || (xmlReport == ""))
				{
					return enErrorCodes.INVALID_PARAMETER;
				}

				try
				{
					// Opening with append set to false overwrites an existing file of the same
					// name.
					StreamWriter wrt = new System.IO.StreamWriter(xmlFileName, false);

					// write out the string to the file
					wrt.Write(xmlReport);

					// close the file.
					wrt.Close();

					return enErrorCodes.READY;
				}
				catch
				{
					return enErrorCodes.REPORT_SAVE_FAILED;
				}
			}
  
			/// <summary>
			/// Save report in HTML format.
			/// </summary>
			/// <param name="chartFileName">
			/// Image File name that corresponds to the chart.If NULL, then chart image is not 
			/// merged into the report.
			/// </param>
			/// <param name="xslFileName">
			/// Name of the XSL file used to generate the HTML.
			/// </param>
			/// <param name="xmlReport">
			/// Report in XML format.
			/// </param>
			/// <param name="htmlFileName">
			/// File to store the report in.
			/// </param>
			/// <returns>
			/// enErrorCodes.READY: If everything went fine.
			/// enErrorCodes.INVALID_PARAMETER: if htmlFileName/xmlReport is not specified.
			/// enErrorCodes.REPORT_SAVE_FAILED: if any error occurred while saving the report.
			/// </returns>
			public static enErrorCodes SaveAsHtmlFile(string chartFileName, string xslFileName, string xmlReport, string htmlFileName)
			{
				if((htmlFileName == null) || (htmlFileName == "") ||
					(xmlReport == null) || (xmlReport == ""))
				{
					return enErrorCodes.INVALID_PARAMETER;
				}

				try
				{
					XmlDocument doc = new XmlDocument();			
					// A null resolver stops the report text from pulling in external entities or a
					// DTD while it is parsed.
					doc.XmlResolver = null;
					doc.LoadXml(xmlReport);
  
					// merge chart file name into the HTML.
					XmlElement root  = doc.DocumentElement;
					// The chart name is merged only when the first child of the root is the image
					// tag and the file exists; otherwise the report keeps whatever that element
					// held.
					if((chartFileName != null) && (chartFileName != "") &&
						(root.FirstChild.Name == CReportHelper.IMAGE_HEADER_TAG) &&
						(File.Exists(chartFileName) == true))
					{
						root.FirstChild.InnerText = chartFileName;
					}

					XPathNavigator nav = root.CreateNavigator();

					// get the data report file name.
					XslCompiledTransform xslt = new XslCompiledTransform();			
					// The stylesheet path is loaded as given and is not checked for null or empty;
					// a bad path surfaces as REPORT_SAVE_FAILED.
					xslt.Load(xslFileName);
					XmlTextWriter wrt = new XmlTextWriter(htmlFileName, null);
					try
					{
						xslt.Transform(nav, null, wrt);
					}
					finally
					{
						// close it, even when the transform fails.
						wrt.Close();
					}
					return enErrorCodes.READY;
				}
				catch
				{
					return enErrorCodes.REPORT_SAVE_FAILED;
				}
			}

			/// <summary>
			/// Save report in CSV format.
			/// </summary>
			/// <param name="csvFileName">
			/// File to store the report in.
			/// </param>
			/// <param name="xmlReport">
			/// Report in XML format.
			/// </param>
			/// <returns>
			/// enErrorCodes.READY: If everything went fine.
			/// enErrorCodes.INVALID_PARAMETER: if csvFileName/xmlReport is not specified.
			/// enErrorCodes.REPORT_SAVE_FAILED: if any error occurred while saving the report.
			/// </returns>
			public static enErrorCodes SaveAsCSVReport(string csvFileName, string xmlReport)
			{            
				if((csvFileName == null) || (csvFileName == "") ||
					(xmlReport == null) || (xmlReport == ""))
				{
					return enErrorCodes.INVALID_PARAMETER;
				}
			
				StringReader strReader		= null;
				XmlTextReader reader		= null;
				StreamWriter fileWriter		= null;
				try
				{
					/* Step-1: First of all read the string's contents using an XMLTextReader 
					and write it as a .NET string */
					strReader = new StringReader(xmlReport);
					// A null resolver keeps the reader from fetching external resources named in
					// the report.
					reader = new XmlTextReader(strReader);
					reader.XmlResolver = null;

					// read till we reach the header tag.
					while(reader.Read())
					{
						if((reader.IsStartElement() == true) &&
							(reader.Name == "reportFields"))
						{
							break;
						}
					}

					// Step-2: Create a new output file
					fileWriter = new StreamWriter(csvFileName);

					// write the CSV headers.
					while(reader.Read())
					{
						if(reader.IsStartElement() == true)
						{
							if(reader.Name == "dataFields")
							{
								break;
							}
							else
							{
								fileWriter.Write(reader.Name);
								fileWriter.Write(",");
							}
						}
					}

					fileWriter.WriteLine();
					
					// Step-3: Output Loop to break out of storedProcedure element
					// goes here
					while(reader.Read())
					{
						// Only Job_Acc_Table rows are written, and each attribute value becomes
						// one cell in attribute order, so rows line up with the header only if the
						// attributes follow the same order as the fields.
						if(reader.Name == "Job_Acc_Table")
						{
							// step-4: for each row element -> traverse through the attributes
							while(reader.MoveToNextAttribute())
							{
								// step-5: as we read an attribute, write it to the file
								fileWriter.Write(reader.Value);
								// Values are written as they are, without quoting, so a value
								// holding a comma or a line break shifts the columns.
								fileWriter.Write(",");
							}
                  
							fileWriter.WriteLine();
						}
					}

					if(strReader != null)
					{
						strReader.Close();
					}

					if(reader != null)
					{
						reader.Close();
					}

					if(fileWriter != null)
					{
						fileWriter.Close();
					}

					return enErrorCodes.READY;
				}
				catch
				{
					if(strReader != null)
					{
						strReader.Close();
					}

					if(reader != null)
					{
						reader.Close();
					}

					if(fileWriter != null)
					{
						fileWriter.Close();
					}

					return enErrorCodes.REPORT_SAVE_FAILED;
				}
			}
  
			/// <summary>
			/// Saves an XML Report as a Doc file.
			/// </summary>
			/// <param name="sourceFileName">
			/// Source file name.
			/// </param>
			/// <param name="destinationFileName">
			/// Destination file name, where the "Doc" file will be stored.
			/// </param>
			/// <param name="saveFormat">
			/// Destination file Format.
			/// </param>
			/// <returns>
			/// enErrorCodes.READY: If everything went fine.
			/// enErrorCodes.REPORT_SAVE_FAILED: if any error occurred while saving the report.
			/// </returns>
			public static enErrorCodes SaveAsDoc(object sourceFileName, object destinationFileName, object saveFormat)
			{
				// Missing arguments or a missing source file return REPORT_SAVE_FAILED here,
				// unlike the string based savers, which return INVALID_PARAMETER.
				if((sourceFileName == null) || (sourceFileName.ToString() == "") ||
					(destinationFileName == null) || (destinationFileName.ToString() == "") ||
					(saveFormat == null) || (File.Exists(sourceFileName.ToString()) == false))
				{
					return enErrorCodes.REPORT_SAVE_FAILED;
				}

				Word.Application wordApp = null;
				object saveChanges = true;
				object unknown     = Missing.Value;
				object docUnknown  = Missing.Value;

				try
				{
					wordApp = new Microsoft.Office.Interop.Word.ApplicationClass();
					object miss = Missing.Value;
					// Word is kept hidden so the conversion runs without showing a window to the
					// user.
					wordApp.Visible = false;
					object visible = wordApp.Visible;
					object confirmConversions = false;
					// The source is opened read-only so the conversion never changes it.
					object readOnly = true;
					object addToRecentFiles = false;
					object revert = true;
			  
					Word._Document tempDoc = wordApp.Documents.Open2000( ref sourceFileName, 
						ref confirmConversions,
						ref readOnly, 
						ref addToRecentFiles,
						ref miss, 
						ref miss,
						ref revert, 
						ref miss,
						ref miss, 
						ref miss, 
						ref miss,
						ref visible);

					object lockComments = false;
					// saveFormat is passed straight to Word; the values in enWordSaveFormat select
					// DOC or RTF.
					tempDoc.SaveAs2000(ref destinationFileName, ref saveFormat, ref lockComments, 
						ref miss, ref addToRecentFiles, ref miss, 
						ref miss, ref miss, ref miss,
						ref miss, ref miss);

					// quit the Word app
					wordApp.Quit(ref saveChanges, ref unknown, ref docUnknown);
					return enErrorCodes.READY;
				}
				catch
				{
					if(wordApp != null)
					{
						// Word is quit on failure too, so a failed conversion does not leave a
						// hidden Word process running.
						wordApp.Quit(ref saveChanges, ref unknown, ref docUnknown);
					}
					return enErrorCodes.REPORT_SAVE_FAILED;
				}
			}

			/// <summary>
			/// Saves an XML Report as an Excel file.
			/// </summary>
			/// <param name="sourceFileName">
			/// Source file name.
			/// </param>
			/// <param name="destinationFileName">
			/// Destination file name, where the "Excel" file will be stored.
			/// </param>
			/// <returns>
			/// enErrorCodes.READY: If everything went fine.
			/// enErrorCodes.REPORT_SAVE_FAILED: if any error occurred while saving the report.
			/// </returns>
			public static enErrorCodes SaveAsXls(object sourceFileName, object destinationFileName)
			{
				if((sourceFileName == null) || (sourceFileName.ToString() == "") ||
					(destinationFileName == null) || (destinationFileName.ToString() == "") ||
					(File.Exists(sourceFileName.ToString()) == false))
				{
					return enErrorCodes.REPORT_SAVE_FAILED;
				}

				Excel.Application excelApp = null;
				object unknown     = Missing.Value;
				object docUnknown  = Missing.Value;

				try
				{
					excelApp = new Excel.ApplicationClass();
					object miss = Missing.Value;
					// Excel is kept hidden so the conversion runs without showing a window to the
					// user.
					excelApp.Visible = false;

					Excel._Workbook workbook =	excelApp.Workbooks.Open(sourceFileName.ToString(),
						miss, miss, miss, miss, miss, miss,
						miss, miss, miss, miss, miss, miss,
						miss, miss);

					// The workbook is always saved in the normal workbook format, whatever
					// extension the destination name carries.
					workbook.SaveAs(destinationFileName, Excel.XlFileFormat.xlWorkbookNormal, miss,
						miss, miss, miss, Excel.XlSaveAsAccessMode.xlExclusive,
						miss, miss, miss, miss, miss);

					// Closing the workbook before Quit lets Excel shut down without waiting on an
					// open workbook.
					workbook.Close(true, unknown, docUnknown);

					// quit the Excel app
					excelApp.Quit();
					return enErrorCodes.READY;
				}
				catch
				{
					if(excelApp != null)
					{
						// Excel is quit on failure too, so a failed conversion does not leave a
						// hidden Excel process running.
						excelApp.Quit();
					}
					return enErrorCodes.REPORT_SAVE_FAILED;
				}
			}

			/// <summary>
			/// Mails the generated report to specific users.
			/// </summary>
			/// <remarks>
			/// As we need to send XML report along with the chart, we need to merge only the
			/// chart into the report.(since we would like to send XML report and not HTML report).
			/// </remarks>
			/// <param name="isScheduledReport">
			/// true, if the report type is scheduled report.
			/// </param>
			/// <param name="reportname">
			/// Title of the user report.
			/// </param>
			/// <param name="reportType">
			/// Type of the report that needs to be mailed.
			/// </param>
			/// <param name="toList">
			/// Names of the "To" user's mail ID.
			/// </param>
			/// <param name="ccList">
			/// Names of the "cc" user's mail ID.
			/// </param>
			/// <param name="chartFileName">
			/// Name of the Image of the content of the report. If null then we are sending
			/// a data report.
			/// </param>
			/// <param name="htmlFileName">
			/// Name of the file that needs to be sent.
			/// </param>
			/// <param name="fromAddress">
			/// From address to be used if the report is a scheduled report.Can be null for immidiate reports.
			/// </param>
			/// <param name="smtpServerName">
			/// Actual name of the server for smtp client socket.Can be null for immidiate reports.
			/// </param>
			/// <returns>
			/// enErrorCodes.REPORT_PRINT_FAILED: if reportname/chartFileName/htmlFileName is not specified.
			/// enErrorCodes.REPORT_MAIL_FAILED: if the report could not be mailed.
			/// enErrorCodes.READY: if report was mailed successfully.
			/// </returns>
			public static enErrorCodes MailReport(bool isScheduledReport, string reportname, enReportType reportType, string[] toList, string[] ccList, string chartFileName, string htmlFileName, string fromAddress, string smtpServerName)
			{
				// A chart file name is needed for every report type, since it is attached either
				// alone or as the second file.
				if((reportname == null) || (reportname == "") ||
					(chartFileName == null) || (chartFileName == "") ||
					(htmlFileName == null) || (htmlFileName == ""))
				{
					return enErrorCodes.REPORT_PRINT_FAILED;
				}

				// get the current directory.						
				string currentDir = Directory.GetCurrentDirectory();

				SimpleMAPI.SimpleMAPI.MapiFileDesc[] fileList = null;
				try
				{
					// fill up the attachment that contains the actual data.
					if(reportType == enReportType.CHART)
					{
						fileList = new SimpleMAPI.SimpleMAPI.MapiFileDesc[1];
						fileList[0].szPathName	= chartFileName;
					}
					else
					{
						fileList = new SimpleMAPI.SimpleMAPI.MapiFileDesc[2];
						// A position of -1 asks Simple MAPI not to place the attachment inside the
						// message body.
						fileList[1].nPosition	= -1;
						fileList[0].szPathName	= htmlFileName;
						fileList[1].szPathName	= chartFileName;
					}

					fileList[0].nPosition	= -1;
					SimpleMAPI.SimpleMAPI.MapiMessage message = new SimpleMAPI.SimpleMAPI.MapiMessage();
					message.szSubject	= reportname;
					message.lpFiles		= fileList;
					message.nFileCount	= message.lpFiles.Length;

					if(isScheduledReport == true)
					{
						// we are sending a scheduled report.
						// use .NET built-in support for email.
						if((toList == null) && (ccList == null))
						{
							Directory.SetCurrentDirectory(currentDir);
							return enErrorCodes.REPORT_MAIL_FAILED;
						}

						int toCcListSize = 0;
						if(toList != null)
						{
							toCcListSize += toList.Length;
						}

						if(ccList != null)
						{
							toCcListSize += ccList.Length;
						}

						if(toCcListSize <= 0)
						{
							Directory.SetCurrentDirectory(currentDir);
							return enErrorCodes.REPORT_MAIL_FAILED;
						}

						// construct the mail message.
						MailMessage email;
						email			= new MailMessage();
						// The message and its attachments are disposed, sent or not, to release the
						// attached files; Mono's MailMessage.Dispose leaves the attachments open.
						using(email)
						using(email.Attachments)
						{
							email.Subject	= message.szSubject;
							// fromAddress is required on this path; a null or malformed value throws
							// and ends as REPORT_MAIL_FAILED.
							email.From		= new MailAddress(fromAddress);
							// Mono's SmtpClient throws on a message with attachments and no body, so
							// the body is set, empty.
							email.Body		= "";

							// add the attachments.
							if((htmlFileName != null) && (chartFileName != null))
							{
								// The attachment list is reused from the MAPI message so both paths
								// send the same files.
								foreach(SimpleMAPI.SimpleMAPI.MapiFileDesc item in message.lpFiles)
								{
									email.Attachments.Add(new Attachment(item.szPathName));
								}
							}

							// add the To Addresses.
							if(toList != null)
							{
								foreach(string toAddress in toList)
								{
									email.To.Add(new MailAddress(toAddress));
								}
							}

							// add the cc Addresses.
							if(ccList != null)
							{
								foreach(string ccAddress in ccList)
								{
									email.CC.Add(new MailAddress(ccAddress));
								}
							}

							// now send the mail.
							SmtpClient smtpClient = new SmtpClient(smtpServerName);
							smtpClient.Send(email);
						}
					}
					else
					{
						// We are sending an immediate report.
						// Get the MAPI lib to launch the mail-client and auto-copy all the 
						// stuff into the message's body.
						SimpleMAPI.SimpleMAPI.MAPISendMail(0, 0, message, SimpleMAPI.SimpleMAPI.flSendMailOption.EditMessage |SimpleMAPI.SimpleMAPI.flSendMailOption.NoLogonUI |SimpleMAPI.SimpleMAPI.flSendMailOption.ForceResolveDialog, 0);
					}

					Directory.SetCurrentDirectory(currentDir);
					return enErrorCodes.READY;
				}
				catch (Exception)
				{
					// from testing, Access violation has happened when the report 
					// is sent through mail, again hoping it would be due to some errors while 
					// marshalling the calls to the unmanaged SimpleMAPI library, anyhow not sure 
					// we're just abstracting the error as REPORT_MAIL_FAILED, ther are no gurantees that
					// there wont be an avoidable access-violation sometime.
					Directory.SetCurrentDirectory(currentDir);
					return enErrorCodes.REPORT_MAIL_FAILED;
				}
			}

			/// <summary>
			/// Gets the HTML Report.
			/// </summary>
			/// <param name="dataReportFileName">
			/// Name of the file that contains the report data in XML format.
			/// </param>
			/// <param name="htmlFileName">
			/// Name of the file that is used to save the HTML data.Can be NULL.If NULL, then
			/// saving on a local disk is not done.
			/// </param>
			/// <param name="report">
			/// HTML report.
			/// </param>
			/// <returns>
			/// enErrorCodes.REPORT_GENERATION_FAILED: if dataReportFileName is not specified or any error occurred while getting the report.
			/// enErrorCodes.READY: if report is generated succesfully.
			/// </returns>
			public static enErrorCodes GetHTMLReport(string dataReportFileName, string htmlFileName, out string report)
			{
				report = null;

				if((dataReportFileName == null) || (dataReportFileName == ""))
				{
					return enErrorCodes.REPORT_GENERATION_FAILED;
				}

				try
				{
					// apply the XSL to the Xml Document.
					XslCompiledTransform xslt = new XslCompiledTransform();			
					StringWriter wrt = new StringWriter();
					// The stylesheet is loaded by its bare name, so it is looked up relative to
					// the current working directory.
					xslt.Load(CReportHelper.XSL_FILE_NAME);
		
					XmlTextReader dataReader = new XmlTextReader(dataReportFileName);
					// A null resolver keeps the data file from pulling in external resources.
					dataReader.XmlResolver = null;
					XPathDocument rDoc;
					try
					{
						rDoc = new XPathDocument(dataReader);
					}
					finally
					{
						// The reader is closed once the document is loaded, or fails to load, so
						// the data file is not held open.
						dataReader.Close();
					}
					xslt.Transform(rDoc, null, wrt);
					report = wrt.ToString();

					// the coder can also specify the file name to store the report.
					if((htmlFileName != null) && (htmlFileName != ""))
					{
						// note: not sure whether this operation is required, but 
						// just to be on the safe side put a lock.
						lock(typeof(CReportHelper))
						{
							StreamWriter strWriter = new System.IO.StreamWriter(htmlFileName, false);
					
							// write out the string to the file
							strWriter.Write(report);

							// close the file.
							strWriter.Close();
						}
					}

					return enErrorCodes.READY;
				}
				catch
				{
					// error in generating the report.
					report = null;
					return enErrorCodes.REPORT_GENERATION_FAILED;
				}
			}

			/// <summary>
			/// Used to display the address book, using which user can specify the 
			/// "To" and "CC" list for mailing.
			/// </summary>
			/// <param name="toNames">
			/// To names.
			/// </param>
			/// <param name="ccNames">
			/// CC names.
			/// </param>
			/// <returns>
			/// enErrorCodes.REPORT_MAIL_FAILED - if there are problems while launching the address-book.
			/// enErrorCodes.READY - on success.
			/// </returns>
			public static enErrorCodes LaunchAddressBook(out string toNames, out string ccNames)
			{
				toNames = "";
				ccNames = "";

				// get the current directory.						
				string currentDir = Directory.GetCurrentDirectory();

				try
				{
					// get the MAPI library to launch the address book for us.
					StringCollection toList		= new StringCollection();
					StringCollection ccList		= new StringCollection();
					int resolvedListCount		= 0;
					SimpleMAPI.SimpleMAPI.MapiRecipDesc[] resolveList	= null;
					// The dialog-only flag shows the address book without sending anything; a
					// return value of 0 means success.
					if(SimpleMAPI.SimpleMAPI.MAPIAddress(0, 0, null, 2,
						null, 0, null,SimpleMAPI.SimpleMAPI.flMAPIAddress.DialogOnly,
						0, out resolvedListCount, out resolveList) == 0)
					{
						if((resolveList != null) && (resolvedListCount > 0))
						{
							for(int i = 0; i < resolvedListCount; i++)
							{
								// A recipient class of 1 marks a "To" entry and 2 a "CC" entry;
								// any other class is dropped.
								if(resolveList[i].RecipClass == 1)
								{
									// add it to "TO" list.
									toList.Add(resolveList[i].szName);
								}
								else if(resolveList[i].RecipClass == 2)
								{
									// add it to "CC" list.
									ccList.Add(resolveList[i].szName);
								}
							}

							// construct the To names				
							foreach(string toName in toList)
							{
								// Every name ends with a semicolon, so two "To" names give "A;B;"
								// and no names give an empty string.
								toNames += (toName + ";");
							}

							// construct the cc names				
							foreach(string ccName in ccList)
							{
								ccNames += (ccName + ";");
							}
						}

						Directory.SetCurrentDirectory(currentDir);
						return enErrorCodes.READY;
					}
  
					Directory.SetCurrentDirectory(currentDir);
					return enErrorCodes.REPORT_MAIL_FAILED;
				}
				catch
				{
					Directory.SetCurrentDirectory(currentDir);
					return enErrorCodes.REPORT_MAIL_FAILED;
				}
			}

			/// <summary>
			/// Returns the supported OS information.
			/// </summary>
			/// <param name="os">
			/// Integer indicating the OS.
			/// </param>
			/// <returns>
			/// enErrorCodes.READY:successful
			/// enErrorCodes.UNKNOWN_ERROR
			/// </returns>
			public static enErrorCodes GetOS(out int os)
			{
				os = (int)WIN_OS.UNSUPPORTED;
				try 
				{
					OperatingSystem winVersion	= Environment.OSVersion;
					PlatformID winPlatform		= winVersion.Platform;
					if(winPlatform == PlatformID.Win32NT)
					{
						switch(winVersion.Version.Major)
						{
							// Major version 5 is treated as pre-Vista and 6 as Vista; any other
							// version, higher ones included, stays UNSUPPORTED.
							case 5:
								// Windows XP
								os = (int)(WIN_OS.PRE_VISTA);
								break;
						
							case 6:
								// Vista or later
								os = (int)(WIN_OS.VISTA);
								break;

							default:
								break;
						}
					}
					// READY is returned even when the OS is left as UNSUPPORTED, so callers must
					// check os as well as the return code.
					return enErrorCodes.READY;
				} 
				catch (Exception)
				{
					return enErrorCodes.UNKNOWN_ERROR;
				}

			}

		}
}
