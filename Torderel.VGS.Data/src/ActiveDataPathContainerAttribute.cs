using System;

namespace Torderel.VGS.Data
{
    /// <summary>
    /// A marker with no data; it carries meaning only through code that checks for it by
    /// reflection.
    /// </summary>
    [AttributeUsage(AttributeTargets.Interface)]
    public sealed class ActiveDataPathContainerAttribute : Attribute
    {
    }
}
