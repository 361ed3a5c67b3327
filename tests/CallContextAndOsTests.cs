/*
 * Checks that a CallContextString stored with CallContext.SetData is seen by a new thread's
 * GetData, and that GetOS returns READY with an UNSUPPORTED code when not run on Windows NT.
 */
using System;
using System.Runtime.Remoting.Messaging;
using System.Threading;
using Xunit;

namespace Obrefen.UAT.BusinessObjects.Tests
{
	public class CallContextAndOsTests
	{
		[Fact]
		public void CallContextString_FlowsWithTheLogicalCallContext()
		{
			CallContext.SetData("uat.user", new CallContextString("alice"));
			object seen = null;
			Thread worker = new Thread(() => seen = CallContext.GetData("uat.user"));
			worker.Start();
			worker.Join();
			// Freeing the slot keeps the value from reaching later tests on this thread.
			CallContext.FreeNamedDataSlot("uat.user");

			Assert.IsType<CallContextString>(seen);
			Assert.Equal("alice", seen.ToString());
		}

		[Fact]
		public void GetOS_IsReadyAndUnsupportedOffWindows()
		{
			int os;
			Assert.Equal(enErrorCodes.READY, CReportHelper.GetOS(out os));
			Assert.NotEqual(PlatformID.Win32NT, Environment.OSVersion.Platform);
			Assert.Equal((int)WIN_OS.UNSUPPORTED, os);
		}
	}
}
