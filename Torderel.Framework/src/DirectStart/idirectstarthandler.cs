#region   Using Directives

using System.Collections.Generic;
using Torderel.Framework.Collections;


#endregion

namespace Torderel.Framework.DirectStart {
  /// <summary>
  /// This interface describes a direct start handler able to (de)activate the direct start service.
  /// </summary>
  public interface IDirectStartHandler : IKeyedObject {
    #region Properties

    /// <summary>
    /// Gets the parameters.
    /// </summary>
    /// <value>The parameters.</value>
    IDictionary<string, object> Parameters { get;}


    /// <summary>
    /// Gets the type of the handler.
    /// </summary>
    /// <value>The type of the handler.</value>
    string HandlerType { get;}


    /// <summary>
    /// Gets a value indicating whether this  is active.
    /// </summary>
    /// <value><c>true</c> if active; otherwise, <c>false</c>.</value>
    bool IsActive { get;}


    /// <summary>
    /// Gets a value indicating whether this instance is a server running 
    /// that was not started by this direct start client.
    /// </summary>
    /// <value>
    /// <c>true</c> if the server instance was externally started; otherwise, <c>false</c>.
    /// </value>
    bool StartedExternally { get; }
    #endregion
    #region Methods
    /// <summary>
    /// Activates the server.
    /// </summary>
    void Activate();

    /// <summary>
    /// Deactivates the server.
    /// </summary>
    void Deactivate();
    #endregion
  }
}
