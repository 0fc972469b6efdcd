/*
 * Stores builder policies in one dictionary keyed by policy interface, target type and id. A null
 * type and a null id stand for the default of an interface. Every read and write takes the list's
 * own lock, so one instance can be shared by builds running at the same time. Get tries the exact
 * key first and then the default of the same interface; GetNoDefault tries only the exact key.
 * Copying from other lists takes a snapshot of the source under its lock before writing into this
 * one, and an entry with the same key overwrites the earlier one.
 */
using System;
using System.Collections.Generic;
using Torderel.Framework.Diagnostics;

namespace Torderel.Framework.ObjectBuilder
{
	/// <summary>
	/// Marker interface of all builder policies.
	/// </summary>
	public interface IBuilderPolicy
	{
	}

	/// <summary>
	/// Holds the builder policies by policy interface, type and id. A policy set for a type and id
	/// wins over the default policy of the same interface (stored under a null type and id).
	/// </summary>
	public class PolicyList
	{
		/// <summary>
		/// One flat map holds every policy. The key compares the interface and the type by
		/// reference and the id ordinally, so ids that differ only in case are separate entries.
		/// </summary>
		private readonly Dictionary<BuilderPolicyKey, IBuilderPolicy> policies = new Dictionary<BuilderPolicyKey, IBuilderPolicy>();
		/// <summary>
		/// Guards every access to policies, including the reads another list makes from this one in
		/// AddPolicies.
		/// </summary>
		private readonly object lockObject = new object();

		/// <summary>
		/// Lists are copied in array order, so when two of them hold the same key the later list's
		/// policy is kept. A null array or a null element is skipped.
		/// </summary>
		public PolicyList([CanBeNull] params PolicyList[] policiesToCopy)
		{
			if (policiesToCopy != null)
			{
				foreach (PolicyList policyList in policiesToCopy)
				{
					AddPolicies(policyList);
				}
			}
		}

		public int Count
		{
			get
			{
				lock (lockObject)
				{
					return policies.Count;
				}
			}
		}

		/// <summary>
		/// Takes the snapshot under the source's lock, then writes under this list's lock. The two
		/// locks are never held together, so two lists copying from each other cannot deadlock, and
		/// copying a list into itself works.
		/// </summary>
		public void AddPolicies([CanBeNull] PolicyList policiesToCopy)
		{
			if (policiesToCopy == null)
				return;

			KeyValuePair<BuilderPolicyKey, IBuilderPolicy>[] entries;
			lock (policiesToCopy.lockObject)
			{
				entries = new KeyValuePair<BuilderPolicyKey, IBuilderPolicy>[policiesToCopy.policies.Count];
				((ICollection<KeyValuePair<BuilderPolicyKey, IBuilderPolicy>>)policiesToCopy.policies).CopyTo(entries, 0);
			}

			lock (lockObject)
			{
				foreach (KeyValuePair<BuilderPolicyKey, IBuilderPolicy> kvp in entries)
				{
					policies[kvp.Key] = kvp.Value;
				}
			}
		}

		public void Clear<TPolicyInterface>(Type typePolicyAppliesTo, string idPolicyAppliesTo)
		{
			Clear(typeof(TPolicyInterface), typePolicyAppliesTo, idPolicyAppliesTo);
		}

		/// <summary>
		/// Removes only the exact key, and a missing key is ignored. The default and any type-only
		/// entry of the same interface stay.
		/// </summary>
		public void Clear(Type policyInterface, Type typePolicyAppliesTo, string idPolicyAppliesTo)
		{
			lock (lockObject)
			{
				policies.Remove(new BuilderPolicyKey(policyInterface, typePolicyAppliesTo, idPolicyAppliesTo));
			}
		}

		public void ClearAll()
		{
			lock (lockObject)
			{
				policies.Clear();
			}
		}

		public void ClearDefault<TPolicyInterface>()
		{
			ClearDefault(typeof(TPolicyInterface));
		}

		public void ClearDefault(Type policyInterface)
		{
			Clear(policyInterface, null, null);
		}

		/// <summary>
		/// Gets the default policy of the interface.
		/// </summary>
		[Pure, CanBeNull]
		public TPolicyInterface Get<TPolicyInterface>()
			where TPolicyInterface : IBuilderPolicy
		{
			return Get<TPolicyInterface>(null, null);
		}

		[Pure, CanBeNull]
		public TPolicyInterface Get<TPolicyInterface>([CanBeNull] Type typePolicyAppliesTo)
			where TPolicyInterface : IBuilderPolicy
		{
			return Get<TPolicyInterface>(typePolicyAppliesTo, null);
		}

		[Pure, CanBeNull]
		public TPolicyInterface Get<TPolicyInterface>([CanBeNull] Type typePolicyAppliesTo, [CanBeNull] string idPolicyAppliesTo)
			where TPolicyInterface : IBuilderPolicy
		{
			// The cast throws InvalidCastException when the stored policy does not implement
			// TPolicyInterface, and the non-generic Set does not check this.
			return (TPolicyInterface)Get(typeof(TPolicyInterface), typePolicyAppliesTo, idPolicyAppliesTo);
		}

