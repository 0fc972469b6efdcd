// Stand-in for the DataTrafo tool (the native data transfer/conversion tool, not part of this source
// tree) that loads a product's configuration component (IDvDTConfig, e.g. VVpro's
// Torderel.Ixrenex.VVpro.DtConfigComponent.ConfigComponent) and hands it its console (IDvDTConsole).
// Like the tool it initializes the component with its console, asks for the state and the remaining
// runtime of each data package given on the command line, prints them with the condition string the
// component set, and destroys the component.
//
//   mono DataTrafo.exe <assembly name> <type name> <data path> [<data path> ...]
//   e.g. mono DataTrafo.exe Torderel.Ixrenex.VVpro.DtConfigComponent Torderel.Ixrenex.VVpro.DtConfigComponent.ConfigComponent /data/vvpro
//
// The component's database server is configured in DataTrafo.exe.config (connection string
// "Torderel.Framework.Data.Server", MySqlConnector on 127.0.0.1).
namespace Torderel.Stubs.DataTrafo
{
    using System;
    using System.Reflection;
    using Torderel.DataAdaption.Interop;

    /// <summary>The tool's console: the filter condition the component sets for the package in work.</summary>
    public sealed class DataTrafoConsole : IDvDTConsole
    {
        public string ConditionString { get; private set; }

        public void setConditionString(string wszConditionString)
        {
            this.ConditionString = wszConditionString;
        }
    }

    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length < 3)
            {
                Console.Error.WriteLine("usage: DataTrafo <assembly name> <type name> <data path> [<data path> ...]");
                return 2;
            }

            var component = (IDvDTConfig)Assembly.Load(args[0]).CreateInstance(args[1], false);
            if (component == null)
            {
                Console.Error.WriteLine("The configuration component " + args[1] + " was not found in " + args[0] + ".");
                return 2;
            }

            var console = new DataTrafoConsole();
            component.initialize(console, "1.0", "1.0.0.0");
            try
            {
                for (int i = 2; i < args.Length; i++)
                {
                    DPState state = component.getDPState(Environment.MachineName, args[i], "DATA", DPLocation.location_localWS);
                    int minutes = component.getDPRuntimeMinutes(Environment.MachineName, args[i], "DATA", DPLocation.location_localWS);
                    Console.WriteLine("{0}\t{1}\t{2}\t{3}", args[i], state, minutes, console.ConditionString);
                }
            }
            finally
            {
                component.destroy();
            }

            return 0;
        }
    }
}
