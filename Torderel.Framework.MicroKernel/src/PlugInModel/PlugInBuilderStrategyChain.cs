namespace Torderel.Framework.PlugInModel
{
    using System.Collections;
    using System.Collections.Generic;

    /// <summary>
    /// Impelementierung einer <see cref="IPlugInBuilderStrategyChain"/>.
    /// </summary>
    public sealed class PlugInBuilderStrategyChain : IPlugInBuilderStrategyChain
    {
        /// <summary>
        /// Collection containing all strategies.
        /// </summary>
        private readonly List<IPlugInBuilderStrategy> strategies;

        /// <summary>
        /// Initializes a new instance of the <see cref="PlugInBuilderStrategyChain"/> class. 
        /// </summary>
        public PlugInBuilderStrategyChain()
        {
            this.strategies = new List<IPlugInBuilderStrategy>();
        }

        /// <summary>
        /// Gets this as <see cref="IPlugInBuilderStrategyChain"/>.
        /// </summary>
        public IPlugInBuilderStrategyChain AsPlugInBuilderStrategyChain
        {
            get
            {
                return this;
            }
        }

        /// <summary>
        /// Gets head element for enumeration over strategy chain.
        /// </summary>
        IPlugInBuilderStrategy IPlugInBuilderStrategyChain.Head
        {
            get
            {
                // An empty chain returns null, which ends enumeration loops that start from Head.
                if (this.strategies.Count > 0)
                {
                    return this.strategies[0];
                }

                return null;
            }
        }

        /// <summary>
        /// Adds strategy to chain.
        /// </summary>
        /// <param name="strategy">Strategy to add.</param>
        void IPlugInBuilderStrategyChain.Add(IPlugInBuilderStrategy strategy)
        {
            this.strategies.Add(strategy);
        }

        /// <summary>
        /// Adds range of strategies to chain.
        /// </summary>
        /// <param name="strategyRange">Strategies to add.</param>
        void IPlugInBuilderStrategyChain.AddRange(IEnumerable strategyRange)
        {
            if (strategyRange == null)
            {
                return;
            }

            var chain = this.AsPlugInBuilderStrategyChain;
            // Each element is cast to IPlugInBuilderStrategy, so a range holding other types
            // throws InvalidCastException part way, leaving earlier elements added.
            foreach (IPlugInBuilderStrategy strategy in strategyRange)
            {
                chain.Add(strategy);
            }
        }

        /// <summary>
        /// Clears strategy chain.
        /// </summary>
        void IPlugInBuilderStrategyChain.Clear()
        {
            this.strategies.Clear();
        }

        /// <summary>
        /// Peeks next (downstream) element in chain.
        /// </summary>
        /// <param name="currentStrategy">Current strategy asking for the next one.</param>
        /// <returns>Next strategy or <c>null</c> if there is no other one.</returns>
        IPlugInBuilderStrategy IPlugInBuilderStrategyChain.GetNext(IPlugInBuilderStrategy currentStrategy)
        {
            // Reference equality; the last element and strategies not in the chain both yield
            // null, and a strategy added twice always returns the successor of its first
            // occurrence.
            for (var index = 0; index < this.strategies.Count - 1; index++)
            {
                if (currentStrategy == this.strategies[index])
                {
                    return this.strategies[index + 1];
                }
            }

            return null;
        }
    }
}
