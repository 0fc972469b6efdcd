/*
 * Base for the work that a RemoteProcessStep runs. Subclasses implement Execute and Rollback
 * against the Repository, which the step assigns before calling either; the setter rejects null.
 */
using Torderel.Framework.Diagnostics;

namespace Torderel.Framework.ServiceBus.Crosscut.RemoteStepExecution
{
  /// <summary>
  /// Abstract base class for all business subject
  /// </summary>
  public abstract class BusinessSubject
  {
    public abstract void Execute();

    public abstract void Rollback();

    private IRepository repository;
    public IRepository Repository
    {
      get { return repository; }
      set
      {
        Guard.ArgumentNotNull(value, nameof(value));
        repository = value;
      }
    }
  }
}
