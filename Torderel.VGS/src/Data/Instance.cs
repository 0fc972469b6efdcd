/*
 * XML data contract of a checklist instance. Its instance points live in ActivitiesSerializable,
 * the single store behind ActivitiesBase, ActivitiesInstance and the obsolete Activities. Remove,
 * Insert, Modify and RecalcActivities each build a new DataChangeController over that same list;
 * it reports every change back through CallCollectionChanged, which raises CollectionChanged. The
 * progress counts are worked out again on every read from the points whose ActivityCheckKZ is 1.
 * Unlike Process, Remove does not add to RemovedActivities.
 */
namespace Torderel.VGS.Data
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Linq;
    using System.Xml.Serialization;

    using Torderel.VGS.Core;
    using Torderel.VGS.DataContracts;
    using Torderel.VGS.DataContracts.Data;

    /// <summary>
    /// Instanz: the running checklist of one client, built from a process template, with its
    /// instance points, as exchanged in XML.
    /// </summary>
    [XmlType("instanz")]
    [XmlSerializerAssembly("Torderel.VGS.DataContracts.XmlSerializers")]
    [DebuggerDisplay("{GetType()} {InstanceID} - {InstanceName}")]
    public class Instance : IInstance
    {
        public Instance()
        {
            // Both lists exist after default construction, which is also the path XmlSerializer
            // takes before it fills the properties.
            ActivitiesSerializable = new SerializableActivityInstanceCollection();
            RemovedActivities = new List<IActivityBase>();
        }

        /// <summary>
        /// An instance holding only the given activities (e.g. the changed ones to save).
        /// </summary>
        public Instance(IEnumerable<IActivityInstance> activities) : this()
        {
            // Points are added in the order given, and that order is the order of the saved
            // points.
            foreach (var activity in activities)
            {
                ActivitiesSerializable.Add(activity);
            }
        }

        [XmlElement("bearbeitungsstand")]
        public short Bearbeitungsstand { get; set; }

        [XmlElement("id")]
        public int InstanceID { get; set; }

        [XmlElement("version")]
        public int Version { get; set; }

        [XmlElement("updateversion")]
        public int? UpdateVersion { get; set; }

        [XmlElement("uniqueid")]
        public string UniqueID { get; set; }

        [XmlElement("vluniqueid")]
        public string VorlagenUniqueID { get; set; }

        [XmlElement("name")]
        public string InstanceName { get; set; }

        [XmlElement("locked")]
        public bool IsLocked { get; set; }

        [XmlElement("angepasstinstanz")]
        public bool IsAngepasstInstance { get; set; }

        [XmlElement("angepasstprozess")]
        public bool IsAngepasstProcess { get; set; }

        [XmlElement("vlaenderungsdatum")]
        public DateTime VorlagenAenderungDatum { get; set; }

        [XmlElement("instanzpunkte")]
        public SerializableActivityInstanceCollection ActivitiesSerializable { get; set; }

        /// <summary>
        /// Same order as ActivitiesBase (the DataChangeController relies on equal indexes).
        /// </summary>
        [XmlIgnore]
        public IList<IActivityInstance> ActivitiesInstance => ActivitiesSerializable.OfType<IActivityInstance>().ToList();

        /// <summary>
        /// Returns the live store itself, so edits made through it change the instance without
        /// passing through DataChangeController or raising CollectionChanged.
        /// </summary>
        [XmlIgnore]
        public IList<IActivityBase> ActivitiesBase => ActivitiesSerializable;

        /// <summary>
        /// Not serialized, and nothing in this class adds to it.
        /// </summary>
        [XmlIgnore]
        public IList<IActivityBase> RemovedActivities { get; }

        public event EventHandler<CollectionChangedEventArgs> CollectionChanged;

        /// <summary>
        /// A copy: changes made to the returned ArrayList do not reach the instance.
        /// </summary>
        [XmlIgnore]
        [Obsolete("Replace with type-safe property ActivitiesBase or ActivitiesInstance")]
        public ArrayList Activities => new ArrayList(ActivitiesSerializable);

        /// <summary>
        /// Number of points to be checked (ActivityCheckKZ = 1).
        /// </summary>
        [XmlIgnore]
        public int ProgressCount => ToCheck.Count();

        /// <summary>
        /// Counts the three ERLEDIGT states. For example, 5 points with KZ 1, of which two are
        /// ERLEDIGT_JA and one is ENTFAELLT, give ProgressCount 5, ProgressCheckedCount 2 and
        /// ProgressNotRelevantCount 1.
        /// </summary>
        [XmlIgnore]
        public int ProgressCheckedCount => ToCheck.Count(a => a.ActivityStatus == (short)VGSCheckState.CHECK_ERLEDIGT
                                                            || a.ActivityStatus == (short)VGSCheckState.CHECK_ERLEDIGT_JA
                                                            || a.ActivityStatus == (short)VGSCheckState.CHECK_ERLEDIGT_NEIN);

        /// <summary>
        /// Both ENTFAELLT states count as not relevant; a point in neither group is still open.
        /// </summary>
        [XmlIgnore]
        public int ProgressNotRelevantCount => ToCheck.Count(a => a.ActivityStatus == (short)VGSCheckState.CHECK_ENTFAELLT
                                                                || a.ActivityStatus == (short)VGSCheckState.CHECK_ENTFAELLT_FOLGE);

        /// <summary>
        /// Removes the activity with its subtree. Unlike a process, the instance leaves
        /// RemovedActivities to the caller (the synchronisation records what it removes).
        /// </summary>
        public IList<IActivityBase> Remove(IActivityBase activity)
        {
            // A null result is turned into an empty list, so callers can always iterate over the
            // result.
            return ChangeController.Remove(activity) ?? new List<IActivityBase>();
        }

        public IList<IActivityBase> RecalcActivities()
        {
            // The controller is built fresh for this call; between calls it keeps no state other
            // than the shared list.
            return ChangeController.RecalcActivities();
        }

        public bool Insert(IActivityBase insertAfter, IActivityBase insert)
        {
            return ChangeController.Insert(insertAfter, insert);
        }

        public bool Modify(IList<IActivityBase> activityList)
        {
            return ChangeController.Modify(activityList);
        }

        /// <summary>
        /// Called by the DataChangeController (found by reflection) for each change.
        /// </summary>
        public void CallCollectionChanged(CollectionChangedEventArgs eventArgs)
        {
            CollectionChanged?.Invoke(this, eventArgs);
        }

        /// <summary>
        /// XmlSerializer calls this to decide whether to write instanzpunkte; a null or empty store
        /// makes the comparison false, so the element is left out.
        /// </summary>
        public bool ShouldSerializeActivitiesSerializable()
        {
            return ActivitiesSerializable?.Count > 0;
        }

        /// <summary>
        /// Each read builds a new ActivitiesInstance list and filters it, so every progress
        /// property walks all points again.
        /// </summary>
        private IEnumerable<IActivityInstance> ToCheck => ActivitiesInstance.Where(a => a.ActivityCheckKZ == 1);

        /// <summary>
        /// A new controller on every access, bound to this instance and its store.
        /// </summary>
        private DataChangeController<IActivityBase> ChangeController => new DataChangeController<IActivityBase>(this, ActivitiesSerializable);
    }
}
