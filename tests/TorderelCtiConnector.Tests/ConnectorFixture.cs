/*
 * Runs the whole connector inside the test process. It starts a local cloud server on a free
 * loopback port, registers the office notification receiver, starts a softphone server against the
 * cloud and writes stored sign-in settings to the current user's registry. It then builds MainForm
 * on a dedicated STA thread that runs a message loop. Tests reach the form and the connector
 * through OnUi, PostUi and reflection helpers, and poll with WaitFor for effects that arrive
 * asynchronously. One instance is shared by the Connector collection; Dispose stops the UI first,
 * then removes the connector's COM registration and shuts down the servers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using OfficePartner;
using Softphone;
using TelephonyCloud;
using Torderel;
using Xunit;

namespace TorderelCtiConnector.Tests
{
    /// <summary>
    /// The program as it runs: the telephony cloud, the softphone and the office program stand-ins,
    /// stored credentials of a user, then the main form built on its own UI thread the way
    /// Program.Main does it (so it signs in silently at start).
    /// </summary>
    public sealed class ConnectorFixture : IDisposable
    {
        public const string User = "anna@example.test";
        public const string Password = "anna-secret";
        public const string Device = "201";
        /// <summary>
        /// The key is deleted both at start and in Dispose, so each run begins without settings
        /// left over from an earlier one.
        /// </summary>
        public const string RegistryKey = "Software\\TorderelCtiConnector";

        public readonly CloudServer Cloud;
        public readonly CloudData CloudData;
        public readonly OfficePartnerNotification Office;
        public readonly SoftphoneServer Phone;
        /// <summary>
        /// Form and Connector are created on the UI thread; the helpers below touch them there.
        /// </summary>
        public MainForm Form;
        internal global::Torderel.TorderelCtiConnector Connector;
        /// <summary>
        /// Both flags are read on the UI thread right after the form is built, before the message
        /// loop runs, so tests can check the start state later.
        /// </summary>
        public readonly bool FormVisibleAfterStart;
        public readonly bool AutoRegisterTickedAfterStart;
        /// <summary>What the stand-ins did, for the messages of failed waits.</summary>
        public readonly List<string> StandInLog = new List<string>();
        private readonly Thread mUiThread;
        /// <summary>
        /// Captured on the UI thread before the constructor returns; OnUi and PostUi send their
        /// delegates through it.
        /// </summary>
        private SynchronizationContext mUiContext;

        public ConnectorFixture()
        {
            // Passing false means a missing key is not an error.
            Registry.CurrentUser.DeleteSubKeyTree(RegistryKey, false);
            // As the program's .exe.config sets it: the event hub's long polling holds one
            // connection to the cloud, the other requests need more than .NET's default two.
            ServicePointManager.DefaultConnectionLimit = 16;
            // The second user has no device, and two contacts share one number, so a lookup by
            // that number finds two entries.
            CloudData data = CloudData = new CloudData
            {
                TokenLifetimeMinutes = 60,
                Users = new List<CloudUser>
                {
                    new CloudUser { User = User, Password = Password, Email = User, Device = Device },
                    new CloudUser { User = "ben@example.test", Password = "ben-secret", Email = "ben@example.test", Device = "" },
                },
                Contacts = new List<CloudContact>
                {
                    new CloudContact { Number = "+49 30 12345678", Id = "A-1001", Name = "Mueller GmbH", Datasource = "TORDEREL_Adressaten" },
                    new CloudContact { Number = "+49 89 9876543", Id = "I-2002", Name = "Finanzamt Muenchen", Datasource = "TORDEREL_Institutionen" },
                    new CloudContact { Number = "+49 89 9876543", Id = "A-1003", Name = "Schmidt, Eva", Datasource = "TORDEREL_Adressaten" },
                }
            };
            Cloud = new CloudServer(data, "http://127.0.0.1:" + FreePort());
            Cloud.Start();
            // Set before the form exists, because the form signs in while it is being built and
            // the connector's HTTP calls go to this base address.
            HttpFunctions.BaseAddress = Cloud.BaseAddress;

            Office = new OfficePartnerNotification();
            Office.Register();
            Phone = new SoftphoneServer(Cloud.BaseAddress, Device);
            // The log handlers lock StandInLog because the servers may raise Log on other threads
            // while a test reads the list.
            Phone.Log += line => { lock (StandInLog) StandInLog.Add("softphone: " + line); };
            Cloud.Log += line => { lock (StandInLog) StandInLog.Add("cloud: " + line); };
            Phone.Start();

            // Stored credentials, as "Keep me signed in" leaves them, and "Automatically register all calls" ticked.
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(RegistryKey))
            {
                // Written before the form is built because the silent sign-in at start reads these
                // values. The password is stored encrypted with the connector's own routine, so
                // the connector decrypts it like a value it stored itself.
                key.SetValue("User", User);
                key.SetValue("Password", CredentialCodec.Encrypt(Password));
                key.SetValue("SigninMethod", "");
                key.SetValue("AutoRegisterCalls", 1);
            }

            ManualResetEvent ready = new ManualResetEvent(false);
            Exception failure = null;
            bool visible = false, autoRegister = false;
            // The thread sets a WindowsFormsSynchronizationContext before creating the form, so
            // the form and the delegates sent to it share one message loop. ready is signalled on
            // success and on failure alike, so the constructor never waits forever, and
            // Application.Run starts only when construction succeeded.
            mUiThread = new Thread(() =>
            {
                try
                {
                    ApplicationConfiguration.Initialize();
                    SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
                    mUiContext = SynchronizationContext.Current;
                    Form = new MainForm();
                    visible = Form.Visible;
                    autoRegister = ((CheckBox)Field(Form, "checkBoxAutoRegister")).Checked;
                    // The connector is taken from MainForm's private mTorderel field by
                    // reflection.
                    Connector = (global::Torderel.TorderelCtiConnector)typeof(MainForm).GetField("mTorderel", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Form);
                }
                catch (Exception ex)
                {
                    failure = ex;
                }
                ready.Set();
                if (failure == null)
                    Application.Run(Form);
            });
            // Windows Forms needs an STA thread. As a background thread, it cannot keep the test
            // process alive if the message loop does not end.
            mUiThread.SetApartmentState(ApartmentState.STA);
            mUiThread.IsBackground = true;
            mUiThread.Start();
            ready.WaitOne();
            // An exception from building the form is rethrown on the test thread, so creating the
            // fixture fails with it.
            if (failure != null)
                throw failure;
            FormVisibleAfterStart = visible;
            AutoRegisterTickedAfterStart = autoRegister;
        }

        /// <summary>
        /// Binding to port 0 lets the system choose a free loopback port, which is read and then
        /// released for the cloud server to use.
        /// </summary>
        public static int FreePort()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        /// <summary>Runs aAction on the UI thread and returns its result.</summary>
        public T OnUi<T>(Func<T> aAction)
        {
            // Send blocks until the delegate has run on the UI thread. An exception thrown there
            // is caught and rethrown here, wrapped with its message, so it fails the calling test
            // rather than the message loop.
            T result = default(T);
            Exception failure = null;
            mUiContext.Send(_ => { try { result = aAction(); } catch (Exception ex) { failure = ex; } }, null);
            if (failure != null)
                throw new Exception("UI call failed: " + failure.Message, failure);
            return result;
        }

        public void OnUi(Action aAction)
        {
            // Wraps the action in a function that returns a dummy 0, so the generic version can be
            // reused.
            OnUi(() => { aAction(); return 0; });
        }

        /// <summary>Posts aAction to the UI thread without waiting (for modal dialogs).</summary>
        public void PostUi(Action aAction)
        {
            // Post returns at once, so a modal dialog opened by aAction does not block the test
            // thread.
            mUiContext.Post(_ => aAction(), null);
        }

        public static void WaitFor(Func<bool> aCondition, string aWhat, int aSeconds = 20)
        {
            DateTime end = DateTime.UtcNow.AddSeconds(aSeconds);
            // Polls every 50 ms, and each round checks the condition before the deadline, so a
            // condition that turns true at the last moment still passes. With the default 20
            // seconds, that is about 400 polls.
            while (!aCondition())
            {
                if (DateTime.UtcNow > end)
                    throw new TimeoutException("Timed out waiting for " + aWhat);
                Thread.Sleep(50);
            }
        }

        public static object Field(object aTarget, string aName)
        {
            // Finds public and non-public instance fields of the runtime type. A private field
            // declared on a base class is not found, and an unknown name ends in a
            // NullReferenceException.
            return aTarget.GetType().GetField(aName, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).GetValue(aTarget);
        }

        public static object Call(object aTarget, string aName, params object[] aArgs)
        {
            // Picks the first method with that name and argument count, without comparing
            // parameter types. A TargetInvocationException is unwrapped, so the test sees the
            // method's own exception.
            MethodInfo method = aTarget.GetType().GetMethods(BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public)
                .First(m => m.Name == aName && m.GetParameters().Length == aArgs.Length);
            try { return method.Invoke(aTarget, aArgs); }
            catch (TargetInvocationException ex) { throw ex.InnerException; }
        }

        public string SecurityToken
        {
            // Null while no sign-in result of type ResponseApiToken is stored, which
            // EnsureSignedIn takes to mean signed out.
            get { return (Field(Connector, "mSigninResultRecord") as Gaara2.Models.ResponseApiToken)?.SecurityToken; }
        }

        /// <summary>Signs in (if signed out) and waits until the event hub connection is signed in.</summary>
        public void EnsureSignedIn()
        {
            if (SecurityToken == null)
            {
                // Signs in on the UI thread and fails the test with the returned error text if
                // SignIn returns false. In either branch, it then waits until the cloud's hub,
                // rather than the connector, counts a signed-in connection for the user.
                OnUi(() => { string error = ""; Assert.True(Connector.SignIn(User, Password, "", ref error), error); });
            }
            WaitFor(() => Cloud.Hub.SignedInConnections(User) > 0, "the event hub sign-in");
        }

        /// <summary>The calls the office program was told of for aCallId, in order.</summary>
        public List<ReceivedCall> ReceivedFor(string aCallId)
        {
            // Copies the matches while holding the list's lock, so the caller gets its own
            // snapshot in arrival order.
            lock (Office.Received)
                return Office.Received.Where(r => r.Data.CallID == aCallId).ToList();
        }

        /// <summary>The connector's log window text.</summary>
        public string LogText
        {
            // Reads the rich text box of the connector's private log form on the UI thread, the
            // thread that owns the control.
            get { return OnUi(() => ((RichTextBox)Field(Field(Connector, "mLogForm"), "richTextBoxLogs")).Text); }
        }

        public ReceivedCall WaitForReceived(string aCallId, string aMethod, int aCount = 1)
        {
            // On timeout, the message is extended with the connector's log window text and every
            // StandInLog line, read under the list's lock.
            try { WaitFor(() => ReceivedFor(aCallId).Count(r => r.Method == aMethod) >= aCount, aMethod + " for " + aCallId); }
            catch (TimeoutException ex) { lock (StandInLog) throw new TimeoutException(ex.Message + "; log:\n" + LogText + "\nstand-ins:\n" + string.Join("\n", StandInLog)); }
            WaitFor(() => ReceivedFor(aCallId).Count(r => r.Method == aMethod) >= aCount, aMethod + " for " + aCallId);
            // aCount picks the occurrence: with aCount 2, it waits for two calls of aMethod and
            // returns the second one received.
            return ReceivedFor(aCallId).Where(r => r.Method == aMethod).ElementAt(aCount - 1);
        }

        public void Dispose()
        {
            // Closing the form ends Application.Run. A failed close is ignored and the join gives
            // up after five seconds, so teardown goes on either way.
            try { OnUi(() => Form.Close()); } catch { }
            mUiThread.Join(5000);
            // Take the connector's adapter out of the running object table.
            ((BL)Field(Connector, "mTorderelBusinessLayer")).DisableComSystem();
            // The servers and the office receiver are shut down only after the UI is gone; after
            // that, the stored settings are removed.
            Phone.Dispose();
            Office.Dispose();
            Cloud.Dispose();
            Registry.CurrentUser.DeleteSubKeyTree(RegistryKey, false);
        }

        /// <summary>The connector's own password protection, reached through a subclass.</summary>
        private abstract class CredentialCodec : global::Torderel.TorderelCtiConnector
        {
            /// <summary>
            /// The abstract subclass is never instantiated; it exists only to reach
            /// RegistryValueEncrypt, which a derived class may call, here with an empty second
            /// argument.
            /// </summary>
            public static string Encrypt(string aValue)
            {
                return RegistryValueEncrypt(aValue, "");
            }
        }
    }

    /// <summary>
    /// Test classes in the Connector collection share this single fixture, and xUnit runs them one
    /// after another, not in parallel.
    /// </summary>
    [CollectionDefinition("Connector")]
    public class ConnectorCollection : ICollectionFixture<ConnectorFixture>
    {
    }
}
