using System;
using System.Reflection;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.ObjectBuilder;
using Torderel.Framework.WorkItemModel;

namespace Torderel.Framework.StateModel
{
    /// <summary>
    /// <see cref="StateAttribute"/> is used to identify properties or parameters
    /// when the value should be an entry in the state object. Optionally the key under which the entry is stored
    /// can be specified in the form of a constructor parameter.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Parameter, AllowMultiple = false, Inherited = true)]
    public sealed class StateAttribute : ParameterAttribute
    {
        /// <summary>
        /// Null with the parameterless constructor, which makes GetValue match by type instead of
        /// by key.
        /// </summary>
        private readonly string id;

        /// <summary>
        /// Instantiates a <see cref="StateAttribute"/>
        /// </summary>
        public StateAttribute()
        {
        }

        /// <summary>
        /// Instantiates a <see cref="StateAttribute"/>
        /// </summary>
        /// <param name="id">The id for which the state must be requested.</param>
        public StateAttribute(string id)
        {
            this.id = id;
        }

        /// <summary>
        /// Create a new <see cref="IParameter"/>.
        /// </summary>
        /// <param name="memberType">
        /// The <see cref="Type"/> of the member (if the attribute derivation is applied to member) where
        /// the <see cref="ParameterAttribute"/> is specified. <see langword="null"/> otherwise.
        /// </param>
        /// <returns>An <see cref="IParameter"/> instance.</returns>
        public override IParameter CreateParameter(Type memberType)
        {
            return new StateParameter(memberType, id);
        }

        private sealed class StateParameter : KnownTypeParameter
        {
            private readonly string id;

            public StateParameter(Type type, string id) : base(type)
            {
                this.id = id;
            }

            public override object GetValue([NotNull] IBuilderContext context)
            {
                Guard.ArgumentNotNull(context, nameof(context));
                // The work item is located by type with a null id. Its result is dereferenced
                // unchecked, so a work item must be registered for the build.
                var dependencyResolutionLK = new DependencyResolutionLocatorKey(typeof(WorkItem), null);
                WorkItem workItem = context.Locator.Get<WorkItem>(dependencyResolutionLK);
                if (id != null)
                {
                    // With an id, the stored entry is returned as is, without any type check
                    // against the member.
                    return workItem.State[id];
                }
                // no id was given
                foreach(string key in workItem.State.Keys)
                {
                    // Without an id, the first entry whose value is an instance of the member type
                    // wins, in the order of State.Keys. When several entries match, that order
                    // decides. Null entries never match.
                    if (type.IsInstanceOfType(workItem.State[key] ))
                    {
                        return workItem.State[key];
                    }
                }
                // Null when no entry matches the type.
                return null;
            }
        }
    }
}
