// Stand-in for the telephony cloud (sign-in, phone subscription, SignalR event hub, number lookup)
// as a loopback console program.
//   mono TelephonyCloud.exe [--url http://127.0.0.1:5080] [--data telephonycloud.json]
using System;
using System.IO;
using System.Threading;

namespace TelephonyCloud
{
    internal static class Program
    {
        private static int Main(string[] args)
        {
            string url = "http://127.0.0.1:5080";
            string data = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "telephonycloud.json");
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                if (args[i] == "--url") url = args[i + 1];
                else if (args[i] == "--data") data = args[i + 1];
            }
            using (CloudServer server = new CloudServer(CloudData.Load(data), url))
            {
                server.Log += line => Console.WriteLine(DateTime.Now.ToString("HH:mm:ss") + " " + line);
                server.Start();
                Console.WriteLine("Telephony cloud stand-in on " + server.BaseAddress + " (data: " + data + "). Ctrl+C ends it.");
                ManualResetEvent stop = new ManualResetEvent(false);
                Console.CancelKeyPress += (sender, e) => { e.Cancel = true; stop.Set(); };
                stop.WaitOne();
            }
            return 0;
        }
    }
}
