using System.Collections.Generic;

namespace Torderel.VGS.BusinessCore.Interface
{
	/// <summary>
	/// Inferface für debn Aktualisieren der Aufrufe von VGS-Anwendungen - für Batchänderungen
	/// </summary>
	public interface ICallingFunctionListUpdater
    {
        /// <summary>
        /// Gibt den Suchtext für die Aufrufsteuerung an
        /// </summary>
        string SearchText { get; set; }

        /// <summary>
        /// Gibt an ob versteckte, nicht aktive Prozesse durchsucht werden sollen
        /// </summary>
        bool SearchHiddenProcesses { get; set; }

        /// <summary>
        /// Root path to be replaced in the selected calls during Update.
        /// </summary>
        string ReplaceRootPath { get; set; }

        /// <summary>
        /// Path that replaces ReplaceRootPath in the selected calls.
        /// </summary>
        string ReplacePath { get; set; }

        /// <summary>
        /// Ruft die Liste d Auswahl der Aufrufe der VGS-Anwendungen ab
        /// </summary>
        IList<CallingFunctionUpdateEntry> GetSelectedCallingFunctionUpdateEntries();

        /// <summary>
        /// Gibt eine Liste der Aufrufe der VGS-Anwendungen zurück
        /// </summary>
        IList<CallingFunctionUpdateEntry> CallingFunctionUpdateEntries { get; }

        /// <summary>
        /// Ermittelt die für eine Aktualisierung geeigneten Aufrufe der VGS-Anwendungen
        /// </summary>
        void DetermineCallingFunctionUpdateEntries();

        /// <summary>
        /// Aktualisiert die Aufrufe der VGS-Anwendungen
        /// </summary>
        void Update();
    }
}
