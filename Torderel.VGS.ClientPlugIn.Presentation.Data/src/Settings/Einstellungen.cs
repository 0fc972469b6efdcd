using System;

namespace Torderel.VGS.ClientPlugIn.Presentation.Data
{
    /// <summary>
    /// The presentation settings, shared as one instance until CleanUp releases it.
    /// </summary>
    public class Einstellungen
    {
        private static readonly object SyncRoot = new object();
        private static Einstellungen singleton;

        public static Einstellungen GetSingleton()
        {
            lock (SyncRoot)
                return singleton ?? (singleton = new Einstellungen());
        }

        /// <summary>
        /// Releases the shared instance; the next GetSingleton reads the settings anew.
        /// </summary>
        public void CleanUp(object sender = null)
        {
            lock (SyncRoot)
            {
                if (ReferenceEquals(singleton, this))
                    singleton = null;
            }
        }

        public ChecklisteEinstellungen Checkliste { get; } = new ChecklisteEinstellungen();
    }

    /// <summary>Settings of the checklist view: the texts of the user-named states.</summary>
    public class ChecklisteEinstellungen
    {
        public string StatusJaText { get; set; } = "Erledigt - Ja";

        public string StatusNeinText { get; set; } = "Erledigt - Nein";

        public string StatusIndividuellText { get; set; } = "Individuell";
    }
}
