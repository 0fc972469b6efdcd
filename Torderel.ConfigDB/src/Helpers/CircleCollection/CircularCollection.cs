#region Using Directives

using System.Collections;
using System.Collections.Generic;

#endregion

namespace Torderel.ConfigDB.Helpers.CircleCollection
{
    /// <summary>
    ///     Liste von CircleItems, die einen Kreis bildendes Objekt
    ///     bilden, in dem jedes CircleItem ein Objekt hat.
    ///     Hier können Sie in einem Kreis das CircleItem ohne Ende hin und her bewegen,
    ///     deswegen kann CurrentItem (ein Objekt) niemals null sein.
    /// </summary>
    /// <typeparam name="T">Typ von Objekten zu enthalten</typeparam>
    internal class CircularCollection<T> : IEnumerable<T>
    {
        #region Public Properties

        /// <summary>
        ///     Liefert das erste CircleItem
        /// </summary>
        public CircleItem<T> First { get; private set; }

        #endregion Public Properties

        #region Private Properties

        /// <summary>
        ///     Liefert das aktuelle CircleItem.
        /// </summary>
        private CircleItem<T> current { get; set; }

        #endregion Private Properties

        #region Constructors and Destructors

        /// <summary>
        ///     Ctr, nimmt ein varbiale Menge Parameter, die hinzugefügt werden sollen.
        /// </summary>
        /// <param name="items">Objekte vom Typ T, die ins Set eingegeben werden</param>
        public CircularCollection(params T[] items)
        {
            // AddRange leaves current on the last added item, so it is reset to the start of the
            // ring here. With no items or a null array, First and current both stay null.
            this.AddRange(items);
            this.current = this.First;
        }

        #endregion Constructors and Destructors

        #region Private Methods

        /// <summary>
        ///     Fügt einen Bereich von CircleItems hinzu, der ein Set mit vielen Ids bilden.
        /// </summary>
        /// <param name="items">Objekte vom Typ T, die ins Set eingegeben werden</param>
        private void AddRange(params T[] items)
        {
            // A null array adds nothing and leaves the collection empty, so AllItems yields
            // nothing.
            if (items != null)
            {
                var idIterator = 0;

                foreach (var item in items)
                {
                    // Ids count from one in input order, so three items get the ids RP1, RP2 and
                    // RP3.
                    idIterator++;

                    this.Add(item, $"RP{idIterator}");
                }
            }
        }

        /// <summary>
        ///     Fügt ein neues Item vom Typ T mit der Id vom Typ string zum Kreis hinzu.
        /// </summary>
        /// <param name="item">Item vom Typ T</param>
        /// <param name="Id">ist dieses Item Id vom Typ string</param>
        private void Add(T item, string Id)
        {
            // The first item added becomes both the start of the ring and the current item.
            if (this.First == null)
            {
                this.First = new CircleItem<T>(item, Id);

                this.current = this.First;
            }
            else
            {
                // While the ring is being built, current is always the last added item, so
                // appending after it keeps insertion order.
                this.current.Next = new CircleItem<T>(item, Id);

                this.current = this.current.Next;
            }

            // The ring is closed again after every add, so the last item always points back to
            // First and Next is never null once an item exists. A single item points to itself.
            this.current.Next = this.First;
        }

        #endregion Private Methods

        #region Public Methods

        /// <summary>
        ///     Setzt den ersten Wert des generischen Typen
        /// </summary>
        /// <param name="first">Wert des ersten Objektes</param>
        public void SetFirst(T first)
        {
            // Every item is checked without stopping early. If several items equal first, the last
            // matching one in ring order becomes First. If none match, First stays unchanged.
            foreach (var item in this.AllItems())
            {
                if (item.Item.Equals(first))
                {
                    this.First = item;
                }
            }
        }

        #region IEnumeralble Members

        /// <summary>
        ///     Liefert einen IEnumerator, der generische Objekte zurückgibt, die durch den Aufzählung
        /// </summary>
        /// <returns>IEnumerator für generische Objekte durchzulaufen.</returns>
        public IEnumerator<T> GetEnumerator()
        {
            // Enumeration starts at First, so SetFirst changes the order in which the values are
            // returned but not their sequence around the ring.
            foreach (var item in this.AllItems())
            {
                yield return item.Item;
            }
        }

        #endregion

        #region IEnumerable Members

        /// <summary>
        ///     Liefert einen IEnumerator, der CircularCollection Objekt zurückgibt, die durch den Aufzählung
        /// </summary>
        /// <returns>IEnumerator für generische Objekte durchzulaufen.</returns>
        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }

        #endregion

        /// <summary>
        ///     Durchläuft alle CircleItems,
        ///     die CircleIem bis zurück zum Kreis-Anfang
        ///     liefern.
        /// </summary>
        /// <returns>
        ///     Enumeration des Typ CircularCollection,
        ///     wodurch die Werte des Kreises durchlaufen werden können.
        /// </returns>
        public IEnumerable<CircleItem<T>> AllItems()
        {
            // keine Werte liefern, falls kein Item vorhanden ist
            if (this.First == null)
            {
                yield break;
            }

            // iteriert bis Anfang wieder erreicht ist
            var start = this.First;

            // The walk starts and must end at First, otherwise it would run around the ring
            // forever.
            var next = start;

            // This loop is left only through the yield break below, when the walk comes back to
            // the start.
            while (true)
            {
                yield return next;

                next = next.Next;

                // The end is found by node reference, not by comparing the stored values, so a
                // later item whose value equals the start value does not end the walk.
                if (ReferenceEquals(start, next))
                {
                    // Der Iterator wird an dieser Stelle beendet, da der interne Anfang
                    // erreicht ist.
                    yield break;
                }
            }
        }
        #endregion
    }
}
