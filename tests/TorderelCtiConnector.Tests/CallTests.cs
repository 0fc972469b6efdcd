/*
 * Integration tests that push call events for the fixture's device through the fake cloud and
 * check what the connector passes on to the office program. They also drive the office program's
 * side: dialling, hanging up, asking for a call's data and exporting call rows to CSV. Every test
 * shares one ConnectorFixture through the "Connector" collection, so the connector, cloud,
 * softphone and received-call log carry over from test to test. Each test therefore makes its own
 * call id from a Guid and looks only at records for that id. The constructor signs in and turns on
 * auto-register before each test.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using OfficePartner;
using Torderel;
using Torderel.Cti.Buddylib;
using Xunit;

namespace TorderelCtiConnector.Tests
{
    /// <summary>
    /// Call events from the event hub reach the office program; click-to-dial
    /// and hang-up from the office program; the office program asks for a call.
    /// </summary>
    [Collection("Connector")]
    public class CallTests
    {
        /// <summary>
        /// Shared fixture holding the fake cloud, the softphone, the connector and the log of what
        /// the office program received.
        /// </summary>
        private readonly ConnectorFixture F;

        public CallTests(ConnectorFixture aFixture)
        {
            F = aFixture;
            F.EnsureSignedIn();
            // SetAutoRegister goes through F.OnUi, so the call is made via the fixture's UI path.
            F.OnUi(() => F.Connector.SetAutoRegister(true));
        }

        private string Push(string aCallId, string aDirection, string aOtherNumber, string aState)
        {
            // The direction decides which side the device is on: inbound calls go from
            // aOtherNumber to Device, outbound calls from Device to aOtherNumber.
            bool inbound = aDirection == "inbound";
            // The test fails at once unless PushCall returns 1, so a push that was not accepted
            // never turns into a later wait timing out.
            Assert.Equal(1, F.Cloud.PushCall(ConnectorFixture.Device, aCallId, aDirection, inbound ? aOtherNumber : ConnectorFixture.Device, inbound ? ConnectorFixture.Device : aOtherNumber, aState));
            return aCallId;
        }

        /// <summary>An incoming call from Mueller GmbH, rung and answered; aSyncId is the office program's record id.</summary>
        private string AnsweredCall(string aPrefix, out string aSyncId)
        {
            string callId = Push(aPrefix + Guid.NewGuid().ToString("N"), "inbound", "+493012345678", "ringing");
            // The helper waits for NewCall before pushing "answered", so the office program's
            // SyncID is captured first and the state change has a record to address.
            aSyncId = F.WaitForReceived(callId, "NewCall").Data.SyncID;
            Push(callId, "inbound", "+493012345678", "answered");
            // Waiting for CallStateChanged means callers start from a call the office program
            // already sees as answered.
            F.WaitForReceived(callId, "CallStateChanged");
            return callId;
        }

        [Fact]
        public void IncomingCall_IsLookedUpAndReportedFromRingingToEnded()
        {
            string callId = Push("in-" + Guid.NewGuid().ToString("N"), "inbound", "+493012345678", "ringing");
            CallData newCall = F.WaitForReceived(callId, "NewCall").Data;
            Assert.Equal("A-1001", newCall.AdressatenId);
            Assert.Equal("Mueller GmbH", newCall.Adressatenname);
            Assert.Equal("TORDEREL_Adressaten", newCall.DataSource);
            Assert.Equal("+493012345678", newCall.CalledNumber);
            Assert.Equal(ENUM_DIRECTION.ENUM_DIRECTION_INBOUND, newCall.Direction);
            // The ringing call reaches the office program as NewCall with state UNKNOWN; answered
            // and ended arrive later as CallStateChanged.
            Assert.Equal(ENUM_CALLSTATE.ENUM_CALLSTATE_UNKNOWN, newCall.CallState);

            Push(callId, "inbound", "+493012345678", "answered");
            CallData answered = F.WaitForReceived(callId, "CallStateChanged").Data;
            Assert.Equal(ENUM_CALLSTATE.ENUM_CALLSTATE_ANSWERED, answered.CallState);
            // The office program's SyncID from NewCall addresses the record in every update.
            Assert.Equal(F.ReceivedFor(callId)[0].Data.SyncID, answered.SyncID);

            Push(callId, "inbound", "+493012345678", "ended");
            Assert.Equal(ENUM_CALLSTATE.ENUM_CALLSTATE_ENDED, F.WaitForReceived(callId, "CallStateChanged", 2).Data.CallState);
        }

        [Fact]
        public void OutgoingCallNotAnswered_EndsAsNoneAnswered_AndRepeatedStatesAreIgnored()
        {
            string callId = Push("out-" + Guid.NewGuid().ToString("N"), "outbound", "+49899876543", "ringing");
            CallData newCall = F.WaitForReceived(callId, "NewCall").Data;
            Assert.Equal(ENUM_DIRECTION.ENUM_DIRECTION_OUTBOUND, newCall.Direction);
            // Two contacts share the number: the first match of the lookup wins.
            Assert.Equal("I-2002", newCall.AdressatenId);

            // A second "ringing" for the same call adds no new NewCall, which the Single check
            // below confirms. Going from ringing to "ended" with no answer is reported as
            // NONEANSWERED.
            Push(callId, "outbound", "+49899876543", "ringing");
            Push(callId, "outbound", "+49899876543", "ended");
            CallData ended = F.WaitForReceived(callId, "CallStateChanged").Data;
            Assert.Equal(ENUM_CALLSTATE.ENUM_CALLSTATE_NONEANSWERED, ended.CallState);
            Assert.Single(F.ReceivedFor(callId), r => r.Method == "NewCall");
        }

        [Fact]
        public void UnknownNumberAndEndedFirstEvent_AreHandledWithoutRecognitionOrRecord()
        {
            // A call whose first event is "ended" never gets a record or any message. The same
            // unknown number on a ringing call still gives NewCall, with empty strings in place of
            // the contact fields.
            string dropped = Push("end-" + Guid.NewGuid().ToString("N"), "inbound", "+4940555000", "ended");
            string unknown = Push("unk-" + Guid.NewGuid().ToString("N"), "inbound", "+4940555000", "ringing");
            CallData newCall = F.WaitForReceived(unknown, "NewCall").Data;
            Assert.Equal("", newCall.AdressatenId);
            Assert.Equal("", newCall.Adressatenname);
            Assert.Empty(F.ReceivedFor(dropped));
        }

        [Fact]
        public void ClickToDial_SendsNumberToSoftphone_AndNextOutboundCallCarriesTheRequestedIds()
        {
            CallData request = new CallData { CalledNumber = "030 1234-5678", AdressatenId = "A-1001", Adressatenname = "Mueller GmbH", DataSource = "TORDEREL_Adressaten", SyncID = "office-record-17" };
            // The count is taken before dialling because the shared softphone may already hold
            // numbers from earlier tests.
            int dialledBefore = F.Phone.Dialled.Count;
            OfficePartnerNotification.Dial(request);
            // Dial gives the request its CallID in place.
            Assert.False(string.IsNullOrEmpty(request.CallID));

            // Dialling is awaited, not checked at once, because the number reaches the softphone
            // after Dial has returned.
            ConnectorFixture.WaitFor(() => F.Phone.Dialled.Count > dialledBefore, "the softphone dialling");
            Assert.Equal("030 1234-5678", F.Phone.Dialled.Last());
            // The softphone's call comes back from the cloud as an outbound call with a cloud call id,
            // which the connector replaces by the requested CallID.
            CallData newCall = F.WaitForReceived(request.CallID, "NewCall").Data;
            Assert.Equal("office-record-17", newCall.SyncID);
            Assert.Equal("A-1001", newCall.AdressatenId);
            Assert.Equal(ENUM_DIRECTION.ENUM_DIRECTION_OUTBOUND, newCall.Direction);

            // The request applies to that one call only.
            string next = Push("out-" + Guid.NewGuid().ToString("N"), "outbound", "+493012345678", "ringing");
            // A later outbound call to a known number gets its own SyncID, not the one from the
            // dial request.
            Assert.NotEqual("office-record-17", F.WaitForReceived(next, "NewCall").Data.SyncID);
        }

        [Fact]
        public void GetCallData_ReturnsTheLatestStateOfALoggedCall()
        {
            string callId = AnsweredCall("hist-", out string syncId);

            CallData history = OfficePartnerNotification.GetCallData(callId);
            Assert.Equal(syncId, history.SyncID);
            Assert.Equal("A-1001", history.AdressatenId);
            Assert.Equal("+493012345678", history.CalledNumber);
            Assert.Equal(ENUM_CALLSTATE.ENUM_CALLSTATE_ANSWERED, history.CallState);
        }

        [Fact]
        public void Drop_FromTheOfficeProgram_LogsTheAnsweredCallAsEnded()
        {
            string callId = AnsweredCall("drop-", out string syncId);

            // A fault would stop in the connector's error message box; Drop returns at once.
            Assert.True(Task.Run(() => OfficePartnerNotification.Drop(callId)).Wait(10000), "Drop did not return");
            // The call table's Drop row, built from the answered call's row.
            CallTableData drop = ((BL)ConnectorFixture.Field(F.Connector, "mTorderelBusinessLayer")).TableData.Single(r => r.Action == ActionType.Drop && r.SyncID == syncId);
            Assert.Equal(ENUM_CALLSTATE.ENUM_CALLSTATE_ENDED, drop.CallState);
            Assert.Equal("A-1001", drop.AdressatenID);
            // Asked afterwards, the office program is told the call has ended.
            Assert.Equal(ENUM_CALLSTATE.ENUM_CALLSTATE_ENDED, OfficePartnerNotification.GetCallData(callId).CallState);
        }

        [Fact]
        public void CsvExportedRow_WithSemicolonsAndQuotesInNameAndNote_IsReadBackIntoTheSameFields()
        {
            // Semicolons and double quotes in the name and the note would split or break the
            // fields if the exported text were not escaped. Checking the fields that come after
            // them shows they still land in the right place.
            CallTableData row = new CallTableData { Action = ActionType.NewCall, CallID = "c-1", CalledNumber = "+493012345678", AdressatenID = "A-1001", Adressatenname = "Mueller; Sohn \"GmbH\"", Begin = new DateTime(2024, 3, 5, 14, 7, 9), Direction = ENUM_DIRECTION.ENUM_DIRECTION_INBOUND, CallState = ENUM_CALLSTATE.ENUM_CALLSTATE_ANSWERED, Note = "Rückruf; morgen", SyncID = "s-1", DataSource = "TORDEREL_Adressaten" };
            CallTableData read = new CallTableData();
            read.CSVImport(row.CSVExport());
            Assert.Equal("Mueller; Sohn \"GmbH\"", read.Adressatenname);
            Assert.Equal("Rückruf; morgen", read.Note);
            Assert.Equal("s-1", read.SyncID);
            Assert.Equal("TORDEREL_Adressaten", read.DataSource);
            Assert.Equal(ENUM_CALLSTATE.ENUM_CALLSTATE_ANSWERED, read.CallState);
        }
    }
}
