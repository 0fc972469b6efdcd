/*
 * Keeps builder strategies in one list per value of the stage enum and flattens a span of stages
 * into a chain, forward or reversed. Each chain's span is remembered in a weak table keyed by the
 * chain, so UpdateStrategyChain can later refill it with strategies added since, for example from
 * a StrategyAdded handler. One lock guards the per-stage lists: Fill copies under the lock and
 * adds to the chain after releasing it.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.ObjectBuilder;

namespace Torderel.Framework.PlugInModel
{
	/// <summary>
	/// Marker interface of the policies of the plug-in builder.
	/// </summary>
	public interface IPlugInBuilderPolicy : IBuilderPolicy
	{
	}

	/// <summary>
	/// The strategies of the plug-in builder, ordered by stage. Chains made from the list can be
	/// updated when strategies are added while they run.
	/// </summary>
	public class PlugInBuilderStrategyList<TStageEnum>
	{
		/// <summary>
		/// Ordered as Enum.GetValues returns them, sorted by underlying value; every stage index in
		/// a StageRange is a position in this array.
		/// </summary>
		private static readonly TStageEnum[] StageValues = (TStageEnum[])Enum.GetValues(typeof(TStageEnum));
		private readonly Dictionary<TStageEnum, List<IPlugInBuilderStrategy>> stages = new Dictionary<TStageEnum, List<IPlugInBuilderStrategy>>();
		/// <summary>
		/// Keeps each chain's range without keeping the chain alive; the entry goes away when the
		/// chain is collected.
		/// </summary>
		private readonly ConditionalWeakTable<IPlugInBuilderStrategyChain, StageRange> chainRanges = new ConditionalWeakTable<IPlugInBuilderStrategyChain, StageRange>();
		private readonly object lockObject = new object();

		public PlugInBuilderStrategyList()
		{
			foreach (TStageEnum stage in StageValues)
				stages[stage] = new List<IPlugInBuilderStrategy>();
		}

		public event EventHandler<PlugInBuilderStrategyListEventArgs<TStageEnum>> StrategyAdded;

		public int Count
		{
			get
			{
				lock (lockObject)
				{
					int count = 0;
					foreach (List<IPlugInBuilderStrategy> list in stages.Values)
						count += list.Count;
					return count;
				}
			}
		}

		public void Add([NotNull] IPlugInBuilderStrategy strategy, TStageEnum stage)
		{
			Guard.ArgumentNotNull(strategy, nameof(strategy));
			lock (lockObject)
			{
				stages[stage].Add(strategy);
			}
			// Raised after the lock is released, so handlers run without holding it.
			StrategyAdded?.Invoke(this, new PlugInBuilderStrategyListEventArgs<TStageEnum>(strategy, stage));
		}

		public TStrategy AddNew<TStrategy>(TStageEnum stage)
			where TStrategy : IPlugInBuilderStrategy, new()
		{
			var strategy = new TStrategy();
			Add(strategy, stage);
			return strategy;
		}

		public void Clear()
		{
			lock (lockObject)
			{
				foreach (List<IPlugInBuilderStrategy> list in stages.Values)
					list.Clear();
			}
		}

		[NotNull]
		public IPlugInBuilderStrategyChain MakeStrategyChain()
		{
			return MakeStrategyChain(StageValues[0], StageValues[StageValues.Length - 1]);
		}

		/// <summary>
		/// Makes a chain of the strategies from stage <paramref name="fromStage"/> up to and
		/// including <paramref name="toStage"/>.
		/// </summary>
		[NotNull]
		public IPlugInBuilderStrategyChain MakeStrategyChain(TStageEnum fromStage, TStageEnum toStage)
		{
			var chain = new PlugInBuilderStrategyChain();
			// Array.IndexOf gives -1 for a value that is not a declared member. StageRange clamps
			// a From of -1 to 0, and a To of -1, or a toStage before fromStage, makes the loop in
			// Fill run zero times, giving an empty chain.
			var range = new StageRange(Array.IndexOf(StageValues, fromStage), Array.IndexOf(StageValues, toStage), false);
			Fill(chain, range);
			chainRanges.Add(chain, range);
			return chain;
		}

		[NotNull]
		public IPlugInBuilderStrategyChain MakeReverseStrategyChain()
		{
			var chain = new PlugInBuilderStrategyChain();
			var range = new StageRange(0, StageValues.Length - 1, true);
			Fill(chain, range);
			chainRanges.Add(chain, range);
			return chain;
		}

		/// <summary>
		/// Refills a chain made by this list with the strategies of its stages as they are now.
		/// </summary>
		public void UpdateStrategyChain([NotNull] IPlugInBuilderStrategyChain chain)
		{
			Guard.ArgumentNotNull(chain, nameof(chain));
			StageRange range;
			// A chain with no recorded range, such as one not made by this list, is refilled with
			// every stage in forward order.
			if (!chainRanges.TryGetValue(chain, out range))
				range = new StageRange(0, StageValues.Length - 1, false);
			chain.Clear();
			Fill(chain, range);
		}

		private void Fill(IPlugInBuilderStrategyChain chain, StageRange range)
		{
			var all = new List<IPlugInBuilderStrategy>();
			lock (lockObject)
			{
				for (int idx = range.From; idx <= range.To && idx < StageValues.Length; idx++)
					all.AddRange(stages[StageValues[idx]]);
			}
			// The whole flattened list is reversed, within stages too: stage A [a1, a2] and stage
			// B [b1] give b1, a2, a1.
			if (range.Reverse)
				all.Reverse();
			chain.AddRange(all);
		}

		private sealed class StageRange
		{
			public StageRange(int from, int to, bool reverse)
			{
				From = Math.Max(0, from);
				To = to;
				Reverse = reverse;
			}

			public int From { get; }

			public int To { get; }

			public bool Reverse { get; }
		}
	}
}
