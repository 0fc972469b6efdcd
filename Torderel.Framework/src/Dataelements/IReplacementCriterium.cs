namespace Torderel.Framework.Dataelements
{
    /// <summary>
    ///Represents the criterium a replacement belongs to.
    /// </summary>
    public interface IReplacementCriterium
    {
        /// <summary>
        /// Gets the criterium's IReplacement.ReplacementType.
        /// </summary>
        ReplacementTypes ReplacementType
        {
            // Read-only. A criterium is identified by this type together with both internal names.
            get;
        }

        /// <summary>
        /// Gets the criterium's InternalCriteriaGroupName.
        /// </summary>
        string InternalCriteriaGroupName
        {
            get;
        }

        /// <summary>
        /// Gets the criterium's InternalCriteriumName.
        /// </summary>
        string InternalCriteriumName
        {
            get;
        }
    }
}
