using System;
using System.Collections.Generic;
using Torderel.Framework.Diagnostics;

namespace Torderel.Framework.ServiceBus
{
	/// <summary>
	/// provides methods and properties that must be provided by processsteps
	/// </summary>
	public interface IProcessStep
	{
		/// <summary>
		/// Sets the strategy of how to treat this step in case of a failed operation.
		/// </summary>
		StepExecutionMode ExecutionMode
		{
			// Decides whether the step runs after an earlier failure. OnSuccessOnly skips it once
			// a previous step has failed; Always runs it regardless. A step marked Always can
			// therefore receive a ticket whose earlier steps failed, and must not assume their
			// results are present.
			get;
			// Because it is settable, two instances of the same step type can carry different
			// modes.
			set;
		}

		/// <summary>
		/// Gets or sets the messenger that this <see cref="IProcessStep"/> uses to publish status information.
		/// </summary>
		IMessenger Messenger
		{
			// Assigned from outside, unlike Repository, which the step only exposes. The contract
			// supplies no value of its own, so a step that publishes status relies on Messenger
			// having been assigned before Execute is called.
			get;

			set;
		}

		/// <summary>
		/// Gets or sets the follower that this <see cref="IProcessStep"/> can call if neccessary.
		/// </summary>
		IProcessStep Follower
		{
			// Each step holds at most one follower, so steps form a single chain rather than a
			// tree. The step decides for itself whether to call it, so an assigned follower is not
			// guaranteed to run.
			get;
			set;
		}

		/// <summary>
		/// Gets the <see cref="Repository"/> that this <see cref="IProcessStep"/> uses.
		/// </summary>
		IRepository Repository { get; }

		/// <summary>
		/// Gets or sets the lock Manager that this <see cref="IProcessStep"/> uses.
		/// </summary>
		IResourceLockManager LockManager
		{
			// Settable like Messenger, while Repository is read-only. The manager hands out
			// secured objects by type through its registered strategies. Its GetSecuredObject is
			// declared NotNull, so a step needs no null check on that result, but only once
			// LockManager itself has been assigned.
			get;
			set;
		}

		/// <summary>
		/// Erledigt den Fachlichen Auftrag im <see cref="ProcessStep"/>
		/// </summary>
		/// <param name="ticket">die Meldung und der Fachliche Auftrag</param>
		[ContractAnnotation("ticket:null => halt")]
		void Execute([NotNull] Acknowledgement ticket);

		/// <summary>
		/// Rolled back the updates done in execute for business transactions...
		/// </summary>
		[ContractAnnotation("ticket:null => halt")]
		void Rollback([NotNull] Acknowledgement ticket);
	}

  /// <summary>
  /// provides methods and properties that must be provided by repositories
  /// </summary>
  public interface IRepository : IDisposable
  {
    /// <summary>
    /// Stores a business object.
		///<exception cref="Exception">
		/// There is already a business object with the same type and id stored.
		///</exception>
		///<exception cref="Exception">
		/// The passed businessObject has already been stored in this repository.
		///</exception>
		///<exception cref="Exception">
		/// The type is not configured as DataObjectPlatform business object.
		///</exception>
		///<exception cref="Exception">
		/// There is already a singular business object with the same type only the id differs.
		///</exception>
    /// </summary>		    
    /// <param name="context"></param>
    void Store(BusinessObject context);

    /// <summary>
    /// Gets stored content (business objects) with the specified type.
    /// </summary>
		/// <returns>[NotNull] The stored content</returns>
		[NotNull]
		IEnumerable<T> GetContent<T>() where T : BusinessObject;

		/// <summary>
		/// Trys to get the stored content (business objects) with the specified type.
		/// </summary>
		/// <param name="content">[OutRef] The stored content</param>
		/// <returns><keyword>true</keyword>, if the stored content was already asked.</returns>
		[ContractAnnotation(" => true, content:notNull; => false, content:null")]
		bool TryGetContent<T>(out IEnumerable<T> content) where T : BusinessObject;

		/// <summary>
		/// Gets stored content (business objects) with the specified type.
		/// </summary>
		/// <returns>[NotNull] The stored content</returns>
		[ContractAnnotation("businessObjectType:null => halt")]
    IEnumerable<BusinessObject> GetContent([NotNull] Type businessObjectType);

    /// <summary>
    /// Trys to get the stored content (business objects) with the specified type.
    /// </summary>
    /// <param name="businessObjectType">[NotNull] The type of the business objects</param>
    /// <param name="content">[OutRef] The stored content</param>
    /// <returns><keyword>true</keyword>, if the stored content was already asked.</returns>
    [ContractAnnotation("=> true, content:notNull; => false, content:null")]
		bool TryGetContent(Type businessObjectType, out IEnumerable<BusinessObject> content);


