namespace Torderel.ConfigDB
{
    /// <summary>
    /// Replacement parts for the seams of the business logic and the data storage (type
    /// catalogs): returns an instance for the requested seam type, or null to keep the built-in one.
    /// </summary>
    internal interface IInjectedDefinitions
    {
        T GetDefinition<T>();
    }
}
