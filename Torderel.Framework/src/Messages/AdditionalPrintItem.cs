namespace Torderel.Framework.Messages
{
    /// <summary>
    /// Wird ein Element aus der Liste AdditionalPrintItems zum Drucken bereitgestellt,
    /// wird dies an die aktuell ausgewählte Druck-Sektion übergeben, nachdem die Standardmäßig
    /// gedruckten Datenfelder für diese Seite gedruckt wurden.
    /// </summary>
    public class AdditionalPrintItem
    {
        /// <summary>
        /// The key is stored without any check. Null and empty keys are kept as given.
        /// </summary>
        private readonly string key;

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="key">Schlüssel zum auf den Layouts definierten zu druckenden Feld</param>
        public AdditionalPrintItem(string key)
        {
            this.key = key;
        }

        /// <summary>
        /// Schlüssel zum auf den Layouts definierten zu druckenden Feld
        /// </summary>
        public string Key
        {
            // There is no setter, so the key cannot change after construction.
            get { return this.key; }
        }
    }
}
