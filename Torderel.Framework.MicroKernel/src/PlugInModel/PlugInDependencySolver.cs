using System;
using System.Collections.Generic;
using System.Globalization;

using Torderel.Framework.Diagnostics;
using Torderel.Framework.Properties;

namespace Torderel.Framework.PlugInModel
{
  internal sealed class PlugInDependencySolver
  {
    /// <summary>
    /// Maps each plug-in to the plug-ins it depends on. Every name mentioned becomes a key, even
    /// one with no dependencies.
    /// </summary>
    private readonly Dictionary<string, List<string>> dependencyMatrix = new Dictionary<string, List<string>>();

    public void AddPlugIn(string name)
    {
      if (!dependencyMatrix.ContainsKey(name))
      {
        dependencyMatrix.Add(name, new List<string>());
      }
    }

    public void AddDependency(string dependentPlugIn, string parentPlugIn)
    {
      AddPlugIn(dependentPlugIn);
      AddPlugIn(parentPlugIn);
      dependencyMatrix[dependentPlugIn].Add(parentPlugIn);
    }

    /// <summary>
    /// Returns a depth-first order with parents before dependents. For example, AddDependency("B",
    /// "A") gives ["A", "B"].
    /// </summary>
    public string[] Solve()
    {
      List<string> result = new List<string>();
      Traverse(dependencyMatrix.Keys, new List<string>(), result);
      return result.ToArray();
    }

    private void Traverse(ICollection<string> node, List<string> path, List<string> result)
    {
      foreach (string dependentPlugIn in node)
      {
        // Names already in result are skipped, so duplicate dependencies are harmless.
        if (!result.Contains(dependentPlugIn))
        {
          // A name already on the current path means a cycle, such as A needs B and B needs A. The
          // exception names the plug-in where the cycle closed.
          if (path.Contains(dependentPlugIn))
          {
            string message = String.Format(CultureInfo.CurrentCulture, Resources.PlugIn_CyclicDependency, dependentPlugIn);
            PlugInException ex = new PlugInException(message)
              {
                PlugInName = dependentPlugIn
              };
            throw Tracer.ErrorException(Namespace.TraceCategory, ex);
          }

          path.Add(dependentPlugIn);
          Traverse(dependencyMatrix[dependentPlugIn], path, result);
          result.Add(dependentPlugIn);
          // The name is removed only after its parents are placed, so sibling branches see the
          // correct path.
          path.Remove(dependentPlugIn);
        }
      }
    }
  }
}
