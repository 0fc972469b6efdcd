using System;

namespace Torderel.Framework.Collections
{
    /// <summary>
    /// A list whose items' bindable properties can be extended at run time.
    /// </summary>
    public interface IDynamicPropertyList
    {
        void AddProperty(Type componentType, string propertyName, Type propertyType, string displayName, bool isReadOnly);
    }
}
