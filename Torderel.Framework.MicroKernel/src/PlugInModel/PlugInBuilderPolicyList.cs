using System.Collections.Generic;
using Torderel.Framework.Diagnostics;

namespace Torderel.Framework.PlugInModel
{
  /// <summary>
  /// Small struct that represents the key into a <see cref="PlugInBuilderPolicyList"/>.
  /// </summary>
  public struct PlugInBuilderPolicyKey
  {
    /// <summary>
    /// Together with plugIn this forms the lookup identity. The struct relies on default value-type
    /// equality, so two keys match only when both the policy type and the plug-in are equal.
    /// </summary>
    private System.Type policyType;
    /// <summary>
    /// A null plug-in marks the default policy for the policy type, shared by every plug-in without
    /// its own entry.
    /// </summary>
    private IPlugInInfo plugIn;
    /// <summary>
    /// Constructs a new key from a policy type and plugIn.
    /// </summary>
    /// <param name="policyType">Type of the policy.</param>
	/// <param name="plugInPolicyAppliesTo">The plugIn with which the policy is associated with.</param>
	public PlugInBuilderPolicyKey(System.Type policyType, IPlugInInfo plugInPolicyAppliesTo)
    {
      this.policyType = policyType;
      this.plugIn = plugInPolicyAppliesTo;
    }
  }
  /// <summary>
  /// A list of <see cref="IPlugInBuilderPolicy"/> objects, associated with a particular type or plugIn.
  /// </summary>
  public class PlugInBuilderPolicyList
  {
    /// <summary>
    /// Maps a (policy type, plug-in) pair to one policy. A second Set with the same key replaces
    /// the first rather than adding to it.
    /// </summary>
    private readonly Dictionary<PlugInBuilderPolicyKey, IPlugInBuilderPolicy> policies = new Dictionary<PlugInBuilderPolicyKey, IPlugInBuilderPolicy>();
    /// <summary>
    /// Every read and write of the dictionary takes this lock, so one list can be shared between
    /// threads.
    /// </summary>
    private readonly object lockObject = new object();
    /// <summary>
    /// Creates a new <see cref="PlugInBuilderPolicyList"/> instance.
    /// </summary>
    /// <param name="policiesToCopy">Initial policies to copy into this builder policy list.</param>
    public PlugInBuilderPolicyList([CanBeNull] params PlugInBuilderPolicyList[] policiesToCopy)
    {
      // A null array leaves the list empty. Lists are copied in order, so when two hold the same
      // key the later one wins. For example, copying [defaults, overrides] keeps the override.
      if (policiesToCopy != null)
      {
        // populate with default policies
        foreach (PlugInBuilderPolicyList plugInBuilderPolicyList in policiesToCopy)
        {
          // Null entries in the array are skipped by AddPolicies.
          AddPolicies(plugInBuilderPolicyList);
        }
      }
    }

    /// <summary>
    /// The count of policies held in this list.
    /// </summary>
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
    /// Adds the policies from another list into this list.
    /// </summary>
    /// <param name="policiesToCopy">The policies to consider.</param>
    public void AddPolicies(PlugInBuilderPolicyList policiesToCopy)
    {
      lock (lockObject)
      {
        if (policiesToCopy != null)
        {
          // note that we do NOT construct a new dictionary
          // since simple copying yields the same result because of our immutability assumption
          foreach (KeyValuePair<PlugInBuilderPolicyKey, IPlugInBuilderPolicy> kvp in policiesToCopy.policies)
          {
            // Only references are copied, so both lists share the same policy objects. An existing
            // key in this list is overwritten.
            policies[kvp.Key] = kvp.Value;
          }
        }
      }
    }
    /// <summary>
    /// Removes all policies bound to the specified plugIn and policy type.
    /// </summary>
    /// <typeparam name="TPolicyInterface">The policy type whose policies should be removed.</typeparam>
    /// <param name="plugInPolicyAppliesTo">The plugIn to which removed policies bind.</param>
	public void Clear<TPolicyInterface>(IPlugInInfo plugInPolicyAppliesTo)
    {
      Clear(typeof(TPolicyInterface), plugInPolicyAppliesTo);
    }
    /// <summary>
    /// Remove all policies bound to the specified type and plugIn.
    /// </summary>
    /// <param name="policyInterface">The policy type whose policies should be removed.</param>
    /// <param name="plugInPolicyAppliesTo">The plugIn to which removed policies bind.</param>
	public void Clear(System.Type policyInterface, IPlugInInfo plugInPolicyAppliesTo)
    {
      lock (lockObject)
      {
        // Removes only the exact key. Clearing a plug-in's entry leaves the default for the type
        // in place, so Get falls back to the default afterwards.
        policies.Remove(new PlugInBuilderPolicyKey(policyInterface, plugInPolicyAppliesTo));
      }
    }
    /// <summary>
    /// Remove all policies from the list.
    /// </summary>
    public void ClearAll()
    {
      lock (lockObject)
      {
        policies.Clear();
      }
    }
    /// <summary>
    /// Clears the default policy for the given policy type.
    /// </summary>
    /// <typeparam name="TPolicyInterface">The policy type whose policies should be removed.</typeparam>
	public void ClearDefault<TPolicyInterface>()
    {
      ClearDefault(typeof(TPolicyInterface));
    }
    /// <summary>
    /// Clears the default policy for the given policy type.
    /// </summary>
    /// <param name="policyInterface">The policy type whose policies should be removed.</param>
	public void ClearDefault(System.Type policyInterface)
    {
      // The default is stored under a null plug-in, so this removes only that entry and no
      // plug-in-specific ones.
      Clear(policyInterface, null);
    }

