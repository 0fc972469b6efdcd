using System.Collections.Generic;
using Torderel.Framework.Diagnostics;

namespace Torderel.Framework.Messages
{
    /// <summary>
    /// Message listener with support of printing.
    /// </summary>
    public interface IListMessageListenerPrint
    {
        /// <summary>
        /// Additional print items, which should be shown before the messages within the print report.    
        /// </summary>
        [NotNull]
        IDictionary<string, string> AdditionalPrintItems { get; }
    }
}
