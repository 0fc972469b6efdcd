using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using Torderel.ConfigDB.ErrorHandling;
using Torderel.ConfigDB.Datatypes;

namespace Torderel.ConfigDB.DataStorage
{
    /// <summary>
    /// In-memory form of the version header file: line 1 write counter with optional comment, line
    /// 2 database GUID, line 3 location, then one "name;RSN;" line per stream. Every line must end
    /// with ';'.
    /// </summary>
    internal class DatabaseInfo
    {
        #region Nested Types

        /// <summary>
        /// Holds the target's resource lock for a using block. Dispose alone unlocks without
        /// writing; WriteAndUnlock writes first and clears the target so the later Dispose does
        /// nothing.
        /// </summary>
        internal class DatabaseInfoLock: IDisposable
        {
            private ISupportDatabaseInfoLock m_target;

            public DatabaseInfoLock(ISupportDatabaseInfoLock target)
            {
                m_target = target;
                this.DatabaseInfo = m_target.LockResourceAndGetDatabaseInfo(this);
            }

            public DatabaseInfo DatabaseInfo
            {
                get;
                private set;
            }

            public void WriteAndUnlock()
            {
                if (m_target != null)
                {
                    m_target.WriteResource(this);
                    m_target.UnlockResource(this);
                    m_target = null;
                }
            }

            public void Dispose()
            {
                if (m_target != null)
                {
                    m_target.UnlockResource(this);
                }
            }
        }

        #endregion

        #region MemberAndProps

        // private members
        private static readonly Random m_randNum = new Random();             // needed by several object creations

        // Read & Write Locker. Every read and write intention usually uses this Lock
        private readonly ReaderWriterLockWrapper m_MyReaderWriterLock = new ReaderWriterLockWrapper(1000);       // exclusive use for "This"

        /// <summary>
        /// Order matters: PriorizeStream moves a stream to the front, and that order is written out
        /// unchanged.
        /// </summary>
        public List<StreamInfo> StreamInfos
        { get; private set; }

        // Header-Properties
        public string FvtDatabaseGuid
        { get; private set; }

        public void SetFvtDatabaseGuidForTest(string value)
        {
            FvtDatabaseGuid = value;
        }

        public int FvtWriteCounter
        { get; private set; }

        public void SetFvtWriteCounterForTest(int value)
        {
            FvtWriteCounter = value;
        }

        public string FvtWriteCounterComment
        { get; set; }

        public string FvtDatabaseLocation
        { get; set; }

        #endregion

        #region CTORs

        private DatabaseInfo()
        {
            InitalizeRandomInfos();
        }

        internal static DatabaseInfo CreateDatabaseInfoForTest()
        {
            return new DatabaseInfo();
        }

        private DatabaseInfo(TextReader anyContent, bool allowRsn0ForRemote)
        {
            LoadInfoFromReader(anyContent, allowRsn0ForRemote);
        }

        private void InitalizeRandomInfos()
        {
            using (m_MyReaderWriterLock.AquireWriteWithExceptionOnTimeout())
            {
                // The drawn value is discarded; the call only advances the shared generator.
                m_randNum.Next(1, 99999);
                FvtDatabaseGuid = CreateRSN().ToStringInvariant();
                FvtWriteCounter = 0;
                FvtWriteCounterComment = string.Empty;
                FvtDatabaseLocation = CreateRSN().ToStringInvariant();
                StreamInfos = new List<StreamInfo>();
            }
        }

        /// <summary>
        /// Returns 1 to 999998; the upper bound of Random.Next is exclusive, so 0 never comes out,
        /// which keeps 0 free as the value the parser rejects for local files.
        /// </summary>
        public static int CreateRSN()
        {
            return m_randNum.Next(1, 999999);
        }

