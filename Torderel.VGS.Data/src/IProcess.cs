using System;
using System.Collections;
using System.Collections.Generic;

namespace Torderel.VGS.Data
{
    /// <summary>
    /// An editable process template holding ordered activities.
    /// </summary>
    public interface IProcess
    {
        int ProcessID { get; set; }
        string UniqueID { get; set; }
        int Version { get; set; }
        int Status { get; set; }
        string ProcessName { get; set; }
        string Kommentar { get; set; }
        DateTime AnlageDatum { get; set; }
        string AnlageMitarbeiterIdentifier { get; set; }
        int AnlageMitarbeiterNummer { get; set; }
        string AnlageMitarbeiterName { get; set; }
        DateTime AenderungDatum { get; set; }
        string AenderungMitarbeiterIdentifier { get; set; }
        int AenderungMitarbeiterNummer { get; set; }
        string AenderungMitarbeiterName { get; set; }
        /// <summary>
        /// Read-only; presumably combined from the two lock flags below, which both have setters.
        /// </summary>
        bool IsLocked { get; }
        bool IsLockedEditing { get; set; }
        bool IsLockedDatabase { get; set; }

        [Obsolete("Replace with type-safe property ActivitiesBase")]
        ArrayList Activities { get; }

        IList<IActivityBase> ActivitiesBase { get; }
        /// <summary>
        /// Removed activities are kept here so a save can delete them.
        /// </summary>
        IList<IActivityBase> RemovedActivities { get; }
        IList<IActivityBase> Remove(IActivityBase activity);
        bool Insert(IActivityBase insertAfter, IActivityBase insert);
        /// <summary>
        /// Returns the activities that the recalculation removed.
        /// </summary>
        IList<IActivityBase> RecalcActivities();
        event EventHandler<CollectionChangedEventArgs> CollectionChanged;
    }
}
