/*
 * Checks that the COM bridge used by older clients reads and writes the same configuration tree as
 * the managed API. Each test opens the bridge on a new server folder, makes its calls while it is
 * open, and closes it before asserting. A return value of 0 marks success for every bridge call.
 */
using System;
using System.Threading;
using Torderel.ConfigDB;
using Torderel.ConfigDB.BusinessLogic;
using Xunit;

namespace Torderel.ConfigDB.Tests
{
    /// <summary>The COM bridge of the old clients reaches the same configuration tree.</summary>
    public class ComBridgeTests
    {
        [Fact]
        public void BridgeWritesWhatTheConfigurationTreeReads()
        {
            TestEnvironment.Init();
            string server = "UTCOM" + Environment.TickCount % 10000;
            TestEnvironment.NewServerFolder(server);
            var bridge = new ComProBridge();

            // Opens the bridge on the server, passing the current managed thread id as an unsigned
            // number.
            Assert.Equal(0, bridge.OpenBridge(server, (uint)Thread.CurrentThread.ManagedThreadId, 0, "test"));
            Assert.Equal(0, bridge.SetStringValue(@"Components\K0000127", "DataName", "Kanzlei"));
            string value;
            int type, length;
            // Also returns the entry's type and length; only the value is checked.
            Assert.Equal(0, bridge.GetEntryValue(@"Components\K0000127", "DataName", out value, out type, out length));
            bridge.CloseBridge();

            Assert.Equal("Kanzlei", value);
            // The internal API reads the entry from the server root, which shows the bridge wrote
            // to the same tree.
            Assert.Equal("Kanzlei", ConfigDBFactory.CreateConfigDBInternInstance().GetRootServer(server).GetKey(@"Components\K0000127").GetEntry("DataName").Value);
        }

        [Fact]
        public void LastErrorAfterSuccessfulCallsIsEmpty()
        {
            TestEnvironment.Init();
            string server = "UTERR" + Environment.TickCount % 10000;
            TestEnvironment.NewServerFolder(server);
            var bridge = new ComProBridge();

            Assert.Equal(0, bridge.OpenBridge(server, (uint)Thread.CurrentThread.ManagedThreadId, 0, "test"));
            Assert.Equal(0, bridge.SetStringValue(@"Components\K0000127", "DataName", "Kanzlei"));
            uint errorId;
            string errorText, errorStackTrace;
            // After successful calls, GetLastError itself returns 0 and reports error id 0 and
            // empty text.
            Assert.Equal(0, bridge.GetLastError(out errorId, out errorText, out errorStackTrace));
            bridge.CloseBridge();

            Assert.Equal(0u, errorId);
            Assert.Equal(string.Empty, errorText);
        }
    }
}