		/// <summary>
		/// Gets the singular stored business object with the specified type.
		/// </summary>
		/// <returns>[NotNull] The singular stored business object.</returns>
		[NotNull]
		T GetSingularContent<T>() where T : BusinessObject;

    /// <summary>
    /// Trys to get the singular stored business object with the specified type.
    /// </summary>
    /// <param name="content">[OutRef] The singular stored business object</param>
    /// <returns><keyword>true</keyword>, if the stored content was already asked.</returns>
    [ContractAnnotation("=> true, content:notNull; => false, content:null")]
		bool TryGetSingularContent<T>(out T content) where T : BusinessObject;

		/// <summary>
		/// Gets the singular stored business object with the specified type.
		/// </summary>
		/// <param name="businessObjectType">[NotNull] The type of the business objects</param>
		/// <returns>[NotNull] The singular stored business object.</returns>
		[NotNull]
    BusinessObject GetSingularContent(Type businessObjectType);

		/// <summary>
		/// Trys to get the singular stored business object with the specified type.
		/// </summary>
		/// <param name="businessObjectType">[NotNull] The type of the business objects</param>
		/// <param name="content">[OutRef] The singular stored business object</param>
		/// <returns><keyword>true</keyword>, if the stored content was already asked.</returns>
		[ContractAnnotation("=> true, content:notNull; => false, content:null")]
		bool TryGetSingularContent(Type businessObjectType, out BusinessObject content);


		/// <summary>
		/// Gets the stored business object with specified type and id.
		/// </summary>
		/// <param name="id">[NotNull] The id of the business object</param>
		/// <returns>[CanBeNull] The matching content</returns>
		[CanBeNull]
		T GetContentById<T>([NotNull] string id) where T : BusinessObject;

    /// <summary>
    /// Gets the stored business object with specified type and id.
    /// </summary>
    /// <param name="businessObjectType">[NotNull] The type of the business objects</param>
    /// <param name="id">[NotNull] The id of the business object</param>
    /// <returns>[CanBeNull] The matching content</returns>
    [CanBeNull]
		[ContractAnnotation("businessObjectType:null => halt")]
		BusinessObject GetContentById([NotNull] Type businessObjectType, [NotNull] string id);

    /// <summary>
    /// Removes the stored business object.
    /// 
    /// </summary>
    /// <param name="businessObject">The business object to remove</param>
	  void Remove([NotNull] BusinessObject businessObject);

    /// <summary>
    /// Removes all stored business objects with specified type.
    /// 
    /// </summary>    
    void RemoveAll<T>() where T:BusinessObject;

    /// <summary>
    /// Retrieved the stored parent business object of the specified child business object.
    /// </summary>
    /// <param name="child">The child business object</param>
    /// <returns>The parent business object of the child - or null, if not found</returns>
    [CanBeNull]
    TParent GetParent<TParent>(BusinessObject child)
      where TParent : BusinessObject;

    /// <summary>
    /// Retrieved the stored parent business object of the specified child business object.
    /// </summary>
    /// <param name="businessObjectType">The type of the parent business object</param>
    /// <param name="child">The child business object</param>
    /// <returns>The parent business object of the child - or null, if not found</returns>
    [CanBeNull]
    [ContractAnnotation("businessObjectType:null => halt")]
    BusinessObject GetParent([NotNull] Type businessObjectType, BusinessObject child);
    
    /// <summary>
    /// Converts the value of this instance to its equivalent string representation
    /// </summary>
    /// <param name="detail">If <keyword>true</keyword> detail information will be inserted to the message</param>
    /// <returns>A string representation of the value of this instance</returns>
    string ToString(bool detail);
  }

  /// <summary>
  /// interface for the ResourceLockManager
  /// </summary>
  public interface IResourceLockManager
  {
    /// <summary>
    /// Registers the locking strategie with the ResourceLockManager
		/// </summary>
		/// <param name="strategy">[NotNull] The <see cref="IResourceLockStrategy"/> that should be registered.</param>
    void RegisterStrategy(IResourceLockStrategy strategy);

    /// <summary>
		/// Gets the actual secured object for the specified type.
		/// </summary>
		/// <typeparam name="T">Specifies the type of objects to manage.</typeparam>
		/// <returns>[NotNull] The actual secured collection.</returns>
		[NotNull]
		BaseSecuredResource<T> GetSecuredObject<T>();
  }

  /// <summary>
  /// interface for locking strategies 
  /// </summary>
  public interface IResourceLockStrategy
  {
		/// <summary>
		/// Gets the actual secured resource.
		/// </summary>
		/// <typeparam name="T">Specifies the type of resource objects to manage.</typeparam>
		/// <returns>The actual secured resource.</returns>
		BaseSecuredResource<T> GetSecuredObject<T>();
  }
}
