using System;
using System.IO;
using System.Text;

namespace Torderel.ConfigDB.ConfigDBComSlim
{
    /// <summary>
    /// Das Ergebnis der Ausführung der ConfigDBConsole an sich
    /// Als Ergebnis wird die Exit-Code der ConfigDBConsole.Process und die Exception-Meldung berücksichtigt.
    /// Für die Hersteller von Installation-Routinen wird die Fehler-Nr als Nummer bereitgestellt.
    /// </summary>
    internal class CdbConsoleResult
    {
        #region Public Properties

        /// <summary>
        /// Gibt <c>true</c> zurück, wenn der Aufruf der ConfigDBConsolePro erfolgreich ausgeführt wurde,
        /// sonst <c>false</c>.
        /// </summary>
        public bool IsSucceeded { get; private set; }

        /// <summary>Die Exception-Meldung.</summary>
        public string ErrorMessage { get; private set; }

        /// <summary>Die Exception-Meldung mit der Stacktrace.</summary>
        public string ExceptionDump { get; private set; }

        /// <summary>Die ID der Fehlermeldung in der Form KDxxxxx.</summary>
        public string ErrorNumber { get; private set; }

        /// <summary>
        /// Der Fehler als Nr.
        /// </summary>
        public int ErrorAsNumber
        {
            // Any failure to parse, including a null ErrorNumber or a suffix that is not a number,
            // yields 0. For example, "KD00502" gives 502.
            get
            {
                try
                {
                    return Convert.ToInt32(ErrorNumber.Replace("KD", string.Empty));
                }
                catch (Exception)
                {
                    return 0;
                }
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Initializiert die Instanz ohne Weiteres.
        /// </summary>
        public CdbConsoleResult()
        {
            // Success carries no ErrorNumber, so ErrorAsNumber is 0 here.
            IsSucceeded = true;
        }

        /// <summary>Initializiert die Instanz</summary>
        /// <param name="journalFilePath">Der Pfad mit der Datei vom Tagebuch für die Ausgabe.</param>
        public CdbConsoleResult(string journalFilePath)
        {
            IsSucceeded = false;
            // This is the default if the journal has no id line or cannot be read.
            ErrorNumber = "KD00075"; // General Error

            ReadFromJournal(journalFilePath);
        }

        /// <summary>Initializiert die Instanz</summary>
        /// <param name="e">Die aufgetretende Exception.</param>
        public CdbConsoleResult(Exception e)
        {
            IsSucceeded = false;
            ErrorMessage = e.Message;
            ExceptionDump = e.ToString();
            ErrorNumber = "KD00075"; // General Error

            // Only a ConfigException carries an id. Any other exception keeps the general error
            // number and its raw message.
            var cfge = e as ConfigException;
            if (null != cfge)
            {
                ErrorMessage = GetFriendlyExceptionMessageById(cfge);
                ErrorNumber = cfge.Id;
            }
        }

        #endregion

        #region Helpers

        /// <summary>
        /// Die Message im Tagebuch ist noch nicht GUI-freundlich.
        /// </summary>
        /// <param name="path">Der Pfad mit der Datei mit der Fehlerbeschreibung.</param>
        private void ReadFromJournal(string path)
        {
            // This fallback message stays if the file is missing or reading throws before the
            // message is collected.
            ErrorMessage = "Bei der Ausführung der CdbConsolePro ist ein interner Fehler aufgetreten.";
            try
            {
                if (File.Exists(path))
                {
                    using (StreamReader sr = File.OpenText(path))
                    {
                        string s;
                        var collectMessage = false;
                        var mssg = new StringBuilder(string.Empty);
                        while ((s = sr.ReadLine()) != null)
                        {
                            // The line after the id marker is taken as the error number. If the
                            // file ends there, ReadLine returns null, Trim throws, and the default
                            // id is kept.
                            if (0 == string.Compare("<startexcid>", s, StringComparison.OrdinalIgnoreCase))
                            {
                                try
                                {
                                    ErrorNumber = sr.ReadLine().Trim();
                                }
                                catch (Exception)
                                {
                                }

                                continue;
                            }

                            if (0 == string.Compare("<startexcmessage>", s, StringComparison.OrdinalIgnoreCase))
                            {
                                collectMessage = true;
                                continue;
                            }

                            if (0 == string.Compare("<endexcmessage>", s, StringComparison.OrdinalIgnoreCase))
                            {
                                // Parsing stops at the end marker. Whatever follows in the file
                                // becomes ExceptionDump below.
                                break;
                            }

                            if (collectMessage)
                            {
                                mssg.AppendLine(s);
                            }
                        }

                        // If no start marker was found, this leaves ErrorMessage as an empty
                        // string rather than the fallback text.
                        ErrorMessage = mssg.ToString().Trim();
                        ExceptionDump = sr.ReadToEnd();
                    }
                }
                else
                {
                    ExceptionDump = "Der Journal, wo die Fehlerbeschreibung stehen müsste, existiert nicht:\r\n" + path;
                }
            }
            catch (Exception e)
            {
                ExceptionDump =
                    string.Format(
                        "Beim Auslesen der Fehlermeldung im Journal ist ein Fehler aufgetreten:\r\nDatei: {0}\r\n{1}",
                        path, e);
            }
        }

        private static string GetFriendlyExceptionMessageById(ConfigException e)
        {
            // Only these two ids get a friendlier text. Every other id falls through to the
            // exception's own message.
            if (!string.IsNullOrEmpty(e.Id))
            {
                switch (e.Id)
                {
                    case "KD00502":
                        return "Das angegebene Datenverzeichnis existiert bereits in der Konfigurationsdatenbasis.";
                    case "KD00513":
                        return
                            "Bitte ändern Sie die Beschreibung des Datenpfades, da diese nicht eindeutig ist.";
                }
            }

            return e.Message;
        }

        #endregion
    }
}
