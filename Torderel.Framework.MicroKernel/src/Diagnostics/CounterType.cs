using System.Diagnostics;

namespace Torderel.Framework.Diagnostics
{
  /// <summary>
  /// Specifies the possible performance counter types based on <see cref="PerformanceCounterType"/>.
  /// </summary>
  /// <example>
  /// <code>
  /// CounterCreationData counterData = new CounterCreationData();
  /// counterData.CounterName = counterName;
  /// counterData.CounterHelp = counterHelp;
  /// // use the other AppendCounter method to create a percentage counter
  /// counterData.CounterType = (PerformanceCounterType)counterType;
  /// 
  /// // add the counter to the collection 
  /// this.Counters.Add(counterData);  
  /// </code>
  /// </example>
  public enum CounterType
  {

    /// <summary>
    /// The Instant Counter counter literal.
    /// </summary>
    NumberOfCalls = 0,

    /// <summary>
    /// The Rate Of Count Per Second counter literal.
    /// </summary>
    NumberOfCallsPerSecond,

    /// <summary>
    /// The Percentage counter literal.
    /// </summary>
    PercentageOfCalls,

    /// <summary>
    /// The Elapsed Time counter literal.
    /// </summary>
    AverageTime
  }
}
