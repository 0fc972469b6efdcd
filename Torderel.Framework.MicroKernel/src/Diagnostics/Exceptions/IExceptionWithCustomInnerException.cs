using System;

namespace Torderel.Framework.Diagnostics.Exceptions
{
    /// <summary>
    /// Lets an exception supply its own inner exception in place of the one held by Exception; null
    /// means there is none.
    /// </summary>
    public interface IExceptionWithCustomInnerException
    {
        [CanBeNull]
        Exception InnerException { get; }
    }
}
