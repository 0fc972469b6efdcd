// Stand-in for the data centre (Rechenzentrum): starts RechenzentrumServer on 127.0.0.1.
// Usage: mono Torderel.Stubs.Rechenzentrum.exe [port=18795] [folder=./rz-data]; ends on Enter.
// The program's appSetting Torderel.CC.ServerUrl then is http://127.0.0.1:<port>/rz/.
namespace Torderel.Stubs.Rechenzentrum
{
    using System;
    using System.Globalization;
    using System.IO;

    public static class Program
    {
        public static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0], CultureInfo.InvariantCulture) : 18795;
            string folder = args.Length > 1 ? args[1] : Path.Combine(Environment.CurrentDirectory, "rz-data");
            using (var server = new RechenzentrumServer(port, folder))
            {
                server.Start();
                Console.WriteLine("Data centre stand-in at " + server.Url + " (orders: " + folder + "); Enter ends.");
                Console.ReadLine();
            }
        }
    }
}
