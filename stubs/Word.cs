// Stand-in for Microsoft Word's interop types (Microsoft.Office.Interop.Word). Word is a host
// program these machines lack, so this plain stand-in only lets CReportHelper's code run: it
// opens the source file and saves what it read to the destination as it is, whatever format is
// asked for. It converts nothing.
using System.IO;

namespace Microsoft.Office.Interop.Word
{
	public interface Application
	{
		bool Visible { get; set; }
		Documents Documents { get; }
		void Quit(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument);
	}

	public class ApplicationClass : Application
	{
		private readonly Documents documents = new Documents();

		public bool Visible { get; set; }

		public Documents Documents
		{
			get { return documents; }
		}

		public void Quit(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument)
		{
		}
	}

	public class Documents
	{
		public _Document Open2000(ref object FileName, ref object ConfirmConversions, ref object ReadOnly,
			ref object AddToRecentFiles, ref object PasswordDocument, ref object PasswordTemplate,
			ref object Revert, ref object WritePasswordDocument, ref object WritePasswordTemplate,
			ref object Format, ref object Encoding, ref object Visible)
		{
			return new _Document(File.ReadAllBytes(FileName.ToString()));
		}
	}

	public class _Document
	{
		private readonly byte[] content;

		public _Document(byte[] content)
		{
			this.content = content;
		}

		public void SaveAs2000(ref object FileName, ref object FileFormat, ref object LockComments,
			ref object Password, ref object AddToRecentFiles, ref object WritePassword,
			ref object ReadOnlyRecommended, ref object EmbedTrueTypeFonts, ref object SaveNativePictureFormat,
			ref object SaveFormsData, ref object SaveAsAOCELetter)
		{
			File.WriteAllBytes(FileName.ToString(), content);
		}
	}
}
