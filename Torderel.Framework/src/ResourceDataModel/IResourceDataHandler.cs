using System.Collections.ObjectModel;
using Torderel.Framework.Collections;
using Torderel.Framework.Diagnostics;

namespace Torderel.Framework.ResourceDataModel
{
    /// <summary>Central element of the resource services. A DataHandler manages source and target items.</summary>
    public interface IResourceDataHandler : IKeyedObject
    {
        #region Properties

        /// <summary>The manager that owns this IResourceDataHandler</summary>
        IResourceDataManager ResourceDataManager
        {
            // Read-only; it is the manager that owns this handler.
            get;
        }

        /// <summary>Gets the collection of supported data types</summary>
        ReadOnlyCollection<System.Type> SupportedTypes
        {
            // Get<TType> is meant for the types listed here.
            get;
        }

        /// <summary>Specifies what IResourceDataHandler to search for missing resource properties. 
        ///          If specified as null or the fallback handler does not have the required resources, the respective properties will remain empty.
        ///          Set to null to avoid fallbacks.
        ///          (set = Torderel.Framework.CoreLib.44;. For an example, see the workspaces demo.)
        /// </summary>
        string FallbackResourceDataHandlerRef
        {
            // Holds a reference to another handler, not an instance. Null turns off fallback, and
            // properties the fallback cannot supply stay empty.
            get;
            // Only GetUsingFallback reads this; Get ignores it.
            set;
        }
        #endregion
        #region Methods

        /// <summary>Locates specified resource in the source item collection and returns it as object</summary>        
        /// <returns>The requested resource data or null</returns>
        /// <param name="id">ID of the resource</param>
        /// <typeparam name="TType">Type of the result data</typeparam>
        [CanBeNull]
        TType Get<TType>(string id);

        /// <summary>Gets a resource using the fallback handler if specified by the property on this instance</summary>
        /// <returns>The requested resource data or null</returns>
        /// <param name="id">ID of the resource</param>
        /// <typeparam name="TType">Type of the result data</typeparam>
        [CanBeNull]
        TType GetUsingFallback<TType>(string id);

        /// <summary>Clears the cache that is used for optimization in data transfer processes.</summary>
        void ClearCache();
    }
    #endregion
}
