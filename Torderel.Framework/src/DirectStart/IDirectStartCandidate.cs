#region   Using Directives

using System;
using System.Collections.Generic;
using Torderel.Framework.Collections;


#endregion

namespace Torderel.Framework.DirectStart {
  /// <summary>
  /// This interface descripes a direct start candidate (DSC).
  /// </summary>
  public interface IDirectStartCandidate : IKeyedObject {
    #region  Properties
    /// <summary>
    /// Gets the parameters.
    /// </summary>
    /// <value>The parameters.</value>
    IDictionary<string, object> Parameters { get; }
    /// <summary>
    /// Gets the type of the candidate.
    /// </summary>
    /// <value>The type of the candidate.</value>
    string CandidateType { get; }
    /// <summary>
    /// Gets the classifier.
    /// </summary>
    /// <value>The classifier.</value>
    DirectStartClassifier Classifier { get; }
    /// <summary>
    /// Gets the start parameters.
    /// </summary>
    /// <value>The start parameters.</value>
    Dictionary<int, string> StartParameters { get; }
    /// <summary>
    /// Gets a value indicating whether this instance is running.
    /// </summary>
    /// <value>
    /// <c>true</c> if this instance is running; otherwise, <c>false</c>.
    /// </value>
    bool IsRunning { get; }
    /// <summary>
    /// Gets or sets the information about the application.
    /// </summary>
    /// <value>The information about the application.</value>
    ClientInfo ApplicationInfo { get; set; }
    #endregion
    #region Methods
    /// <summary>
    /// Starts the candidate.
    /// </summary>
    /// <param name="classifier">The classifier.</param>
    /// <exception cref="UninitializedComponentException">
    /// Is thrown because of uninitialized classifier.
    /// This exception could be thrown in case an xml/ini backend is used to determine the project inventory and the system is misconfigured.
    /// </exception>
    /// <exception cref="VcommonException">
    /// Is thrown if an error occures.
    /// </exception>
    void StartCandidate(DirectStartClassifier classifier);
    /// <summary>
    /// Starts the candidate.
    /// </summary>
    /// <param name="classifier">The classifier.</param>
    /// <param name="startParameters">The start parameters.</param>
    /// <exception cref="ArgumentNullException">
    /// Is thrown if classifier is null.
    /// </exception>
    /// <exception cref="ArgumentNullException">
    /// Is thrown if startParameters is null.
    /// </exception>
    /// <exception cref="InvalidNumberOfArgumentsException">
    /// Is thrown if a invalid number of classifier is submitted.
    /// </exception>
    /// <exception cref="KeyNotFoundException">
    /// Is thrown if a unknown classifier parameter is used.
    /// </exception>
    void StartCandidate(DirectStartClassifier classifier, Dictionary<int, string> startParameters);
    /// <summary>
    /// Controls the candidate.
    /// </summary>
    /// <param name="controlOption">The control option.</param>
    /// <returns>
    /// Specifies, if the command was successfully executed.
    /// </returns>
    bool ControlCandidate(DirectStartStatus controlOption);
    #endregion
  }
}
