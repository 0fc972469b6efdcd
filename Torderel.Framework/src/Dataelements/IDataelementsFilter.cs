namespace Torderel.Framework.Dataelements
{
    /// <summary>
    /// Defines a filter that will be used when loading project inventories. Only the DE-ID of each dataelement is
    /// specified, because the shortname may be translated in the real project and therefore may change in other languages.
    /// </summary>
    public interface IDataelementsFilter
    {
        /// <summary>
        /// Indicates wether a data element is to be excluded when a project inventory is loaded.
        /// </summary>
        /// <param name="projectDeid">Specifies a dataelement's project DE-ID.</param>
        /// <returns>True if the dataelement is to excluded in the loaded project inventory, otherwise false.</returns>
        bool ExcludeDataelement(int projectDeid);
    }
}
