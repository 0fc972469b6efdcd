using System.Collections.Generic;

namespace Torderel.ConfigDB.DataAccess.StreamCompare
{
    /// <summary>
    /// Result of a Compare Algorithmen between two DbNode
    /// </summary>
    internal class CompareItems
    {
        /// <summary>
        /// Vergleichsliste mit allen Änderungen
        /// </summary>
        public List<CompareItem> listOfCompareItems;

        /// <summary>
        /// ctor
        /// </summary>
        public CompareItems()
        {
            // The list always exists, so an empty result has a count of 0 and is never null.
            listOfCompareItems = new List<CompareItem>();
        }

        /// <summary>
        /// Fügt ein neues Item zu der Liste hinzu.
        /// </summary>
        /// <param name="itemToAdd">neues Item</param>
        public void Add(CompareItem itemToAdd)
        {
            // No check for duplicates or null is made here. Items keep the order in which they
            // were added.
            listOfCompareItems.Add(itemToAdd);
        }

        /// <summary>
        /// Gibt die Anzahl der Änderungen an
        /// </summary>
        /// <returns>Anzahl der Änderungen</returns>
        public int GetCount()
        {
            return listOfCompareItems.Count;
        }
    }
}
