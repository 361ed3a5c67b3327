using System;
using System.IO;
using Xunit;

// Tests share the process's current directory (MailReport and GetHTMLReport use it), so they
// run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Obrefen.UAT.BusinessObjects.Tests
{
	internal static class TempFiles
	{
		public static string NewPath(string extension)
		{
			string dir = Path.Combine(Path.GetTempPath(), "uat-tests");
			Directory.CreateDirectory(dir);
			return Path.Combine(dir, Guid.NewGuid().ToString("N") + extension);
		}

		public static string NewFile(string extension, string content)
		{
			string path = NewPath(extension);
			File.WriteAllText(path, content);
			return path;
		}
	}
}
