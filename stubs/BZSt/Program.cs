// Stand-in for the BZSt mass-data upload (ELMA5): starts Elma5Server on 127.0.0.1.
// Usage: mono Torderel.Stubs.BZSt.exe [port=18790] [folder=./bzst-data]; ends on Enter.
namespace Torderel.Stubs.BZSt
{
    using System;
    using System.Globalization;
    using System.IO;

    public static class Program
    {
        public static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0], CultureInfo.InvariantCulture) : 18790;
            string folder = args.Length > 1 ? args[1] : Path.Combine(Environment.CurrentDirectory, "bzst-data");
            using (var server = new Elma5Server(port, folder))
            {
                server.Start();
                Console.WriteLine("ELMA5 stand-in at " + server.Url + " (data: " + folder + "); Enter ends.");
                Console.ReadLine();
            }
        }
    }
}
