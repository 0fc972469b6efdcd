#region Using Directives

using System;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.Extenders;
using Torderel.Framework.Collections;
using Torderel.Framework.WorkItemModel;

#endregion

namespace Torderel.Framework.Validation
{
    /// <summary>
    /// Base class for validation attributes.
    /// </summary>
    /// <remarks>
    /// Validation attribute serves as a container for metadata about a validation.
    /// </remarks>
    [AttributeUsage(AttributeTargets.Class
        | AttributeTargets.Method
        | AttributeTargets.Property
        | AttributeTargets.Field
        | AttributeTargets.Parameter,
        AllowMultiple = true,
        Inherited = false)]
    public abstract class ValidationAttribute : BaseValidationAttribute
    {
        #region Fields
        // The unique "id" of this attribute.
        private readonly Guid instanceGuid = Guid.NewGuid();
        // Saves item executing validations.
        private WeakReference localItems;
        // Saves object with Workitem's type catalog.
        private WeakReference typeCatalog;
        // Saves object with executing Workitem
        private WeakReference workItem;
        #endregion

        #region Public Properties
        /// <summary>
        /// Gets the type id of this attribute.
        /// </summary>
        /// <value>
        /// The unique identifier of this validation attribute instance.
        /// </value>
        /// <seealso cref="TypeId"/>
        public override object TypeId => instanceGuid;

        /// <summary>
        /// Gets the type catalog of the current WorkItem.
        /// </summary>
        /// <value>
        /// The type catalog.
        /// </value>
        protected ITypeCatalog TypeCatalog => typeCatalog.Target as ITypeCatalog;

        /// <summary>
        /// Gets the local storage item.
        /// </summary>
        /// <value>
        /// The local items.
        /// </value>
        protected ManagedObjectCollection<object> LocalItems => localItems.Target as ManagedObjectCollection<object>;

        /// <summary>
        /// Gets the current WorkItem.
        /// </summary>
        public WorkItem WorkItem => workItem.Target as WorkItem;
        #endregion

        #region Protected Methods
        /// <summary>
        /// When overridden in a derived class, creates the validator described by this attribute.
        /// </summary>
        /// <returns>The created validator object.</returns>
        /// <seealso cref="CreateValidator"/>
        /// <seealso cref="Validator"/>
        protected abstract IValidator DoCreateValidator();
        #endregion

        #region Public Methods
        /// <summary>
        /// Create the validator described by this attribute.
        /// </summary>
        /// <param name="workItem">The current <see cref="WorkItem"/>.</param>
        /// <returns>
        /// An instance of <see cref="Validator"/> class described by this attribute.
        /// </returns>
        /// <seealso cref="Validator"/>
        public IValidator CreateValidator([NotNull] WorkItem workItem)
        {
            // TypeCatalog, LocalItems and WorkItem read these weak references. Before the first
            // call the fields are null, so those properties must not be read until CreateValidator
            // has run.
            Guard.ArgumentNotNull(workItem, "workItem");
            // The references are weak, so this attribute instance does not keep the WorkItem, its
            // items or its type catalog alive. Once those are collected the getters return null.
            localItems = new WeakReference(workItem.Items);
            typeCatalog = new WeakReference(workItem.Services.Get<ITypeCatalog>());
            this.workItem = new WeakReference(workItem);
            // All three references are stored before DoCreateValidator runs, because derived
            // implementations read TypeCatalog and WorkItem. Each call overwrites them, so a later
            // call replaces what an earlier one stored.
            return DoCreateValidator();
        }
        #endregion
    }
}
