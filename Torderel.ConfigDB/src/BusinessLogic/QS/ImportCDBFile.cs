using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using Torderel.ConfigDB.BusinessLogic;
using Torderel.ConfigDB.Datatypes;
using Torderel.ConfigDB.Transaction;
using Torderel.ConfigDB.ErrorHandling.CdbErrorExceptionInCpp;

namespace Torderel.ConfigDB.BusinessLogic.QS
{
    /// <summary>
    /// Parses a registry-style text file line by line and applies each line through the first
    /// handler whose pattern matches. Lines that cannot be applied are recorded in ErrorList and do
    /// not abort the import.
    /// </summary>
    internal class ImportCDBFile
    {
        private readonly TextReader InCDBImportData;
        private readonly string TargetUri;
        public List<string> ErrorList { get; private set; }




        public ImportCDBFile(TextReader inCDBImportData, string targetUri)
        {
            this.InCDBImportData = inCDBImportData;
            this.TargetUri = targetUri;
            this.ErrorList = new List<string>();
        }

        /// <summary>
        /// The instance import and the static overload are the same procedure. Changes to one must
        /// be mirrored in the other.
        /// </summary>
        public void Import()
        {
            #region initialisation
            // aus uri den config key machen.
            UriToConfigKey cUri = new UriToConfigKey(TargetUri);
            IConfigKey cTargetBaseConfigKey = cUri.Convert();

            // Errrorlist anlegen
            ErrorList = new List<string>();

            // Kontext anlegen
            ImportCDBFileInfo matchingInfo = new ImportCDBFileInfo(cTargetBaseConfigKey, ErrorList, this.InCDBImportData);


            //Handlerliste einrichten
            var handlerList = new List<ImportCDBFileHanlderBase>();
            // Order matters: the first match wins. Delete handlers come first, and single-line
            // handlers run before multi-line ones, because the multi-line patterns also match
            // complete single-line values.
            handlerList.Add(new KeyPathDeleteHandler(matchingInfo));
            handlerList.Add(new KeyValueDeleteHandler(matchingInfo));
            handlerList.Add(new EntryValueDeleteHandler(matchingInfo));
            handlerList.Add(new KeyPathHandler(matchingInfo));
            handlerList.Add(new KeyValueSingleLineHandler(matchingInfo));
            handlerList.Add(new KeyValueMultiLineHandler(matchingInfo));
            handlerList.Add(new StringEntryValueSingleLineHandler(matchingInfo));
            handlerList.Add(new StringEntryValueMultiLineHandler(matchingInfo));
            handlerList.Add(new DWordEntryValueHandler(matchingInfo));
            handlerList.Add(new BinaryEntryHandler(matchingInfo));
            #endregion

            #region import
            string theLine; // die eine Zeile von der reg datei
            Match matching; // Matching Info
            // Tracks whether some handler accepted the current line. It is reset after every
            // non-empty line.
            bool temp = false;
            long zeile = 0;// zeilen zähler

            // transaktion starten
            using (ConfigTaScopeWrite ta = new ConfigTaScopeWrite(null))
            {

                // alle Zeilen lesen
                while ((theLine = InCDBImportData.ReadLine()) != null)
                {
                    // The count goes up once per physical line read here. Continuation lines
                    // consumed inside Normalize are not counted, so later reported numbers run
                    // behind the file.
                    zeile++;
                    // Zeile trimmen
                    theLine = theLine.Trim();

                    // Prüfung ob es ein Kommentar ist ;
                    if (!theLine.StartsWith("#", StringComparison.Ordinal) && !theLine.StartsWith("<!--", StringComparison.Ordinal))
                    {
                        // prüfung ob es eine leerzeile ist;
                        if ((string.IsNullOrEmpty(theLine)) == false)
                        {
                            // alle handler versuchen
                            foreach (var handler in handlerList)
                            {
                                // Patternmatching bzw auf zeile anwenden
                                matching = handler.RegExInstance.Match(theLine);
                                // Normalize may read further lines from the same reader and
                                // replace both the line and the match, so it must run before
                                // UpdateMatchInfo.
                                if (matching.Success == true)
                                {
                                    temp = true;

                                    // ggf muss noch die zeile was normalisiert werden
                                    handler.Normalize(ref matching, ref theLine);

                                    // welche config key ist eigentlich gerade im focus?
                                    matchingInfo.UpdateMatchInfo(theLine, zeile, matching);

                                    // und was machen wir jetzt?
                                    handler.Execute();
                                    // Only one handler ever runs per line.
                                    break;
                                }
                            }
                            // keinen handler
                            if ((temp == false) && (zeile > 1))
                            {
                                // An unmatched first line is not reported. This allows a header
                                // line such as a format banner.
                                ErrorList.Add(Extensions.FormatInvariant(@"Zeile[{0,-5}] Fehler in <{1}>", zeile, theLine));
                                ErrorList.Add(@"	Keinen entsprechenden Handler gefunden.");
                            }

                            temp = false;
                        }
                    }
                } // while
                #endregion
                // The whole file is committed in one transaction after all lines are processed.
                // Handler errors are only logged and do not prevent the commit.
                ta.Commit();
            }
        }


