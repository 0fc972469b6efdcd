using System.Collections.Generic;
using System.Linq;

namespace Torderel.Raltevan.TaxCalculation
{
    /// <summary>
    /// Result objects of a calculation, grouped by the full type name of the result class.
    /// </summary>
    public class DataContainerDictionary : Dictionary<string, List<IResultData>>
    {
        /// <summary>
        /// Adds a result under the full name of its type.
        /// </summary>
        public void AddValue(IResultData resultData)
        {
            var key = resultData.GetType().FullName;
            if (!TryGetValue(key, out var list))
            {
                this[key] = list = new List<IResultData>();
            }
            list.Add(resultData);
        }

        /// <summary>
        /// Finds the one result of the named type whose standard data equals the given key.
        /// </summary>
        public bool TryGetSingleValue(StandardParams standardParams, string name, out IResultData resultData)
        {
            resultData = null;
            if (!TryGetValue(name, out var list))
            {
                return false;
            }
            resultData = list.FirstOrDefault(r => Equals(r.StandardData, standardParams));
            return resultData != null;
        }

        /// <summary>
        /// Like TryGetSingleValue, but with the assessment year given apart from the key.
        /// </summary>
        public bool TryGetSingleValueOfYear(StandardParams standardParams, int year, string name, out IResultData resultData)
        {
            var key = (StandardParams)standardParams.Clone();
            key.Veranlagungszeitraum = year;
            return TryGetSingleValue(key, name, out resultData);
        }
    }
}
