#region   Using Directives

using System;
using System.Collections.Generic;
using Torderel.Framework.Collections;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.EventModel;


#endregion

namespace Torderel.Framework.DirectStart {
  /// <summary>
  /// Interface for direct start server manager provider.
  /// </summary>
  public interface IDirectStartServerManager {
    #region Call Backs

    /// <summary>
    /// Opportunity for extending the automatic triggering of OnDirectStartStatusChanged events
    /// before basic processing takes place.
    /// </summary>
    event EventHandler<DirectStartStatusCancelEventArgs> OnDirectStartStatusChanging;

    /// <summary>
    /// Opportunity for extending the automatic triggering of OnDirectStartStatusChanged events
    /// after basic processing of the status change has finished.
    /// </summary>
    event EventHandler<DataEventArgs<DirectStartStatus>> OnDirectStartStatusChanged;

    /// <summary>
    /// Gets a dictionary of all direct start handlers.
    /// </summary>
    [NotNull]
    Dictionary<string, IDirectStartHandler> DirectStartHandlers { get;}
    /// <summary>
    /// Gets the classifier definition.
    /// Specifies the types of parts of the classifiers which can be set.
    /// This definition can be set via SetClassifierDefinition().
    /// </summary>
    /// <value>
    /// The dictionary contains all valid part ids and types of a classifier.
    /// </value>
    [NotNull]
    Dictionary<int, Type> ClassifierDefinition { get;}
    #endregion
    #region Methods
    /// <summary>
    /// Adds a new direct start handler.
    /// </summary>
    /// <param name="key">The key.</param>
    /// <param name="handlerType">Type of the handler.</param>
    /// <param name="customParameters">The custom parameters.</param>
    /// <returns>
    /// Reference to the added direct start handler.
    /// </returns>
    /// <exception cref="KeyExistsException">
    /// Is thrown if a direct start handler with the specified key exists already.
    /// </exception>
    /// <exception cref="NukoInvalidParameterException">
    /// Is thrown if DirectStartHandler is empty.
    /// </exception>
    /// <exception cref="UninitializedComponentException">
    /// Is thrown if PIService DavorService could not be instantiated.
    /// </exception>
    /// <exception cref="ServiceNotProvidedException">
    /// Is thrown if custom parameter DirectStartHandler does not provide the required services.
    /// </exception>
    /// <exception cref="VcommonException">
    /// Is thrown (with type Itrasa.Common.ExceptionMessageType.CreatingNonexistantObject) 
    /// if creating direct start handler failed.
    /// </exception>
    [NotNull]
    IDirectStartHandler AddNewDirectStartHandler(string key, string handlerType,
      [NotNull] KeyValuePair<string, string>[] customParameters);

    /// <summary>
    /// Adds a new direct start handler given by its reference.
    /// </summary>
    /// <param name="directStartHandler">The direct start handler.</param>
    /// <returns>
    /// Reference to the added direct start handler.
    /// </returns>
    /// <exception cref="KeyExistsException">
    /// Is thrown if a direct start handler with the same key exists already.
    /// </exception>
    [NotNull]
    IDirectStartHandler AddNewDirectStartHandler([NotNull] IDirectStartHandler directStartHandler);

    /// <summary>
    /// Removes the given direct start handler from internal list.
    /// </summary>
    /// <param name="directStartHandler">The direct start handler.</param>
    /// <exception cref="KeyNotFoundException">
    /// Is thrown if specified direct start handler not exists in the internal list.
    /// </exception>
    /// <exception cref="NullReferenceException">
    /// Is thrown if specified direct start handler is null.
    /// </exception>
    void RemoveDirectStartHandler([NotNull] IDirectStartHandler directStartHandler);

    /// <summary>
    /// Removes the direct start handler specified by its key from internal list.
    /// </summary>
    /// <param name="directStartHandlerKey">The direct start handler key.</param>
    /// <exception cref="KeyNotFoundException">
    /// Is thrown if specified direct start handler not exists in the internal list.
    /// </exception>
    void RemoveDirectStartHandler(string directStartHandlerKey);

    /// <summary>
    /// Tries to retrieve a direct start handler with the given key.
    /// </summary>
    /// <param name="directStartHandlerKey">The direct start handler key.</param>
    /// <returns>
    /// Reference to the required direct start handler.
    /// null if not found
    /// </returns>
    [Pure, CanBeNull]
    IDirectStartHandler GetDirectStartHandler(string directStartHandlerKey);

    /// <summary>
    /// Specifies the types of parts of the classifiers which can be set.
    /// This definition can be obtained via ClassifierDefinition.
    /// </summary>
    /// <param name="classifierParts">The dictionary contains all valid part ids and types of a classifier.</param>
    void SetClassifierDefinition(Dictionary<int, Type> classifierParts);

    #endregion
  }

  /// <summary>
  /// Specifies the status which the DSM should change to.
  /// </summary>
  public enum DirectStartStatus {
    /// <summary>
    /// No status.
    /// </summary>
    None = 0,

    /// <summary>
    /// Signal states that the client status changed to closed.
    /// </summary>
    ClientClosed = 96,

    /// <summary>
    /// Signal states that the server status changed to closed.
    /// </summary>
    ServerClosed = 1,

    /// <summary>
    /// Signal states that the server status changed to minimized.
    /// </summary>
    ServerMinimized = 2,

    /// <summary>
    /// Signal states that the server status changed to finished.
    /// </summary>
    ServerFinished = 100,
    /// <summary>
    /// Signal states that the server status changed to failed.
    /// </summary>
    ServerFailed = 101,

    /// <summary>
    /// Command for changing client status from at least one server is in state ServerMinimized into closing.
    /// </summary>
    CloseServer = 91,

    /// <summary>
    /// Command for changing client status from one server is in state Hidden into not Hidden.
    /// </summary>
    ShowServer = 93,

    /// <summary>
    /// Command for changing client status from at least one server is in state ServerMinimized into Hidden.
    /// </summary>
    HideServer = 94,

    /// <summary>
    /// Command for checking client status whether it is hidden.
    /// </summary>
    IsHidden = 95,
    /// <summary>
    /// Command for executing the specified start routine.
    /// </summary>
    ExecuteStartRoutine = 2000
  }
}