    /// <summary>
    /// Retrieves a policy from the list appropriate for the given policy type
    /// and the plugIn passed in.
    /// </summary>
    /// <remarks>
    /// This method first tries to retrieve the policy for this plugIn. If that is not found, it then
    /// looks for a default policy that covers all plugIns. If this is also not found, it returns <see langword="null"/>.
    /// </remarks>
    /// <typeparam name="TPolicyInterface">The policy type to retrieve.</typeparam>
    /// <param name="plugInPolicyAppliesTo">The plugIn to look up.</param>
    /// <returns>The policy object.</returns>
    public TPolicyInterface Get<TPolicyInterface>(IPlugInInfo plugInPolicyAppliesTo)
      where TPolicyInterface : IPlugInBuilderPolicy
    {
      return (TPolicyInterface)Get(typeof(TPolicyInterface), plugInPolicyAppliesTo);
    }
    /// <summary>
    /// Retrieves a policy from the list appropriate for the given policy type
    /// and the plugIn passed in.
    /// </summary>
    /// <remarks>
    /// This method first tries to retrieve the policy for this plugIn. If that is not found, it then
    /// looks for a default policy that covers all plugIns. If this is also not found, it returns <see langword="null"/>.
    /// </remarks>
    /// <param name="policyInterface">The policy type to retrieve.</param>
    /// <param name="plugInPolicyAppliesTo">The plugIn to look up.</param>
    /// <returns>The policy object.</returns>
    public IPlugInBuilderPolicy Get(System.Type policyInterface, IPlugInInfo plugInPolicyAppliesTo)
    {
      PlugInBuilderPolicyKey key = new PlugInBuilderPolicyKey(policyInterface, plugInPolicyAppliesTo);
      lock (lockObject)
      {
        IPlugInBuilderPolicy policy;
        // Lookup order is the plug-in's own entry first, then the default. For example, with a
        // default D and an entry P for plug-in X, X gets P and any other plug-in gets D.
        if (policies.TryGetValue(key, out policy))
          return policy;
        PlugInBuilderPolicyKey globalKey = new PlugInBuilderPolicyKey(policyInterface, null);
        if (policies.TryGetValue(globalKey, out policy))
          return policy;
        // There is no entry for either key; Get<T> then returns null as well.
        return null;
      }
    }

    /// <summary>
    /// Sets a policy object into the list, to apply to the specified policy type
    /// and plugIn.
    /// </summary>
    /// <typeparam name="TPolicyInterface">Policy interface to set the policy for.</typeparam>
    /// <param name="policy">The policy.</param>
    /// <param name="plugInPolicyAppliesTo">The plugIn to store it with.</param>
    public void Set<TPolicyInterface>(TPolicyInterface policy, IPlugInInfo plugInPolicyAppliesTo)
      where TPolicyInterface : IPlugInBuilderPolicy
    {
      Set(typeof(TPolicyInterface), policy, plugInPolicyAppliesTo);
    }
    /// <summary>
    /// Sets a policy object into the list, to apply to the specified policy type
    /// and plugIn.
    /// </summary>
    /// <param name="policyInterface">Policy interface to set the policy for.</param>
    /// <param name="policy">The policy.</param>
    /// <param name="plugInPolicyAppliesTo">The plugIn to store it with (use <see langword="null"/> for "global" policies, i.e. ones valid for all calls to this builder).</param>
    public void Set(System.Type policyInterface, IPlugInBuilderPolicy policy, IPlugInInfo plugInPolicyAppliesTo)
    {
      PlugInBuilderPolicyKey key = new PlugInBuilderPolicyKey(policyInterface, plugInPolicyAppliesTo);
      lock (lockObject)
      {
        // Overwrites any policy already set for the same type and plug-in. A null plug-in sets the
        // default.
        policies[key] = policy;
      }
    }
    /// <summary>
    /// Sets the default policy for the given policy type.
    /// </summary>
    /// <typeparam name="TPolicyInterface">Policy interface to set the policy for.</typeparam>
    /// <param name="policy">The policy to set.</param>
    public void SetDefault<TPolicyInterface>(TPolicyInterface policy)
      where TPolicyInterface : IPlugInBuilderPolicy
    {
      SetDefault(typeof(TPolicyInterface), policy);
    }
    /// <summary>
    /// Sets the default policy for the given policy type.
    /// </summary>
    /// <param name="policyInterface">Policy interface to set the policy for.</param>
    /// <param name="policy">The policy to set.</param>
    public void SetDefault(System.Type policyInterface, IPlugInBuilderPolicy policy)
    {
      Set(policyInterface, policy, null);
    }
  }
}
