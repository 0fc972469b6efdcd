namespace Torderel.Framework.Integration
{
    /// <summary>
    /// The kind of integration context a change or activation belongs to.
    /// </summary>
    public enum IntegrationContextType
    {
        None = 0,
        Application,
        EntitySheet,
        DataObject,
    }
}
