namespace Torderel.Framework.Dataelements
{
    /// <summary>
    ///Represents a replacement for another dataelement.
    /// </summary>
    public interface IReplacement : ICopyable
    {
        /// <summary>
        /// Gets or sets the IReplacement.ReplacementType.
        /// </summary>
        ReplacementTypes ReplacementType
        {
            get;
            // Together with the group and criterium names, this selects when the replacement
            // applies.
            set;
        }

        /// <summary>
        /// Gets or sets the IReplacement.InternalCriteriaGroupName.
        /// </summary>
        string InternalCriteriaGroupName
        {
            get;
            // Compared case-sensitively, like the criteria group names in IProjectInventory.
            set;
        }

        /// <summary>
        /// Gets or sets the IReplacement.InternalCriteriumName.
        /// </summary>
        string InternalCriteriumName
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the IReplacement.ReferencedProjectDeid.
        /// </summary>
        int ReferencedProjectDeid
        {
            get;
            // Not nullable, so every replacement refers to some project deid, and 0 is an ordinary
            // value here.
            set;
        }

        /// <summary>
        /// Gets or sets the IReplacement.Description.
        /// </summary>
        string Description
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the IReplacement.Dataelement.
        /// </summary>
        IDataelement Dataelement
        {
            get;
            // This is the dataelement the replacement belongs to. Keep it consistent with
            // ReferencedProjectDeid.
            set;
        }
    }
}
