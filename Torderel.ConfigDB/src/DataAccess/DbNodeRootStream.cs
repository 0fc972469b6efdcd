#region Using directives

using System.Linq;
using Torderel.ConfigDB.Datatypes;
using Torderel.ConfigDB.ErrorHandling.CdbErrorLowLevel;
using JetBrains.Annotations;
using Torderel.ConfigDB.ServiceCallSystem;
#endregion

namespace Torderel.ConfigDB.DataAccess
{
    #region class DbNodeRootStream

    /// <summary>
    /// A root node whose whole key/value tree is built from, and written back to, one checksummed
    /// byte block.
    /// </summary>
    internal class DbNodeRootStream : DbNodeRoot, IServiceCallTarget
    {

        #region fields and properties

        internal readonly string streamName;
        private uint checkSum;
        #endregion

        #region constructor

        public static DbNodeRootStream CreateFromEmptyStream(string streamName)
        {
            // An empty array makes the constructor return early, which yields a root with no
            // children.
            return new DbNodeRootStream(streamName, new byte[0], string.Empty);
        }

        public DbNodeRootStream(string streamName, byte[] byteStream, string serverName)
            : base(streamName, null, serverName, TransactionState.Clean, DbNodeLoadState.AllEntriesAllSubNodes)
        {
            this.streamName = streamName;
            // rebuild whole stream:
            if (byteStream.Length == 0)
                return;
            ReadFromStream(byteStream);
        }
        #endregion

        #region Overrides

        /// <summary>
        /// Nothing is fetched lazily, because the tree is loaded completely from the stream
        /// (AllEntriesAllSubNodes).
        /// </summary>
        protected internal override DbNode InternalLateFetchKey(DatatypeTokenKeyPath keyFullPath, DbNode dbNodeParentLastExisting, uint dbNodeParentLayerIndex)
        {
            return null;
        }

        protected internal override void InternalLateFetchSubKeys(DatatypeTokenKeyPath keyFullPath, ref DbNode node2Load)
        {
            return;
        }

        protected internal override void InternalLateFetchEntries(DatatypeTokenKeyPath keyFullPath, ref DbNode node2Load)
        {
            return;
        }
        #endregion


        #region copy to and from hive stream:

        // zieht sich im Wurzelelement geladene Hivestream in Clientbuffer:
        internal void ReadFromStream(byte[] byteStream)
        {
            DbNodeRootStreamBuffer fileBuffer = new DbNodeRootStreamBuffer(byteStream, this);
            // The first four bytes hold the stored checksum. It is compared only after the whole
            // tree is rebuilt.
            uint uiCheckSumStored = fileBuffer.GetNextFourByteFromStream();

            // DbNodeRoot-Instance liegt noch nicht vor... StreamName kann durch dieses Register nachgeführt werden
            Name = fileBuffer.GetNextCString();
            // Root-Values are overloaded with loadstate values:
            Value = fileBuffer.GetNextEntryBuffer();
            // The read order must match WriteIntoByteStreamRecursive: subnode count, subnodes with
            // their recursion, leaf count, then leaves.
            ReadFromBuffer(this, ref fileBuffer);
            GetChecksum();

            if (checkSum != uiCheckSumStored)
            {
                CdbErrorFileChecksumFailure eo = new CdbErrorFileChecksumFailure(this, streamName);
                throw new ConfigException(eo);
            }
        }

        internal void ReadFromBuffer(DbNode node2Append, ref DbNodeRootStreamBuffer fileBuffer)
        {
            // Counts are two bytes, so at most 65535 subnodes or leaves per node.
            int iSubNodeCount = fileBuffer.GetNextTwoByteFromStream();


            for (int iSubString = 0; iSubString < iSubNodeCount; iSubString++)
            {
                string strKeyName = fileBuffer.GetNextCString();
                object objKeyValue = fileBuffer.GetNextEntryBuffer();
                DbNode dbnNode = new DbNode(strKeyName, objKeyValue, TransactionState.Clean, DbNodeLoadState.AllEntriesAllSubNodes);
                node2Append.InsertSubNode(dbnNode, false);
                ReadFromBuffer(dbnNode, ref fileBuffer);
            }

            int iLeafCount = fileBuffer.GetNextTwoByteFromStream();
            for (int iKeyValuePair = 0; iKeyValuePair < iLeafCount; iKeyValuePair++)
            {
                DbNodeLeaf dbnleaf =
                    new DbNodeLeaf(fileBuffer.GetNextCString(), fileBuffer.GetNextEntryBuffer(), TransactionState.Clean);
                node2Append.InsertLeaf(dbnleaf);
            }
        }

        /// <summary>
        /// Mirrors the write layout field by field. If the two drift apart, the array size stops
        /// matching what is written.
        /// </summary>
        internal ulong GetLength()
        {
            DbNodeRootStreamBuffer fileBuffer = new DbNodeRootStreamBuffer();
            fileBuffer.AddUInt(); // checksum double word
            fileBuffer.AddByte(); // Bytes for length of root node name (count of char[])
            fileBuffer.AddCString(Name); // =RootNode.NameValue.NameTagged.Name.Name().Length
            fileBuffer.AddEntryBuffer(Value); // root nodes have no values. But for determination of the status values have been added.
            AddByteStreamLengthRecursive(this, ref fileBuffer);
            return fileBuffer.ByteStreamLength;
        }

