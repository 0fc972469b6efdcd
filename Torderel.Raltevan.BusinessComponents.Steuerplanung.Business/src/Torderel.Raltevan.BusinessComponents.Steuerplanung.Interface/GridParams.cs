using System.Collections.Generic;

namespace Torderel.Raltevan.BusinessComponents.Steuerplanung.Interface
{
    /// <summary>
    /// Grid values of several years, keyed by year index in ascending order.
    /// </summary>
    public class GridParams
    {
        public SortedDictionary<int, GridParamsJahr> GridParamsDictionary { get; } = new SortedDictionary<int, GridParamsJahr>();

        public void AddGridParamsJahr(int yearIndex, GridParamsJahr gridParamsJahr)
        {
            GridParamsDictionary[yearIndex] = gridParamsJahr;
        }

        /// <summary>
        /// The year at the index; an empty year (no persons) when none is stored there, so callers
        /// walking a range of indexes can pass gaps on.
        /// </summary>
        public GridParamsJahr GetGridParamsJahr(int yearIndex)
        {
            return GridParamsDictionary.TryGetValue(yearIndex, out var gridParamsJahr) ? gridParamsJahr : new GridParamsJahr();
        }
    }
}
