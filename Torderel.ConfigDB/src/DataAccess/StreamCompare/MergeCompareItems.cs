using System;

namespace Torderel.ConfigDB.DataAccess.StreamCompare
{
    /// <summary>
    /// Merging der CompareItems in ein DbNodeRootStream.
    /// </summary>
    internal static class MergeCompareItems
    {
        /// <summary>
        /// Holt die Änderungen aus dem übergebenen CompareItems und mergt diese in den DbNodeRootStreams.
        /// </summary>
        /// <param name="targetStream">Stream, in den die Änderungen gemergt werden sollen</param>
        /// <param name="compareItems">Unterschiede zwischen den Streams in einzelnen Schlüsseln</param>
        /// <param name="errorText">Fehlertext, der innerhalb von Merge entstanden ist.</param>
        /// <returns>der gemergte Stream</returns>
        public static byte[] MergeIntoStream(byte[] targetStream, CompareItems compareItems, out string errorText)
        {
            // den durch den Stream-Vergleich entstandenen DbNodeRootStream holen
            var rootNodeTarget = CompareTwoStreams.ConvertToDbNodeRootStream("targetStream", targetStream);

            // den targetStream in den DbNodeRootStream mergen
            MergeIntoDbNodeRootStream(rootNodeTarget, compareItems, out errorText);

            // zurück in den Streamtransformieren und wiedergeben
            var ergStream = rootNodeTarget.SerializeToStream();
            // The target is always serialized again, even when every item failed. Conflicts show
            // only in errorText.
            return ergStream;
        }

        /// <summary>
        /// Holt die Änderungen aus dem übergebenen CompareItems und mergt diese in den DbNodeRootStreams.
        /// Fehler beim Mergen werden zurückgegeben. 
        /// Prüfungen gibt es bereits bei MergedCompareItem, hier wird den Wert in errorText rausgeschrieben und am Ende zurückgegeben, 
        /// sollten keine weiteren Fehler auftreten.
        /// </summary>
        /// <param name="targetDbNodeRootStream">DbNodeRootStream, in den die Änderungen gemergt werden sollen</param>
        /// <param name="compareItems">Unterschiede zwischen den Streams in einzelnen Schlüsseln</param>
        /// <param name="errorText">Fehlertext, der innerhalb von Merge entstanden ist.</param>
        private static void MergeIntoDbNodeRootStream(DbNodeRootStream targetDbNodeRootStream, CompareItems compareItems, out string errorText)
        {
            // errorText stays null when no item reports an error. Callers have to test for null,
            // not for the empty string.
            errorText = null;
            // Items are applied in list order. Each key item must come before the items for
            // entries and sub keys below it, which the order StreamComparer builds the list in
            // provides.
            foreach (var compareItem in compareItems.listOfCompareItems)
            {
                // zu mergene Objekt vorhanden
                MergeCompareItem mergedCompareItem = new MergeCompareItem(targetDbNodeRootStream, compareItem);
                bool isError = false;
                switch (compareItem.ChangeState)
                {
                    case ChangeState.New:
                        if (compareItem.NodeType == NodeType.KeyName)
                        {
                            isError = mergedCompareItem.AddNewKey();
                        }
                        if (compareItem.NodeType == NodeType.EntryName)
                        {
                            isError = mergedCompareItem.AddNewEntry();
                        }
                        break;
                    case ChangeState.Change:
                        if (compareItem.NodeType == NodeType.KeyStandard)
                        {
                            isError = mergedCompareItem.ChangeStandardValueOfKey();
                        }
                        if (compareItem.NodeType == NodeType.EntryValue)
                        {
                            isError = mergedCompareItem.ChangeValueOfEntry();
                        }    
                        break;
                    case ChangeState.Delete:
                        if (compareItem.NodeType == NodeType.KeyName)
                        {
                            isError = mergedCompareItem.DeleteKey();
                        }
                        if (compareItem.NodeType == NodeType.EntryName)
                        {
                            isError = mergedCompareItem.DeleteEntry();
                        }
                        break;
                    // DeleteIndirect items change nothing. The DeleteKey of their top key is
                    // expected to remove its whole subtree.
                    case ChangeState.DeleteIndirect:
                        break;
                }
                if (isError)
                {
                    // Each error block is followed by a newline. With two conflicts, errorText
                    // holds two blocks one after the other.
                    errorText = errorText + mergedCompareItem.ErrorText + Environment.NewLine;
                }
            }
        }
    }
}
