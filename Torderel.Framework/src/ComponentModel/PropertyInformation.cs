using System;

namespace Torderel.Framework.ComponentModel
{
    /// <summary>
    /// A property listed under a category of a <see cref="PropertyCategoryDictionary"/>.
    /// </summary>
    [Serializable]
    public sealed class PropertyInformation
    {
        public PropertyInformation(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }
    }
}
