// Stand-in for the office program as a console: it starts TorderelCtiConnector.exe in its own
// process (the running object table stand-in is per process), prints what the connector reports,
// and takes commands:  dial <number> [adressatenId] [name] [datasource] | drop <callId> | history <callId> | calls | quit
using System;
using System.IO;
using System.Reflection;
using System.Threading;
using Torderel.Cti.Buddylib;

namespace OfficePartner
{
    internal static class Program
    {
        [STAThread]
        private static int Main(string[] args)
        {
            using (OfficePartnerNotification partner = new OfficePartnerNotification())
            {
                partner.Register();
                partner.OnReceived += call => Console.WriteLine("[office] " + call);

                string connectorPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TorderelCtiConnector.exe");
                Assembly connector = Assembly.LoadFrom(connectorPath);
                Thread ui = new Thread(() => connector.EntryPoint!.Invoke(null, new object[] { args }));
                ui.SetApartmentState(ApartmentState.STA);
                ui.Start();
                Console.WriteLine("Office program stand-in running; commands: dial <number> [adressatenId] [name] [datasource] | drop <callId> | history <callId> | calls | quit");

                string? line;
                while (ui.IsAlive && (line = Console.ReadLine()) != null)
                {
                    string[] words = line.Trim().Split(new[] { ' ' }, 5, StringSplitOptions.RemoveEmptyEntries);
                    if (words.Length == 0) continue;
                    try
                    {
                        switch (words[0])
                        {
                            case "dial":
                                OfficePartnerNotification.Dial(new CallData
                                {
                                    CalledNumber = words.Length > 1 ? words[1] : "",
                                    AdressatenId = words.Length > 2 ? words[2] : "",
                                    Adressatenname = words.Length > 3 ? words[3] : "",
                                    DataSource = words.Length > 4 ? words[4] : "TORDEREL_Adressaten",
                                    SyncID = Guid.NewGuid().ToString()
                                });
                                break;
                            case "drop":
                                OfficePartnerNotification.Drop(words.Length > 1 ? words[1] : "");
                                break;
                            case "history":
                                Console.WriteLine("[office] " + new ReceivedCall { Method = "GetCallData", Data = OfficePartnerNotification.GetCallData(words.Length > 1 ? words[1] : "") });
                                break;
                            case "calls":
                                lock (partner.Received) partner.Received.ForEach(call => Console.WriteLine("[office] " + call));
                                break;
                            case "quit":
                                return 0;
                            default:
                                Console.WriteLine("unknown command");
                                break;
                        }
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine("error: " + (ex.InnerException ?? ex).Message);
                    }
                }
            }
            return 0;
        }
    }
}
