// Stand-in for the softphone that listens on the make-call pipe
// ("PipeNameKeyLinkMakeCall20130128" + %USERNAME%): each connection brings one number (UTF-16,
// ended by the client closing its end); the softphone dials it on its device, which the telephony
// cloud (stubs/TelephonyCloud, POST /sim/dial) reports as an outbound call.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Pipes;
using System.Net;
using System.Text;
using System.Threading;

namespace Softphone
{
    /// <summary>
    /// Start opens an inbound named pipe that takes one client at a time and starts a background
    /// thread. For each connection, that thread reads until the client closes its end, decodes the
    /// bytes as UTF-16 and trims NUL characters and whitespace. It records any non-empty number and
    /// posts it as JSON to the dial endpoint. Pipe errors are logged and retried after 200 ms until
    /// Dispose sets the stop flag and closes the pipe.
    /// </summary>
    public class SoftphoneServer : IDisposable
    {
        private readonly string mPipeName;
        private readonly string mCloudBaseAddress;
        private readonly string mDevice;
        private readonly Thread mThread;
        private NamedPipeServerStream? mStream;
        private volatile bool mStopping;

        public SoftphoneServer(string aCloudBaseAddress, string aDevice)
        {
            mPipeName = "PipeNameKeyLinkMakeCall20130128" + Environment.GetEnvironmentVariable("USERNAME");
            mCloudBaseAddress = aCloudBaseAddress.TrimEnd('/');
            mDevice = aDevice;
            mThread = new Thread(Run) { IsBackground = true, Name = "Softphone pipe" };
        }

        /// <summary>Numbers dialled so far, in order.</summary>
        public List<string> Dialled { get; } = new List<string>();

        public event Action<string>? Log;

        public void Start()
        {
            mStream = new NamedPipeServerStream(mPipeName, PipeDirection.In, 1, PipeTransmissionMode.Byte, PipeOptions.None);
            mThread.Start();
        }

        private void Run()
        {
            while (!mStopping)
            {
                try
                {
                    mStream!.WaitForConnection();
                    MemoryStream message = new MemoryStream();
                    mStream.CopyTo(message);
                    mStream.Disconnect();
                    string number = Encoding.Unicode.GetString(message.ToArray()).TrimEnd('\0').Trim();
                    if (number.Length > 0)
                        Dial(number);
                }
                catch (Exception ex)
                {
                    if (mStopping) return;
                    Log?.Invoke("pipe error: " + ex.Message);
                    Thread.Sleep(200);
                }
            }
        }

        private void Dial(string aNumber)
        {
            lock (Dialled) Dialled.Add(aNumber);
            Log?.Invoke("dialling " + aNumber + " on device " + mDevice);
            try
            {
                using (WebClient client = new WebClient())
                {
                    client.Headers[HttpRequestHeader.ContentType] = "application/json";
                    string body = Newtonsoft.Json.JsonConvert.SerializeObject(new { Device = mDevice, Number = aNumber });
                    Log?.Invoke("cloud: " + client.UploadString(mCloudBaseAddress + "/sim/dial", body));
                }
            }
            catch (Exception ex)
            {
                Log?.Invoke("dial failed: " + ex.Message);
            }
        }

        public void Dispose()
        {
            mStopping = true;
            try { mStream?.Dispose(); } catch { }
        }
    }

    internal static class Program
    {
        // mono Softphone.exe [--cloud http://127.0.0.1:5080] [--device 201]
        private static int Main(string[] args)
        {
            string cloud = "http://127.0.0.1:5080", device = "201";
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                if (args[i] == "--cloud") cloud = args[i + 1];
                else if (args[i] == "--device") device = args[i + 1];
            }
            using (SoftphoneServer phone = new SoftphoneServer(cloud, device))
            {
                phone.Log += line => Console.WriteLine(DateTime.Now.ToString("HH:mm:ss") + " " + line);
                phone.Start();
                Console.WriteLine("Softphone stand-in for device " + device + " (cloud " + cloud + "). Ctrl+C ends it.");
                ManualResetEvent stop = new ManualResetEvent(false);
                Console.CancelKeyPress += (sender, e) => { e.Cancel = true; stop.Set(); };
                stop.WaitOne();
            }
            return 0;
        }
    }
}
