namespace Torderel.Framework.PlugInModel
{
    using System;
    using System.Collections.Generic;
    using Diagnostics;
    using ObjectBuilder;

    /// <summary>Defines the context passed around during build up and tear down of a plug in.</summary>
    public sealed class PlugInBuilderContext : IPlugInBuilderContext
    {
        /// <summary>
        /// The chain is shared, not copied, so strategies added through OnStrategyAdded are seen by
        /// this context.
        /// </summary>
        private readonly IPlugInBuilderStrategyChain chain;

        private readonly IReadWriteLocator locator;

        private readonly PlugInBuilderPolicyList policies;

        private readonly List<Exception> errors;

        /// <summary>
        /// Creates new instance of this context.
        /// </summary>
        /// <param name="chain">Chain of strategies to execute.</param>
        /// <param name="locator">Locator to use during buildup.</param>
        /// <param name="policies">Policies for this build process.</param>
        public PlugInBuilderContext([NotNull] IPlugInBuilderStrategyChain chain, IReadWriteLocator locator, PlugInBuilderPolicyList policies)
        {
            this.chain = chain;
            this.locator = locator;
            // Policies are copied on construction, so changes made during a build stay within this
            // context.
            this.policies = new PlugInBuilderPolicyList(policies);
            // Errors start empty per context and collect the exceptions swallowed when
            // breakOnError is false.
            this.errors = new List<Exception>();
        }

        /// <summary>
        /// Gain access to the actual context object through the interface.
        /// </summary>
        public IPlugInBuilderContext AsPlugInBuilderContext
        {
            get
            {
                return this;
            }
        }

        /// <summary>
        /// The head of the current chain of responsibility for this buildup process.
        /// </summary>
        IPlugInBuilderStrategy IPlugInBuilderContext.HeadOfChain
        {
            get
            {
                return this.chain.Head;
            }
        }

        /// <summary>
        /// The locator being used in this buildup process.
        /// </summary>
        IReadWriteLocator IPlugInBuilderContext.Locator
        {
            get
            {
                return this.locator;
            }
        }

        /// <summary>
        /// The collection of policies specific for this buildup.
        /// </summary>
        PlugInBuilderPolicyList IPlugInBuilderContext.Policies
        {
            get
            {
                return this.policies;
            }
        }

        /// <summary>
        /// Strategies may add to this collection too; the builder returns the context so callers
        /// can inspect it.
        /// </summary>
        ICollection<Exception> IPlugInBuilderContext.Errors
        {
            get
            {
                return this.errors;
            }
        }

        /// <summary>
        /// Returns the strategy that follows the given strategy in the chain.
        /// </summary>
        /// <param name="currentStrategy">The current strategy.</param>
        /// <returns>The next strategy, or <see langword="null"/> if there is none.</returns>
        IPlugInBuilderStrategy IPlugInBuilderContext.GetNextInChain(IPlugInBuilderStrategy currentStrategy)
        {
            // Returns null after the last strategy, which ends the builder's loops.
            return this.chain.GetNext(currentStrategy);
        }
    }
}
