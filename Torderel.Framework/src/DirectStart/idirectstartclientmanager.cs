#region   Using Directives

using System;
using System.Collections.Generic;
using Torderel.Framework.Collections;
using Torderel.Framework.Diagnostics;


#endregion

namespace Torderel.Framework.DirectStart {
  /// <summary>
  /// Interface for direct start client manager provider.
  /// </summary>
  public interface IDirectStartClientManager {
    #region Methods

    /// <summary>
    /// Gets a dictionary of all direct start candidates.
    /// </summary>
    [NotNull]
    Dictionary<string, IDirectStartCandidate> DirectStartCandidates { get;}
    /// <summary>
    /// Calls the StartCandidate method of the specified direct start candidate
    /// </summary>
    /// <param name="directStartCandidateKey">The key.</param>
    /// <param name="classifier">The classifier.</param>
    void StartDirectStartCandidate(string directStartCandidateKey, DirectStartClassifier classifier);

    /// <summary>
    /// Calls the StartCandidate method of the specified direct start candidate
    /// </summary>
    /// <param name="directStartCandidateKey">The key.</param>
    /// <param name="classifier">The classifier.</param>
    /// <param name="startParameters">The start parameters.</param>
    void StartDirectStartCandidate(string directStartCandidateKey, DirectStartClassifier classifier,
      Dictionary<int, string> startParameters);

    /// <summary>
    /// Calls the ControlCandidate method of the specified direct start candidate 
    /// </summary>
    /// <param name="directStartCandidateKey">The key.</param>
    /// <param name="controlOption">The control option.</param>
    /// <returns>true in all cases, except for the IsHidden control command</returns>
    bool ControlDirectStartCandidate(string directStartCandidateKey, DirectStartStatus controlOption);

    /// <summary>
    /// Adds a new direct start candidate.
    /// </summary>
    /// <param name="key">The key.</param>
    /// <param name="candidateType">Type of the candidate.</param>
    /// <param name="customParameters">The custom parameters.</param>
    /// <returns>
    /// reference to the added direct start candidate
    /// </returns>
    /// <exception cref="KeyExistsException">
    /// Is thrown if a direct start candidate with the specified key exists already.
    /// </exception>
    /// <exception cref="UninitializedComponentException">
    /// Is thrown if davor PI service is not available.
    /// </exception>
    /// <exception cref="ServiceNotProvidedException">
    /// Is thrown if dsc PI service is not available.
    /// </exception>
    /// <exception cref="VcommonException">
    /// Is thrown (with type Itrasa.Common.ExceptionMessageType.CreatingNonexistantObject) 
    /// if creating direct start candidate failed.
    /// </exception>
    [NotNull]
    IDirectStartCandidate AddNewDirectStartCandidate(string key, string candidateType,
      [NotNull] KeyValuePair<string, string>[] customParameters);

    /// <summary>
    /// Adds a new direct start candidate given by its reference.
    /// </summary>
    /// <param name="directStartCandidate">The direct start candidate.</param>
    /// <returns>
    /// reference to the added direct start candidate
    /// </returns>
    /// <exception cref="KeyExistsException">
    /// Is thrown if a direct start candidate with the same key exists already.
    /// </exception>
    [ContractAnnotation("directStartCandidate:null => halt"), NotNull]
    IDirectStartCandidate AddNewDirectStartCandidate([NotNull] IDirectStartCandidate directStartCandidate);

    /// <summary>
    /// Removes the given direct start candidate from internal list.
    /// </summary>
    /// <param name="directStartCandidate">The direct start candidate.</param>
    /// <exception cref="KeyNotFoundException">
    /// Is thrown if specified direct start candidate not exists in the internal list.
    /// </exception>
    /// <exception cref="NullReferenceException">
    /// Is thrown if specified direct start candidate is null.
    /// </exception>
    void RemoveDirectStartCandidate(IDirectStartCandidate directStartCandidate);

    /// <summary>
    /// Removes the direct start candidate specified by its key from internal list.
    /// </summary>
    /// <param name="directStartCandidateKey">The direct start candidate key.</param>
    /// <exception cref="KeyNotFoundException">
    /// Is thrown if specified direct start candidate not exists in the internal list.
    /// </exception>
    void RemoveDirectStartCandidate(string directStartCandidateKey);

    /// <summary>
    /// Tries to retrieve a direct start candidate with the given key.
    /// </summary>
    /// <param name="directStartCandidateKey">The direct start candidate key.</param>
    /// <returns>
    /// Reference to the required direct start candidate.
    /// null if not found
    /// </returns>
    [Pure, CanBeNull]
    IDirectStartCandidate GetDirectStartCandidate(string directStartCandidateKey);
    #endregion
  }
}
