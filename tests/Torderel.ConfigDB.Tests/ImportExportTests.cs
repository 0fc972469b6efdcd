/*
 * Exercises round trips of the .reg-like text through the ConfigDB intern instance: Import and
 * ImportCdb write keys and entries under a server root, which GetRootServer then reads back, and
 * Export writes a key as text again. Each test first calls TestEnvironment.Init and maps a server
 * name of its own to a new empty folder, so it starts from an empty store. The order matters: the
 * settings and the folder variable have to exist before the factory instance touches the server.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Torderel.ConfigDB;
using Xunit;

namespace Torderel.ConfigDB.Tests
{
    /// <summary>Import and export of the .reg-like text.</summary>
    public class ImportExportTests
    {
        [Fact]
        public void ImportedServerKeyIsExportedAgain()
        {
            // The empty Init only forces TestEnvironment's static constructor to run, which writes
            // the settings file and sets TORDEREL_CONFIGDB_SETTINGS before ConfigDB reads its
            // settings.
            TestEnvironment.Init();
            string server = "UTIMP" + Environment.TickCount % 10000;
            // Sets TFMLP_<server> to a fresh temporary folder, so this server's data starts empty
            // even if the name repeats an earlier one.
            TestEnvironment.NewServerFolder(server);
            var intern = ConfigDBFactory.CreateConfigDBInternInstance();

            // In this syntax @ is the key's default value, backslashes inside quoted strings are
            // doubled, and dword values are hexadecimal, so 0000002a is read as 42.
            intern.Import(server, new StringReader(string.Join(Environment.NewLine,
                @"[Components\K0000127\Versions\01.00]",
                @"@=""Standard""",
                @"""ProgPath""=""C:\\Torderel\\Programm""",
                @"""Build""=dword:0000002a",
                "")));

            IConfigKey key = intern.GetRootServer(server).GetKey(@"Components\K0000127\Versions\01.00");
            Assert.Equal(@"C:\Torderel\Programm", key.GetEntry("ProgPath").Value);
            Assert.Equal(42u, Convert.ToUInt32(key.GetEntry("Build").Value));

            var text = new StringWriter();
            intern.Export(key, text);
            string exported = text.ToString();
            Assert.Contains(@"@=""Standard""", exported);
            Assert.Contains(@"""ProgPath""=""C:\\Torderel\\Programm""", exported);
            // The exported dword has no leading zeros (2a rather than 0000002a), so the value
            // round-trips but the text does not.
            Assert.Contains(@"""Build""=dword:2a", exported);
        }

        [Fact]
        public void ImportRemovesKeysAndEntriesMarkedWithMinus()
        {
            TestEnvironment.Init();
            string server = "UTDEL" + Environment.TickCount % 10000;
            TestEnvironment.NewServerFolder(server);
            var intern = ConfigDBFactory.CreateConfigDBInternInstance();
            intern.Import(server, new StringReader("[A\\B]\r\n\"X\"=\"1\"\r\n\"Y\"=\"2\"\r\n[A\\C]\r\n"));

            // "X"=- deletes one entry and [-A\C] deletes a whole key; Y is not named in the second
            // import and has to survive, so the import merges rather than replaces.
            intern.Import(server, new StringReader("[A\\B]\r\n\"X\"=-\r\n[-A\\C]\r\n"));

            IConfigKey a = intern.GetRootServer(server).GetKey("A");
            Assert.False(a.GetKey("B").ExistsEntry("X"));
            Assert.True(a.GetKey("B").ExistsEntry("Y"));
            Assert.False(a.ExistsKey("C"));
        }

        [Fact]
        public void ImportCdbStripsTheRegistryPrefixOfKeyAndDeleteLines()
        {
            TestEnvironment.Init();
            string server = "UTCDB" + Environment.TickCount % 10000;
            TestEnvironment.NewServerFolder(server);
            var intern = ConfigDBFactory.CreateConfigDBInternInstance();
            intern.Import(server, new StringReader("[A\\C]\r\n\"Y\"=\"2\"\r\n"));

            intern.ImportCdb(new StringReader(string.Join(Environment.NewLine,
                @"[HKEY_LOCAL_MACHINE\Software\DATEVeG\A\B]",
                @"""X""=""1""",
                @"[-HKEY_LOCAL_MACHINE\Software\DATEVeG\A\C]",
                "")), "cdb://" + server + "/", true, out List<string> errors);

            Assert.Empty(errors);
            IConfigKey a = intern.GetRootServer(server).GetKey("A");
            Assert.Equal("1", a.GetKey("B").GetEntry("X").Value);
            Assert.False(a.ExistsKey("C"));
        }

        [Fact]
        public void MultiLineValueStartingWithALineBreakIsImportedWhole()
        {
            TestEnvironment.Init();
            string server = "UTMUL" + Environment.TickCount % 10000;
            TestEnvironment.NewServerFolder(server);
            var intern = ConfigDBFactory.CreateConfigDBInternInstance();

            // The quoted value opens and then breaks the line, so "Zeile 2" continues it; the
            // result is a line break followed by "Zeile 2", and the entry count of 2 proves the
            // continuation did not become an entry of its own.
            intern.ImportCdb(new StringReader("[A\\B]\r\n\"Notiz\"=\"\r\nZeile 2\"\r\n\"X\"=\"1\"\r\n"), "cdb://" + server + "/", true, out List<string> errors);

            Assert.Empty(errors);
            IConfigKey key = intern.GetRootServer(server).GetKey("A\\B");
            Assert.Equal(Environment.NewLine + "Zeile 2", key.GetEntry("Notiz").Value);
            Assert.Equal("1", key.GetEntry("X").Value);
            Assert.Equal(2, key.GetEntries().Length);
        }

        [Fact]
        public void DefaultValueWithQuoteIsImportedAsExported()
        {
            TestEnvironment.Init();
            string server = "UTQUO" + Environment.TickCount % 10000;
            TestEnvironment.NewServerFolder(server);
            var intern = ConfigDBFactory.CreateConfigDBInternInstance();
            intern.Import(server, new StringReader("[A\\B]\r\n"));
            IConfigKey key = intern.GetRootServer(server).GetKey("A\\B");
            // A quote and a trailing backslash inside the default value both need escaping on
            // export, or the closing quote would be misread on import.
            key.Value = @"Ordner ""C:\Daten\""";

            var text = new StringWriter();
            intern.Export(key, text);
            // Clearing the value first makes the final assert prove the string came from the
            // re-import.
            key.Value = null;
            intern.Import(server, new StringReader(text.ToString()));

            Assert.Equal(@"Ordner ""C:\Daten\""", intern.GetRootServer(server).GetKey("A\\B").Value);
        }

        [Fact]
        public void ImportWithoutKeyLineIsRejected()
        {
            TestEnvironment.Init();
            var intern = ConfigDBFactory.CreateConfigDBInternInstance();
            // A data line that appears before any [key] line is rejected with a ConfigException
            // whose Id starts with "KD".
            var ex = Assert.Throws<ConfigException>(() => intern.Import("ANY", new StringReader("\"X\"=-\r\n")));
            Assert.StartsWith("KD", ex.Id);
        }
    }
}
