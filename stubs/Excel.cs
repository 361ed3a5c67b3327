// Stand-in for Microsoft Excel's interop types (Microsoft.Office.Interop.Excel). Excel is a host
// program these machines lack, so this plain stand-in only lets CReportHelper's code run: Open
// reads the source file and SaveAs writes what it read to the destination as it is. It converts
// nothing.
using System.IO;

namespace Microsoft.Office.Interop.Excel
{
	public enum XlFileFormat
	{
		xlWorkbookNormal = -4143
	}

	public enum XlSaveAsAccessMode
	{
		xlExclusive = 3
	}

	public interface Application
	{
		bool Visible { get; set; }
		Workbooks Workbooks { get; }
		void Quit();
	}

	public class ApplicationClass : Application
	{
		private readonly Workbooks workbooks = new Workbooks();

		public bool Visible { get; set; }

		public Workbooks Workbooks
		{
			get { return workbooks; }
		}

		public void Quit()
		{
		}
	}

	public class Workbooks
	{
		public _Workbook Open(string Filename, object UpdateLinks, object ReadOnly, object Format,
			object Password, object WriteResPassword, object IgnoreReadOnlyRecommended, object Origin,
			object Delimiter, object Editable, object Notify, object Converter, object AddToMru,
			object Local, object CorruptLoad)
		{
			return new _Workbook(File.ReadAllBytes(Filename));
		}
	}

	public class _Workbook
	{
		private readonly byte[] content;

		public _Workbook(byte[] content)
		{
			this.content = content;
		}

		public void SaveAs(object Filename, XlFileFormat FileFormat, object Password, object WriteResPassword,
			object ReadOnlyRecommended, object CreateBackup, XlSaveAsAccessMode AccessMode,
			object ConflictResolution, object AddToMru, object TextCodepage, object TextVisualLayout,
			object Local)
		{
			File.WriteAllBytes(Filename.ToString(), content);
		}

		public void Close(object SaveChanges, object Filename, object RouteWorkbook)
		{
		}
	}
}
