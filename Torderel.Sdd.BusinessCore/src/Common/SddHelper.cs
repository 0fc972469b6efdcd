using System.Collections;
using System.Collections.Generic;
using Torderel.Sdd.BusinessCore.Interfaces.DataObjects;

namespace Torderel.Sdd.BusinessCore.Common
{
    /// <summary>
    /// The contract helper under the name older contract collections call it by; it does the same
    /// as <see cref="Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddHelper"/>.
    /// </summary>
    public static class SddHelper
    {
        public static IList GetCollection(IDataObject dataObject, Dictionary<string, IList> collectionDictionary, string key)
        {
            return Interfaces.DataObjects.SddHelper.GetCollection(dataObject, collectionDictionary, key);
        }

        public static bool Consistent(IList collection, string vonProperty, string bisProperty)
        {
            return Interfaces.DataObjects.SddHelper.Consistent(collection, vonProperty, bisProperty);
        }
    }
}
