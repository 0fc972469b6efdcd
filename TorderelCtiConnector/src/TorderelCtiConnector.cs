using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Globalization;
using Microsoft.AspNetCore.Http.Connections.Client;
using Microsoft.AspNetCore.SignalR.Client;
using Microsoft.Win32;
using Torderel.Models;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using Newtonsoft.Json;
using Torderel.Cti.Buddylib;

namespace Torderel
{
    internal class TorderelCtiConnector
    {
        /// <summary>
        /// Captured at construction, so the object must be created on the UI thread. Pipe events
        /// post the call note form back through this context.
        /// </summary>
        private SynchronizationContext mContext = SynchronizationContext.Current!;
        private HubConnection? mSignalRConnection = null;
        /// <summary>
        /// The Windows user name is part of the pipe name, so each signed-in user on a shared
        /// machine gets a separate pipe server.
        /// </summary>
        private NamedPipeServer mNamedPipeServerUser = new NamedPipeServer("BravaLorTorderel2025" + Environment.UserName);
        /// <summary>
        /// Keyed by the call id from the event hub. Lookups from pipe messages and the call note
        /// form go through GetCall and must use that id, not a replacement id from
        /// mOverrideCallIds.
        /// </summary>
        private Dictionary<string, Call> mCalls = new Dictionary<string, Call>();
        /// <summary>
        /// Holds the event hub call id of the most recent event. Pipe commands without a CallId
        /// fall back to it.
        /// </summary>
        private string mLastCallId = "";
        /// <summary>
        /// Maps an event hub call id to the CallID from a click-to-dial request, so records sent to
        /// the office software carry the id it issued.
        /// </summary>
        private Dictionary<string, string> mOverrideCallIds = new Dictionary<string, string>();
        /// <summary>
        /// Set by a click-to-dial request and cleared by the next new call of either direction, so
        /// it only applies to the first call that follows.
        /// </summary>
        private CallData? mMakeCallCachedCallData = null;
        private readonly string mMakeCallPipename;
        private Translator mTranslator = new Translator();
        private readonly BL mTorderelBusinessLayer;
        private Gaara2.Models.ResponseApiToken? mSigninResultRecord = null;
        /// <summary>
        /// Overwritten by RegistryReadAutoRegister in Initialize, which returns false when the
        /// value is absent. The true here only lasts until Initialize runs.
        /// </summary>
        private bool mSettingAutoRegisterCalls = true;
        private NotifyIcon? mNotifyIcon;
        private ContextMenuStrip mNotifyIconMenu;
        private ToolStripMenuItem? mNotifyIconMenuItemShowLogs;
        private ToolStripMenuItem? mNotifyIconMenuItemSignOut;
        private ToolStripMenuItem? mNotifyIconMenuItemExit;
        private ToolStripMenuItem? mNotifyIconMenuItemDutch;
        private ToolStripMenuItem? mNotifyIconMenuItemEnglish;
        private ToolStripMenuItem? mNotifyIconMenuItemGerman;
        private ToolStripMenuItem? mNotifyIconMenuItemWindowsStartup;
        private ToolStripMenuItem? mNotifyIconMenuItemAutoRegister;
        private readonly LogForm mLogForm;
        private readonly CallNoteForm mCallNoteForm;
        private readonly CancellationTokenSource mMinuteLoopCancellation;
        private bool mSettingUseProxy = false;
        private string mSettingProxyServer = "";
        private string mSettingProxyPort = "";
        private bool mSettingProxyHttps = false;
        private bool mSettingProxyAuthentication = false;
        private string mSettingProxyUsername = "";
        private string mSettingProxyPassword = "";
        private const string cRunKeyPath = "Software\\Microsoft\\Windows\\CurrentVersion\\Run";
        private const string cRunValueName = "TorderelCtiConnector";

        /// <summary>
        /// Builds the tray menu and forms and wires the events, but reads no settings. Initialize
        /// must run afterwards to load the language, proxy and auto-register values and start the
        /// pipe server.
        /// </summary>
        public TorderelCtiConnector()
        {
            // Outgoing dial requests go to this per-user pipe. The other side of the pipe dials
            // the number.
            mMakeCallPipename = "PipeNameKeyLinkMakeCall20130128" + Environment.GetEnvironmentVariable("USERNAME");
            mLogForm = new LogForm();
            mLogForm.Visible = false;
            mCallNoteForm = new CallNoteForm();
            mCallNoteForm.Visible = false;
            mCallNoteForm.OnSetCallNote += SetCallNoteEvent;

            mNotifyIconMenu = new ContextMenuStrip();
            mNotifyIconMenuItemDutch = new ToolStripMenuItem("Nederlands", null, (object? sender, EventArgs eventargs) => { SetLanguageId(19); });
            mNotifyIconMenu.Items.Add(mNotifyIconMenuItemDutch);
            mNotifyIconMenuItemEnglish = new ToolStripMenuItem("English", null, (object? sender, EventArgs eventargs) => { SetLanguageId(-1); });
            mNotifyIconMenu.Items.Add(mNotifyIconMenuItemEnglish);
            mNotifyIconMenuItemGerman = new ToolStripMenuItem("Deutsch", null, (object? sender, EventArgs eventargs) => { SetLanguageId(7); });
            mNotifyIconMenu.Items.Add(mNotifyIconMenuItemGerman);
            mNotifyIconMenu.Items.Add("-", null, null);
            mNotifyIconMenuItemWindowsStartup = new ToolStripMenuItem("Windows startup", null, (object? sender, EventArgs eventargs) => { SetWindowsStartup(!GetWindowsStartup()); });
            mNotifyIconMenu.Items.Add(mNotifyIconMenuItemWindowsStartup);
            mNotifyIconMenuItemAutoRegister = new ToolStripMenuItem("Auto register calls", null, (object? sender, EventArgs eventargs) => { SetAutoRegister(!GetAutoRegister()); });
            mNotifyIconMenu.Items.Add(mNotifyIconMenuItemAutoRegister);
            mNotifyIconMenu.Items.Add("-", null, null);
            mNotifyIconMenuItemShowLogs = new ToolStripMenuItem("Show logs", null, (object? sender, EventArgs eventargs) => { mLogForm.Show(); });
            mNotifyIconMenu.Items.Add(mNotifyIconMenuItemShowLogs);
            mNotifyIconMenu.Items.Add("-", null, null);
            mNotifyIconMenuItemSignOut = new ToolStripMenuItem("Sign out", null, (object? sender, EventArgs eventargs) => { SignOut(); });
            mNotifyIconMenu.Items.Add(mNotifyIconMenuItemSignOut);
            // Stays disabled until SignIn succeeds in subscribing and starting the event hub
            // connection. SignOut disables it again.
            mNotifyIconMenuItemSignOut.Enabled = false;
            mNotifyIconMenuItemExit = new ToolStripMenuItem("Quit", null, (object? sender, EventArgs eventargs) => { FireCloseApplicationEvent(); });
            mNotifyIconMenu.Items.Add(mNotifyIconMenuItemExit);

            mNotifyIcon = new NotifyIcon
            {
                Icon = System.Drawing.Icon.ExtractAssociatedIcon(Application.ExecutablePath!)!,
                ContextMenuStrip = mNotifyIconMenu,
                Text = "Torderel CTI Connector",
                Visible = true
            };

            mTorderelBusinessLayer = new BL();
            mTorderelBusinessLayer.SetForm(new BaseForm(mTorderelBusinessLayer));
            mTorderelBusinessLayer.OnMakeCall += MakeCallEvent;

            mNamedPipeServerUser.OnGuiLog += GuiLogEvent;
            mNamedPipeServerUser.OnMessageReceived += NamedPipeServerMessageReceivedEvent;

            mMinuteLoopCancellation = new CancellationTokenSource();
            // Fire-and-forget. Any exception other than cancellation ends the loop without being
            // observed, so token refresh would stop.
            _ = RunMinuteLoop(mMinuteLoopCancellation.Token);
            // Cancelling on application exit ends the loop through OperationCanceledException
            // inside RunMinuteLoop.
            Application.ApplicationExit += (_, _) => mMinuteLoopCancellation.Cancel();
        }

