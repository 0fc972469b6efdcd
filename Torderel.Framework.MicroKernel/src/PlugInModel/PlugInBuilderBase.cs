namespace Torderel.Framework.PlugInModel
{
    using System;
    using System.Collections.Generic;
    using Diagnostics;
    using ObjectBuilder;
    using Properties;

    /// <summary>
    /// Base builder that runs strategy chains in stage order over plug-ins. TStageEnum names the
    /// stages used to pick a chain range in PartialBuildUp.
    /// </summary>
    public class PlugInBuilderBase<TStageEnum> : IPlugInBuilder<TStageEnum>
    {
        /// <summary>
        /// The base policy list starts empty. Each build copies it and adds transient policies to
        /// the copy, so those never reach this list.
        /// </summary>
        private readonly PlugInBuilderPolicyList policies = new PlugInBuilderPolicyList(new PlugInBuilderPolicyList[0]);

        private readonly PlugInBuilderStrategyList<TStageEnum> strategies = new PlugInBuilderStrategyList<TStageEnum>();

        /// <summary>
        /// There is one lock object per locator, so builds on the same locator run one at a time
        /// and builds on different locators can overlap.
        /// </summary>
        private readonly Dictionary<object, object> lockObjects = new Dictionary<object, object>();

        /// <summary>
        /// The chains currently being built are tracked so a strategy added mid-build can be
        /// spliced into them.
        /// </summary>
        private readonly List<IPlugInBuilderStrategyChain> buildUpStrategyChains = new List<IPlugInBuilderStrategyChain>();

        public PlugInBuilderBase()
        {
            this.strategies.StrategyAdded += this.OnStrategyAdded;
        }

        public PlugInBuilderPolicyList Policies
        {
            get
            {
                return this.policies;
            }
        }

        public PlugInBuilderStrategyList<TStageEnum> Strategies
        {
            get
            {
                return this.strategies;
            }
        }

        public void BuildUp(IReadWriteLocator locator, IPlugInInfo plugIn, bool breakOnError, params PlugInBuilderPolicyList[] transientPolicies)
        {
            this.BuildUp(locator, new[] { plugIn }, breakOnError, transientPolicies);
        }

        public void BuildUp(
            IReadWriteLocator locator,
            IPlugInInfo[] plugIns,
            bool breakOnError,
            params PlugInBuilderPolicyList[] transientPolicies)
        {
            if (locator != null)
            {
                // The locator's lock is held for the whole chain run, so any strategy that blocks
                // on another thread using the same locator can deadlock.
                lock (this.GetLock(locator))
                {
                    this.DoBuildUp(locator, this.strategies.MakeStrategyChain(), plugIns, breakOnError, transientPolicies);
                }
            }
            else
            {
                // Without a locator, no lock is taken and concurrent builds are not serialized.
                this.DoBuildUp(null, this.strategies.MakeStrategyChain(), plugIns, breakOnError, transientPolicies);
            }
        }

        public IPlugInBuilderContext PartialBuildUp(IReadWriteLocator locator, TStageEnum fromStage, TStageEnum toStage, IPlugInInfo[] plugIns, bool breakOnError, params PlugInBuilderPolicyList[] transientPolicies)
        {
            if (locator != null)
            {
                lock (this.GetLock(locator))
                {
                    // Only strategies from fromStage through toStage run. The returned context
                    // carries any errors collected when breakOnError is false.
                    return this.DoBuildUp(locator, this.strategies.MakeStrategyChain(fromStage, toStage), plugIns, breakOnError, transientPolicies);
                }
            }

            return this.DoBuildUp(null, this.strategies.MakeStrategyChain(fromStage, toStage), plugIns, breakOnError, transientPolicies);
        }

        public void TearDown(IReadWriteLocator locator, IPlugInInfo plugIn)
        {
            this.TearDown(locator, new[] { plugIn });
        }

        public void TearDown(IReadWriteLocator locator, IPlugInInfo[] plugIns)
        {
            // This check comes before locking so a null array fails without taking a lock. A
            // single null plug-in passed through the one-item overload becomes a one-element array
            // and is skipped.
            if (plugIns == null)
            {
                throw Tracer.ErrorException(Namespace.TraceCategory, new ArgumentNullException(nameof(plugIns)));
            }

            // we should take the lock here, because, we are changing the state
            if (locator != null)
            {
                lock (this.GetLock(locator))
                {
                    this.DoTearDown(locator, plugIns);
                }
            }
            else
            {
                this.DoTearDown(null, plugIns);
            }
        }

        [ContractAnnotation("chain:null => halt")]
        protected virtual IPlugInBuilderContext DoBuildUp(IReadWriteLocator locator, [NotNull] IPlugInBuilderStrategyChain chain, IPlugInInfo[] plugIns, bool breakOnError, PlugInBuilderPolicyList[] transientPolicies)
        {
            Guard.ArgumentNotNull(chain, nameof(chain));
            // An empty chain is an error, not a no-op. The check runs before the chain is
            // registered.
            ThrowIfNoStrategiesInChain(chain);
            Guard.ArgumentNotNull(plugIns, nameof(plugIns));

            // The chain is registered for the run so OnStrategyAdded can update it. It is not
            // removed when an exception escapes the loop.
            lock (this)
            {
                this.buildUpStrategyChains.Add(chain);
            }

            IPlugInBuilderContext context = this.MakeContext(chain, locator, transientPolicies);

            // run the chain
            for (IPlugInBuilderStrategy strategy = chain.Head; strategy != null; strategy = chain.GetNext(strategy))
            {
                foreach (var plugIn in plugIns)
                {
                    try
                    {
                        strategy.BuildUp(context, plugIn);
                    }
                    catch (OutOfMemoryException)
                    {
                        throw;
                    }
                    catch (AccessViolationException)
                    {
                        throw;
                    }
                    catch (System.Runtime.InteropServices.SEHException)
                    {
                        throw;
                    }
                    catch (Exception ex)
                    {
                        // With breakOnError the first failure is traced as an error and ends the
                        // build. Otherwise it is traced as information, collected, and the next
                        // plug-in goes on.
                        if (breakOnError)
                        {
                            Tracer.Error(Namespace.TraceCategory, ex);
                            throw;
                        }

                        Tracer.Information(Namespace.TraceCategory, ex);

                        context.Errors.Add(ex);
                    }
                }
            }

            lock (this)
            {
                this.buildUpStrategyChains.Remove(chain);
            }

            return context;
        }

        protected virtual void DoTearDown(IReadWriteLocator locator, IPlugInInfo[] plugIns)
        {
            // Tear-down uses the reverse chain, undoing stages in the opposite order of build-up.
            IPlugInBuilderStrategyChain chain = this.strategies.MakeReverseStrategyChain();
            ThrowIfNoStrategiesInChain(chain);
            // Exceptions from strategies are not caught here, so one failing tear-down stops those
            // that follow.
            Guard.ArgumentNotNull(plugIns, nameof(plugIns));

            IPlugInBuilderContext context = this.MakeContext(chain, locator);

            for (IPlugInBuilderStrategy strategy = chain.Head; strategy != null; strategy = chain.GetNext(strategy))
            {
                foreach (var plugIn in plugIns)
                {
                    // Null entries are skipped silently, unlike build-up, which passes them to the
                    // strategies.
                    if (plugIn != null)
                    {
                        strategy.TearDown(context, plugIn);
                    }
                }
            }
        }

        private void OnStrategyAdded(object sender, PlugInBuilderStrategyListEventArgs<TStageEnum> e)
        {
            // Locks on the instance, not on the locator locks, so this does not wait for a running
            // build.
            lock (this)
            {
                foreach (IPlugInBuilderStrategyChain chain in this.buildUpStrategyChains)
                {
                    this.strategies.UpdateStrategyChain(chain);
                }
            }
        }

        private IPlugInBuilderContext MakeContext(IPlugInBuilderStrategyChain chain, IReadWriteLocator locator, params PlugInBuilderPolicyList[] transientPolicies)
        {
            // The base policies are copied so transient policies added for one build do not stay
            // for later builds.
            PlugInBuilderPolicyList policies = new PlugInBuilderPolicyList(this.policies);
            // A null transientPolicies array throws here; params with no arguments yields an empty
            // array.
            foreach (PlugInBuilderPolicyList policy in transientPolicies)
            {
                policies.AddPolicies(policy);
            }

            return new PlugInBuilderContext(chain, locator, policies);
        }

        private static void ThrowIfNoStrategiesInChain(IPlugInBuilderStrategyChain chain)
        {
            // A null Head means the chain has no strategies.
            if (chain.Head == null)
            {
                throw Tracer.ErrorException(Namespace.TraceCategory, new InvalidOperationException(Resources.BuilderHasNoStrategies));
            }
        }

        /// <summary>
        /// Lock objects are created on demand and never removed, so every distinct locator ever
        /// used stays referenced by this builder.
        /// </summary>
        private object GetLock(object locator)
        {
            // lockObjects is guarded by its own lock so that two threads asking for the same
            // locator get the same lock object.
            lock (this.lockObjects)
            {
                if (this.lockObjects.ContainsKey(locator))
                {
                    return this.lockObjects[locator];
                }

                var theLock = new object();
                this.lockObjects[locator] = theLock;
                return theLock;
            }
        }
    }
}
