using System.Collections.ObjectModel;
using Torderel.Framework.Collections;
using Torderel.Framework.Diagnostics;

namespace Torderel.Framework.ResourceDataModel
{
  /// <summary>
  /// Provides a contract for a resource data handler that 
  /// 1) is keyed by its underlying <see cref="ResourceDataHandlerKey"/> and <see cref="ResourceHandlerKeys"/> 
  /// which identify all other resource data handlers this handler contains 
  /// and is 2) a composite of different resource data handlers whereby different implementations 
  /// exist that manage them. 
  /// This type of composite is a typical single inheritance hierarchy 
  /// and provides for flexibility in defining what composite resource data handlers are registered in the current thread's context.
  /// </summary>
  public interface ISequentialResourceDataHandler : IResourceDataHandler, IKeyedObject
  {
    /// <summary>
    /// Gets a read-only list of the keys of the resource handlers this resource handler contains.
    /// </summary>
    /// <returns>
    /// A read-only list of the keys of the resource handlers this resource handler contains.
    /// <para>Return values of the method:
    /// </para>
    /// <para>Returns:
    /// A read-only list of the keys of the resource handlers this resource handler contains.</para>
    /// </returns>
    /// <value>
    /// A read-only list of the keys of the resource handlers this resource handler contains.
    /// </value>
    [NotNull]
    ReadOnlyCollection<string> ResourceHandlerKeys { get; }

    /// <summary>
    /// Clears the cache of the underlying resource data handlers.
    /// </summary>
    /// <param name="id">The id of the resource to remove.</param>
    /// <param name="recursive">if set to <c>true</c> clears the cache on all nested resource handlers.</param>
    void ClearCache(string id, bool recursive);
  }
}
