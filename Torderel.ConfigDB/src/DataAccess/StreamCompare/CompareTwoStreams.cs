using System;
using System.Collections.Generic;
using Torderel.ConfigDB.Datatypes;

namespace Torderel.ConfigDB.DataAccess.StreamCompare
{
    /// <summary>
    /// Erzeugt die Klasse nachdem ein DbNodeRootStream aus zwei Streams erzeugt wurde.
    /// Anschließend werden die beiden DbNodeRootStreams miteinander verglichen und das Ergebnis wird gemergt.
    /// </summary>
    internal static class CompareTwoStreams
    {
        /// <summary>
        /// Hauptmethode.
        /// Vergleicht zwei Streams miteinander, in dem die Streams in DbNodeRootStreams verwandelt werden.
        /// Dieses werden dann verglichen und das Ergebnis wird gemerged.
        /// </summary>
        /// <param name="masterStream">Master Stream / Alte Stream</param>
        /// <param name="slaveStream">Slave Stream / Neue Stream</param>
        /// <returns>Vergleichslisten zweier Streams</returns>
        public static CompareItems Compare(byte[] masterStream, byte[] slaveStream)
        {
            // die beiden Streams in DumpDbNodeRootStreams umwandeln
            var rootNodeMaster = ConvertToDbNodeRootStream("streamMaster", masterStream);
            // Both streams go through ConvertToDbNodeRootStream, so a stream that cannot be read
            // becomes an empty root with the same name instead of an exception. That makes every
            // key of the other side show up as New or Delete.
            var rootNodeSlave = ConvertToDbNodeRootStream("streamSlave", slaveStream);

            // wenn korrekte Stream, dann vergleichen
            if (rootNodeMaster != null && rootNodeSlave != null)
            {
                // Konkreter Comparer
                StreamComparer comparer = new StreamComparer();

                // Streams in ICompareNode umwandeln
                ICompareNode masterNode = new DbNodeAsCompareNode(rootNodeMaster);
                // Both roots are wrapped without a father, so they are the top of each tree.
                // KeyPath leaves them out of every path, which lets keys in both trees be matched
                // by name.
                ICompareNode slaveNode = new DbNodeAsCompareNode(rootNodeSlave);

                // vergleichen
                return comparer.Compare(masterNode, slaveNode);
            }

            // ansonsten einfach nur ein leeres Ergbnis zurückgeben
            return new CompareItems();
        }

        /// <summary>
        /// Wandelt den Stream in den internen DbNodeRootStream um.
        /// Sollte der Stream aus irgendeinem Gründ nicht von der internen Datenstruktur unterstützt werden,
        /// wird ein leerer DbNodeRootStream erzeugt.
        /// </summary>
        /// <param name="streamName">Name des Streams</param>
        /// <param name="stream">Inhalt des Streams</param>
        /// <returns>Erzeugter DbNodeRootStream</returns>
        public static DbNodeRootStream ConvertToDbNodeRootStream(string streamName, byte[] stream)
        {
            // Any exception from the constructor is swallowed here. Callers cannot tell a corrupt
            // stream from an empty one.
            try
            {
                // The third argument is always the empty string for every stream compared or
                // merged here.
                return new DbNodeRootStream(streamName, stream, string.Empty);
            }
            catch (Exception)
            {
                // This fallback lets MergeIntoStream still serialize a result when the target
                // stream cannot be read.
                return DbNodeRootStream.CreateFromEmptyStream(streamName);
            }
        }
    }
}
