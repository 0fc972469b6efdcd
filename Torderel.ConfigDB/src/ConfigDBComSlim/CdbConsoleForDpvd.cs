using System;
using System.Diagnostics;
using System.IO;
using System.Text.RegularExpressions;
using Torderel.ConfigDB.ErrorHandling;
using Torderel.ConfigDB.Intern;
using Torderel.ConfigDB.InternalSettings;

namespace Torderel.ConfigDB.ConfigDBComSlim
{
   /// <summary>
   /// Runs the admin console executable and logs its output to a journal file in the error logging
   /// folder.
   /// </summary>
   internal class CdbConsoleForDpvd
   {
      private const string CdbConsoleExeFileName = "CdbConsoleProAsAdmin.exe";
      private readonly string FilePathToCdbConsole;
      private readonly string FilePathToJournal;

      /// <summary>
      /// Created eagerly at type initialisation. A failure in the constructor lookups surfaces as a
      /// TypeInitializationException.
      /// </summary>
      public static CdbConsoleForDpvd Instance { get; private set; } = new CdbConsoleForDpvd();

      private CdbConsoleForDpvd()
      {
         this.FilePathToCdbConsole = Path.Combine(ConfigDBFactory.CreateConfigDBInstance().GetComponent("B0001502").ProgPathLocal, CdbConsoleExeFileName);
         this.FilePathToJournal = Path.Combine(InternalSettingsTyped.GetTypedInternalSettings().ErrorLoggingPath, "DPVD_PRO_CMD.LOG");
      }

      public void CreateAvailableDirectory(string compId, string dataCat, string pathToCreate, string serverName, string descrOfNewPath)
      {
         // The description goes unquoted in the command, so it is only wrapped in quotes if it
         // contains whitespace. The other values sit inside literal quotes and just need escaping.
         descrOfNewPath = EncodeParameterArgument(descrOfNewPath);
         compId = EscapeQuotedArgument(compId);
         dataCat = EscapeQuotedArgument(dataCat);
         pathToCreate = EscapeQuotedArgument(pathToCreate);
         serverName = EscapeQuotedArgument(serverName);

         string cmd = $"DPMan /new /c=\"{compId}\" /d=\"{dataCat}\" /p=\"{pathToCreate}\" /m=\"{serverName}\" /outfile=\"{this.FilePathToJournal}\" /dscr={descrOfNewPath}";
         var    result = this.StartCdbConsole(cmd);
         this.ThrowExceptionIfNotSucceeded(result);
      }

      public void DeleteAvailableDirectory(string compId, string dataCat, string pathToDelete, string serverName)
      {
         compId = EscapeQuotedArgument(compId);
         dataCat = EscapeQuotedArgument(dataCat);
         pathToDelete = EscapeQuotedArgument(pathToDelete);
         serverName = EscapeQuotedArgument(serverName);

         string cmd = $"DPMan /delete /c=\"{compId}\" /d=\"{dataCat}\" /p=\"{pathToDelete}\" /m=\"{serverName}\" /outfile=\"{this.FilePathToJournal}\"";
         var    result = this.StartCdbConsole(cmd);
         this.ThrowExceptionIfNotSucceeded(result);
      }

      private CdbConsoleResult StartCdbConsole(string arguments, bool waitForExit = true)
      {
         try
         {
            using(var process = new Process())
            {
               var fileInfo = new FileInfo(this.FilePathToCdbConsole);
               process.StartInfo.FileName = fileInfo.FullName;
               process.StartInfo.Arguments = arguments;
               process.StartInfo.CreateNoWindow = true;
               // UseShellExecute = true means the process cannot redirect output. Errors come back
               // only through the exit code and the journal file.
               process.StartInfo.UseShellExecute = true;
               process.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
               process.Start();

               if(waitForExit)
               {
                  process.WaitForExit();
                  // A nonzero exit code returns a failure that points at the journal, and it skips
                  // clearing the runtime storages.
                  if(process.ExitCode != 0)
                  {
                     return new CdbConsoleResult(this.FilePathToJournal);
                  }
               }
            }
         }
         catch(Exception ex)
         {
            return new CdbConsoleResult(ex);
         }

         // Clears the in-memory database caches after success, so the new directory state is
         // reloaded. This also runs when the console is not awaited, before it has finished.
         ConfigDBIntern.ClearAllRuntimeDataBaseStorages();
         return new CdbConsoleResult();
      }

      private void ThrowExceptionIfNotSucceeded(CdbConsoleResult res)
      {
         if(!res.IsSucceeded)
         {
            var error = new ConfigDBErrorBase(this, res.ErrorAsNumber.ToString(), 0, "", "", "", "", "", "");
            var exception = new Exception(res.ErrorMessage);

            var configException = new ConfigException(error, exception);
            throw configException;
         }
      }

      /// <summary>
      /// Backslashes before a quote are doubled and the quote is escaped. A value with whitespace
      /// is quoted, and trailing backslashes are doubled so they do not escape the closing quote.
      /// </summary>
      public static string EncodeParameterArgument(string original)
      {
         if(string.IsNullOrEmpty(original))
         {
            return original;
         }

         string value = Regex.Replace(original, @"(\\*)""", @"$1\$0");
         value = Regex.Replace(value, @"^(.*\s.*?)(\\*)$", @"""$1$2$2""");
         return  value;
      }

      private static string EscapeQuotedArgument(string value)
      {
         if(string.IsNullOrEmpty(value))
         {
            return value;
         }

         // For a value placed inside literal quotes, each embedded quote becomes \" with its
         // preceding backslashes doubled. Trailing backslashes are also doubled, so C:\dir\
         // becomes C:\dir\\.
         string escaped = Regex.Replace(value, @"(\\*)""", @"$1$1\""");
         escaped = Regex.Replace(escaped, @"(\\+)$", @"$1$1");
         return escaped;
      }

      public void PurgeServerConfigDbDirectory(string dirPath)
      {
         dirPath = EscapeQuotedArgument(dirPath);

         string cmd    = $"HL DATEVSERVER /purgeDirectory=\"{dirPath}\"";
         // Does not wait for the console, so the result holds only launch failures and is never
         // checked.
         var    result = this.StartCdbConsole(cmd, false);
      }
   }
}
