// Stand-in for the external console program CdbConsolePro.exe / CdbConsoleProAsAdmin.exe of the
// configuration database (component B0001502). Only the commands that Torderel.ConfigDB starts:
//   DPMan /new    /c="comp" /d="datacat" /p="path" /m="server" /outfile="journal" /dscr=description
//   DPMan /delete /c="comp" /d="datacat" /p="path" /m="server" /outfile="journal"
//   HL DATEVSERVER /purgeDirectory="dir"
//   dataenvpublished /publish /trackdelay=seconds
// Exit code 0 on success; otherwise the error number (KDxxxxx -> xxxxx) and, when /outfile is given,
// the journal in the form CdbConsoleResult reads (<startexcid>, id, <startexcmessage>, message,
// <endexcmessage>, dump).
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Torderel.ConfigDB;
using KDBPro.Console.DataEnvironmentCentral;

namespace KDBPro.Console
{
    internal static class Program
    {
        private const string GeneralErrorId = "KD00075";

        private static int Main(string[] args)
        {
            Dictionary<string, string> switches = ParseSwitches(args);
            try
            {
                string command = args.Length > 0 ? args[0] : string.Empty;
                if (string.Equals(command, "DPMan", StringComparison.OrdinalIgnoreCase))
                {
                    if (switches.ContainsKey("new"))
                    {
                        CreateAvailableDirectory(switches);
                        return 0;
                    }
                    if (switches.ContainsKey("delete"))
                    {
                        DeleteAvailableDirectory(switches);
                        return 0;
                    }
                }
                else if (string.Equals(command, "HL", StringComparison.OrdinalIgnoreCase) && switches.ContainsKey("purgedirectory"))
                {
                    PurgeDirectory(switches["purgedirectory"]);
                    return 0;
                }
                else if (string.Equals(command, "dataenvpublished", StringComparison.OrdinalIgnoreCase) && switches.ContainsKey("publish"))
                {
                    string delay;
                    int trackDelay = switches.TryGetValue("trackdelay", out delay) ? int.Parse(delay) : 0;
                    CentralInstallEnvironment.Publish(trackDelay);
                    return 0;
                }
                throw new ArgumentException("Unbekannter Aufruf: " + string.Join(" ", args));
            }
            catch (Exception ex)
            {
                ConfigException configException = ex as ConfigException;
                string id = configException != null && !string.IsNullOrEmpty(configException.Id) ? configException.Id : GeneralErrorId;
                string journal;
                if (switches.TryGetValue("outfile", out journal) && !string.IsNullOrEmpty(journal))
                {
                    WriteJournal(journal, id, ex);
                }
                System.Console.Error.WriteLine(id + ": " + ex.Message);
                int number;
                return int.TryParse(id.Replace("KD", string.Empty), out number) && number != 0 ? number : 75;
            }
        }

        /// <summary>"/name=value" or "/name"; names in lower case.</summary>
        private static Dictionary<string, string> ParseSwitches(string[] args)
        {
            var switches = new Dictionary<string, string>();
            for (int i = 1; i < args.Length; i++)
            {
                string arg = args[i];
                if (!arg.StartsWith("/"))
                {
                    continue;
                }
                int equals = arg.IndexOf('=');
                string name = (equals < 0 ? arg.Substring(1) : arg.Substring(1, equals - 1)).ToLowerInvariant();
                switches[name] = equals < 0 ? string.Empty : arg.Substring(equals + 1);
            }
            return switches;
        }

        private static string Get(Dictionary<string, string> switches, string name)
        {
            string value;
            return switches.TryGetValue(name, out value) ? value : string.Empty;
        }

        private static IConfigDataCategory GetDataCategory(Dictionary<string, string> switches)
        {
            IConfigDB configDb = ConfigDBFactory.CreateConfigDBInstance();
            string machine = Get(switches, "m");
            IConfigDBBase db = string.IsNullOrEmpty(machine) ? (IConfigDBBase)configDb : configDb.GetServerDB(machine);
            return db.GetComponent(Get(switches, "c")).GetDataCategory(Get(switches, "d"));
        }

        private static void CreateAvailableDirectory(Dictionary<string, string> switches)
        {
            GetDataCategory(switches).CreateAvailableDirectory(Get(switches, "p"), Get(switches, "dscr"));
        }

        private static void DeleteAvailableDirectory(Dictionary<string, string> switches)
        {
            IConfigDataCategory dataCategory = GetDataCategory(switches);
            string path = Get(switches, "p");
            foreach (IConfigAvailableDirectory availableDirectory in dataCategory.GetAvailableDirectories())
            {
                if (string.Equals(availableDirectory.Path, path, StringComparison.OrdinalIgnoreCase))
                {
                    dataCategory.DeleteAvailableDirectory(availableDirectory);
                    return;
                }
            }
            throw new ArgumentException("Der Datenpfad ist in der Konfigurationsdatenbasis nicht vorhanden: " + path);
        }

        /// <summary>
        /// The console's purge of a partition's ConfigDB folder at the service start: what it removes is not
        /// known here, so the stand-in only checks the folder.
        /// </summary>
        private static void PurgeDirectory(string directory)
        {
            if (!Directory.Exists(directory))
            {
                throw new DirectoryNotFoundException("Das Verzeichnis existiert nicht: " + directory);
            }
        }

        private static void WriteJournal(string path, string id, Exception ex)
        {
            var text = new StringBuilder();
            text.AppendLine("<startexcid>");
            text.AppendLine(id);
            text.AppendLine("<startexcmessage>");
            text.AppendLine(ex.Message);
            text.AppendLine("<endexcmessage>");
            text.AppendLine(ex.ToString());
            File.WriteAllText(path, text.ToString(), Encoding.UTF8);
        }
    }
}
