using System;
using System.Collections;
using System.Collections.Generic;

namespace Torderel.VGS.Data
{
    /// <summary>
    /// A running checklist for one client, built from a process template.
    /// </summary>
    public interface IInstance
    {
        short Bearbeitungsstand { get; set; }
        int InstanceID { get; set; }
        int Version { get; set; }
        /// <summary>
        /// Nullable, so an absent update version differs from zero.
        /// </summary>
        int? UpdateVersion { get; set; }
        string UniqueID { get; set; }
        string VorlagenUniqueID { get; set; }
        string InstanceName { get; set; }
        bool IsLocked { get; set; }
        bool IsAngepasstInstance { get; set; }
        bool IsAngepasstProcess { get; set; }
        DateTime VorlagenAenderungDatum { get; set; }

        IList<IActivityInstance> ActivitiesInstance { get; }
        IList<IActivityBase> ActivitiesBase { get; }
        IList<IActivityBase> RemovedActivities { get; }
        /// <summary>
        /// Returns a list, so removing one activity may hand back several removed entries.
        /// </summary>
        IList<IActivityBase> Remove(IActivityBase activity);
        IList<IActivityBase> RecalcActivities();
        bool Insert(IActivityBase insertAfter, IActivityBase insert);
        /// <summary>
        /// The bool tells whether the modification was applied.
        /// </summary>
        bool Modify(IList<IActivityBase> activityList);
        event EventHandler<CollectionChangedEventArgs> CollectionChanged;

        [Obsolete("Replace with type-safe property ActivitiesBase or ActivitiesInstance")]
        ArrayList Activities { get; }

        /// <summary>
        /// These three counts are read-only totals over the instance's activities.
        /// </summary>
        int ProgressCount { get; }
        int ProgressCheckedCount { get; }
        int ProgressNotRelevantCount { get; }
    }
}
