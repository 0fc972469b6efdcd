using System.Text.RegularExpressions;

namespace Torderel.VGS.ClientPlugIn.Presentation.Data
{
    /// <summary>
    /// Each flag returns its explicitly set value if there is one, otherwise whether the step's
    /// function key equals the code for that source. With no search, an unset flag is false.
    /// </summary>
    public class CheckpunktSucheVerknuepfung
    {
        public CheckpunktSucheVerknuepfung(global::Torderel.VGS.Data.IProcessSearch processSearch)
        {
            ProcessSearch = processSearch;
        }

        private global::Torderel.VGS.Data.IProcessSearch ProcessSearch { get; }

        private bool? gefundenInDateisystem;
        public bool GefundenInDateisystem
        {
            // Setting false overrides a matching key.
            get { return gefundenInDateisystem ?? ProcessSearch?.FunktionKey == "VGS00001"; }
            set { gefundenInDateisystem = value; }
        }
        private bool? gefundenInLexinform;
        public bool GefundenInLexinform
        {
            get { return gefundenInLexinform ?? ProcessSearch?.FunktionKey == "VGS00002"; }
            set { gefundenInLexinform = value; }
        }
        private bool? gefundenInDokument;
        public bool GefundenInDokument
        {
            get { return gefundenInDokument ?? ProcessSearch?.FunktionKey == "VGS00003"; }
            set { gefundenInDokument = value; }
        }
        private bool? gefundenInVorlage;
        public bool GefundenInVorlage
        {
            get { return gefundenInVorlage ?? ProcessSearch?.FunktionKey == "BOP00001"; }
            set { gefundenInVorlage = value; }
        }
        private bool? gefundenInInternet;
        public bool GefundenInInternet
        {
            get { return gefundenInInternet ?? ProcessSearch?.FunktionKey == "VGS00004"; }
            set { gefundenInInternet = value; }
        }
        private bool? gefundenInProgramm;
        public bool GefundenInProgramm
        {
            get
            {
                if (!gefundenInProgramm.HasValue && ProcessSearch?.FunktionKey != null)
                {
                    // Explicit value wins; otherwise a key matches if it is exactly VGS00006 or if
                    // it contains no VGS after its first character and does not start with BOP.
                    // For example, "ABC" matches while "VGS00001" and "BOP00001" do not.
                    Regex regex = new Regex("^VGS00006$|^(?!.*VGS|BOP).*$");
                    return regex.IsMatch(ProcessSearch.FunktionKey);
                }
                // Reached when a value was set or when there is no search or key; with neither set
                // the result is false.
                return gefundenInProgramm ?? false;
            }
            set { gefundenInProgramm = value; }
        }
        private bool? gefundenInProzessverknuepfung;
        public bool GefundenInProzessverknuepfung
        {
            get { return gefundenInProzessverknuepfung ?? ProcessSearch?.FunktionKey == "VGS00008"; }
            set { gefundenInProzessverknuepfung = value; }
        }

        /// <summary>
        /// Merging only ever turns flags on in the target, never off, so merging several sources
        /// yields the union of their hits. A flag the source derives from its key becomes an
        /// explicit true on the target.
        /// </summary>
        public static void Merge(CheckpunktSucheVerknuepfung sucheVerknuepfungTarget,
            CheckpunktSucheVerknuepfung sucheVerknuepfungSource)
        {
            // Writes the backing field directly; the effect matches the setter, which stores the
            // value as given.
            if (sucheVerknuepfungSource.GefundenInDateisystem)
                sucheVerknuepfungTarget.gefundenInDateisystem = true;

            if (sucheVerknuepfungSource.GefundenInLexinform)
                sucheVerknuepfungTarget.GefundenInLexinform = true;

            if (sucheVerknuepfungSource.GefundenInDokument)
                sucheVerknuepfungTarget.GefundenInDokument = true;

            if (sucheVerknuepfungSource.GefundenInVorlage)
                sucheVerknuepfungTarget.GefundenInVorlage = true;

            if (sucheVerknuepfungSource.GefundenInInternet)
                sucheVerknuepfungTarget.GefundenInInternet = true;

            if (sucheVerknuepfungSource.GefundenInProgramm)
                sucheVerknuepfungTarget.GefundenInProgramm = true;

            if (sucheVerknuepfungSource.GefundenInProzessverknuepfung)
                sucheVerknuepfungTarget.GefundenInProzessverknuepfung = true;
        }
    }
}
