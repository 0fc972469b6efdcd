using System.Collections.Generic;

namespace Torderel.VGS.ClientPlugIn.Presentation.Wpf.Print.Data
{
    /// <summary>
    /// Klasse zum Halten des Ausdrucksumfangs, d.h. der Auswahl der Checkliste welche Informationen 
    /// bzgl. gesetzter Qualifikationen / des Ablaufstatus ausgedruckt werden.
    /// </summary>
    public class PrintingCoverage
    {
        /// <summary>
        /// An empty set with its flag still true means no restriction. The first Add switches to
        /// filtering by the set.
        /// </summary>
        private readonly HashSet<string> qualifications = new HashSet<string>();

        private readonly HashSet<short> activityStates = new HashSet<short>();

        private bool allQualifications = true;

        private bool allActivityStates = true;

        public PrintFields PrintFields { get; set; }

        public void AddQualification(string qualificationShortName)
        {
            this.allQualifications = false;
            this.qualifications.Add(qualificationShortName);
        }

        public bool ContainsQualification(string qualificationShortName)
        {
            // Once restricted, null or empty names never match.
            return this.allQualifications || !string.IsNullOrEmpty(qualificationShortName) && this.qualifications.Contains(qualificationShortName);
        }

        public void AddActivityState(short activitStateId)
        {
            this.allActivityStates = false;
            this.activityStates.Add(activitStateId);
        }

        public bool ContainsActivityState(short activitStateId)
        {
            // Until an Add is made, every state id matches.
            return this.allActivityStates || this.activityStates.Contains(activitStateId);
        }
    }
}
