using System.Collections.Generic;
using Torderel.Framework.StateModel;
using Torderel.Framework.Diagnostics;

namespace Torderel.Framework.PresentationModel.Help
{
  /// <summary>
  /// This class is used to connect a help link ref to a help state
  /// </summary>
  public class HelpState
  {
    string key;

    IList<string> stateKeys;

    State state;

    /// <summary>
    /// A null state is replaced by a new State named after this key.
    /// </summary>
    public HelpState(string key, State state, string stateKey)
    {
      this.key = key;
      if (state == null)
      {
        state = new State(key);
      }
      this.state = state;

      stateKeys = new List<string>();
      // Always holds one key at start, which StateKey reads and writes as index 0.
      stateKeys.Add(stateKey);
    }

    public string Key
    {
      get
      {
        return key;
      }
    }

    public State State
    {
      get
      {
        return state;
      }
      set
      {
        state = value;
      }
    }

    public string StateKey
    {
      get
      {
        // Throws if StateKeys was replaced with an empty list.
        return stateKeys[0];
      }
      set
      {
        stateKeys[0] = value;
      }
    }

    [NotNull]
    public IList<string> StateKeys
    {
      get
      {
        return stateKeys;
      }
      set
      {
        stateKeys = value;
      }
    }
  }
}
