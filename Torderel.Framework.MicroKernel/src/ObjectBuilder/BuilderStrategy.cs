/*
 * Runs objects through a chain of strategies to build them up or tear them down. StrategyList
 * keeps strategies in an unstaged list and one list per stage. For each call, BuilderBase makes a
 * fresh BuilderStrategyChain from it, wraps the chain, the locator and the merged policies in a
 * BuilderContext, and starts at the chain's head. Each strategy continues the work by asking the
 * context for the next one, so chain order is run order and the last strategy's return value is
 * the result. Calls that use the same locator are serialized through a lock for that locator.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using Torderel.Framework.Diagnostics;

namespace Torderel.Framework.ObjectBuilder
{
	/// <summary>
	/// Base class of the builder strategies: passes the build on to the next strategy of the chain.
	/// </summary>
	public abstract class BuilderStrategy : IBuilderStrategy
	{
		/// <summary>
		/// A derived strategy does its own work and then calls base.BuildUp to continue. Whatever
		/// the later strategies return comes back as this method's result.
		/// </summary>
		public virtual object BuildUp(IBuilderContext context, Type typeToBuild, object existing, string idToBuild)
		{
			Guard.ArgumentNotNull(context, "context");
			// The next strategy is found by looking this instance up in the context's chain.
			IBuilderStrategy next = context.GetNextInChain(this);
			// The last strategy of the chain returns the object as it stands.
			return next != null ? next.BuildUp(context, typeToBuild, existing, idToBuild) : existing;
		}

		public virtual object TearDown(IBuilderContext context, object item)
		{
			Guard.ArgumentNotNull(context, "context");
			IBuilderStrategy next = context.GetNextInChain(this);
			return next != null ? next.TearDown(context, item) : item;
		}

		/// <summary>
		/// Formats only when args are given, so a format with braces but no args is logged as
		/// written. For example, "ctor {0}" with the arg 3 gives "ctor 3".
		/// </summary>
		protected void TraceBuildUp(IBuilderContext context, Type typeToBuild, string idToBuild, string format, params object[] args)
		{
			Tracer.Verbose(Namespace.TraceCategory, "{0} building {1} (id {2}): {3}", GetType().Name, typeToBuild, idToBuild ?? "null",
				args == null || args.Length == 0 ? format : string.Format(CultureInfo.InvariantCulture, format, args));
		}

		/// <summary>
		/// For example, ("x", null, 5) gives "String, null, Int32"; null or no parameters give an
		/// empty string.
		/// </summary>
		[NotNull]
		protected static string ParametersToTypeList([CanBeNull] params object[] parameters)
		{
			var types = new List<string>();
			if (parameters != null)
			{
				foreach (object parameter in parameters)
					types.Add(parameter == null ? "null" : parameter.GetType().Name);
			}
			return string.Join(", ", types.ToArray());
		}
	}

	/// <summary>
	/// A chain of strategies run one after the other.
	/// </summary>
	public class BuilderStrategyChain : IBuilderStrategyChain
	{
		/// <summary>
		/// Insertion order is run order, and every access locks the list itself.
		/// </summary>
		private readonly List<IBuilderStrategy> strategies = new List<IBuilderStrategy>();

		public IBuilderStrategy Head
		{
			get
			{
				lock (strategies)
				{
					return strategies.Count > 0 ? strategies[0] : null;
				}
			}
		}

		public void Add(IBuilderStrategy strategy)
		{
			lock (strategies)
			{
				strategies.Add(strategy);
			}
		}

		public void AddRange(IEnumerable newStrategies)
		{
			Guard.ArgumentNotNull(newStrategies, "newStrategies");
			foreach (IBuilderStrategy strategy in newStrategies)
				Add(strategy);
		}

		/// <summary>
		/// Returns the strategy after the first reference-equal match. The last strategy, or one
		/// not in the chain, gets null, which ends the chain. For chain [A, B, C], GetNext(B) is C
		/// and GetNext(C) is null.
		/// </summary>
		public IBuilderStrategy GetNext(IBuilderStrategy currentStrategy)
		{
			lock (strategies)
			{
				for (int idx = 0; idx < strategies.Count - 1; idx++)
				{
					if (ReferenceEquals(currentStrategy, strategies[idx]))
						return strategies[idx + 1];
				}
				return null;
			}
		}

		internal void Clear()
		{
			lock (strategies)
			{
				strategies.Clear();
			}
		}
	}

	/// <summary>
	/// The strategies of a builder, ordered by stage.
	/// </summary>
	public class StrategyList<TStageEnum>
	{
		/// <summary>
		/// Enum.GetValues returns the values sorted by their underlying numbers, and that order is
		/// the build order of the stages.
		/// </summary>
		private static readonly Array StageValues = Enum.GetValues(typeof(TStageEnum));
		/// <summary>
		/// The constructor fills a list for every defined stage, so indexing by a defined value
		/// always finds one; an undefined value cast to the enum throws KeyNotFoundException.
		/// </summary>
		private readonly Dictionary<TStageEnum, List<IBuilderStrategy>> stages = new Dictionary<TStageEnum, List<IBuilderStrategy>>();
		// Strategies added without a stage run before all staged ones.
		private readonly List<IBuilderStrategy> unstaged = new List<IBuilderStrategy>();
		private readonly object lockObject = new object();

		public StrategyList()
		{
			foreach (TStageEnum stage in StageValues)
				stages[stage] = new List<IBuilderStrategy>();
		}

		/// <summary>
		/// Raised after the lock is released, so handlers may read or change the list.
		/// </summary>
		public event EventHandler<EventArgs> StrategyAdded;

		public int Count
		{
			get
			{
				lock (lockObject)
				{
					int count = unstaged.Count;
					foreach (List<IBuilderStrategy> list in stages.Values)
						count += list.Count;
					return count;
				}
			}
		}

		public void Add([NotNull] IBuilderStrategy strategy)
		{
			Guard.ArgumentNotNull(strategy, "strategy");
			lock (lockObject)
			{
				unstaged.Add(strategy);
			}
			StrategyAdded?.Invoke(this, EventArgs.Empty);
		}

		public void Add([NotNull] IBuilderStrategy strategy, TStageEnum stage)
		{
			Guard.ArgumentNotNull(strategy, "strategy");
			lock (lockObject)
			{
				stages[stage].Add(strategy);
			}
			StrategyAdded?.Invoke(this, EventArgs.Empty);
		}

		/// <summary>
		/// Creates the strategy with its parameterless constructor, adds it to the stage and
		/// returns it so the caller can configure it.
		/// </summary>
		public TStrategy AddNew<TStrategy>(TStageEnum stage)
			where TStrategy : IBuilderStrategy, new()
		{
			var strategy = new TStrategy();
			Add(strategy, stage);
			return strategy;
		}

		public void Clear()
		{
			lock (lockObject)
			{
				unstaged.Clear();
				foreach (List<IBuilderStrategy> list in stages.Values)
					list.Clear();
			}
		}

		/// <summary>
		/// Returns the first strategy of that type in run order (unstaged first, then the stages in
		/// enum order), or null if there is none.
		/// </summary>
		[Pure, CanBeNull]
		public TStrategy Get<TStrategy>() where TStrategy : class, IBuilderStrategy
		{
			lock (lockObject)
			{
				foreach (IBuilderStrategy strategy in AllStrategies())
				{
					if (strategy is TStrategy result)
						return result;
				}
				return null;
			}
		}

		/// <summary>
		/// Removes only the first occurrence, looking in the unstaged list first and then in each
		/// stage list.
		/// </summary>
		public bool Remove([NotNull] IBuilderStrategy strategy)
		{
			lock (lockObject)
			{
				if (unstaged.Remove(strategy))
					return true;
				foreach (List<IBuilderStrategy> list in stages.Values)
				{
					if (list.Remove(strategy))
						return true;
				}
				return false;
			}
		}

		/// <summary>
		/// The chain is a snapshot, so changes made to the list later do not affect a build already
		/// running.
		/// </summary>
		[NotNull]
		public IBuilderStrategyChain MakeStrategyChain()
		{
			var chain = new BuilderStrategyChain();
			lock (lockObject)
			{
				chain.AddRange(AllStrategies());
			}
			return chain;
		}

		[NotNull]
		public IBuilderStrategyChain MakeReverseStrategyChain()
		{
			var chain = new BuilderStrategyChain();
			lock (lockObject)
			{
				// The strategies without a stage (the type reflection) prepare every build and
				// tear-down, so they stay in front; the staged ones run in reverse order.
				var staged = new List<IBuilderStrategy>();
				foreach (TStageEnum stage in StageValues)
					staged.AddRange(stages[stage]);
				staged.Reverse();
				chain.AddRange(unstaged);
				chain.AddRange(staged);
			}
			return chain;
		}

		/// <summary>
		/// The caller must hold lockObject.
		/// </summary>
		private List<IBuilderStrategy> AllStrategies()
		{
			var all = new List<IBuilderStrategy>(unstaged);
			foreach (TStageEnum stage in StageValues)
				all.AddRange(stages[stage]);
			return all;
		}
	}

	/// <summary>
	/// The state of one build: the chain, the locator and the policies.
	/// </summary>
	public class BuilderContext : IBuilderContext
	{
		private readonly IBuilderStrategyChain chain;
		private readonly IReadWriteLocator locator;
		private readonly PolicyList policies;

		/// <summary>
		/// The locator may be null; BuildUp and TearDown pass null when they are given none.
		/// </summary>
		public BuilderContext([NotNull] IBuilderStrategyChain chain, [CanBeNull] IReadWriteLocator locator, [NotNull] PolicyList policies)
		{
			this.chain = chain;
			this.locator = locator;
			this.policies = new PolicyList(policies);
		}

		public IBuilderStrategy HeadOfChain
		{
			get { return chain.Head; }
		}

		public IReadWriteLocator Locator
		{
			get { return locator; }
		}

		public PolicyList Policies
		{
			get { return policies; }
		}

		public IBuilderStrategy GetNextInChain(IBuilderStrategy currentStrategy)
		{
			return chain.GetNext(currentStrategy);
		}
	}

	/// <summary>
	/// Builds up and tears down objects by running the strategies of its stages over them.
	/// </summary>
	public class BuilderBase<TStageEnum> : IBuilder<TStageEnum>
	{
		private readonly PolicyList policies = new PolicyList();
		private readonly StrategyList<TStageEnum> strategies = new StrategyList<TStageEnum>();
		/// <summary>
		/// Holds one lock object per locator, created on first use. Entries stay for the builder's
		/// lifetime, so each locator used is kept reachable here.
		/// </summary>
		private readonly Dictionary<object, object> lockObjects = new Dictionary<object, object>();

		public BuilderBase()
		{
		}

		/// <summary>
		/// Runs after the field initializers, so the configurator finds Policies and Strategies
		/// ready.
		/// </summary>
		public BuilderBase([CanBeNull] IBuilderConfigurator<TStageEnum> configurator)
		{
			if (configurator != null)
				configurator.ApplyConfiguration(this);
		}

		public PolicyList Policies
		{
			get { return policies; }
		}

		public StrategyList<TStageEnum> Strategies
		{
			get { return strategies; }
		}

		public TTypeToBuild BuildUp<TTypeToBuild>(IReadWriteLocator locator, string idToBuild, object existing, params PolicyList[] transientPolicies)
		{
			return (TTypeToBuild)BuildUp(locator, typeof(TTypeToBuild), idToBuild, existing, transientPolicies);
		}

		/// <summary>
		/// Builds under the locator's lock, so two builds on one locator run one after the other,
		/// while builds with different locators can run at the same time. No lock is taken when
		/// there is no locator.
		/// </summary>
		public virtual object BuildUp(IReadWriteLocator locator, Type typeToBuild, string idToBuild, object existing, params PolicyList[] transientPolicies)
		{
			Guard.ArgumentNotNull(typeToBuild, "typeToBuild");
			if (locator != null)
			{
				lock (GetLock(locator))
				{
					return DoBuildUp(locator, typeToBuild, idToBuild, existing, transientPolicies);
				}
			}
			return DoBuildUp(null, typeToBuild, idToBuild, existing, transientPolicies);
		}

		public TItem TearDown<TItem>(IReadWriteLocator locator, TItem item)
		{
			Guard.ArgumentNotNull(item, "item");
			if (typeof(TItem).IsValueType == false && item == null)
				throw new ArgumentNullException(nameof(item));

			if (locator != null)
			{
				lock (GetLock(locator))
				{
					return (TItem)DoTearDown(locator, item);
				}
			}
			return (TItem)DoTearDown(null, item);
		}

		/// <summary>
		/// A new chain is made for every build, so strategies added in the meantime take part in
		/// the next build.
		/// </summary>
		private object DoBuildUp(IReadWriteLocator locator, Type typeToBuild, string idToBuild, object existing, PolicyList[] transientPolicies)
		{
			IBuilderStrategyChain chain = strategies.MakeStrategyChain();
			ThrowIfNoStrategiesInChain(chain);

			IBuilderContext context = MakeContext(chain, locator, transientPolicies);
			return chain.Head.BuildUp(context, typeToBuild, existing, idToBuild);
		}

		private object DoTearDown(IReadWriteLocator locator, object item)
		{
			IBuilderStrategyChain chain = strategies.MakeReverseStrategyChain();
			ThrowIfNoStrategiesInChain(chain);

			// Tear-down gets only the builder's own policies, never transient ones.
			IBuilderContext context = MakeContext(chain, locator);
			return chain.Head.TearDown(context, item);
		}

		/// <summary>
		/// Starts from a PolicyList made from the builder's policies and then adds each transient
		/// list in array order.
		/// </summary>
		private IBuilderContext MakeContext(IBuilderStrategyChain chain, IReadWriteLocator locator, params PolicyList[] transientPolicies)
		{
			var contextPolicies = new PolicyList(policies);
			if (transientPolicies != null)
			{
				foreach (PolicyList policyList in transientPolicies)
					contextPolicies.AddPolicies(policyList);
			}
			return new BuilderContext(chain, locator, contextPolicies);
		}

		private static void ThrowIfNoStrategiesInChain(IBuilderStrategyChain chain)
		{
			// A builder with no strategies cannot build anything, so the InvalidOperationException
			// is traced and then thrown.
			if (chain.Head == null)
				throw Tracer.ErrorException(Namespace.TraceCategory, new InvalidOperationException(Properties.Resources.BuilderHasNoStrategies));
		}

		/// <summary>
		/// Keyed by the locator's Equals and GetHashCode. The outer lock makes create-if-missing
		/// atomic, so two threads asking for the same locator get the same lock object.
		/// </summary>
		private object GetLock(object locator)
		{
			lock (lockObjects)
			{
				object theLock;
				if (!lockObjects.TryGetValue(locator, out theLock))
				{
					theLock = new object();
					lockObjects[locator] = theLock;
				}
				return theLock;
			}
		}
	}
}
