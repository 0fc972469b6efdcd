namespace Torderel.VGS.Data
{
    using System.Diagnostics;
    using System.Xml.Serialization;

    using Torderel.VGS.DataContracts.Data;

    /// <summary>
    /// Eintrag im Vorlagenbaum: a folder, or (with a ProcessID) a process template, or a link to a
    /// calling function. Parent/previous/next are kept both as ids and as unique ids.
    /// </summary>
    [XmlType("treeentry")]
    [XmlSerializerAssembly("Torderel.VGS.DataContracts.XmlSerializers")]
    [DebuggerDisplay("{GetType()} {TreeEntryID} - {TreeEntryName}")]
    public class TreeEntry : ITreeEntry
    {
        [XmlElement("id")]
        public int TreeEntryID { get; set; }

        [XmlElement("prozessid")]
        public int? ProcessID { get; set; }

        [XmlElement("prozessuniqueid")]
        public string ProcessUniqueID { get; set; }

        [XmlElement("versionfreigegeben")]
        public int? ProcessVersionReleased { get; set; }

        [XmlElement("versioninarbeit")]
        public int? ProcessVersionInWork { get; set; }

        [XmlElement("name")]
        public string TreeEntryName { get; set; }

        [XmlElement("uniqueid")]
        public string TreeEntryUniqueID { get; set; }

        [XmlElement("parentid")]
        public int? TreeEntryParentID { get; set; }

        [XmlElement("parentuniqueid")]
        public string TreeEntryParentUniqueID { get; set; }

        [XmlElement("vorgaengerid")]
        public int? TreeEntryPrevID { get; set; }

        [XmlElement("vorgaengeruniqueid")]
        public string TreeEntryPrevUniqueID { get; set; }

        [XmlElement("nachfolgerid")]
        public int? TreeEntryNextID { get; set; }

        [XmlElement("nachfolgeruniqueid")]
        public string TreeEntryNextUniqueID { get; set; }

        /// <summary>
        /// An entry without process and without calling function is a folder.
        /// </summary>
        [XmlIgnore]
        public int TreeEntryFolderKZ => ProcessID == null && string.IsNullOrEmpty(ProcessUniqueID) && TreeCallingFunction == null ? 1 : 0;

        [XmlElement("sichtbarkz")]
        public int TreeEntryVisibleKZ { get; set; }

        [XmlElement("hatinstanzen")]
        public int HasInstances { get; set; }

        /// <summary>
        /// The same flag under the name the importer uses.
        /// </summary>
        [XmlIgnore]
        public int TreeEntryHasInstances
        {
            get => HasInstances;
            set => HasInstances = value;
        }

        [XmlElement("action")]
        public string TreeModifyAction { get; set; }

        [XmlIgnore]
        public int TreeEntryCallingFunctionKZ => TreeCallingFunction != null ? 1 : 0;

        /// <summary>
        /// Only the concrete type can be serialized; other ICallingFunction values are stored as null.
        /// </summary>
        [XmlElement("arbeitshilfe")]
        public CallingFunction TreeCallingFunc { get; set; }

        [XmlIgnore]
        public ICallingFunction TreeCallingFunction
        {
            get => TreeCallingFunc;
            set => TreeCallingFunc = value as CallingFunction;
        }

        [XmlElement("maidentifier")]
        public string MitarbeiterIdentifier { get; set; }

        [XmlElement("manr")]
        public int MitarbeiterNummer { get; set; }

        [XmlElement("maname")]
        public string MitarbeiterName { get; set; }

        [XmlElement("lockeditkz")]
        public int TreeLockEditKZ { get; set; }

        [XmlElement("lockshowkz")]
        public int TreeLockShowKZ { get; set; }

        [XmlIgnore]
        public bool HasParent => TreeEntryParentID != null || !string.IsNullOrEmpty(TreeEntryParentUniqueID);

        [XmlIgnore]
        public bool HasSuccessor => TreeEntryNextID != null || !string.IsNullOrEmpty(TreeEntryNextUniqueID);

        [XmlIgnore]
        public bool HasPredecessor => TreeEntryPrevID != null || !string.IsNullOrEmpty(TreeEntryPrevUniqueID);
    }
}
