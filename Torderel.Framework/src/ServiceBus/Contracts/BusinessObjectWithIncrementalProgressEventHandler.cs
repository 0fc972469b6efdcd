/*
 * Wraps an IProgress<IncrementalProgressEvent> in a BusinessObject so a progress sink can be
 * passed with bus payloads. The handler is set once in the constructor, and the class is not
 * marked for serialization.
 */
using Torderel.Framework.Progress;
using System;

namespace Torderel.Framework.ServiceBus.Contracts
{
  /// <summary>
  /// Business object that carries a handler for incremental progress events.
  /// </summary>
  public sealed class BusinessObjectWithIncrementalProgressEventHandler : BusinessObject
  {
    public BusinessObjectWithIncrementalProgressEventHandler(IProgress<IncrementalProgressEvent> content)
    {
      Content = content;
    }

    public IProgress<IncrementalProgressEvent> Content { get; private set; }
  }
}
