using System;
using Torderel.Framework.MicroKernel;

namespace Torderel.Framework.PresentationModel.Help
{
  /// <summary>
  /// Condition that compares a value of a help state with a given value.
  /// </summary>

  public sealed class HelpStateCondition : IHelpStateCondition
  {
    #region Variables

    HelpState helpState;
    string helpStateKey;
    object helpStateValue;
    CompareOperator compareOperator;
    IHelpLinkRef parent;

    #endregion
    #region IHelpStateCondition

    // Readonly
    bool IHelpStateCondition.IsHelpCondition
    {
      get
      {
        return IsHelpCondition;
      }
    }

    #endregion

    #region Properties
    public IHelpLinkRef Parent
    {
      get
      {
        return parent;
      }
      set
      {
        parent = value;
      }
    }

    public HelpState HelpState
    {
      get
      {
        return helpState;
      }
      set
      {
        helpState = value;
      }
    }

    public string HelpStateKey
    {
      get
      {
        return helpStateKey;
      }
      set
      {
        helpStateKey = value;
      }
    }

    public object HelpStateValue
    {
      get
      {
        return helpStateValue;
      }
      set
      {
        helpStateValue = value;
      }
    }

    public CompareOperator CompareOperator
    {
      get
      {
        return compareOperator;
      }
      set
      {
        compareOperator = value;
      }
    }

    /// <summary>
    /// This function first casts both objects depending on
    /// the type of helpStateValue.
    /// It returns whether the HelpStateCondition is Active.
    /// </summary>
    public bool IsHelpCondition
    {
      get
      {
        bool result = false;

        // Throws if helpStateValue is null. Types other than string, int and bool leave
        // operationValue null, and the condition is then false.
        Type helpStateValueType = helpStateValue.GetType();
        int? operationValue = null;
        if (helpStateValueType.Equals(typeof(string)))
        {
          operationValue =
            StringComparer.Ordinal.Compare(helpState.State[helpStateKey], helpStateValue);
        }
        else if (helpStateValueType.Equals(typeof(int)))
        {
          // Example: state 7 against value 5 gives 2, so Greater holds. Unboxing throws if the
          // state value is not an int.
          operationValue =
            (int)helpState.State[helpStateKey] - (int)helpStateValue;
        }
        else if (helpStateValueType.Equals(typeof(bool)))
        {
          if ((bool)helpState.State[helpStateKey] == (bool)helpStateValue)
          {
            operationValue = 0;
          }
          else
          {
            operationValue = 1;
          }
        }

        // Operators outside the switch cases leave the result false.
        if (operationValue != null)
        {
          switch (CompareOperator)
          {
            case CompareOperator.NotEquals:
              if (operationValue != 0)
              {
                result = true;
              }
              break;
            case CompareOperator.Equals:
              if (operationValue == 0)
              {
                result = true;
              }
              break;
            case CompareOperator.LessEquals:
              if (operationValue <= 0)
              {
                result = true;
              }
              break;
            case CompareOperator.Less:
              if (operationValue < 0)
              {
                result = true;
              }
              break;
            case CompareOperator.GreaterEquals:
              if (operationValue >= 0)
              {
                result = true;
              }
              break;
            case CompareOperator.Greater:
              if (operationValue > 0)
              {
                result = true;
              }
              break;
          }
        }

        return result;

      }
    }
    #endregion

    #region Constructors

    public HelpStateCondition(IHelpLinkRef parent, HelpState helpState, string helpStateKey, object helpStateValue, CompareOperator compareOperator)
    {
      this.parent = parent;
      this.helpState = helpState;
      this.helpStateKey = helpStateKey;
      this.compareOperator = compareOperator;
      this.helpStateValue = helpStateValue;
    }

    /// <summary>
    /// Default constructor for generic readers
    /// </summary>
    public HelpStateCondition()
    {
    }

    #endregion
  }
}
