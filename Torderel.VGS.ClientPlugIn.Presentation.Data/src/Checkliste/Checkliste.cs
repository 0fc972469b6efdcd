using System.Collections;
using System.Collections.Generic;
using Torderel.VGS.ClientPlugIn.Presentation.Interface;
using Torderel.VGS.Data;

namespace Torderel.VGS.ClientPlugIn.Presentation.Data
{
    /// <summary>
    /// A checklist as the presentation shows and prints it: a process (template) or, when an
    /// instance is set, a checklist instance; enumerating it yields one Checkpunkt per activity.
    /// </summary>
    public class Checkliste : IEnumerable<Checkpunkt>
    {
        private List<Checkpunkt> checkpunkte;

        public IProcess Process { get; set; }

        public IInstance Instance { get; set; }

        public IWpfController WpfController { get; set; }

        /// <summary>True for a checklist instance, false for a process template.</summary>
        public bool IsInstanz => Instance != null;

        /// <summary>The reference term (name) of the instance.</summary>
        public string Ordnungsbegriff => Instance?.InstanceName;

        public string Name => Process?.ProcessName;

        private IList<IActivityBase> Activities => Instance != null ? Instance.ActivitiesBase : Process?.ActivitiesBase;

        /// <summary>
        /// Builds the points once: the header activity of an instance with a client specific
        /// remark is followed by a point for that remark.
        /// </summary>
        private List<Checkpunkt> Checkpunkte
        {
            get
            {
                if (checkpunkte == null)
                {
                    checkpunkte = new List<Checkpunkt>();
                    foreach (IActivityBase activity in Activities ?? new List<IActivityBase>())
                    {
                        var checkpunkt = new Checkpunkt(this, activity);
                        checkpunkte.Add(checkpunkt);
                        var instanz = activity as IActivityInstance;
                        if (checkpunkt.IsKopfpunkt && instanz != null && !string.IsNullOrEmpty(instanz.ActivityMandantBesonderheit))
                            checkpunkte.Add(new CheckpunktMandantenbesonderheit(this, activity));
                    }
                }

                return checkpunkte;
            }
        }

        public IEnumerator<Checkpunkt> GetEnumerator() => Checkpunkte.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
