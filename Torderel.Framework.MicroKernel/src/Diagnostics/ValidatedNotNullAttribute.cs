using System;

namespace Torderel.Framework.Diagnostics
{
    #region ValidatedNotNullAttribute Definition

    /// <summary>
    /// Indicates that the marked symbol is null checked before being used.
    /// </summary>
    /// <example><code>
    /// [Pure]
    /// bool Contains([ValidatedNotNull]string s) { if (s == null) return false; … }
    /// </code></example>
    [AttributeUsage( AttributeTargets.Parameter, AllowMultiple = false )]
    public sealed class ValidatedNotNullAttribute : Attribute
    {
    }
    #endregion
}
