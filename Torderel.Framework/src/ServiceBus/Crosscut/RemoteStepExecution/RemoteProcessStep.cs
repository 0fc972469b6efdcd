/*
 * Runs a process step by delegating to a BusinessSubject that is created on demand from a type
 * catalog key. Both execute and rollback first make sure the subject exists, then call its Execute
 * or Rollback. The instance is kept, so a rollback after an execute acts on the same object.
 * Subclasses supply only the remote service key and the catalog key.
 */
using System;
using System.Globalization;
using Torderel.Framework.Collections;
using Torderel.Framework.Diagnostics;

namespace Torderel.Framework.ServiceBus.Crosscut.RemoteStepExecution
{
  /// <summary>
  /// Represents a step within a (remote) process that can be executed distributed by the high performance
  /// process execution infrastructure.
  /// </summary>
  /// <remarks>
  /// Use this type of step, when the following requirements should be met:
  /// - Large number of instances of the same type can be instantiated and executed in parallel
  /// - Only <see cref="IDataDependency"/> are able to be accessed on this step
  /// </remarks>
  public abstract class RemoteProcessStep : BaseProcessStep
  {
    protected sealed override void ExecuteInternal(Acknowledgement ticket)
    {
      CreateBusinessSubjectIfNotPresent();
      BusinessSubject.Execute();
    }

    protected sealed override void RollbackInternal(Acknowledgement ticket)
    {
      CreateBusinessSubjectIfNotPresent();
      BusinessSubject.Rollback();
    }

    /// <summary>
    /// Create a BusinessSubject and assign it to the local field BusinessSubject.
    /// </summary>
    private void CreateBusinessSubjectIfNotPresent()
    {
      if (BusinessSubject != null)
      {
        return;
      }

      // Resolves the type catalog from Services and maps BusinessSubjectTypeRef to a registered
      // type. Items.AddNew returns the object for that type, and a result that is not a
      // BusinessSubject makes the cast yield null.
      var typeOfBusinessSubject = this.Services.Get<ITypeCatalog>(true).GetRegisteredType(this.BusinessSubjectTypeRef);
      var tmpBusinessSubject = Items.AddNew(typeOfBusinessSubject) as BusinessSubject;
      if (tmpBusinessSubject == null)
      {
        throw new InvalidOperationException(string.Format(
          CultureInfo.InvariantCulture,
          "The provided business subject type '{0}' must be convertible to '{1}'",
          typeOfBusinessSubject,
          typeof(BusinessSubject)));
      }

      // The repository is set before the subject is stored, so BusinessSubject is never seen
      // without one. A null Repository makes the setter throw, which leaves BusinessSubject unset.
      tmpBusinessSubject.Repository = this.Repository;

      BusinessSubject = tmpBusinessSubject;
    }

    /// <summary>
    /// Gets the service key of the responsible remote service
    /// </summary>
    /// <value>The remote service key.</value>
    public abstract string RemoteServiceKey { get; }

    /// <summary>
    /// Gets the catalog key of the used concrete business subject
    /// </summary>
    /// <value>The type key ref.</value>
    public abstract string BusinessSubjectTypeRef { get; }

    /// <summary>
    /// Gets or sets the business subject bound to this step
    /// </summary>
    /// <value>The business subject.</value>
    [CanBeNull]
    protected BusinessSubject BusinessSubject { get; private set; }
  }
}
