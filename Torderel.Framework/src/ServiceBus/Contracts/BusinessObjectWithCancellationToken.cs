/*
 * Wraps a CancellationToken in a BusinessObject so it can travel with bus payloads; the token is
 * fixed at construction and has no data contract attributes.
 */
using System.Threading;

namespace Torderel.Framework.ServiceBus.Contracts
{
  /// <summary>
  /// Business object that carries a CancellationToken.
  /// </summary>
  public sealed class BusinessObjectWithCancellationToken : BusinessObject
  {
    public BusinessObjectWithCancellationToken(CancellationToken content)
    {
      Content = content;
    }

    public CancellationToken Content { get; private set; }
  }
}