        private void LoadInfoFromReader(TextReader anyContent, bool allowRsn0ForRemote)
        {
            using (m_MyReaderWriterLock.AquireWriteWithExceptionOnTimeout())
            {
                // Resets the defaults first, so a file with fewer than three lines keeps random
                // GUID and location values for the missing ones.
                InitalizeRandomInfos();

                string sFullLine;
                int iLineReadIndex=0;
                while ((sFullLine = anyContent.ReadLine()) != null)
                {
                    // Blank lines are skipped but still counted, so a blank first line shifts the
                    // header fields down by one.
                    if (!(string.IsNullOrWhiteSpace(sFullLine) || sFullLine.Length == 0))    // Blanklines are skipped
                    {
                        if (!sFullLine.EndsWith(";", StringComparison.OrdinalIgnoreCase))
                        {
                            CdbErrorTFBase.CdbErrorTFSyntaxErrorInVersionFile myError = new CdbErrorTFBase.CdbErrorTFSyntaxErrorInVersionFile(
                                this, string.Format(CultureInfo.InvariantCulture, "Semikolon fehlt in Zeile {0}.", iLineReadIndex + 1));
                            myError.AddAdditionalInfo("LineContent", sFullLine);
                            throw new ConfigException(myError);
                        }

                        string sInfoAsked; string sInfoComment;
                        switch (iLineReadIndex)
                        {
                            case 0:         // 1. Line is -> FVT-WriteCounter
                                IOHelpers.ExplodeInfoAndComment(sFullLine, out sInfoAsked, out sInfoComment);
                                // Example: the line "17,saved;" gives counter 17 and comment
                                // "saved".
                                FvtWriteCounter = sInfoAsked.ToIntInvariant();
                                FvtWriteCounterComment = sInfoComment;
                                break;

                            case 1:         // 2. Line is -> FVT-DatabaseGuid
                                IOHelpers.ExplodeInfoAndComment(sFullLine, out sInfoAsked, out sInfoComment);
                                FvtDatabaseGuid = sInfoAsked;
                                break;

                            case 2:         // 3. Line is -> FVT-DatabaseLocation              
                                IOHelpers.ExplodeInfoAndComment(sFullLine, out sInfoAsked, out sInfoComment);
                                FvtDatabaseLocation = sInfoAsked;
                                break;

                            default:        // Next Lines are -> Stream Information            
                                string sStreamName; string sStreamRSN;
                                // A stream line must split on ';' into exactly three parts with
                                // the last empty, e.g. "Main;42;"; anything else is a structure
                                // error.
                                bool bInfoValid = IOHelpers.ExplodeStreamInfos(sFullLine, out sStreamName, out sStreamRSN);
                                if (bInfoValid)
                                {

                                    int sStreamRsnInt = sStreamRSN.ToIntInvariant();

                                    // RSN 0 is refused in local files but accepted in content
                                    // received from a remote side.
                                    if (sStreamRsnInt == 0 && !allowRsn0ForRemote)
                                    {
                                        CdbErrorTFBase.CdbErrorTFSyntaxErrorInVersionFile myError = new CdbErrorTFBase.CdbErrorTFSyntaxErrorInVersionFile(
                                            this, string.Format(CultureInfo.InvariantCulture, "Ungültige StreamInfos RSN 0 in Zeile {0}.", iLineReadIndex + 1));
                                        myError.AddAdditionalInfo("LineContent", sFullLine);
                                        throw new ConfigException(myError);
                                    }

                                    StreamInfo streamInfo2Add = new StreamInfo(sStreamName, sStreamRsnInt);
                                    StreamInfos.Add(streamInfo2Add);
                                }
                                else
                                {
                                    CdbErrorTFBase.CdbErrorTFSyntaxErrorInVersionFile myError = new CdbErrorTFBase.CdbErrorTFSyntaxErrorInVersionFile(
                                        this, string.Format(CultureInfo.InvariantCulture, "Strukturfehler in Zeile {0}.", iLineReadIndex + 1));
                                    myError.AddAdditionalInfo("LineContent", sFullLine);
                                    throw new ConfigException(myError);
                                }
                                break;
                        }
                    }
                    iLineReadIndex++;
                }
            }
        }

        #endregion

        public override string ToString()
        {
            string infoText =
               string.Format(CultureInfo.InvariantCulture, " GUID:{0}, TargetLocation:{1}, WriteCount:{2}, StreamCount:{3}", FvtDatabaseGuid, FvtDatabaseLocation, FvtWriteCounter, StreamInfos.Count);
            return infoText;
        }

        #region Filebased DatabaseInfo

        public static DatabaseInfo CreateFromStream(Stream stream2ReadFrom)
        {
            StreamReader sr = new StreamReader(stream2ReadFrom);
            return new DatabaseInfo(sr, false);
        }

        public static DatabaseInfo CreateNew()
        {
            return new DatabaseInfo();
        }

        public static DatabaseInfo CreateNewWithHeaderInformationFrom(DatabaseInfo dbInfoHeaderSource)
        {
            DatabaseInfo retDatabaseInfo = new DatabaseInfo();
            retDatabaseInfo.ReinitializeHeaderInformationFrom(dbInfoHeaderSource);
            return retDatabaseInfo;
        }
        #endregion

