namespace Torderel.ConfigDB.Helpers.CircleCollection
{
    /// <summary>
    /// Einzelnes Element, das wir weiterschalten
    /// </summary>
    internal class CircleItem<T>
    {

        /// <summary>
        /// Das eigentlich zu nutzende Element
        /// </summary>
        public T Item { get; private set; }

        /// <summary>
        /// Referenz auf das nächste Element
        /// </summary>
        public CircleItem<T> Next { get; set; }

        /// <summary>
        /// Eindeutige Kennung dieses Items
        /// </summary>
        public string Id { get; private set; }

        /// <summary>
        /// Next starts null; whoever links the items must close the ring.
        /// </summary>
        public CircleItem(T item, string Id)
        {
            this.Item = item;
            this.Id = Id;
        }
    }
}
