#region   Using Directives

using System;
using System.Collections.ObjectModel;
using Torderel.Framework.ConfigurationModel;
using Torderel.Framework.Diagnostics;


#endregion

namespace Torderel.Framework.Environment {
  /// <summary>
  /// Provides access to the installed components and the environment.
  /// </summary>
  public interface IEnvironmentManager {
    #region Properties

    /// <summary>
    /// Gets the component of the current application.
    /// </summary>
    [NotNull]
    IComponent CurrentApplicationComponent { get; }

    /// <summary>
    /// Gets the underlying platform object.
    /// </summary>
    object PlatformObject { get; }
    #endregion

    #region Methods

    /// <summary>
    /// Gets the value of an environment variable.
    /// </summary>
    /// <param name="variableName">Name of the variable.</param>
    /// <param name="variableParameters">The variable parameters.</param>
    /// <returns>The value of the variable.</returns>
    string GetEnvironmentVariable(string variableName, params string[] variableParameters);

    /// <summary>
    /// Gets the component with the given id.
    /// </summary>
    /// <param name="componentId">The component id.</param>
    /// <returns>The component.</returns>
    [Pure, NotNull]
    IComponent GetComponent(string componentId);

    /// <summary>
    /// Gets the component of the given configuration context.
    /// </summary>
    /// <param name="compContext">The configuration context.</param>
    /// <returns>The component.</returns>
    [NotNull, ContractAnnotation("compContext:null => halt")]
    IComponent GetComponent([NotNull] IConfigurationContext compContext);

    /// <summary>
    /// Gets all components.
    /// </summary>
    [NotNull]
    ReadOnlyCollection<IComponent> AllComponents { get; }

    /// <summary>
    /// Finds all components matching the given predicate.
    /// </summary>
    /// <param name="predicate">The predicate.</param>
    /// <returns>The matching components.</returns>
    [Pure, NotNull, ContractAnnotation("predicate:null => halt")]
    ReadOnlyCollection<IComponent> FindAllComponents([NotNull] Predicate<IComponent> predicate);

    /// <summary>
    /// Gets the terminal server information.
    /// </summary>
    /// <returns>The terminal server information.</returns>
    [Pure, NotNull]
    ITerminalServerInfo GetTerminalServerInfo();
    #endregion
  }
}
