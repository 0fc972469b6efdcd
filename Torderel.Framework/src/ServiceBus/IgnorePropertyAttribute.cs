using System;

namespace Torderel.Framework.ServiceBus
{
    /// <summary>
    /// Marker attribute for properties; this class holds no logic of its own.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class IgnorePropertyAttribute : Attribute
    {
        public IgnorePropertyAttribute()
        {
        }
    }
}
