/*
 * Drives the running connector through its named pipe while it is signed in. Each test pushes an
 * inbound call into the fake cloud and waits for the connector to report it. It then serialises an
 * anonymous object to JSON and writes it to the pipe. Effects are read back from what the cloud
 * received for that call id, from the connector's private fields and from its log text. Every test
 * starts with automatic call registration on, and the tests that turn it off restore it in a
 * finally block, because the connector is shared across the "Connector" collection.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json;
using Torderel;
using Torderel.Cti.Buddylib;
using Xunit;

namespace TorderelCtiConnector.Tests
{
    /// <summary>
    /// Commands on the connector's named pipe while signed in.
    /// </summary>
    [Collection("Connector")]
    public class PipeTests
    {
        private readonly ConnectorFixture F;
        /// <summary>
        /// The name ends with the current user's name, so the message only reaches a connector
        /// started under that same user name.
        /// </summary>
        private static readonly string PipeName = "BravaLorTorderel2025" + Environment.UserName;

        public PipeTests(ConnectorFixture aFixture)
        {
            F = aFixture;
            F.EnsureSignedIn();
            // Set here so every test starts with calls registered automatically, whatever the
            // shared connector was left with.
            F.OnUi(() => F.Connector.SetAutoRegister(true));
        }

        private string IncomingCall(string aNumber, string aState = "ringing", string aCallId = null)
        {
            // Without aCallId a fresh id is made, so each call is distinct. Passing an existing id
            // pushes a later state of that same call.
            string callId = aCallId ?? "pipe-" + Guid.NewGuid().ToString("N");
            // The push must report 1. Anything else fails the test here rather than as a timeout
            // in a later wait.
            Assert.Equal(1, F.Cloud.PushCall(ConnectorFixture.Device, callId, "inbound", aNumber, ConnectorFixture.Device, aState));
            return callId;
        }

        private static void Send(object aCommand)
        {
            // Serialising an anonymous object gives JSON named after its properties, e.g.
            // {"Command":"UpdateCallNote","CallId":"pipe-…","Note":"…"}.
            NamedPipeClient.SendMessage(PipeName, JsonConvert.SerializeObject(aCommand));
        }

        [Fact]
        public void UpdateCallNote_WithNote_WritesAJournalEntry()
        {
            string callId = IncomingCall("+493012345678");
            // The SyncID of the record made by NewCall is kept, to check that the note is attached
            // to that same record.
            string syncId = F.WaitForReceived(callId, "NewCall").Data.SyncID;
            Send(new { Command = "UpdateCallNote", CallId = callId, Note = "Rueckruf morgen frueh" });
            CallData journal = F.WaitForReceived(callId, "NewJournal").Data;
            Assert.Equal("Rueckruf morgen frueh", journal.Note);
            Assert.Equal(syncId, journal.SyncID);
        }

        [Fact]
        public void UpdateCallNote_WithoutNoteOrCallId_OpensTheCallNoteFormForTheLastCall()
        {
            string callId = IncomingCall("+493012345678");
            F.WaitForReceived(callId, "NewCall");
            // With neither CallId nor Note nothing is journaled yet. Instead the note form opens
            // for the most recent call.
            Send(new { Command = "UpdateCallNote" });
            // The form is read from a private field. The wait polls it on the UI thread until it
            // is shown for this call.
            CallNoteForm form = (CallNoteForm)ConnectorFixture.Field(F.Connector, "mCallNoteForm");
            ConnectorFixture.WaitFor(() => F.OnUi(() => form.Visible && form.CallId == callId), "the call note form");

            F.OnUi(() =>
            {
                form.Note = "Bitte Unterlagen schicken";
                // The form must hold exactly one button. Single throws otherwise, which fails the
                // test.
                form.Controls.OfType<Button>().Single().PerformClick();
            });
            Assert.Equal("Bitte Unterlagen schicken", F.WaitForReceived(callId, "NewJournal").Data.Note);
            // Saving the note also hides the form.
            Assert.False(F.OnUi(() => form.Visible));
        }

        [Fact]
        public void UpdateCall_WithRecognitionId_ReportsTheChosenContact()
        {
            // Two contacts share this number; the lookup's first one is taken at first.
            string callId = IncomingCall("+49899876543");
            // Before any choice, the call is matched to the first of the two contacts.
            Assert.Equal("I-2002", F.WaitForReceived(callId, "NewCall").Data.AdressatenId);
            // The id is sent in lower case yet is expected back as "A-1003", so the connector
            // matches it regardless of case.
            Send(new { Command = "UpdateCall", CallId = callId, TorderelRecognitionId = "a-1003" });
            CallData changed = F.WaitForReceived(callId, "CallAdressatChanged").Data;
            Assert.Equal("A-1003", changed.AdressatenId);
            Assert.Equal("Schmidt, Eva", changed.Adressatenname);
            Assert.Equal("TORDEREL_Adressaten", changed.DataSource);
        }

        [Fact]
        public void CallNotAutoRegistered_IsReplayedBeforeItsNote()
        {
            // With auto-registration off, the connector only logs the call events and sends
            // nothing to the cloud.
            F.OnUi(() => F.Connector.SetAutoRegister(false));
            try
            {
                string callId = IncomingCall("+493012345678");
                IncomingCall("+493012345678", "answered", callId);
                IncomingCall("+493012345678", "ended", callId);
                // Waits until the log shows this call id and at least three skip lines, one for
                // each pushed state.
                ConnectorFixture.WaitFor(() => F.LogText.Contains("\"CallId\":\"" + callId + "\"") && F.LogText.Split('\n').Count(l => l.StartsWith("Call not processed: setting AutoRegisterCalls is false")) >= 3, "the skipped events");
                // At this point nothing has reached the cloud for this call.
                Assert.Empty(F.ReceivedFor(callId));

                // The note makes the connector first send the skipped events, in their original
                // order, and then the journal entry.
                Send(new { Command = "UpdateCallNote", CallId = callId, Note = "Nachtrag" });
                F.WaitForReceived(callId, "NewJournal");
                var received = F.ReceivedFor(callId);
                Assert.Equal(new[] { "NewCall", "CallStateChanged", "CallStateChanged", "NewJournal" }, received.Select(r => r.Method));
                // The replayed NewCall carries the unknown state, while the two state changes keep
                // answered and ended.
                Assert.Equal(ENUM_CALLSTATE.ENUM_CALLSTATE_UNKNOWN, received[0].Data.CallState);
                Assert.Equal(ENUM_CALLSTATE.ENUM_CALLSTATE_ANSWERED, received[1].Data.CallState);
                Assert.Equal(ENUM_CALLSTATE.ENUM_CALLSTATE_ENDED, received[2].Data.CallState);
                Assert.Equal("Nachtrag", received[3].Data.Note);
            }
            finally
            {
                F.OnUi(() => F.Connector.SetAutoRegister(true));
            }
        }

        [Fact]
        public void NoteOfACallNotAutoRegistered_IsJournaledUnderTheReplayedRecord()
        {
            F.OnUi(() => F.Connector.SetAutoRegister(false));
            try
            {
                // Skip lines are counted before and after the push, so the wait needs a new one
                // rather than one left in the log by an earlier test.
                Func<int> skipped = () => F.LogText.Split('\n').Count(l => l.StartsWith("Call not processed: setting AutoRegisterCalls is false"));
                int before = skipped();
                string callId = IncomingCall("+493012345678");
                ConnectorFixture.WaitFor(() => skipped() > before, "the skipped event");

                Send(new { Command = "UpdateCallNote", CallId = callId, Note = "Nachtrag" });
                // The journal entry is addressed to the record that the replayed NewCall created.
                Assert.Equal(F.WaitForReceived(callId, "NewCall").Data.SyncID, F.WaitForReceived(callId, "NewJournal").Data.SyncID);
            }
            finally
            {
                F.OnUi(() => F.Connector.SetAutoRegister(true));
            }
        }
    }
}
