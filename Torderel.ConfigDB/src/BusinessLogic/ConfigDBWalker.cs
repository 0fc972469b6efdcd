using System.Collections.Generic;
using Torderel.ConfigDB.Logging;

namespace Torderel.ConfigDB.BusinessLogic
{
  /// <summary>
  /// Depth-first walk driven by the pattern walker. Keys the walker does not step into are handed
  /// to AddValueToList, which collects their values.
  /// </summary>
  internal class ConfigDBWalker
  {
    private readonly PatternWalker patternWalker;

    private bool continueOnError = true;
    /// <summary>
    /// Starts at -1, so the base node is visited at depth 0.
    /// </summary>
    private int deepth = -1;

    public ConfigDBWalker( PatternWalker patternWalker, bool continueOnError )
    {
      this.continueOnError = continueOnError;
      this.patternWalker = patternWalker;
    }

    public void Walk( List<string> stringList )
    {
      IConfigKey baseNode = patternWalker.GetBaseNode();
      RecursiveWalk( baseNode, stringList );
    }

    private void RecursiveWalk( IConfigKey node, List<string> stringList )
    {
      using( ConfigLog.StartMethodTracing( this, new object[] { node, stringList } ) )
      {
        // Depth is shared instance state. The increment here and the decrement below must stay
        // paired, and one instance must not run two walks at the same time.
        deepth++;
        if( patternWalker.CheckStepInto( deepth ) )
        {
          IConfigKey[] nodes = patternWalker.GetNextLevel( node, deepth );

          foreach( IConfigKey thisNode in nodes )
          {
            RecursiveWalk( thisNode, stringList );
          }
        }
        else
        {
          patternWalker.AddValueToList( stringList, node );
        }
        deepth--;
      }
    }
  }
}
