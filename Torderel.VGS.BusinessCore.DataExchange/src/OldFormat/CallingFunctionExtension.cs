using Torderel.Framework.WorkItemModel;
using Torderel.VGS.Core;
using Torderel.VGS.Data;
using Torderel.VGS.DataContracts;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace Torderel.VGS.BusinessCore.DataExchange.OldFormat
{
    public static class CallingFunctionExtension
    {
        public static void AddFunctionParametersIncommingLink(this ICallingFunction callingFunctionTarget, Prozesspunkt prozesspunktTarget, Prozesspunkt prozesspunktSource)
        {
            callingFunctionTarget.FunctionKey = "VGS00010";
            callingFunctionTarget.AddFunctionParametersLink(prozesspunktSource, "0");
        }

        public static void AddFunctionParametersOutgoingLink(this ICallingFunction callingFunctionSource, Prozesspunkt prozesspunktSource, string nahststelleUniqueId)
        {
            callingFunctionSource.FunctionKey = "VGS00008";
            // Resolves the target step by unique ID across every loaded process; on no match the
            // link is kept by ID only and gets a placeholder label.
            var prozesspunktTarget = Check.ProzessList.SelectMany(x => x.Prozesspunkte.Where(y => y.VpUniqueID == nahststelleUniqueId)).FirstOrDefault();
            if (prozesspunktTarget != null)
            {
                var nahtstelleOeffnen = "0";
                // VpNahtstelle and VpNahtstelleOeffnen are parallel semicolon lists; the open flag
                // at the same index belongs to the same linked step.
                var vpNahtstelle = prozesspunktSource?.VpNahtstelle?.Split(';').ToList() ?? new List<string>();
                var vpNahtstelleOeffnen = prozesspunktSource?.VpNahtstelleOeffnen?.Split(';').ToList() ?? new List<string>();
                var index = vpNahtstelle.IndexOf(nahststelleUniqueId);
                // The flag is read only when both lists have equal length and the ID is found,
                // otherwise it stays "0", so a mismatched pair never yields a flag from another
                // entry.
                if (vpNahtstelle.Count == vpNahtstelleOeffnen.Count && index > -1)
                {
                    nahtstelleOeffnen = vpNahtstelleOeffnen.ElementAt(index);
                }
                callingFunctionSource.AddFunctionParametersLink(prozesspunktTarget, nahtstelleOeffnen);
            }
            else
            {
                callingFunctionSource.AddFunctionParameter(VGSParameterKeys.VP_UNIQUE_ID, nahststelleUniqueId);
                callingFunctionSource.Bezeichnung = "Bezeichnung des Zielprozesses konnte nicht ermittelt werden";
            }
        }

        private static void AddFunctionParametersLink(this ICallingFunction callingFunction, Prozesspunkt prozesspunkt, string nahtstelleOeffnen)
        {
            // The owning process is looked up again by the step's unique ID; if none contains it,
            // no parameters and no label are set.
            var prozess = Check.ProzessList.FirstOrDefault(x => x.Prozesspunkte.Any(y => y.VpUniqueID == prozesspunkt.VpUniqueID));
            if (prozess != null)
            {
                callingFunction.AddFunctionParameter(VGSParameterKeys.NAHSTELLE_OEFFNEN, nahtstelleOeffnen);
                callingFunction.AddFunctionParameter(VGSParameterKeys.UnsafeProzessID, prozess.Guid);
                // A level of -1 marks a link to the whole process, so only the process name is
                // shown and no step ID is passed.
                if (prozesspunkt.VpEbene != -1)
                {
                    // The label adds the value of the field with type 1; if no such field exists
                    // the parentheses stay empty, as in "Name ()".
                    var element = prozesspunkt.Prozesspunktfelder.FirstOrDefault(x => x.VfFtID == (int)PunktFeldTyp.Bezeichnung)?.VfFeldwert;
                    callingFunction.Bezeichnung = prozess.VlName + " (" + element + ")";
                    callingFunction.AddFunctionParameter(VGSParameterKeys.VP_UNIQUE_ID, prozesspunkt.VpUniqueID);
                }
                else
                {
                    callingFunction.Bezeichnung = prozess.VlName;
                }
            }
        }
        /// <summary>
        /// Adds the functions parameters.
        /// </summary>
        /// <param name="callingFunction">The calling function.</param>
        /// <param name="prozesspunktfeld">The prozesspunktfeld.</param>
        public static void AddFunctionsParameters(this ICallingFunction callingFunction, Prozesspunktfeld prozesspunktfeld)
        {
            callingFunction.AddFunctionParameters(prozesspunktfeld, null);
        }

        /// <summary>
        /// Adds the functions parameters.
        /// </summary>
        /// <param name="callingFunction">The calling function.</param>
        /// <param name="prozesspunktfeld">The prozesspunktfeld.</param>
        /// <param name="workItem">The work item.</param>
        public static void AddFunctionParameters(this ICallingFunction callingFunction, Prozesspunktfeld prozesspunktfeld, WorkItem workItem)
        {
            // The key is derived first and then drives which parameters are added, so both must
            // agree on the field layout.
            callingFunction.FunctionKey = GetFunctionKey(prozesspunktfeld);
            switch (callingFunction.FunctionKey)
            {
                case "VGS00002":
                    // Only the text after the last comma is kept, e.g. "LexInform,Steuern" gives
                    // "Steuern"; with no comma the whole value is used.
                    callingFunction.AddFunctionParameter(VGSParameterKeys.LEXINFORMSUCHVERZEICHNIS, prozesspunktfeld?.VfFeldwert3.Substring(prozesspunktfeld.VfFeldwert3.LastIndexOf(',') + 1));
                    break;
                case "VGS00004":
                    callingFunction.AddFunctionParameter(VGSParameterKeys.URL, prozesspunktfeld?.VfFeldwert3);
                    break;
                case "VGS00003":
                    if (!string.IsNullOrEmpty(prozesspunktfeld?.VfFeldwert4))
                    {
                        callingFunction.AddFunctionParameter(VGSParameterKeys.FILE, prozesspunktfeld?.VfFeldwert4);
                    }
                    if (prozesspunktfeld?.VfFeldwert3?.ToUpperInvariant().Contains("TOOLBOX") == true)
                    {
                        callingFunction.AddFunctionParameter(VGSParameterKeys.TOOLBOX_ENTHALTEN, "true");
                    }

                    // The document-open flag is set whenever the display value and file path
                    // differ, including when the path is empty.
                    if (prozesspunktfeld?.VfFeldwert3 != prozesspunktfeld?.VfFeldwert4)
                    {
                        callingFunction.AddFunctionParameter(VGSParameterKeys.DOKUMENT_OEFFNEN, "true");
                    }
                    break;
                case "BOP00001":
                    // The prefixes "Vorlage," and "ToolBox," are stripped to leave only the
                    // template path.
                    callingFunction.AddFunctionParameter(VGSParameterKeys.VORLAGEN_PFA, prozesspunktfeld?.VfFeldwert3.Replace("Vorlage,", "").Replace("ToolBox,", ""));
                    callingFunction.AddFunctionParameter(VGSParameterKeys.VGS_VORLAGE_TYPE, prozesspunktfeld?.VfFeldwert2 == "AnwaltsSchreiben" ? VgsVorlagenType.AnwaltsSchreiben.ToString() : VgsVorlagenType.Dokument.ToString());
                    break;
                case "VGS00005":
                    callingFunction.AddFunctionParameter(VGSParameterKeys.VORLAGEN_PFA, prozesspunktfeld?.VfFeldwert3.Replace("Vorlage,", "").Replace("ToolBox,", ""));
                    callingFunction.AddFunctionParameter(VGSParameterKeys.TOOLBOX_ENTHALTEN, prozesspunktfeld?.VfFeldwert3.Contains("ToolBox").ToString(System.Globalization.CultureInfo.InvariantCulture));
                    break;
                case "VGS00006":
                    // More than two comma-separated parts are required; the middle part becomes
                    // the component and the text after the last comma the program short name, e.g.
                    // "Torderel,Buchhaltung,FIBU" gives "Buchhaltung" and "FIBU".
                    if (prozesspunktfeld?.VfFeldwert3.Split(',').Length > 2)
                    {
                        var start = prozesspunktfeld.VfFeldwert3.IndexOf(',') + 1;
                        var end = prozesspunktfeld.VfFeldwert3.LastIndexOf(',');
                        var length = end - start;
                        var pgKomponente = prozesspunktfeld.VfFeldwert3.Substring(start, length);
                        var pgProgrammKuerzel = prozesspunktfeld.VfFeldwert3.Substring(end + 1);
                        callingFunction.AddFunctionParameter(VGSParameterKeys.DAP_PGKOMPONENTE, pgKomponente);
                        callingFunction.AddFunctionParameter(VGSParameterKeys.DAP_PGPROGRAMMKUERZEL, pgProgrammKuerzel);
                        // The resolved program number is stored as its own parameter, "-1" when it
                        // cannot be resolved.
                        callingFunction.Parameters.Add(GetTorderelProgramNr(workItem, pgKomponente, pgProgrammKuerzel));
                    }
                    break;
                default:
                    callingFunction.AddFunctionParameter(VGSParameterKeys.PROGRAMMAUFRUF, prozesspunktfeld?.VfFeldwert3);
                    break;
            }
        }

        private static CallingParameter GetTorderelProgramNr(WorkItem workItem, string pgKomponente, string pgProgrammKuerzel)
        {
            const string NAME_KEY = "VGS_CALLING_DAP_PGNR";
            var item = new CallingParameter { Key = NAME_KEY, Value = "-1" };

            if (workItem != null)
            {
                // The installed-programs service is loaded by assembly name and called by
                // reflection, so this assembly needs no compile-time reference to it.
                var service = System.Reflection.Assembly.Load("Torderel.Arbeitsplatz.IEO.InstalledProgramsManager.Interface, Version=1.0.0.0, Culture=neutral, PublicKeyToken=cbc631f1c682336b").GetType("Torderel.Arbeitsplatz.IEO.InstalledProgramsManager.Services.IInstalledProgramsManager");
                var ipmService = workItem.Services.Get(service);

                var res = service.GetMethod("GetInstalledProgramms", new Type[] { typeof(string) });
                // Both values go into a LIKE filter with wildcards on each side, so partial
                // matches count and only the first matching row is used.
                var result = res.Invoke(ipmService, new object[] { $"PgKomponente LIKE '%{EscapeFilterValue(pgKomponente)}%' AND PgProgrammKuerzel LIKE '%{EscapeFilterValue(pgProgrammKuerzel)}%'" }) as DataRow[];
                if (result != null && result.Length > 0 && !result[0].IsNull("PgNr"))
                {
                    item.Value = result[0]["PgNr"].ToString();
                }
            }

            return item;
        }

        private static string EscapeFilterValue(string value)
        {
            // Doubling single quotes keeps a quote in a value from ending the filter string
            // literal early.
            return value?.Replace("'", "''");
        }

        /// <summary>
        /// Gets the function key.
        /// </summary>
        /// <param name="prozesspunktfeld">The prozesspunktfeld.</param>
        private static string GetFunctionKey(Prozesspunktfeld prozesspunktfeld)
        {
            // The order of these checks matters: equal or differing non-empty file paths are
            // handled as files before any template or program pattern is tested.
            if (prozesspunktfeld.VfFeldwert2 == "LexInform" || prozesspunktfeld.VfFeldwert2 == "Informations-Datenbank")
            {
                return "VGS00002";
            }
            else if (prozesspunktfeld.VfFeldwert2 == "Internet")
            {
                return "VGS00004";
            }
            else if (prozesspunktfeld.VfFeldwert3 == prozesspunktfeld.VfFeldwert4 ||
                (!string.IsNullOrEmpty(prozesspunktfeld.VfFeldwert4) && prozesspunktfeld.VfFeldwert3 != prozesspunktfeld.VfFeldwert4))
            {
                return "VGS00003";
            }
            else if (prozesspunktfeld.VfFeldwert3.Contains("Vorlage,") &&
                string.IsNullOrEmpty(prozesspunktfeld.VfFeldwert4))
            {
                return "BOP00001";
            }
            else if (prozesspunktfeld.VfFeldwert3.Contains("%TORDEREL\\DATEN\\DOKORG\\%\\VORLAGEN%") &&
                string.IsNullOrEmpty(prozesspunktfeld.VfFeldwert4))
            {
                return "VGS00005";
            }
            else if (prozesspunktfeld.VfFeldwert3.Contains("Torderel,"))
            {
                return "VGS00006";
            }
            else
            {
                // Any value that fits no pattern is treated as a plain program call.
                return "VGS00001";
            }
        }
    }
}
