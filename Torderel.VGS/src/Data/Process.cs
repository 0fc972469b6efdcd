/*
 * XML data contract of an editable process template. Its process points live in
 * ActivitiesSerializable, the single store behind ActivitiesBase and the obsolete Activities.
 * Insert, Remove and RecalcActivities each build a new DataChangeController over that list; it
 * reports changes back through CallCollectionChanged, which raises CollectionChanged. Unlike
 * Instance, Remove collects every removed point in RemovedActivities, which is not serialized and
 * so lives only as long as this object. IsLocked is true when either of two serialized lock flags
 * is set.
 */
namespace Torderel.VGS.Data
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Xml.Serialization;

    using Torderel.VGS.DataContracts;
    using Torderel.VGS.DataContracts.Data;

    /// <summary>
    /// Prozess (editable process template) with its ordered process points, as exchanged in XML.
    /// Numbering and neighbour links of the points are kept by the DataChangeController.
    /// </summary>
    [XmlType("prozess")]
    [XmlSerializerAssembly("Torderel.VGS.DataContracts.XmlSerializers")]
    [DebuggerDisplay("{GetType()} {ProcessID} - {ProcessName}")]
    public class Process : IProcess
    {
        public Process()
        {
            // Both lists exist after default construction, which is also the path XmlSerializer
            // takes before it fills the properties.
            ActivitiesSerializable = new SerializableActivityBaseCollection();
            RemovedActivities = new List<IActivityBase>();
        }

        /// <summary>
        /// A process holding the given process points in their order.
        /// </summary>
        public Process(IEnumerable<IActivityBase> activities) : this()
        {
            // The given order is kept as the order of the process points.
            foreach (var activity in activities)
            {
                ActivitiesSerializable.Add(activity);
            }
        }

        [XmlElement("id")]
        public int ProcessID { get; set; }

        [XmlElement("uniqueid")]
        public string UniqueID { get; set; }

        [XmlElement("version")]
        public int Version { get; set; }

        [XmlElement("status")]
        public int Status { get; set; }

        [XmlElement("name")]
        public string ProcessName { get; set; }

        [XmlElement("kommentar")]
        public string Kommentar { get; set; }

        [XmlElement("anlagedatum")]
        public DateTime AnlageDatum { get; set; }

        [XmlElement("anlagemaidentifier")]
        public string AnlageMitarbeiterIdentifier { get; set; }

        [XmlElement("anlagemanr")]
        public int AnlageMitarbeiterNummer { get; set; }

        [XmlElement("anlagemaname")]
        public string AnlageMitarbeiterName { get; set; }

        [XmlElement("aenderungsdatum")]
        public DateTime AenderungDatum { get; set; }

        [XmlElement("aenderungmaidentifier")]
        public string AenderungMitarbeiterIdentifier { get; set; }

        [XmlElement("aenderungmanr")]
        public int AenderungMitarbeiterNummer { get; set; }

        [XmlElement("aenderungmaname")]
        public string AenderungMitarbeiterName { get; set; }

        /// <summary>
        /// Derived and not written to XML: true when the process is locked for editing or in the
        /// database.
        /// </summary>
        [XmlIgnore]
        public bool IsLocked => IsLockedEditing || IsLockedDatabase;

        [XmlElement("lockediting")]
        public bool IsLockedEditing { get; set; }

        [XmlElement("lockdatabase")]
        public bool IsLockedDatabase { get; set; }

        [XmlElement("prozesspunkte")]
        public SerializableActivityBaseCollection ActivitiesSerializable { get; set; }

        /// <summary>
        /// A copy: changes made to the returned ArrayList do not reach the process.
        /// </summary>
        [XmlIgnore]
        [Obsolete("Replace with type-safe property ActivitiesBase")]
        public ArrayList Activities => new ArrayList(ActivitiesSerializable);

        /// <summary>
        /// Returns the live store itself, so edits made through it skip DataChangeController and
        /// CollectionChanged.
        /// </summary>
        [XmlIgnore]
        public IList<IActivityBase> ActivitiesBase => ActivitiesSerializable;

        /// <summary>
        /// Grows with every Remove, and nothing in this class clears it, so it gathers every
        /// removal made on this object.
        /// </summary>
        [XmlIgnore]
        public IList<IActivityBase> RemovedActivities { get; }

        public event EventHandler<CollectionChangedEventArgs> CollectionChanged;

        /// <summary>
        /// Removes the activity with its subtree; the removed ones are kept in RemovedActivities.
        /// </summary>
        public IList<IActivityBase> Remove(IActivityBase activity)
        {
            // A null result is turned into an empty list, so the loop below and the callers can
            // always iterate.
            var removed = ChangeController.Remove(activity) ?? new List<IActivityBase>();
            foreach (var item in removed)
            {
                // Appended in the order the controller returned them, after any points removed
                // earlier.
                RemovedActivities.Add(item);
            }

            return removed;
        }

        public bool Insert(IActivityBase insertAfter, IActivityBase insert)
        {
            // Returns whatever the controller reports, so the outcome for a reference point that
            // is not found depends on DataChangeController.
            return ChangeController.Insert(insertAfter, insert);
        }

        public IList<IActivityBase> RecalcActivities()
        {
            return ChangeController.RecalcActivities();
        }

        /// <summary>
        /// Called by the DataChangeController (found by reflection) for each change.
        /// </summary>
        public void CallCollectionChanged(CollectionChangedEventArgs eventArgs)
        {
            CollectionChanged?.Invoke(this, eventArgs);
        }

        public bool ShouldSerializeActivitiesSerializable()
        {
            // XmlSerializer calls this to decide whether to write prozesspunkte; a null or empty
            // store makes the comparison false, so the element is left out.
            return ActivitiesSerializable?.Count > 0;
        }

        /// <summary>
        /// A new controller on every access, bound to this process and its store.
        /// </summary>
        private DataChangeController<IActivityBase> ChangeController => new DataChangeController<IActivityBase>(this, ActivitiesSerializable);
    }
}
