namespace Torderel.ConfigDB.ExternalFunctions.NetApi32Wrapper.Factories
{
    #region Using Directives

    using ExternalHighLevel.BusinessObjects;
    using Interfaces;

    #endregion

    /// <summary>
    ///     Hersteller für <see cref="AceContainer" />
    /// </summary>
    internal class AceContainerFactory
    {
        #region Methodes

        /// <summary>
        ///     Erhalte eine neue AceContainer-Instanz.
        /// </summary>
        /// <returns>neue AceContainer-Instanz.</returns>
        public static IAceContainer GetContainer()
        {
            // Each call returns a new container, so callers never share their entries.
            return new AceContainer();
        }

        /// <summary>
        ///     Hole eine neue Instanz eines Acecontainers für eine Null-DACL.
        /// </summary>
        /// <returns>Neue <see cref="NullDaclContainer" /> -Instanz.</returns>
        public static IAceContainer GetNullDaclContainer()
        {
            // A null DACL is distinct from an empty one. Each has its own container type.
            return new NullDaclContainer();
        }

        /// <summary>
        ///     Hole eine neue Instanz eines Acecontainers für eine leere DACL.
        /// </summary>
        /// <returns>Neue <see cref="EmptyDaclContainer" /> -Instanz.</returns>
        public static IAceContainer GetEmptyDaclContainer()
        {
            // A new instance is returned on each call.
            return new EmptyDaclContainer();
        }

        #endregion Methodes
    }
}