        /// <summary>
        /// Applies the translator's current language to every visible caption and updates the
        /// language check marks.
        /// </summary>
        protected void ApplyCurrentLanguage()
        {
            string NotifyIconText = "Contact Connect " + Translate("Telephony Connector for TORDEREL");
            if (mNotifyIcon != null)
            {
                mNotifyIcon.Text = NotifyIconText;
            }
            mNotifyIconMenuItemShowLogs!.Text = Translate("Show logs");
            mNotifyIconMenuItemSignOut!.Text = Translate("Sign out");
            mNotifyIconMenuItemExit!.Text = Translate("Quit");
            mLogForm.Text = NotifyIconText + " - " + Translate("Logs");
            mCallNoteForm.Text = NotifyIconText + " - " + Translate("Callnote");
            mCallNoteForm.SetButtonCaption(Translate("Update callnote"));
            mNotifyIconMenuItemDutch!.Checked = mTranslator.LanguageId == 19;
            // English counts as checked for any id other than 7 or 19, including the -1 default
            // that RegistryReadLanguage returns when nothing is stored.
            mNotifyIconMenuItemEnglish!.Checked = (mTranslator.LanguageId != 7) && (mTranslator.LanguageId != 19);
            mNotifyIconMenuItemGerman!.Checked = mTranslator.LanguageId == 7;
            OnLanguageChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Looks up the caller for aCall.OPN and copies the first usable match into the call. A
        /// match is usable only when Id, Name and TorderelDatasource are all non-empty. With
        /// aForceRecognitionId set, only a match with that Id counts, compared case-insensitively.
        /// If nothing matches, the call keeps its previous recognition fields. Failures are logged
        /// and never thrown.
        /// </summary>
        protected void BravaLorFillRecognition(ref Call aCall, string? aForceRecognitionId = null)
        {
            try
            {
                GuiLog("Search for recognition for number: " + aCall.OPN);
                // Without a token the lookup would be rejected, so it is skipped and the call
                // stays unrecognised.
                if (string.IsNullOrEmpty(mSigninResultRecord?.SecurityToken))
                {
                    GuiLog("Error in TorderelFillRecognition: no token found");
                    return;
                }

                // The number goes into the query string as given, and the timeout is 10 seconds.
                if (HttpFunctions.Get("https://lookup.example/lookup/api/lookupnumber?number=" + Uri.EscapeDataString(aCall.OPN ?? ""),
                    null,
                    "application/json",
                    new Dictionary<string, string>() { { "Authorization", "Bearer " + mSigninResultRecord!.SecurityToken! } },
                    10,
                    out HttpStatusCode _,
                    out string RetBody,
                    out string RetError))
                {
                    LookupOwinModels.ResponseLookupNumber? Response = JsonConvert.DeserializeObject<LookupOwinModels.ResponseLookupNumber>(RetBody);
                    if (Response != null)
                    {
                        foreach (LookupOwinModels.ResponseLookupItem item in Response.Matches)
                        {
                            string? RecognitionId = null;
                            string? RecognitionName = null;
                            string? RecognitionDataSource = null;
                            foreach (KeyValuePair<string, string> RecognitionField in item.RecognitionFields)
                            {
                                if (RecognitionField.Key == "Id")
                                {
                                    RecognitionId = RecognitionField.Value;
                                }
                                if (RecognitionField.Key == "Name")
                                {
                                    RecognitionName = RecognitionField.Value;
                                }
                                if (RecognitionField.Key == "TorderelDatasource")
                                {
                                    RecognitionDataSource = RecognitionField.Value;
                                }
                            }
                            // Partial matches are skipped, so a later complete match in the list
                            // can still win.
                            if (!string.IsNullOrEmpty(RecognitionId) && !string.IsNullOrEmpty(RecognitionName) && !string.IsNullOrEmpty(RecognitionDataSource))
                            {
                                if (string.IsNullOrEmpty(aForceRecognitionId) || RecognitionId.Equals(aForceRecognitionId, StringComparison.InvariantCultureIgnoreCase))
                                {
                                    aCall.RecognitionId = RecognitionId;
                                    aCall.RecognitionName = RecognitionName;
                                    aCall.RecognitionDatasource = RecognitionDataSource;
                                    // The first accepted match ends the search. The order of
                                    // Response.Matches decides which contact a shared number
                                    // resolves to.
                                    return;
                                }
                            }
                        }
                        if (!string.IsNullOrEmpty(aForceRecognitionId))
                        {
                            GuiLog("No recognition is found for number " + aCall.OPN + " with Id " + aForceRecognitionId);
                        }
                        else
                        {
                            GuiLog("No recognition is found for number " + aCall.OPN);
                        }
                    }
                    else
                    {
                        GuiLog("Recognition request returned invalid response for number " + aCall.OPN);
                    }
                }
                else
                {
                    GuiLog("Recognition request failed: " + RetError);
                }
            }
            catch (Exception ex)
            {
                GuiLog("Recognition request exception: " + ex.Message);
            }
        }

        /// <summary>
        /// Creates the call record in the office software and stores the SyncID it returns on
        /// aCall. Later updates and journal entries use that SyncID to address the same record.
        /// </summary>
        protected void TorderelNewCall(Call aCall)
        {
            try
            {
                CallData CallData = new CallData
                {
                    AdressatenId = aCall.RecognitionId ?? "",
                    Adressatenname = aCall.RecognitionName ?? "",
                    CalledNumber = aCall.OPN ?? "",

                    CallState = (aCall.State == CallState.Ended && aCall.CallAnswered != null) ? ENUM_CALLSTATE.ENUM_CALLSTATE_ENDED :
                                ((aCall.State == CallState.Ended && aCall.CallAnswered == null) ? ENUM_CALLSTATE.ENUM_CALLSTATE_NONEANSWERED :
                                (aCall.State == CallState.Answered ? ENUM_CALLSTATE.ENUM_CALLSTATE_ANSWERED : ENUM_CALLSTATE.ENUM_CALLSTATE_UNKNOWN)),
                    DataSource = aCall.RecognitionDatasource ?? "",
                    Direction = aCall.Inbound ? ENUM_DIRECTION.ENUM_DIRECTION_INBOUND : ENUM_DIRECTION.ENUM_DIRECTION_OUTBOUND,
                    Begin = aCall.CallStart,
                    End = aCall.CallEnded ?? aCall.CallStart,
                    Note = aCall.Note ?? "",
                    CallID = aCall.CallId
                };
                // Only click-to-dial calls carry a SyncID from the request. Sending it lets the
                // office software tie the call to the record it started. Other calls leave SyncID
                // unset so the office software assigns one.
                if (aCall.ForceNewCallSyncID)
                {
                    CallData.SyncID = aCall.SyncID;
                }

                GuiLog("[TX Torderel NewCall] " + JsonConvert.SerializeObject(CallData));
                mTorderelBusinessLayer.NewCall(CallData, false);
                GuiLog("[Torderel returned Call] " + JsonConvert.SerializeObject(CallData));
                GuiLog("Torderel returned SyncID: " + CallData.SyncID);

                // Read back after NewCall, because the business layer fills CallData.SyncID in
                // place.
                aCall.SyncID = CallData.SyncID;
            }
            catch (Exception ex)
            {
                GuiLog("Error in TorderelNewCall: " + ex.Message);
            }
        }

        /// <summary>
        /// Sends the call with its note as a journal entry, addressed by the SyncID that
        /// TorderelNewCall stored.
        /// </summary>
        protected void TorderelNewJournal(Call aCall)
        {
            try
            {
                CallData CallData = new CallData
                {
                    AdressatenId = aCall.RecognitionId ?? "",
                    Adressatenname = aCall.RecognitionName ?? "",
                    CalledNumber = aCall.OPN ?? "",

                    CallState = (aCall.State == CallState.Ended && aCall.CallAnswered != null) ? ENUM_CALLSTATE.ENUM_CALLSTATE_ENDED :
                                ((aCall.State == CallState.Ended && aCall.CallAnswered == null) ? ENUM_CALLSTATE.ENUM_CALLSTATE_NONEANSWERED :
                                (aCall.State == CallState.Answered ? ENUM_CALLSTATE.ENUM_CALLSTATE_ANSWERED : ENUM_CALLSTATE.ENUM_CALLSTATE_UNKNOWN)),
                    DataSource = aCall.RecognitionDatasource ?? "",
                    Direction = aCall.Inbound ? ENUM_DIRECTION.ENUM_DIRECTION_INBOUND : ENUM_DIRECTION.ENUM_DIRECTION_OUTBOUND,
                    Begin = aCall.CallStart,
                    End = aCall.CallEnded ?? aCall.CallStart,
                    Note = aCall.Note ?? "",
                    CallID = aCall.CallId,
                    SyncID = aCall.SyncID
                };

                GuiLog("[TX Torderel CallStateChanged] " + JsonConvert.SerializeObject(CallData));
                mTorderelBusinessLayer.NewJournal(CallData, false);
            }
            catch (Exception ex)
            {
                GuiLog("Error in TorderelUpdateCall: " + ex.Message);
            }
        }

        /// <summary>
        /// Sends a state change for a call that is already registered. It relies on aCall.SyncID
        /// from an earlier TorderelNewCall.
        /// </summary>
        protected void TorderelUpdateCall(Call aCall)
        {
            try
            {
                CallData CallData = new CallData
                {
                    AdressatenId = aCall.RecognitionId ?? "",
                    Adressatenname = aCall.RecognitionName ?? "",
                    CalledNumber = aCall.OPN ?? "",

                    CallState = (aCall.State == CallState.Ended && aCall.CallAnswered != null) ? ENUM_CALLSTATE.ENUM_CALLSTATE_ENDED :
                                ((aCall.State == CallState.Ended && aCall.CallAnswered == null) ? ENUM_CALLSTATE.ENUM_CALLSTATE_NONEANSWERED :
                                (aCall.State == CallState.Answered ? ENUM_CALLSTATE.ENUM_CALLSTATE_ANSWERED : ENUM_CALLSTATE.ENUM_CALLSTATE_UNKNOWN)),
                    DataSource = aCall.RecognitionDatasource ?? "",
                    Direction = aCall.Inbound ? ENUM_DIRECTION.ENUM_DIRECTION_INBOUND : ENUM_DIRECTION.ENUM_DIRECTION_OUTBOUND,
                    Begin = aCall.CallStart,
                    End = aCall.CallEnded ?? aCall.CallStart,
                    Note = aCall.Note ?? "",
                    CallID = aCall.CallId,
                    SyncID = aCall.SyncID
                };

                GuiLog("[TX Torderel CallStateChanged] " + JsonConvert.SerializeObject(CallData));
                mTorderelBusinessLayer.CallStateChanged(CallData, false);
            }
            catch (Exception ex)
            {
                GuiLog("Error in TorderelUpdateCall: " + ex.Message);
            }
        }

        /// <summary>
        /// Reports a changed contact (recognition) for an already registered call through
        /// CallAdressatChanged.
        /// </summary>
        protected void TorderelUpdateRecognition(Call aCall)
        {
            try
            {
                CallData CallData = new CallData
                {
                    AdressatenId = aCall.RecognitionId ?? "",
                    Adressatenname = aCall.RecognitionName ?? "",
                    CalledNumber = aCall.OPN ?? "",

                    CallState = (aCall.State == CallState.Ended && aCall.CallAnswered != null) ? ENUM_CALLSTATE.ENUM_CALLSTATE_ENDED :
                                ((aCall.State == CallState.Ended && aCall.CallAnswered == null) ? ENUM_CALLSTATE.ENUM_CALLSTATE_NONEANSWERED :
                                (aCall.State == CallState.Answered ? ENUM_CALLSTATE.ENUM_CALLSTATE_ANSWERED : ENUM_CALLSTATE.ENUM_CALLSTATE_UNKNOWN)),
                    DataSource = aCall.RecognitionDatasource ?? "",
                    Direction = aCall.Inbound ? ENUM_DIRECTION.ENUM_DIRECTION_INBOUND : ENUM_DIRECTION.ENUM_DIRECTION_OUTBOUND,
                    Begin = aCall.CallStart,
                    End = aCall.CallEnded ?? aCall.CallStart,
                    Note = aCall.Note ?? "",
                    CallID = aCall.CallId,
                    SyncID = aCall.SyncID
                };

                GuiLog("[TX Torderel CallStateChanged] " + JsonConvert.SerializeObject(CallData));
                mTorderelBusinessLayer.CallAdressatChanged(CallData, false);
            }
            catch (Exception ex)
            {
                GuiLog("Error in TorderelUpdateCall: " + ex.Message);
            }
        }

        /// <summary>
        /// The lock guards mCalls against concurrent access from the event hub callback, pipe
        /// events and the call note form.
        /// </summary>
        protected Call? GetCall(string aCallId)
        {
            lock (mCalls)
            {
                if (mCalls.ContainsKey(aCallId))
                {
                    return mCalls[aCallId];
                }
            }
            return null;
        }

        /// <summary>
        /// Checks the token once a minute. It refreshes the token when fewer than 10 minutes
        /// remain, and signs out only when the refresh fails and the token has already expired.
        /// </summary>
        protected async Task RunMinuteLoop(CancellationToken aToken)
        {
            using var timer = new PeriodicTimer(TimeSpan.FromMinutes(1));
            try
            {
                while (await timer.WaitForNextTickAsync(aToken))
                {
                    if (!string.IsNullOrEmpty(mSigninResultRecord?.SecurityToken) && !string.IsNullOrEmpty(mSigninResultRecord?.SecurityTokenExpirationTime))
                    {
                        // The expiry text is read as UTC in the exact form "yyyy-MM-dd HH:mm:ss".
                        // Any other form throws here.
                        DateTime SecurityTokenExpirationTime = DateTime.ParseExact(mSigninResultRecord.SecurityTokenExpirationTime, "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture, DateTimeStyles.AssumeUniversal | DateTimeStyles.AdjustToUniversal);
                        // For example, an expiry at 12:05 UTC checked at 11:56 UTC gives 12:05 <
                        // 12:06, so a refresh is attempted.
                        if (SecurityTokenExpirationTime < DateTime.UtcNow.AddMinutes(10))
                        {
                            if (!SigninVaRefreshToken())
                            {
                                // A failed refresh is retried on the next tick while the token is
                                // still valid. Sign-out happens only after the expiry time has
                                // passed.
                                if (SecurityTokenExpirationTime < DateTime.UtcNow)
                                {
                                    SignOut();
                                }
                            }
                        }
                    }
                }
            }
            catch (OperationCanceledException) { /* normal shutdown */ }
        }

        /// <summary>
        /// Handles one call event from the event hub. It creates the call on its first event,
        /// applies state changes, looks up the caller once, and registers or updates the call in
        /// the office software.
        /// </summary>
        protected void ProcessSignalRMessage(string aMessage)
        {
            GuiLog("[CTI RX] " + aMessage);
            SignalRMessage RxMessage;
            try
            {
                RxMessage = JsonConvert.DeserializeObject<SignalRMessage>(aMessage) ?? new SignalRMessage();
            }
            catch
            {
                GuiLog("Message is not a valid JSON record");
                return;
            }
            if (string.IsNullOrEmpty(RxMessage.CallId))
            {
                GuiLog("Message is not a valid JSON record");
                return;
            }

            Call? Call = GetCall(RxMessage.CallId);
            bool NewCall = Call == null;
            if (NewCall)
            {
                // An unknown call whose first event is "ended" would create a record with no
                // start. It is dropped instead.
                if (RxMessage.State.ToLower() == "ended")
                {
                    GuiLog("Call not processed: first call event cannot be endcall");
                    return;
                }

                Call = new Call();
                Call.CallId = RxMessage.CallId;

                // Only outbound calls can belong to a pending click-to-dial request.
                if (RxMessage.Direction.ToLower() != "inbound")
                {
                    // Matching uses the last five digits of the number, so a request can attach to
                    // an outbound call that was not dialled from it if those digits agree.
                    if (mMakeCallCachedCallData != null && SamePhoneNumber(mMakeCallCachedCallData.CalledNumber, RxMessage.CalledNumber))
                    {
                        Call.RecognitionId = mMakeCallCachedCallData.AdressatenId;
                        Call.RecognitionDatasource = mMakeCallCachedCallData.DataSource;
                        Call.RecognitionName = mMakeCallCachedCallData.Adressatenname;
                        Call.SyncID = mMakeCallCachedCallData.SyncID;
                        Call.ForceNewCallSyncID = true;
                        mOverrideCallIds[Call.CallId] = mMakeCallCachedCallData.CallID;
                    }
                }
                // Cleared even when the call did not match, so a stale request never attaches to a
                // later call.
                mMakeCallCachedCallData = null;

                lock (mCalls)
                {
                    mCalls[Call.CallId] = Call;
                }
            }

            // Rewrites the call's own id for outgoing records only. The dictionary key and
            // mLastCallId keep the event hub id.
            if (mOverrideCallIds.ContainsKey(Call!.CallId))
            {
                Call.CallId = mOverrideCallIds[Call.CallId];
            }
            mLastCallId = RxMessage.CallId;

            // An empty state is treated as ended. Anything other than "ended" or "answered" counts
            // as ringing.
            CallState RxCallState = RxMessage.State.ToLower() == "ended" || string.IsNullOrEmpty(RxMessage.State) ? CallState.Ended : (RxMessage.State.ToLower() == "answered" ? CallState.Answered : CallState.Ringing);
            // Repeated events with the same state are ignored, so nothing below runs twice for one
            // state.
            if (Call!.State != RxCallState)
            {
                Call.State = RxCallState;
                // Only the first transition stamps the time. CallAnswered being set is what later
                // turns an ended call into ENDED rather than NONEANSWERED.
                if (Call.State == CallState.Answered && !Call.CallAnswered.HasValue)
                {
                    Call.CallAnswered = DateTime.Now;
                }
                if (Call.State == CallState.Ended && !Call.CallEnded.HasValue)
                {
                    Call.CallEnded = DateTime.Now;
                }
                Call.Device = RxMessage.DeviceNumber;
                Call.Inbound = RxMessage.Direction.ToLower() == "inbound";
                // The other party's number and the caller lookup are set once per call, on the
                // first state change that sees an empty OPN.
                if (string.IsNullOrEmpty(Call.OPN))
                {
                    Call.OPN = Call.Inbound ? RxMessage.CallerNumber : RxMessage.CalledNumber;
                    if (string.IsNullOrEmpty(Call.RecognitionId))
                    {
                        BravaLorFillRecognition(ref Call);
                    }
                }
                // AutoRegister is sticky per call. Once a call has been registered, later events
                // keep updating it even if the global setting is turned off.
                if (mSettingAutoRegisterCalls || Call.AutoRegister)
                {
                    Call.AutoRegister = true;
                    // A call first seen while auto-register was off reaches this branch with
                    // NewCall false if the setting is enabled later, and is then sent as an
                    // update.
                    if (NewCall)
                    {
                        TorderelNewCall(Call);
                    }
                    else
                    {
                        TorderelUpdateCall(Call);
                    }
                }
                else
                {
                    GuiLog("Call not processed: setting AutoRegisterCalls is false");
                }
            }
        }

        protected string? GetProxyUrl()
        {
            return mSettingUseProxy && !string.IsNullOrEmpty(mSettingProxyServer) && !string.IsNullOrEmpty(mSettingProxyPort) ? (mSettingProxyHttps ? "https://" : "http://") + mSettingProxyServer + ":" + mSettingProxyPort : null;
        }

        protected void GuiLog(string aLine)
        {
            mLogForm.GuiLog(aLine);
        }

        /// <summary>
        /// Registers the signed-in user for call events with an empty body. On failure, aError
        /// receives a generic message unless the response carries an exception message.
        /// </summary>
        protected bool PhoneApiSubscribe(ref string aError)
        {
            if (HttpFunctions.Post("https://phone.example/phone/api/Subscription",
                null,
                "",
                "application/json",
                Encoding.UTF8,
                "application/json",
                new Dictionary<string, string>() { { "Authorization", "Bearer " + mSigninResultRecord?.SecurityToken } },
                10,
                out HttpStatusCode _,
                out string RetBody,
                out string RetError))
            {
                return true;
            }
            // The default is kept when the body is empty or not valid JSON, because the parse
            // error is swallowed.
            aError = "Failed to register your telephony connection. Check your user telephony settings";
            try
            {
                PhoneWebApi.Api.ApiSubscriptionResponse? Response = JsonConvert.DeserializeObject<PhoneWebApi.Api.ApiSubscriptionResponse>(RetBody);
                if (Response != null)
                {
                    if (Response.Exception != null)
                    {
                        if (!string.IsNullOrEmpty(Response.Exception.Message))
                        {
                            aError = Response.Exception.Message;
                        }
                    }
                }
            }
            catch { }
            return false;
        }

        /// <summary>
        /// Returns true only for a DWORD value of 1. A missing key, a missing value, another type
        /// or a read error all give false.
        /// </summary>
        protected bool RegistryReadAutoRegister()
        {
            try
            {
                RegistryKey? RegKey = Registry.CurrentUser.OpenSubKey("Software\\TorderelCtiConnector", false);
                if (RegKey != null)
                {
                    object? value = RegKey.GetValue("AutoRegisterCalls");
                    if (value is int)
                    {
                        return (int)value == 1;
                    }
                }
            }
            catch { }
            return false;
        }

        /// <summary>
        /// All three outputs are reset first, so any read failure returns empty strings rather than
        /// the caller's old values.
        /// </summary>
        protected void RegistryReadCredentials(ref string aUser, ref string aPassword, ref string aSigninMethod)
        {
            aUser = "";
            aPassword = "";
            aSigninMethod = "";
            try
            {
                RegistryKey? RegKey = Registry.CurrentUser.OpenSubKey("Software\\TorderelCtiConnector", false);
                if (RegKey != null)
                {
                    object? value = RegKey.GetValue("User");
                    if (value != null)
                    {
                        if (value is string)
                        {
                            aUser = (string)value;
                        }
                    }
                    value = RegKey.GetValue("Password");
                    if (value != null)
                    {
                        if (value is string)
                        {
                            // The stored password is DPAPI-protected for the current Windows user.
                            // If decryption fails, for example under another user, the password
                            // comes back empty.
                            aPassword = !string.IsNullOrEmpty((string)value) ? RegistryValueDecrypt((string)value, "") : "";
                        }
                    }
                    value = RegKey.GetValue("SigninMethod");
                    if (value != null)
                    {
                        if (value is string)
                        {
                            aSigninMethod = (string)value;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                GuiLog("!!! Failed to read credentials. Error: " + ex.Message);
            }
        }

        /// <summary>
        /// Returns -1 when no numeric language is stored. The translator and the menu check marks
        /// treat -1 as English.
        /// </summary>
        protected int RegistryReadLanguage()
        {
            try
            {
                RegistryKey? RegKey = Registry.CurrentUser.OpenSubKey("Software\\TorderelCtiConnector", false);
                if (RegKey != null)
                {
                    object? value = RegKey.GetValue("Language");
                    if (value != null)
                    {
                        if (value is int)
                        {
                            return (int)value;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                GuiLog("!!! Failed to read language. Error: " + ex.Message);
            }
            return -1;
        }

        /// <summary>
        /// Fields keep their current values for any entry that is missing or of the wrong type. The
        /// proxy password is stored and read as plain text, unlike the sign-in password.
        /// </summary>
        protected void RegistryReadProxy()
        {
            try
            {
                RegistryKey? RegKey = Registry.CurrentUser.OpenSubKey("Software\\TorderelCtiConnector", false);
                if (RegKey != null)
                {
                    object? value = RegKey.GetValue("UseProxy");
                    if (value != null)
                    {
                        if (value is int)
                        {
                            mSettingUseProxy = (int)value == 1;
                        }
                    }
                    value = RegKey.GetValue("ProxyServer");
                    if (value != null)
                    {
                        if (value is string)
                        {
                            mSettingProxyServer = (string)value;
                        }
                    }
                    value = RegKey.GetValue("ProxyPort");
                    if (value != null)
                    {
                        if (value is string)
                        {
                            mSettingProxyPort = (string)value;
                        }
                    }
                    value = RegKey.GetValue("ProxyHttps");
                    if (value != null)
                    {
                        if (value is int)
                        {
                            mSettingProxyHttps = (int)value == 1;
                        }
                    }
                    value = RegKey.GetValue("ProxyAuthentication");
                    if (value != null)
                    {
                        if (value is int)
                        {
                            mSettingProxyAuthentication = (int)value == 1;
                        }
                    }
                    value = RegKey.GetValue("ProxyUsername");
                    if (value != null)
                    {
                        if (value is string)
                        {
                            mSettingProxyUsername = (string)value;
                        }
                    }
                    value = RegKey.GetValue("ProxyPassword");
                    if (value != null)
                    {
                        if (value is string)
                        {
                            mSettingProxyPassword = (string)value;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                GuiLog("!!! Failed to read proxy settings. Error: " + ex.Message);
            }
        }

        /// <summary>
        /// Must mirror RegistryValueEncrypt: the same entropy bytes, CurrentUser scope and UTF-16
        /// text encoding. Any mismatch makes every stored password unreadable. On failure it
        /// returns aDefault.
        /// </summary>
        protected static string RegistryValueDecrypt(string aEncryptedString, string aDefault)
        {
            try
            {
                byte[] Entropy = System.Text.Encoding.UTF8.GetBytes("ENTROPY_PLACEHOLDER");
                byte[] ProtectedBytes = System.Convert.FromBase64String(aEncryptedString);
                byte[] PlainBytes = ProtectedData.Unprotect(ProtectedBytes, Entropy, DataProtectionScope.CurrentUser);
                return System.Text.Encoding.Unicode.GetString(PlainBytes);
            }
            catch { }
            return aDefault;
        }

        /// <summary>
        /// Returns Base64 of the DPAPI-protected UTF-16 bytes, or aDefault if protection fails.
        /// </summary>
        protected static string RegistryValueEncrypt(string aUnencryptedString, string aDefault)
        {
            try
            {
                byte[] Entropy = System.Text.Encoding.UTF8.GetBytes("ENTROPY_PLACEHOLDER");
                byte[] PlainBytes = System.Text.Encoding.Unicode.GetBytes(aUnencryptedString);
                byte[] ProtectedBytes = ProtectedData.Protect(PlainBytes, Entropy, DataProtectionScope.CurrentUser);
                return System.Convert.ToBase64String(ProtectedBytes);
            }
            catch { }
            return aDefault;
        }

        protected void RegistryWriteCredentials(string aUser, string aPassword, string aSigninMethod)
        {
            try
            {
                RegistryKey? RegKey = Registry.CurrentUser.CreateSubKey("Software\\TorderelCtiConnector");
                if (RegKey != null)
                {
                    RegKey.SetValue("User", aUser);
                    // An empty password is stored as an empty string and not encrypted.
                    // RegistryReadCredentials mirrors this by skipping decryption for empty
                    // values.
                    RegKey.SetValue("Password", !string.IsNullOrEmpty(aPassword) ? RegistryValueEncrypt(aPassword, "") : "");
                    RegKey.SetValue("SigninMethod", aSigninMethod);
                }
            }
            catch (Exception ex)
            {
                GuiLog("!!! Failed to save credentials. Error: " + ex.Message);
            }
        }

        protected void RegistryWriteLanguage(int aLanguage)
        {
            try
            {
                RegistryKey? RegKey = Registry.CurrentUser.CreateSubKey("Software\\TorderelCtiConnector");
                if (RegKey != null)
                {
                    RegKey.SetValue("Language", aLanguage);
                }
            }
            catch (Exception ex)
            {
                GuiLog("!!! Failed to save language. Error: " + ex.Message);
            }
        }

        protected void RegistryWriteProxy()
        {
            try
            {
                RegistryKey? RegKey = Registry.CurrentUser.CreateSubKey("Software\\TorderelCtiConnector");
                if (RegKey != null)
                {
                    RegKey.SetValue("UseProxy", mSettingUseProxy ? 1 : 0);
                    RegKey.SetValue("ProxyServer", mSettingProxyServer);
                    RegKey.SetValue("ProxyPort", mSettingProxyPort);
                    RegKey.SetValue("ProxyHttps", mSettingProxyHttps ? 1 : 0);
                    RegKey.SetValue("ProxyAuthentication", mSettingProxyAuthentication ? 1 : 0);
                    RegKey.SetValue("ProxyUsername", mSettingProxyUsername);
                    RegKey.SetValue("ProxyPassword", mSettingProxyPassword);
                }
            }
            catch (Exception ex)
            {
                GuiLog("!!! Failed to save proxy settings. Error: " + ex.Message);
            }
        }

        /// <summary>
        /// Compares only the last five characters. The first number has everything except digits
        /// and '+' removed, and the second is used as given. For example, "030 1234-5678" and
        /// "+493012345678" both end in "45678" and count as the same. Either number shorter than
        /// five characters gives false.
        /// </summary>
        protected bool SamePhoneNumber(string aPhone1AnyFormat, string aPhone2Iso8601)
        {
            string Phone1 = System.Text.RegularExpressions.Regex.Replace(aPhone1AnyFormat, "[^0-9+]", "");
            return Phone1.Length >= 5 && aPhone2Iso8601.Length >= 5 && Phone1.Substring(Phone1.Length - 5) == aPhone2Iso8601.Substring(aPhone2Iso8601.Length - 5);
        }

        protected void SetCallNote(string aCallId, string aCallNote)
        {
            Call? Call = GetCall(aCallId);
            if (Call != null)
            {
                SetCallNote(Call, aCallNote);
            }
            else
            {
                GuiLog("SetCallNote failed. Cannot find call with CallId " + aCallId);
            }
        }

        /// <summary>
        /// Attaching a note to a call that was never registered first replays it on a copy. The
        /// copy goes to ringing, then answered and ended if those times exist, so the office
        /// software has a record before the journal entry arrives.
        /// </summary>
        protected void SetCallNote(Call aCall, string aCallNote)
        {
            if (!aCall.AutoRegister)
            {
                Call RegisteredCall = aCall.Copy();
                // The replay starts from Ringing so the new record is created with UNKNOWN state
                // and then advanced through the real transitions.
                RegisteredCall.State = CallState.Ringing;
                TorderelNewCall(RegisteredCall);
                aCall.SyncID = RegisteredCall.SyncID;
                if (RegisteredCall.CallAnswered != null)
                {
                    RegisteredCall.State = CallState.Answered;
                    TorderelUpdateCall(RegisteredCall);
                }
                if (RegisteredCall.CallEnded != null)
                {
                    RegisteredCall.State = CallState.Ended;
                    TorderelUpdateCall(RegisteredCall);
                }
                // Marking the call registered makes later event hub events update this record
                // instead of skipping it.
                aCall.AutoRegister = true;
            }

            aCall.Note = aCallNote;
            TorderelNewJournal(aCall);
        }

        /// <summary>
        /// Persists the choice before redrawing, so the next Initialize starts in the same
        /// language.
        /// </summary>
        protected void SetLanguageId(int aLanguageId)
        {
            mTranslator.LanguageId = aLanguageId;
            RegistryWriteLanguage(aLanguageId);
            ApplyCurrentLanguage();
        }

        /// <summary>
        /// Builds the event hub connection, with the proxy if one is configured, then starts it and
        /// signs in with the current token. Proxy changes made later take effect only on the next
        /// call here. async void: failures are only logged.
        /// </summary>
        protected async void SignalRConnect(string aEmail)
        {
            try
            {
                string? ProxyUrl = GetProxyUrl();
                if (!string.IsNullOrEmpty(ProxyUrl))
                {
                    WebProxy Proxy = new WebProxy(ProxyUrl);
                    if (mSettingProxyAuthentication)
                    {
                        Proxy.Credentials = new NetworkCredential(mSettingProxyUsername, mSettingProxyPassword);
                    }
                    var httpClientHandler = new HttpClientHandler
                    {
                        Proxy = Proxy,
                        UseProxy = true
                    };
                    mSignalRConnection = new HubConnectionBuilder()
                        .WithAutomaticReconnect()
                        .WithUrl(HttpFunctions.MapUrl("https://eventhub.example/eventhub/api"), options =>
                        {
                            options.HttpMessageHandlerFactory = _ => new HttpClientHandler { Proxy = httpClientHandler.Proxy, UseProxy = httpClientHandler.UseProxy };
                        })
                        .Build();
                }
                else
                {
                    mSignalRConnection = new HubConnectionBuilder()
                        .WithAutomaticReconnect()
                        .WithUrl(HttpFunctions.MapUrl("https://eventhub.example/eventhub/api"))
                        .Build();
                }

                mSignalRConnection.On<string, object>("ReceiveMessage", (message) => { ProcessSignalRMessage(message); return true; });

                // A reconnected hub connection is new on the server side, so the token has to be
                // sent again.
                mSignalRConnection.Reconnected += async (_) =>
                {
                    try
                    {
                        await mSignalRConnection.InvokeAsync("SignIn", mSigninResultRecord?.SecurityToken);
                        GuiLog("SignalR reconnected and signed in");
                    }
                    catch (Exception ex)
                    {
                        GuiLog("!!! SignalR re-signin failed: " + ex.Message);
                    }
                };
                var connection = mSignalRConnection;
                // Closed fires once automatic reconnect gives up. The loop retries every 30
                // seconds until it succeeds, the user signs out, or a newer connection replaces
                // this one.
                connection.Closed += async (error) =>
                {
                    // The local copy lets the loop tell whether mSignalRConnection has since been
                    // replaced by a new sign-in.
                    while (mSigninResultRecord != null && connection == mSignalRConnection)
                    {
                        await Task.Delay(TimeSpan.FromSeconds(30));
                        if (mSigninResultRecord == null || connection != mSignalRConnection) return;
                        try
                        {
                            if (connection.State == HubConnectionState.Disconnected) await connection.StartAsync();
                            await connection.InvokeAsync("SignIn", mSigninResultRecord.SecurityToken);
                            GuiLog("SignalR connection restored and signed in");
                            break;
                        }
                        catch (Exception ex) { GuiLog("!!! SignalR restart failed: " + ex.Message); }
                    }
                };
                await mSignalRConnection.StartAsync();
                await mSignalRConnection.InvokeAsync("SignIn", mSigninResultRecord?.SecurityToken);
                GuiLog("SignalR connection established");
            }
            catch (Exception ex)
            {
                GuiLog("!!! SignalR connection failed. Error: " + ex.Message);
            }
        }

        /// <summary>
        /// Returns the token record on success. On any failure it returns null and sets aError. The
        /// server's exception text or raw body takes precedence, then "Invalid user credentials"
        /// for 401, then the transport error.
        /// </summary>
        public static Gaara2.Models.ResponseApiToken? SigninVaGetToken(string aUser, string aPassword, string aSigninMethod, ref string aError)
        {
            Gaara2.Models.CommandGetApiToken Command = new Gaara2.Models.CommandGetApiToken { ApplicationType = "WebClient2018", ProductName = cRunValueName, SigninMethod = aSigninMethod, ComputerDescription = Environment.MachineName };
            if (HttpFunctions.Post("https://signin.example/signin/api/token",
                null,
                JsonConvert.SerializeObject(Command),
                "application/json",
                Encoding.UTF8,
                "application/json",
                new Dictionary<string, string>() { { "Authorization", HttpFunctions.BasicAuthHeaderValue(aUser, aPassword) } },
                10,
                out HttpStatusCode RetCode,
                out string RetBody,
                out string RetError))
            {
                try
                {
                    // A success response that is not valid JSON yields null with aError left
                    // untouched.
                    return JsonConvert.DeserializeObject<Gaara2.Models.ResponseApiToken>(RetBody);
                }
                catch { }
                return null;
            }
            aError = "Failed to sign in";
            try
            {
                if (!string.IsNullOrEmpty(RetBody))
                {
                    Gaara2.Models.ResponseApiToken? Response = JsonConvert.DeserializeObject<Gaara2.Models.ResponseApiToken>(RetBody);
                    if (Response != null && !string.IsNullOrEmpty(Response.Exception))
                    {
                        aError = Response.Exception;
                    }
                    else
                    {
                        aError = RetBody;
                    }
                }
                else
                {
                    if (RetCode == HttpStatusCode.Unauthorized)
                    {
                        aError = "Invalid user credentials";
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(RetError))
                        {
                            aError = RetError;
                        }
                    }
                }
            }
            catch { }
            return null;
        }

        /// <summary>
        /// Replaces the token record only when the response carries a non-empty token. Otherwise it
        /// returns false and the old record stays in use.
        /// </summary>
        protected bool SigninVaRefreshToken()
        {
            try
            {
                GuiLog("Refreshing token");
                if (string.IsNullOrEmpty(mSigninResultRecord?.SecurityToken))
                {
                    GuiLog("Error in SigninVaRefreshToken: no token found");
                    return false;
                }
                if (HttpFunctions.Get("https://signin.example/signin/api/tokenrefresh",
                    null,
                    "application/json",
                    new Dictionary<string, string>() { { "Authorization", "Bearer " + mSigninResultRecord!.SecurityToken! } },
                    10,
                    out HttpStatusCode _,
                    out string RetBody,
                    out string RetError))
                {
                    Gaara2.Models.ResponseApiToken? Response = JsonConvert.DeserializeObject<Gaara2.Models.ResponseApiToken>(RetBody);
                    if (Response != null)
                    {
                        if (!string.IsNullOrEmpty(Response.SecurityToken))
                        {
                            mSigninResultRecord = Response;
                            return true;
                        }
                    }
                    GuiLog("Refreshing token failed: invalid response");
                }
                else
                {
                    GuiLog("Refreshing token failed: " + RetError);
                }
            }
            catch (Exception ex)
            {
                GuiLog("Refreshing token exception: " + ex.Message);
            }
            return false;
        }

        public static void FirstRun(string aExePath)
        {
            try { StartupEntryWrite(); } catch { /* caller decides how to surface */ }
        }

        /// <summary>
        /// The Run value is written with quotes, so trimming them lets a quoted entry match the
        /// bare process path. The comparison ignores case.
        /// </summary>
        protected static bool StartupEntryIsCurrent()
        {
            using var key = Registry.CurrentUser.OpenSubKey(cRunKeyPath, writable: false);
            string value = (key?.GetValue(cRunValueName) as string ?? "").Trim().Trim('"');
            return string.Equals(value, Application.ExecutablePath, StringComparison.OrdinalIgnoreCase);
        }

        protected static void StartupEntryRemove()
        {
            using var key = Registry.CurrentUser.OpenSubKey(cRunKeyPath, writable: true);
            key?.DeleteValue(cRunValueName, throwOnMissingValue: false);
        }

        /// <summary>
        /// Does nothing when the process path is unknown. The Run key is created where it does not
        /// exist yet (Mono's registry).
        /// </summary>
        protected static void StartupEntryWrite()
        {
            string? exePath = Application.ExecutablePath;
            if (string.IsNullOrEmpty(exePath)) return;
            using var key = Registry.CurrentUser.CreateSubKey(cRunKeyPath);
            key?.SetValue(cRunValueName, "\"" + exePath + "\"");
        }

        protected void GuiLogEvent(object? aSender, MessageEventArgs aEventArgs)
        {
            GuiLog(aEventArgs.Message);
        }

        /// <summary>
        /// Handles a click-to-dial request from the office software. It remembers the request for
        /// the outbound call that follows and sends the number to the dial pipe.
        /// </summary>
        protected void MakeCallEvent(object? aSender, TorderelCallDataEventArgs e)
        {
            if (e.CallData == null)
            {
                return;
            }
            GuiLog("MakeCall event received: " + JsonConvert.SerializeObject(e.CallData));
            if (string.IsNullOrEmpty(e.CallData.CalledNumber))
            {
                GuiLog("Unable to start call: CalledNumber is empty");
                return;
            }
            // Cached before sending, so the outbound event that follows the dial can find it.
            mMakeCallCachedCallData = e.CallData;
            try
            {
                NamedPipeClient.SendMessage(mMakeCallPipename, e.CallData.CalledNumber);
            }
            catch (Exception ex)
            {
                GuiLog("MakeCall failed with exception: " + ex.Message);
            }
        }

        /// <summary>
        /// Pipe commands are ignored while signed out. Errors in a message are swallowed without
        /// logging.
        /// </summary>
        protected void NamedPipeServerMessageReceivedEvent(object? aSender, MessageEventArgs aEventArgs)
        {
            if (mSigninResultRecord != null)
            {
                GuiLog("[PIPE RX] " + aEventArgs.Message);
                try
                {
                    NamedPipeServerMessage? Message = JsonConvert.DeserializeObject<NamedPipeServerMessage>(aEventArgs.Message) ?? new NamedPipeServerMessage();
                    if (string.IsNullOrEmpty(Message.Command))
                    {
                        GuiLog("!!! Unable to serialize pipe message");
                    }
                    else
                    {
                        string CallId = Message.CallId;
                        switch (Message.Command)
                        {
                            case "UpdateCallNote":
                                // Without a CallId, the command applies to the most recent call
                                // seen on the event hub.
                                if (string.IsNullOrEmpty(CallId))
                                {
                                    if (!string.IsNullOrEmpty(mLastCallId))
                                    {
                                        CallId = mLastCallId;
                                        GuiLog("Missing parameter callid. Using last call " + mLastCallId);
                                    }
                                    else
                                    {
                                        GuiLog("Unable to open call note form. Missing parameter CallId");
                                        return;
                                    }
                                }
                                {
                                    Call? Call = GetCall(CallId);
                                    if (Call != null)
                                    {
                                        // A different contact in the command is resolved and
                                        // reported first, so the note lands on the right contact.
                                        if (!string.IsNullOrEmpty(Message.TorderelRecognitionId) && Call.RecognitionId != Message.TorderelRecognitionId)
                                        {
                                            BravaLorFillRecognition(ref Call, Message.TorderelRecognitionId);
                                            TorderelUpdateRecognition(Call);
                                        }
                                        // An empty note opens the note form for the user on the UI
                                        // thread. A non-empty note is saved directly.
                                        if (string.IsNullOrEmpty(Message.Note))
                                        {
                                            mContext.Post(_ =>
                                            {
                                                mCallNoteForm.StartNew(CallId);
                                            }, null);
                                        }
                                        else
                                        {
                                            SetCallNote(Call, Message.Note);
                                        }
                                    }
                                    else
                                    {
                                        GuiLog("Unable to open call note form. Cannot find call with CallId " + Message.CallId);
                                    }
                                }
                                break;
                            case "UpdateCall":
                                if (string.IsNullOrEmpty(CallId))
                                {
                                    if (!string.IsNullOrEmpty(mLastCallId))
                                    {
                                        CallId = mLastCallId;
                                        GuiLog("Missing parameter callid. Using last call " + mLastCallId);
                                    }
                                    else
                                    {
                                        GuiLog("Unable to update call. Missing parameter CallId");
                                        return;
                                    }
                                }
                                // UpdateCall exists only to change the contact, so it needs a
                                // TorderelRecognitionId.
                                if (string.IsNullOrEmpty(Message.TorderelRecognitionId))
                                {
                                    GuiLog("Unable to update call. Missing parameter TorderelRecognitionId");
                                    return;
                                }
                                {
                                    Call? Call = GetCall(CallId);
                                    if (Call != null)
                                    {
                                        BravaLorFillRecognition(ref Call, Message.TorderelRecognitionId);
                                        TorderelUpdateRecognition(Call);
                                    }
                                    else
                                    {
                                        GuiLog("Unable to update call. Cannot find call with CallId " + Message.CallId);
                                    }
                                }
                                break;

                        }
                    }
                }
                catch { }
            }
        }

        protected void SetCallNoteEvent(object? aSender, SetCallNoteEventArgs aEventArgs)
        {
            SetCallNote(aEventArgs.CallId, aEventArgs.CallNote);
        }

        protected void TranslateEvent(object? aSender, TranslateEventArgs aEventArgs)
        {
            aEventArgs.Translation = Translate(aEventArgs.Text);
        }

        protected void FireCloseApplicationEvent()
        {
            OnCloseApplication?.Invoke(this, EventArgs.Empty);
        }

        protected void FireShowSignInEvent()
        {
            OnShowSignIn?.Invoke(this, EventArgs.Empty);
        }

        /// -----------------------------------------------------
        /// Properties
        /// -----------------------------------------------------

        public string? ProxyUrl
        {
            get { return GetProxyUrl(); }
        }

        /// -----------------------------------------------------
        /// Public Events
        /// -----------------------------------------------------

        public event EventHandler<EventArgs>? OnCloseApplication;
        public event EventHandler<EventArgs>? OnLanguageChanged;
        public event EventHandler<EventArgs>? OnSettingsChanged;
        public event EventHandler<EventArgs>? OnShowSignIn;

        /// -----------------------------------------------------
        /// Public functions
        /// -----------------------------------------------------

        public void Initialize()
        {
            mTranslator.LanguageId = RegistryReadLanguage();
            ApplyCurrentLanguage();

            mSettingAutoRegisterCalls = RegistryReadAutoRegister();
            RegistryReadProxy();
            mNotifyIconMenuItemWindowsStartup!.Checked = GetWindowsStartup();
            mNotifyIconMenuItemAutoRegister!.Checked = mSettingAutoRegisterCalls;

            mNamedPipeServerUser.Start();
        }

        public bool GetAutoRegister()
        {
            return mSettingAutoRegisterCalls;
        }

        public SigninInfo GetSigninInfo()
        {
            string User = "";
            string Password = "";
            string SigninMethod = "";
            RegistryReadCredentials(ref User, ref Password, ref SigninMethod);
            return new SigninInfo() { User = User, Password = Password, SigninMethod = SigninMethod };
        }

        public bool GetWindowsStartup()
        {
            try { return StartupEntryIsCurrent(); }
            catch { return false; }
        }

        public void RemoveTrayIcon()
        {
            if (mNotifyIcon != null)
            {
                mNotifyIcon.Visible = false;
                mNotifyIcon.Dispose();
                mNotifyIcon = null;
            }
        }

        /// <summary>
        /// The menu check mark and OnSettingsChanged follow only a successful registry write. The
        /// in-memory flag changes even when the write fails.
        /// </summary>
        public void SetAutoRegister(bool aFlag)
        {
            mSettingAutoRegisterCalls = aFlag;

            try
            {
                RegistryKey? RegKey = Registry.CurrentUser.CreateSubKey("Software\\TorderelCtiConnector");
                if (RegKey != null)
                {
                    RegKey.SetValue("AutoRegisterCalls", mSettingAutoRegisterCalls ? 1 : 0);
                    mNotifyIconMenuItemAutoRegister!.Checked = aFlag;
                    OnSettingsChanged?.Invoke(this, EventArgs.Empty);
                }
            }
            catch (Exception ex)
            {
                GuiLog("!!! Failed to save autoregister. Error: " + ex.Message);
            }
        }

        public void SetSigninInfo(SigninInfo aValue)
        {
            RegistryWriteCredentials(aValue.User, aValue.Password, aValue.SigninMethod);
        }

        public void SetWindowsStartup(bool aFlag)
        {
            try { if (aFlag) StartupEntryWrite(); else StartupEntryRemove(); }
            catch (Exception ex) { GuiLog((aFlag ? "Failed to add application to windows startup: " : "Failed to remove application from windows startup: ") + ex.Message); }
            // Reads the Run entry back so the check mark shows the real state even when the write
            // or removal failed.
            mNotifyIconMenuItemWindowsStartup!.Checked = StartupEntryIsCurrent();
            OnSettingsChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Values are copied back from the form however the dialog was closed and are saved at
        /// once. An open event hub connection keeps its old proxy.
        /// </summary>
        public void ShowProxyModal()
        {
            ProxyForm frmProxy = new ProxyForm();
            frmProxy.OnTranslate += TranslateEvent;
            frmProxy.ApplyCurrentLanguage();
            frmProxy.UseProxy = mSettingUseProxy;
            frmProxy.Server = mSettingProxyServer;
            frmProxy.Port = mSettingProxyPort;
            frmProxy.Https = mSettingProxyHttps;
            frmProxy.Authentication = mSettingProxyAuthentication;
            frmProxy.Username = mSettingProxyUsername;
            frmProxy.Password = mSettingProxyPassword;
            frmProxy.Repaint();
            frmProxy.ShowDialog();
            mSettingUseProxy = frmProxy.UseProxy;
            mSettingProxyServer = frmProxy.Server;
            mSettingProxyPort = frmProxy.Port;
            mSettingProxyHttps = frmProxy.Https;
            mSettingProxyAuthentication = frmProxy.Authentication;
            mSettingProxyUsername = frmProxy.Username;
            mSettingProxyPassword = frmProxy.Password;
            RegistryWriteProxy();
        }

        /// <summary>
        /// Returns true whenever a token is obtained. If subscribing fails, no event hub connection
        /// is made, Sign out stays disabled, and aError holds the subscribe error.
        /// </summary>
        public bool SignIn(string aUser, string aPassword, string aSigninMethod, ref string aError)
        {
            mSigninResultRecord = SigninVaGetToken(aUser, aPassword, aSigninMethod, ref aError);
            if (mSigninResultRecord != null && !string.IsNullOrEmpty(mSigninResultRecord.SecurityToken))
            {
                if (PhoneApiSubscribe(ref aError))
                {
                    SignalRConnect(mSigninResultRecord.Email!);
                    mNotifyIconMenuItemSignOut!.Enabled = true;
                    return true;
                }
                return true; // could not subscribe to phone api, but still signed in
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Clearing the token first stops the Closed retry loop and makes pipe commands be ignored.
        /// The saved user and method are kept, only the password is blanked, then the sign-in
        /// screen is requested.
        /// </summary>
        public async void SignOut()
        {
            mSigninResultRecord = null;
            try
            {
                await mSignalRConnection!.StopAsync();
            }
            catch { }
            SigninInfo SigninInfo = GetSigninInfo();
            SigninInfo.Password = "";
            SetSigninInfo(SigninInfo);
            mNotifyIconMenuItemSignOut!.Enabled = false;
            FireShowSignInEvent();
        }

        public string Translate(string aText)
        {
            return mTranslator.Translate(aText);
        }
    }
}
