namespace Torderel.VGS.Data
{
    using System;
    using System.Xml.Serialization;
    using Torderel.VGS.DataContracts;

    /// <summary>
    /// Status of one process point within an instance, including the employee working on it.
    /// </summary>
    [Serializable]
    [XmlType("instanzpunktstatus")]
    public class ActivityState : IActivityState
    {
        /// <summary>
        /// ProzesspunktId
        /// </summary>
        [XmlElement("id")]
        public int ActivityID { get; set; }

        /// <summary>
        /// Status der Instanz des Prozesspunkts zB OPEN
        /// </summary>
        [XmlElement("status")]
        public short ActivityStatus { get; set; }

        /// <summary>
        /// Userid
        /// </summary>
        [XmlElement("minr")]
        public int ActivityUserID { get; set; }

        /// <summary>
        /// ID der Instanz 
        /// </summary>
        [XmlElement("instanzid")]
        public int ActivityInstanceID { get; set; }

        /// <summary>
        /// Id der Instanz, der der Prozesspunkt zugeordnet ist
        /// </summary>
        [XmlElement("uniqueid")]
        public string ActivityUniqueID { get; set; }

        /// <summary>
        /// Userbezeichnung d.h. Username
        /// </summary>
        [XmlElement("miname")]
        public string ActivityUserName { get; set; }

        /// <summary>
        /// Identifier, Useranmeldung
        /// </summary>
        [XmlElement("miidentifier")]
        public string ActivityAccountIdentifier { get; set; }

        /// <summary>
        /// Arbeitsstand des Prozesspunkts (Firmeninterne Info)
        /// </summary>
        [XmlElement("bearbeitungsstand")]
        public WorkingState WorkState { get; set; }

        [XmlIgnore]
        public IWorkingState WorkingState
        {
            get
            {
                return this.WorkState;
            }

            set
            {
                // Values that are not a WorkingState are stored as null.
                this.WorkState = value as WorkingState;
            }
        }

        public object Clone()
        {
            // Copies only the employee and instance fields. Activity ID, status, unique ID and
            // work state stay at their defaults.
            return new ActivityState
                       {
                           ActivityAccountIdentifier = this.ActivityAccountIdentifier,
                           ActivityInstanceID = this.ActivityInstanceID,
                           ActivityUserID = this.ActivityUserID,
                           ActivityUserName = this.ActivityUserName
                       };
        }

        /// <summary>
        /// A user ID of 0 or less is left out of the XML.
        /// </summary>
        public bool ShouldSerializeActivityUserID()
        {
            return this.ActivityUserID > 0;
        }
    }
}