        #region CTORs the internally created DatabaseInfos

        public static DatabaseInfo CreateFromString(string fvtStringContent)
        {
            DatabaseInfo retDatabaseInfo;
            using (StringReader sr = new StringReader(fvtStringContent))
            {
                retDatabaseInfo = new DatabaseInfo(sr, false);
            }
            return retDatabaseInfo;
        }

        public static DatabaseInfo CreateFromRemoteString(string fvtStringContent)
        {
            DatabaseInfo retDatabaseInfo;
            using (StringReader sr = new StringReader(fvtStringContent))
            {
                retDatabaseInfo = new DatabaseInfo(sr, true);
            }

            return retDatabaseInfo;
        }

        #endregion

        #region DatabaseInfo StreamInfos

        public StreamInfo GetStreamInfo(string streamName)
        {
            return GetStreamInfo(streamName, false);
        }

        public StreamInfo GetStreamInfo(string streamName, bool nullIfNotFound)
        {
            using (m_MyReaderWriterLock.AquireReadWithExceptionOnTimeout())
            {
                lock (StreamInfos)
                {
                    foreach (StreamInfo siLoop in StreamInfos)
                    {
                        if (streamName.Equals(siLoop.Name, StringComparison.OrdinalIgnoreCase))
                        {
                            return siLoop;
                        }
                    }
                }
                // When the stream is not found, a newly-created placeholder is returned but not
                // added to the list.
                return nullIfNotFound ? null : StreamInfo.CreateAsNewlyCreated(streamName);
            }
        }
        #endregion

        #region ReInitializeHeader

        /// <summary>
        /// Copies by writing out and parsing back, so newly created streams are dropped and the
        /// copy gets its own lock.
        /// </summary>
        public DatabaseInfo Clone()
        {

            string fvtString = Convert2VersionFVTContentString(false);
            return CreateFromString(fvtString);
        }

        public void ReinitializeHeaderInformationFrom(DatabaseInfo diSource2ReinitializeFrom)
        {
            using (m_MyReaderWriterLock.AquireWriteWithExceptionOnTimeout())
            {
                InitializeHeaderRaw(this, diSource2ReinitializeFrom);
                InitializeClearStreamInfosRaw(this);
            }
        }

        private static void InitializeHeaderRaw(DatabaseInfo di2Initialize, DatabaseInfo diInitSource)
        {
            di2Initialize.FvtDatabaseGuid = diInitSource.FvtDatabaseGuid;
            di2Initialize.FvtDatabaseLocation = diInitSource.FvtDatabaseLocation;
            // Keeps identity and location but restarts the counter at 0 and empties the stream
            // list.
            di2Initialize.FvtWriteCounter = 0;
            di2Initialize.FvtWriteCounterComment = "Reinitialzed on " + DateTime.Now.ToString("dd/MM/yyyy @ HH.mm.ss:ffff", CultureInfo.CurrentCulture);
        }

        private static void InitializeClearStreamInfosRaw(DatabaseInfo di2Initialize)
        {
            lock (di2Initialize.StreamInfos)
            {
                di2Initialize.StreamInfos.Clear();
            }
        }

        #endregion

        #region Lock and Sync Methods

        public void FvtWriteCounterIncrement()
        {
            using (m_MyReaderWriterLock.AquireWriteWithExceptionOnTimeout())
            {
                FvtWriteCounter++;
            }
        }

        public string Convert2VersionFVTContentString(bool bIncrementWriteCounterFirst)
        {
            return Convert2VersionFVTContentString(bIncrementWriteCounterFirst, true);
        }

        public string Convert2RemoteVersionFVTContentString()
        {
            return Convert2VersionFVTContentString(false, false);
        }

        /// <summary>
        /// The local file form omits newly created streams; the remote form keeps them.
        /// </summary>
        private string Convert2VersionFVTContentString(bool bIncrementWriteCounterFirst, bool removeNewlyCreated)
        {
            StringBuilder sbRetValue = new StringBuilder(1000);
            using (m_MyReaderWriterLock.AquireReadWithExceptionOnTimeout())
            {
                if (bIncrementWriteCounterFirst)
                {
                    // The counter is changed under a read lock here, so concurrent writers of the
                    // same instance are not excluded by this lock alone.
                    FvtWriteCounter++;
                }
                sbRetValue.AppendLine(IOHelpers.ImplodeInfoAndComment(FvtWriteCounter.ToStringInvariant(), FvtWriteCounterComment));
                sbRetValue.AppendLine(IOHelpers.ImplodeInfoAndComment(FvtDatabaseGuid, null));
                sbRetValue.AppendLine(IOHelpers.ImplodeInfoAndComment(FvtDatabaseLocation, null));
                lock (StreamInfos)
                {
                    foreach (StreamInfo siLoop in StreamInfos)
                    {
                        if (!siLoop.IsNewlyCreated || !removeNewlyCreated)
                        {
                            sbRetValue.AppendLine(IOHelpers.ImplodeInfos(siLoop.Name, siLoop.RSN.ToStringInvariant()));
                        }
                    }
                }
            }

            return sbRetValue.ToString();
        }

