using System;

namespace Torderel.Framework.Compression
{
    /// <summary>
    /// Marks an interface offered by an archive implementation with the minimum interface version
    /// that provides it.
    /// </summary>
    [AttributeUsage(AttributeTargets.Interface, AllowMultiple = false, Inherited = false)]
    public sealed class OfferedInterfaceAttribute : Attribute
    {
        public string MinimumInterfaceVersion { get; set; }
    }
}
