using System.Collections.Generic;
using System.Linq;

namespace Torderel.Raltevan.TaxCalculation
{
    /// <summary>
    /// Params objects for the calculation, grouped by the full type name of the params class.
    /// </summary>
    public class ParamsDictionary : Dictionary<string, List<BaseParams>>
    {
        public void AddValue(string name, BaseParams value)
        {
            if (!TryGetValue(name, out var list))
            {
                this[name] = list = new List<BaseParams>();
            }
            if (!list.Contains(value))
            {
                list.Add(value);
            }
        }

        /// <summary>
        /// All params of the named type stored under the given standard data.
        /// </summary>
        public bool TryGetValues(StandardParams standardParams, string name, out IList<BaseParams> values)
        {
            values = null;
            if (!TryGetValue(name, out var list))
            {
                return false;
            }
            values = list.Where(p => Equals(p.StandardData, standardParams)).ToList();
            return values.Count > 0;
        }

        /// <summary>
        /// Takes over every entry of the given dictionary; an object already held is not added twice.
        /// </summary>
        public void AddParamsCurrentYear(ParamsDictionary paramsDictionary)
        {
            if (paramsDictionary == null || ReferenceEquals(paramsDictionary, this))
            {
                return;
            }
            foreach (var entry in paramsDictionary)
            {
                foreach (var value in entry.Value)
                {
                    AddValue(entry.Key, value);
                }
            }
        }
    }
}