        #endregion

        public void SetOrOverwriteStreamInfo(StreamInfo streamInfo2Set)
        {
            using (m_MyReaderWriterLock.AquireWriteWithExceptionOnTimeout())
            {
                lock (StreamInfos)
                {
                    // Replacement is by name ignoring case, so stream names stay unique in the
                    // list.
                    int index = FindStreamInfoIndex(streamInfo2Set.Name);
                    if (index != -1)
                    {
                        StreamInfos[index] = streamInfo2Set;
                    }
                    else
                    {
                        StreamInfos.Add(streamInfo2Set);
                    }
                }
            }
        }

        /// <summary>
        /// Read Access Lock needed
        /// </summary>
        /// <param name="streamName2Find"></param>
        /// <returns></returns>
        private int FindStreamInfoIndex(string streamName2Find)
        {
            using (m_MyReaderWriterLock.AquireReadWithExceptionOnTimeout())
            {
                lock (StreamInfos)
                {
                    int retvalInd = 0;
                    foreach (StreamInfo siLoop in StreamInfos)
                    {
                        if (streamName2Find.Equals(siLoop.Name, StringComparison.OrdinalIgnoreCase))
                        {
                            return retvalInd;
                        }
                        retvalInd++;
                    }
                }
                return -1;
            }
        }

        #region Stream Order

        public void PriorizeStream(string streamName2Priorize)
        {
            using (m_MyReaderWriterLock.AquireWriteWithExceptionOnTimeout())
            {
                lock (StreamInfos)
                {
                    // Called while the write lock is held; the nested read acquisition relies on
                    // the lock wrapper allowing recursion.
                    StreamInfo streamInfoFound = GetStreamInfo(streamName2Priorize, true);
                    if (streamInfoFound != null)
                    {
                        StreamInfos.Remove(streamInfoFound);
                    }
                    else
                    {
                        streamInfoFound = StreamInfo.CreateAsNewlyCreated(streamName2Priorize);
                    }
                    StreamInfos.Insert(0, streamInfoFound);
                }
            }
        }
        #endregion

        #region Statics
        private static class IOHelpers
        {
            public static void ExplodeInfoAndComment(string sFullLine, out string Info, out string Comment)
            {
                // Every ';' is removed before splitting, and only the first ',' separates info
                // from comment; text after a second ',' is lost.
                sFullLine = sFullLine.Replace(";", string.Empty); // ;delete
                string[] sArray = sFullLine.Split(',');
                Info = sArray[0];
                Comment = (sArray.Length > 1) ? sArray[1] : string.Empty;
            }

            public static bool ExplodeStreamInfos(string sFullLine, out string Info1, out string Info2)
            {
                bool ret = false;
                Info1 = null;
                Info2 = null;
                string[] sArray = sFullLine.Split(';');
                if (sArray.Length == 3)
                {
                    string infoDummy;
                    ExplodeInfoAndComment(sArray[0], out Info1, out infoDummy);
                    ExplodeInfoAndComment(sArray[1], out Info2, out infoDummy);
                    if ((!string.IsNullOrEmpty(Info1)) && (!string.IsNullOrEmpty(Info2)))
                    {
                        ret = true;
                    }
                }
                return ret;
            }

            public static string ImplodeInfoAndComment(string Info, string Comment)
            {
                if (string.IsNullOrEmpty(Comment))
                {
                    return Info + ";";
                }
                else
                {
                    // Example: ("17", "saved") gives "17,saved;".
                    return "{0},{1};".FormatInvariant(Info, Comment);
                }
            }

            public static string ImplodeInfos(string Info1, string Info2)
            {
                // Example: ("Main", "42") gives "Main;42;", which ExplodeStreamInfos splits into
                // three parts.
                return "{0};{1};".FormatInvariant(Info1, Info2);
            }
        }
        #endregion
    }
}
