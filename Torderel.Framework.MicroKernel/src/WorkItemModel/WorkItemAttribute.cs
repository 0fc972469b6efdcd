using System;
using Torderel.Framework.Collections;
using Torderel.Framework.Diagnostics;


namespace Torderel.Framework.WorkItemModel
{
    /// <summary>
    /// This attribute identifies work item types which can be registered in a type catalog.
    /// </summary>
    [BaseTypeRequired(typeof(WorkItem))]
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class WorkItemAttribute: TypeCatalogEntryAttribute
    {
        /// <summary>
        /// Both flags default to false, which gives a new instance on every request.
        /// </summary>
        private bool singleton;
        private bool globalSingleton;

        /// <summary>
        ///  Creates an instance of the <see cref="WorkItemAttribute"/> class.
        /// </summary>
        /// <param name="registrationKey">The registration key associated with the work item type.</param>
        public WorkItemAttribute([NotNull] string registrationKey) : base(registrationKey)
        {
        }
        
        /// <summary>
        ///  Creates an instance of the <see cref="WorkItemAttribute"/> class.
        /// </summary>
        /// <param name="registrationType">The type to register in the type catalog.</param>     
        public WorkItemAttribute([NotNull] Type registrationType) : base(registrationType)
        {
        }

        /// <summary>
        /// If new instances of the annotated type should be returned on different invocations, set this to <see langword="false"/>.
        /// That avoids keeping old instances of the type alive as the work item won't hold onto them.
        /// </summary>
        public bool Singleton
        {
            // Read by WorkItemManager only when GlobalSingleton is false; then an existing child
            // of the same exact type under the parent is reused.
            get { return singleton; }
            set { singleton = value; }
        }

        /// <summary>
        /// If only one instance of the annotated type should be instantiated once for the whole microkernel,
        /// set this to <see langword="true"/>.
        /// </summary>
        public bool GlobalSingleton
        {
            // Read before Singleton; when true, the single instance is kept among the root work
            // item's children.
            get { return globalSingleton; }
            set { globalSingleton = value; }
        }
    }
}