		/// <summary>
		/// Example: with default p1 and p2 set for (Foo, "a"), id "a" gives p2 and id "b" gives p1;
		/// type Foo with no id also gives p1. A policy set for Foo with a null id is never a
		/// fallback for (Foo, "a"); only the default is. An exact entry stored as null is returned
		/// as null, and the default is not tried.
		/// </summary>
		[Pure, CanBeNull]
		public IBuilderPolicy Get([NotNull] Type policyInterface, [CanBeNull] Type typePolicyAppliesTo, [CanBeNull] string idPolicyAppliesTo)
		{
			lock (lockObject)
			{
				IBuilderPolicy policy;
				if (policies.TryGetValue(new BuilderPolicyKey(policyInterface, typePolicyAppliesTo, idPolicyAppliesTo), out policy))
					return policy;

				if (policies.TryGetValue(new BuilderPolicyKey(policyInterface, null, null), out policy))
					return policy;

				return null;
			}
		}

		/// <summary>
		/// Gets the policy set for exactly this type and id, without falling back to the default.
		/// </summary>
		[Pure, CanBeNull]
		public TPolicyInterface GetNoDefault<TPolicyInterface>([CanBeNull] Type typePolicyAppliesTo, [CanBeNull] string idPolicyAppliesTo)
			where TPolicyInterface : IBuilderPolicy
		{
			lock (lockObject)
			{
				IBuilderPolicy policy;
				// Lets a caller tell an explicit entry for this key apart from the default, which
				// Get would return instead.
				if (policies.TryGetValue(new BuilderPolicyKey(typeof(TPolicyInterface), typePolicyAppliesTo, idPolicyAppliesTo), out policy))
					return (TPolicyInterface)policy;
				return default(TPolicyInterface);
			}
		}

		/// <summary>
		/// Sets the default policy of the interface (for every type and id).
		/// </summary>
		public void Set<TPolicyInterface>(TPolicyInterface policy)
			where TPolicyInterface : IBuilderPolicy
		{
			SetDefault(typeof(TPolicyInterface), policy);
		}

		public void Set<TPolicyInterface>(TPolicyInterface policy, [CanBeNull] Type typePolicyAppliesTo)
			where TPolicyInterface : IBuilderPolicy
		{
			Set(typeof(TPolicyInterface), policy, typePolicyAppliesTo, null);
		}

		public void Set<TPolicyInterface>(TPolicyInterface policy, [CanBeNull] Type typePolicyAppliesTo, [CanBeNull] string idPolicyAppliesTo)
			where TPolicyInterface : IBuilderPolicy
		{
			Set(typeof(TPolicyInterface), policy, typePolicyAppliesTo, idPolicyAppliesTo);
		}

		/// <summary>
		/// Replaces any policy already under the key; a null policy is stored as given.
		/// </summary>
		public void Set([NotNull] Type policyInterface, IBuilderPolicy policy, [CanBeNull] Type typePolicyAppliesTo, [CanBeNull] string idPolicyAppliesTo)
		{
			lock (lockObject)
			{
				policies[new BuilderPolicyKey(policyInterface, typePolicyAppliesTo, idPolicyAppliesTo)] = policy;
			}
		}

		public void SetDefault<TPolicyInterface>(TPolicyInterface policy)
			where TPolicyInterface : IBuilderPolicy
		{
			SetDefault(typeof(TPolicyInterface), policy);
		}

		public void SetDefault([NotNull] Type policyInterface, IBuilderPolicy policy)
		{
			Set(policyInterface, policy, null, null);
		}

		private struct BuilderPolicyKey : IEquatable<BuilderPolicyKey>
		{
			private readonly Type policyType;
			private readonly Type typePolicyAppliesTo;
			private readonly string idPolicyAppliesTo;

			public BuilderPolicyKey(Type policyType, Type typePolicyAppliesTo, string idPolicyAppliesTo)
			{
				this.policyType = policyType;
				this.typePolicyAppliesTo = typePolicyAppliesTo;
				this.idPolicyAppliesTo = idPolicyAppliesTo;
			}

			public bool Equals(BuilderPolicyKey other)
			{
				// Types are compared by reference through ==. Ordinal string.Equals treats two
				// null ids as equal, which default keys rely on.
				return policyType == other.policyType && typePolicyAppliesTo == other.typePolicyAppliesTo && string.Equals(idPolicyAppliesTo, other.idPolicyAppliesTo, StringComparison.Ordinal);
			}

			public override bool Equals(object obj)
			{
				return obj is BuilderPolicyKey && Equals((BuilderPolicyKey)obj);
			}

			/// <summary>
			/// Combines the three parts with multiplier 31, a null part counting as 0. A default
			/// key (I, null, null) hashes to h(I) * 31 * 31 = h(I) * 961, wrapping on overflow
			/// inside unchecked.
			/// </summary>
			public override int GetHashCode()
			{
				unchecked
				{
					int hash = policyType == null ? 0 : policyType.GetHashCode();
					hash = hash * 31 + (typePolicyAppliesTo == null ? 0 : typePolicyAppliesTo.GetHashCode());
					hash = hash * 31 + (idPolicyAppliesTo == null ? 0 : idPolicyAppliesTo.GetHashCode());
					return hash;
				}
			}
		}
	}
}
