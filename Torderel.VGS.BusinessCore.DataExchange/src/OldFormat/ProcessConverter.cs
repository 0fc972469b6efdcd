namespace Torderel.VGS.BusinessCore.DataExchange.OldFormat
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using Torderel.Framework.Diagnostics;
    using Torderel.Framework.WorkItemModel;
    using Torderel.VGS.Core;
    using Torderel.VGS.Data;
    using Torderel.VGS.DataContracts;

    /// <summary>
    /// Converts one deserialized Prozess into a ConverterResult holding a single Process whose
    /// activities are built from the process steps.
    /// </summary>
    public static class ProcessConverter
    {
        public static ConverterResult Convert(Prozess prozess, Torderel.Framework.WorkItemModel.WorkItem workItem)
        {
            Guard.ArgumentNotNull(prozess, nameof(prozess));

            // Clears the cached set of steps with outgoing links so it is rebuilt from the current
            // Check.ProzessList rather than from an earlier import.
            prozesspunkteWithOutgoingLinks = null;

            var activities = GetActivities(prozess, workItem);

            // Imported processes get negative IDs so they cannot collide with stored positive IDs;
            // the first process here gets -1.
            var negativeIdCounter = 0;
            var process = new Torderel.VGS.Data.Process(activities)
            {
                ProcessID = --negativeIdCounter,
                UniqueID = prozess.Guid,
                AenderungMitarbeiterNummer = prozess.VlAenderungMiNukoNr,
                AenderungMitarbeiterName = prozess.VlAenderungMiNukoName,
                AnlageMitarbeiterNummer = prozess.VlAnlageMiNukoNr,
                AnlageMitarbeiterName = prozess.VlAnlageMiNukoName,
                AnlageDatum = prozess.VlDatum,
                AenderungDatum = prozess.VlAenderungDat,
                ProcessName = prozess.VlName,
                Status = prozess.VlStatus
            };

            var converterResult = new ConverterResult();
            converterResult.ProcessList.Add(process);

            return converterResult;
        }

        /// <summary>
        /// Steps are read in document order, where VpEbene gives nesting depth; a step's parent is
        /// the most recent step seen one level higher up.
        /// </summary>
        private static IList<IActivityBase> GetActivities(Prozess prozess, WorkItem workItem)
        {
            if (prozess.Prozesspunkte == null)
            {
                return new List<IActivityBase>();
            }

            IList<IActivityBase> activities = new List<IActivityBase>();

            var id = 0;
            IDictionary<int, IActivityBase> activityDictionary = new Dictionary<int, IActivityBase>();
            foreach (var prozesspunkt in prozess.Prozesspunkte)
            {
                IActivityBase parentActivity;
                // The dictionary keeps the last step seen at each level, so a lookup of level-1
                // finds the enclosing step; on level 0 or a gap in levels there is no parent.
                parentActivity = activityDictionary.TryGetValue(prozesspunkt.VpEbene - 1, out parentActivity) ? parentActivity : null;

                // IDs count down from -1, so the first step is -1, the second -2, and so on.
                IActivityBase activity = new ActivityBase
                {
                    ActivityID = --id,
                    ActivityUniqueID = prozesspunkt.VpUniqueID,
                    ActivityVorgaengerID = GetVorgaengerId(activities, prozesspunkt.VpEbene),
                    ActivityNachfolgerID = 0,
                    ActivityParentID = parentActivity?.ActivityID == -1 ? 0 : parentActivity?.ActivityID ?? 0,
                    ActivityName = prozesspunkt.GetFeldValue(PunktFeldTyp.Bezeichnung),
                    ActivityNr = prozesspunkt.GetFeldValue(PunktFeldTyp.Nummer),
                    ActivityDetail = prozesspunkt.GetFeldValue(PunktFeldTyp.Detail),
                    ActivityZielNutzen = prozesspunkt.GetFeldValue(PunktFeldTyp.Merkmal),
                    ActivityCheckKZ = prozesspunkt.GetCheckmark(),
                    ActivityType = prozesspunkt.VpEbene > -1 ? ActivityType.Container : ActivityType.ProcessInformation,
                    ActivityEbene = prozesspunkt.VpEbene > -1 ? prozesspunkt.VpEbene : (short)0,
                    ActivityHasChildsKZ = 0,
                    Qualification = prozesspunkt.GetQualification(),
                };

                if (parentActivity != null)
                {
                    ((ActivityBase)parentActivity).ActivityHasChildsKZ = 1;
                }

                activity.CallingFunctions.AddRange(prozesspunkt.GetCallingFunctions(workItem).ToList());

                // Overwriting the entry means that later children attach to the newest step at
                // this level, not to an earlier sibling.
                activityDictionary[prozesspunkt.VpEbene] = activity;
                activities.Add(activity);
            }

            SetNachfolgerIds(activities);
            return activities;
        }

        /// <summary>
        /// Returns 0 when the checkmark field is absent or not a valid integer in invariant format.
        /// </summary>
        private static short GetCheckmark(this Prozesspunkt prozesspunkt)
        {
            return short.TryParse(prozesspunkt.GetFeld(PunktFeldTyp.Checkmark)?.VfFeldwert, NumberStyles.Integer, CultureInfo.InvariantCulture, out var value) ? value : (short)0;
        }

        /// <summary>
        /// Links each activity to the next one on the same level, stopping once the scan leaves the
        /// current subtree. Example with levels [0,1,1,0] at indexes 0..3: index 1 points to index
        /// 2, and index 2 gets no successor. Index 0 is never updated.
        /// </summary>
        private static void SetNachfolgerIds(IList<IActivityBase> activities)
        {
            for (int i = 1; i < activities.Count; i++)
            {
                var j = i + 1;
                bool foundFollowing = false;
                while (j < activities.Count && !foundFollowing && activities[j].ActivityEbene >= activities[i].ActivityEbene)
                {
                    if (activities[i].ActivityEbene == activities[j].ActivityEbene)
                    {
                        activities[i].ActivityNachfolgerID = activities[j].ActivityID;
                        foundFollowing = true;
                    }

                    j++;
                }
            }
        }

        /// <summary>
        /// Scans backwards for the nearest earlier sibling and gives up as soon as it reaches a
        /// shallower level, which marks a new subtree. Index 0 is never checked, so the first
        /// activity is never returned as a predecessor.
        /// </summary>
        private static int GetVorgaengerId(IList<IActivityBase> activities, int ebene)
        {
            for (int i = activities.Count; i > 1; i--)
            {
                if (activities[i - 1].ActivityEbene < ebene)
                {
                    break;
                }

                if (activities[i - 1].ActivityEbene == ebene)
                {
                    return activities[i - 1].ActivityID;
                }
            }

            return 0;
        }

        /// <summary>
        /// A step without a function abbreviation has no qualification.
        /// </summary>
        private static Qualification GetQualification(this Prozesspunkt prozesspunkt)
        {
            if (string.IsNullOrEmpty(prozesspunkt.VpFuKuerzel))
            {
                return null;
            }

            return new Qualification
            {
                QualificationShortName = prozesspunkt.VpFuKuerzel,
                QualificationName = prozesspunkt.VpFuBezeichnung,
                QualificationDescription = prozesspunkt.VpFuBeschreibung,
            };
        }

        /// <summary>
        /// Positions run on across three sources in order: link fields sorted by document rank,
        /// then work aids, then process links. Each source continues from the last position used.
        /// </summary>
        private static IList<ICallingFunction> GetCallingFunctions(this Prozesspunkt prozesspunkt, WorkItem workItem)
        {
            short position = 0;
            var callingFunctions = new List<ICallingFunction>();
            position = prozesspunkt.Prozesspunktfelder?.Where(x => x.VfFtID == (int)PunktFeldTyp.Link).OrderBy(x => x.VfDokumentRangfolge).GetCallingFunctions(position, callingFunctions, workItem) ?? position;
            position = prozesspunkt.Prozesspunktarbeitshilfen?.Arbeitshilfen.GetCallingFunctions(position, callingFunctions) ?? position;
            callingFunctions.AddRange(prozesspunkt.GetCallingFunctionsForProcessLinks(position));

            return callingFunctions;
        }

        private static short GetCallingFunctions(this IEnumerable<Arbeitshilfe> arbeitshilfen, short position, IList<ICallingFunction> callingFunctions)
        {
            if (arbeitshilfen != null)
            {
                foreach (var arbeitshilfe in arbeitshilfen)
                {
                    var callingFunction = new CallingFunction
                    {
                        Bezeichnung = arbeitshilfe.bezeichnung,
                        Beschreibung = arbeitshilfe.beschreibung,
                        FunctionKey = arbeitshilfe.functionkey,
                        Position = ++position,
                    };

                    foreach (var parameter in arbeitshilfe.funktionsparameter ?? new CallingParameter[0])
                    {
                        callingFunction.Parameters.Add(parameter);
                    }

                    callingFunctions.Add(callingFunction);
                }
            }

            return position;
        }

        private static short GetCallingFunctions(this IEnumerable<Prozesspunktfeld> prozesspunktfelder, short position, IList<ICallingFunction> callingFunctions, WorkItem workItem)
        {
            if (prozesspunktfelder != null)
            {
                foreach (var prozesspunktfeld in prozesspunktfelder)
                {
                    var callingFunction = new CallingFunction
                    {
                        Bezeichnung = prozesspunktfeld.VfFeldwert,
                        Beschreibung = prozesspunktfeld.VfFeldwert5,
                        Position = ++position,
                    };

                    callingFunction.AddFunctionParameters(prozesspunktfeld, workItem);

                    callingFunctions.Add(callingFunction);
                }
            }

            return position;
        }

        /// <summary>
        /// Outgoing links come from the ';'-separated VpNahtstelle. Incoming links are steps in
        /// other processes whose VpNahtstelle contains this step's ID as a substring.
        /// </summary>
        private static IList<ICallingFunction> GetCallingFunctionsForProcessLinks(this Prozesspunkt prozesspunkt, short position)
        {
            IList<ICallingFunction> callingFunctions = new List<ICallingFunction>();

            var processlinks = prozesspunkt.VpNahtstelle?.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries) ?? new string[] { };
            foreach (var processlink in processlinks)
            {
                var callingFunction = new CallingFunction();

                callingFunction.AddFunctionParametersOutgoingLink(prozesspunkt, processlink);
                callingFunction.Position = ++position;
                callingFunctions.Add(callingFunction);
            }

            var otherHelptexts = ProzesspunkteWithOutgoingLinks.Where(x => x.VpNahtstelle != null && x.VpNahtstelle.Contains(prozesspunkt.VpUniqueID));
            foreach (var otherHelptext in otherHelptexts)
            {
                var callingFunction = new CallingFunction();

                callingFunction.AddFunctionParametersIncommingLink(prozesspunkt, otherHelptext);
                callingFunction.Position = ++position;
                callingFunctions.Add(callingFunction);
            }

            return callingFunctions;
        }

        /// <summary>
        /// Built lazily from every deserialized process that has no VlPfad, keeping only steps
        /// flagged with VpNahtstelleVorhandenKZ == 1. It reflects Check.ProzessList as it stands at
        /// first access after the reset.
        /// </summary>
        private static HashSet<Prozesspunkt> ProzesspunkteWithOutgoingLinks
        {
            get
            {
                return prozesspunkteWithOutgoingLinks
                       ?? (prozesspunkteWithOutgoingLinks = new HashSet<Prozesspunkt>(Check.ProzessList.Where(p => string.IsNullOrEmpty(p.VlPfad) && p.Prozesspunkte != null).SelectMany(x => x.Prozesspunkte).Where(y => y.VpNahtstelleVorhandenKZ == 1)));
            }
        }

        private static string GetFeldValue(this Prozesspunkt prozesspunkt, PunktFeldTyp punktFeldTyp)
        {
            return prozesspunkt.GetFeld(punktFeldTyp)?.VfFeldwert;
        }

        private static Prozesspunktfeld GetFeld(this Prozesspunkt prozesspunkt, PunktFeldTyp punktFeldTyp)
        {
            var felder = prozesspunkt.Prozesspunktfelder;
            // Only the first field of a given type is used; any further fields of that type are
            // ignored.
            return felder?.FirstOrDefault(x => x.VfFtID == (int)punktFeldTyp);
        }

        private static HashSet<Prozesspunkt> prozesspunkteWithOutgoingLinks;
    }
}
