using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System;

namespace Torderel.ConfigDB.DataStorage.DsServiceCalls
{
  /// <summary>
  /// Keeps clones of call statistics in a queue, so later changes to a source object do not change
  /// what was recorded.
  /// </summary>
  [SuppressMessage("Microsoft.Performance", "CA1812:AvoidUninstantiatedInternalClasses")]
  class QoSCallStatisticsAnalyzer
  {
    Queue<QoSCallStatistics> qosContainer;

    public QoSCallStatisticsAnalyzer(int capacity)
    {
      // The capacity is only the starting size. The queue never drops old entries.
      this.qosContainer = new Queue<QoSCallStatistics>(capacity);
    }

    public void AddCurrentQosStatusToAnalyzer(QoSCallStatistics qoSCallStatistics)
    {
      QoSCallStatistics qoSCallStatisticsClone = (QoSCallStatistics)qoSCallStatistics.Clone();
      this.qosContainer.Enqueue(qoSCallStatisticsClone);
    }

    [SuppressMessage("Microsoft.Performance", "CA1804:RemoveUnusedLocals", MessageId = "dateTime")]
    public void GetLastQosCallStatistics()
    {
      foreach (var qosCallStatistic in this.qosContainer)
      {
        DateTime dateTime = qosCallStatistic.Uptime;
      }
    }
  }
}