        // Importdaten werden importiert
        // Auswerten wir später erzeugt.
        public static void Import(TextReader inCDBImportData, string targetUri, out List<string> errorList)
        {
            #region initialisation
            // aus uri den config key machen.
            UriToConfigKey cUri = new UriToConfigKey(targetUri);
            IConfigKey cTargetBaseConfigKey = cUri.Convert();

            // Errrorlist anlegen
            errorList = new List<string>();

            // Kontext anlegen
            ImportCDBFileInfo matchingInfo = new ImportCDBFileInfo(cTargetBaseConfigKey, errorList, inCDBImportData);


            //Handlerliste einrichten
            var handlerList = new List<ImportCDBFileHanlderBase>();
            handlerList.Add(new KeyPathDeleteHandler(matchingInfo));
            handlerList.Add(new KeyValueDeleteHandler(matchingInfo));
            handlerList.Add(new EntryValueDeleteHandler(matchingInfo));
            handlerList.Add(new KeyPathHandler(matchingInfo));
            handlerList.Add(new KeyValueSingleLineHandler(matchingInfo));
            handlerList.Add(new KeyValueMultiLineHandler(matchingInfo));
            handlerList.Add(new StringEntryValueSingleLineHandler(matchingInfo));
            handlerList.Add(new StringEntryValueMultiLineHandler(matchingInfo));
            handlerList.Add(new DWordEntryValueHandler(matchingInfo));
            handlerList.Add(new BinaryEntryHandler(matchingInfo));
            #endregion

            #region import
            string theLine; // die eine Zeile von der reg datei
            Match matching; // Matching Info
            bool temp = false;
            long zeile = 0;// zeilen zähler

            // transaktion starten
            using (ConfigTaScopeWrite ta = new ConfigTaScopeWrite(null))
            {

            	// alle Zeilen lesen
            	while((theLine = inCDBImportData.ReadLine()) != null)
            	{
            		// Counts only lines read by this loop. Lines consumed during multi-line
            		// normalization are not included.
            		zeile++;
            		// Zeile trimmen
            		theLine = theLine.Trim();

            		// Prüfung ob es ein Kommentar ist ;
            		if(!theLine.StartsWith("#", StringComparison.Ordinal) && !theLine.StartsWith("<!--", StringComparison.Ordinal))
            		{
            			// prüfung ob es eine leerzeile ist;
            			if((string.IsNullOrEmpty(theLine)) == false)
            			{
            				// alle handler versuchen
                            foreach (var handler in handlerList)
                            {
            					// Patternmatching bzw auf zeile anwenden
            					matching = handler.RegExInstance.Match(theLine);
            					// Normalize may consume further input lines and rewrite the line
            					// and match before the info update.
            					if(matching.Success == true)
            					{
            						temp = true;

            						// ggf muss noch die zeile was normalisiert werden
            						handler.Normalize(ref matching, ref theLine);

            						// welche config key ist eigentlich gerade im focus?
            						matchingInfo.UpdateMatchInfo(theLine, zeile, matching);

            						// und was machen wir jetzt?
            						handler.Execute();
            						// The first matching handler wins, so handler order decides
            						// how a line is interpreted.
            						break;
            					}
                            }
            					// keinen handler
            					if((temp == false)  && (zeile > 1))
                                {
            					    // The first line is exempt from the no-handler error, so a
            					    // header line passes silently.
            					    errorList.Add(Extensions.FormatInvariant(@"Zeile[{0,-5}] Fehler in <{1}>", zeile, theLine));
            					    errorList.Add(@"	Keinen entsprechenden Handler gefunden.");
            					}

            					// Reset for the next line. It must stay inside the non-empty
            					// branch so that blank lines and comments never report.
            					temp = false;
            				}
            			}
            		} // while
            	#endregion

            	// fertig alles
            	ta.Commit();
            }
        }
	}
}