        internal void AddByteStreamLengthRecursive(DbNode node2Count, ref DbNodeRootStreamBuffer fileBuffer)
        {
            fileBuffer.AddUShort(); // (begins with) count of all sub dbNodes

            foreach (var dbNodeCurrentSub in node2Count.ValidSubNodes)
            {
                /* Subnodes 
                * 1 Byte                : length of name, including zero delimiter) <-- maximum is BYTE_MAX=256!!! <=> cProjectTransactions
                 * n ASCII Chars         : name of key
                 * 1 Byte                : length of value entry buffer
                 * n Bytes               : values entry buffer
                 *  where                : serialized form of expression in the meta stream language
                 * 1 Byte                : Byte Flag, which includes hiddenness and othersuch flags
                 * 1 --> UShort = Uint16 : count of following subnodes 
                 * m * Subnodes          : recursion */
                fileBuffer.AddByte();                                       // Name: count of length of name
                fileBuffer.AddCString(dbNodeCurrentSub.Name);               // Name
                fileBuffer.AddEntryBuffer(dbNodeCurrentSub.Value);          // Value was change from object to entrybuffer, is now handled by the entrybuffer class
                AddByteStreamLengthRecursive(dbNodeCurrentSub, ref fileBuffer);
            }
            fileBuffer.AddUShort();

            foreach (var dbnLeaf in node2Count.ValidLeaves)
            {
                fileBuffer.AddByte();                                       // Count bytes of name string
                fileBuffer.AddCString(dbnLeaf.Name);                        // Name (C-string)
                fileBuffer.AddEntryBuffer(dbnLeaf.Value);                   // Value was change from object to entrybuffer, is now handled by the entrybuffer class
            }
        }

        /// <summary>
        /// Covers names and values of the root, its subnodes and its leaves, but not the counts.
        /// </summary>
        internal void GetChecksum()
        {
            DBNodeRootStreamChecksum checkSumme = new DBNodeRootStreamChecksum();

            checkSumme.AddCheckSumString(Name);                             // <==> Name.Length+1 Bytes << Name-length-Byte + "ascii-string (+zero delimiter)"
            checkSumme.AddCheckSumEntryBuffer(Value);               // <==> 1 Byte                   << root nodes have no values (dito am Checksummen-Berechnungsort) 
            AddCheckSumRecursive(this, ref checkSumme);
            checkSum = checkSumme.Checksum;
        }

        internal void AddCheckSumRecursive(DbNode node2Count, ref DBNodeRootStreamChecksum checkSumme)
        {
            /* dito zu entsprecheneder Stelle in Bytestream... for further details see there! */
            foreach (DbNode subDbResult in node2Count.ValidSubNodes)
            {
                checkSumme.AddCheckSumString(subDbResult.Name);                 // <==> Name.Length+1 Bytes << Name-length-Byte + "ascii-string(+zero delimiter)"
                checkSumme.AddCheckSumEntryBuffer(subDbResult.Value);   // <==> 4 bytes {flags [uint{byte[3] + byte[4]}] + medium[byte[1] + reserved[byte[2] + 2 * byte[2]}
                AddCheckSumRecursive(subDbResult, ref checkSumme);
            }

            foreach (var leaf in node2Count.ValidLeaves)
            {
                checkSumme.AddCheckSumString(leaf.Name);                        // <==> Name.Length+1 Bytes << Name-length-Byte + "ascii-string(+zero delimiter)"
                checkSumme.AddCheckSumEntryBuffer(leaf.Value);          // <==> 4 bytes {flags [uint{byte[3] + byte[4]}] + medium[byte[1] + reserved[byte[2] + 2 * byte[2]}
            }
        }

        public byte[] SerializeToStream()
        {
            // The length is needed to size the array. The checksum must be ready before writing,
            // because it is written first.
            ulong byteLength = GetLength();
            GetChecksum();
            var byteStream = new byte[byteLength];
            WriteIntoByteStream(byteStream);
            return byteStream;
        }

        public bool IsDirty
        {
            get { return isDirty; }
            set { isDirty = value; }
        }

        internal void WriteIntoByteStream(byte[] byteStreamToWrite)
        {
            DbNodeRootStreamBuffer fileBuffer = new DbNodeRootStreamBuffer(byteStreamToWrite, this);
            fileBuffer.SetNextUInt(checkSum);
            // The length field is one byte and holds only 0–255.
            fileBuffer.SetNextByte((byte)Name.Length);
            fileBuffer.SetNextCString(Name);
            fileBuffer.SetNextEntryBuffer(Value);
            WriteIntoByteStreamRecursive(this, ref fileBuffer);
        }

        private void WriteIntoByteStreamRecursive(DbNode node2Write, ref DbNodeRootStreamBuffer filebuffer)
        {
            // The subnode and leaf counts are written as ushort values.
            filebuffer.SetNextUShort(node2Write.CountValidSubNodes);
            foreach (DbNode dbnChild in node2Write.ValidSubNodes)
            {
                filebuffer.SetNextByte((byte)(dbnChild.Name.Length)); // +1 <-- zero delimiter) <-- maximum is 255!!! <=> cProjectTransactions
                filebuffer.SetNextCString(dbnChild.Name);
                filebuffer.SetNextEntryBuffer(dbnChild.Value);
                WriteIntoByteStreamRecursive(dbnChild, ref filebuffer);
            }

            filebuffer.SetNextUShort(node2Write.CountValidLeaves);
            foreach (DbNodeLeaf leaf in node2Write.ValidLeaves)
            {
                filebuffer.SetNextByte((byte)(leaf.Name.Length));
                filebuffer.SetNextCString(leaf.Name);
                filebuffer.SetNextEntryBuffer(leaf.Value);
            }
        }
        #endregion


        #region diag
        public override string ToString()
        {
            string strRet = GetType()?.ToString()
                + " [" + (IsDirty ? "DIRTY: " : "CLEAN: ") + "] Hive=";
            strRet += streamName;
            strRet += base.ToString();
            return strRet;
        }
        #endregion

        void IServiceCallTarget.OnServiceCall(IServiceCallBase sender)
        {
        }
    }
    #endregion
}
