using System;
using System.Collections.Generic;

namespace Torderel.Framework.SparkLines
{
  /// <summary>
  /// Defines the underlying logic to visualize SparkLine
  /// </summary>
  public class SparkLineData : ISparkLineData
  {
    #region constructors and private members
    private readonly List<double> mValues;
    private readonly List<string> mDescriptions;
    private readonly bool mSimple;
    private readonly bool mComplex;

    private SparkLineTypeReproduced mSparkLineType;
    private SparkLinePrintLayout mPrintLayout;

    #endregion       

    /// <summary>
    /// Defines a complex SparkLine
    /// </summary>
    public SparkLineData(double[] values, string[] descriptions)
    {
      // create and fill objects
      mValues = new List<double>();
      mDescriptions = new List<string>();

      // Null arrays leave the lists empty rather than failing; value and description counts are
      // not required to match.
      if(values != null)
      {
        mValues.AddRange(values); 
      }

      if(descriptions != null)
      {
        mDescriptions.AddRange(descriptions);
      }

      mComplex = true;            
    }

    /// <summary>
    /// Defines a simple SparkLine
    /// </summary>
    public SparkLineData(int percent, string description)
    {
      mValues = new List<double>();
      mDescriptions = new List<string>();

      // The int is widened to double, so 42 is stored as 42.0.
      mValues.Add(percent);
      mDescriptions.Add(description);

      mSimple = true;
    }


    /// <summary>
    /// Defines a simple SparkLine
    /// </summary>
    public SparkLineData(double percent, string description)
    {
      mValues = new List<double>();
      mDescriptions = new List<string>();

      mValues.Add(percent);
      mDescriptions.Add(description);

      mSimple = true;
    }


    #region public methods

    private bool CheckValid()
    {
      // if all values are zero, the spark line is not valid

      if(mValues != null)
      {
        int count = 0;

        for(int i = 0; i < mValues.Count; i++)
        {
          // Exact comparison: 0.0001 counts as non-zero. An empty list also passes, because a
          // count of zero equals the list count; for example, no values or values {0, 0} are both
          // invalid, while {0, 3} is valid.
          if(mValues[i] == 0)
          {
            count++;
          }
        }

        if(count == mValues.Count)
        {
          return false;
        }
      }

      return true;
    }

  #endregion

    #region public properties
    /// <summary>
    /// Values from SparkLine
    /// </summary>
    public System.Collections.Generic.IList<double> Values => mValues;

    /// <summary>
    /// Descriptions from SparkLine
    /// </summary>
    public System.Collections.Generic.IList<string> Descriptions => mDescriptions;

    /// <summary>
    /// SparkLine objects are simple
    /// </summary>
    public bool IsSimple => mSimple;

    /// <summary>
    /// Defines whether a sparkline will be displayed in complex or simple mode.
    /// That definition distinguishes between one and multiple values
    /// </summary>
    public bool IsComplex => mComplex;

    /// <summary>
    /// Defines whether the spark line is empty
    /// </summary>
    public bool IsEmpty => mValues == null && mDescriptions == null;

    /// <summary>
    /// Defines sparklines that are not empty but still not displayable 
    /// (values are zero, value field is part of the datareader result set)
    /// </summary>
    public bool IsValid => !mComplex || CheckValid();

    /// <summary>
    /// SparkLine specific type information
    /// </summary>
    public SparkLineTypeReproduced SparkLineType
    {
      get
      {
        return mSparkLineType;
      }
      set
      {
        mSparkLineType = value;
      }
    }

    /// <summary>
    /// Define in which area of the page should be printed
    /// </summary>
    public SparkLinePrintLayout PrintLayout
    {
      get
      {
        return mPrintLayout;
      }
      set
      {
        mPrintLayout = value;
      }
    }
    #endregion
  }
}
