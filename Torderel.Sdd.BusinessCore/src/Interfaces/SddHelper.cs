/*
 * Passes each call unchanged to the static helper of the same name in the DataObjects namespace,
 * so both class names give the same results and the same exceptions.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Torderel.Sdd.BusinessCore.Interfaces.DataObjects;

namespace Torderel.Sdd.BusinessCore.Interfaces
{
    /// <summary>
    /// The contract helper under the name older contract classes call it by; it does the same
    /// as <see cref="Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddHelper"/>.
    /// </summary>
    public static class SddHelper
    {
        public static IList GetCollection(IDataObject dataObject, Dictionary<string, IList> collectionDictionary, string key)
        {
            return DataObjects.SddHelper.GetCollection(dataObject, collectionDictionary, key);
        }

        public static void SetAction(Enum typ, bool undo, IDataObject dataObject)
        {
            DataObjects.SddHelper.SetAction(typ, undo, dataObject);
        }

        /// <summary>
        /// The result stays dynamic, so members used on it are bound only at run time.
        /// </summary>
        public static dynamic GetAction(IDataObject dataObject)
        {
            return DataObjects.SddHelper.GetAction(dataObject);
        }

        public static object Clone(object source)
        {
            return DataObjects.SddHelper.Clone(source);
        }

        public static void Copy(object source, object target)
        {
            DataObjects.SddHelper.Copy(source, target);
        }
    }
}
