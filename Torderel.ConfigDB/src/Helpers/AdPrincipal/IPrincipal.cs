using System;

namespace Torderel.ConfigDB.Helpers.AdPrincipal
{
    /// <summary>
    /// Each principal is disposable, so callers own the principals they get back and must dispose
    /// them.
    /// </summary>
    internal interface IPrincipal : IDisposable
    {
        string Name { get; }

        string Sid { get; }

        IPrincipalContext PrincipalContext { get; }
    }
}
