using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using Torderel.ConfigDB.ConfigDBPrivate.ServerConfiguration;
using Torderel.ConfigDB.ErrorHandling.CdbErrorLowLevel;

namespace Torderel.ConfigDB.DataStorage
{
    /// <summary>
    /// Decides which of two candidate locations holds the configuration database. The rules are
    /// applied in a fixed order: default subfolder, then fewer path levels, then shorter subpath
    /// strings.
    /// </summary>
    internal class PartitionShareInfoChooser : IPartitionShareInfoChooser
    {
        [ SuppressMessage
            ( "Microsoft.Performance", "CA1804:RemoveUnusedLocals", MessageId = "exception" ) ]
        public IPartitionShareInfo CompareAndChoose( IPartitionShareInfo partitionShareInfo1, IPartitionShareInfo partitionShareInfo2, string defaultSubFolder )
        {
            try
            {
                IPartitionShareInfo choosedPartitionShareInfo = ComparePartitionShareInfo( partitionShareInfo1, partitionShareInfo2, defaultSubFolder );
                // The candidate that was not chosen is kept as an alternative on the chosen one.
                // When both are the same instance, partitionShareInfo2 is added.
                choosedPartitionShareInfo.AlternativePartitionShareInfos.Add( ( choosedPartitionShareInfo != partitionShareInfo1 )
                                                                                  ? partitionShareInfo1
                                                                                  : partitionShareInfo2 );
                return choosedPartitionShareInfo;
            }
            catch( Exception exception )
            {
                // Failures are rethrown as ConfigException, with both candidates' paths added for
                // diagnosis.
                string infoText = "Das Vergleichen ist fehlgeschlagen.";
                infoText += "Partition 1: NETWORK BASE: " + partitionShareInfo1.NetworkBasePath + "\n";
                infoText += "Partition 1: Local BASE: " + partitionShareInfo1.LocalBasePath + "\n";
                infoText += "Partition 1: Local Full: " + partitionShareInfo1.LocalFullPath + "\n";
                infoText += "Partition 2: NETWORK BASE: " + partitionShareInfo2.NetworkBasePath + "\n";
                infoText += "Partition 2: Local BASE: " + partitionShareInfo2.LocalBasePath + "\n";
                infoText += "Partition 2: Local Full: " + partitionShareInfo2.LocalFullPath + "\n";
                infoText += Environment.NewLine + exception.ToString();
                var configDBError = new CdbErrorGeneralError( null, infoText );
                var configException = new ConfigException( configDBError, exception );
                throw configException;
            }
        }

        /// <summary>
        /// Stops at the first rule that gives a decision. Null from a rule means that rule tied.
        /// </summary>
        private IPartitionShareInfo ComparePartitionShareInfo( IPartitionShareInfo partitionShareInfo1, IPartitionShareInfo partitionShareInfo2, string defaultSubFolder )
        {
            //maximal die zwei komparisionen kontrollieren / stop selbst falls positives Result
            IPartitionShareInfo choosedPartitionShareInfo = GetPartitionShareInfoWithDefaultSubFolder
                ( partitionShareInfo1, partitionShareInfo2,
                    defaultSubFolder );
            bool foundPathInfo = ( choosedPartitionShareInfo != null );
            if( foundPathInfo )
            {
                return choosedPartitionShareInfo;
            }
            choosedPartitionShareInfo = GetPathInfoOfShortestDepth( partitionShareInfo1, partitionShareInfo2 );
            foundPathInfo = ( choosedPartitionShareInfo != null );
            if( foundPathInfo )
            {
                return choosedPartitionShareInfo;
            }
            choosedPartitionShareInfo = GetPathInfoOfShortestStrLenInSubDir( partitionShareInfo1, partitionShareInfo2 );
            return choosedPartitionShareInfo;
        }

        /// <summary>
        /// Decides only when exactly one path contains the default subfolder. When both or neither
        /// contain it, the result is null.
        /// </summary>
        private IPartitionShareInfo GetPartitionShareInfoWithDefaultSubFolder ( IPartitionShareInfo partitionShareInfo1, IPartitionShareInfo partitionShareInfo2, string defaultSubFolder )
        {
            bool path1ContainsDefault = CheckContainsDefault( partitionShareInfo1.LocalFullPath, defaultSubFolder );
            bool path2ContainsDefault = CheckContainsDefault( partitionShareInfo2.LocalFullPath, defaultSubFolder );
            bool BothContainsDefault = path1ContainsDefault && path2ContainsDefault;
            bool BothContainsNoDefault = ( !path1ContainsDefault && !path2ContainsDefault );
            if( BothContainsDefault || BothContainsNoDefault )
            {
                return null; 
            }
            return ( path1ContainsDefault ) ? partitionShareInfo1 : partitionShareInfo2;
        }

        /// <summary>
        /// Reached only when both candidates have the same number of subpaths, so indexing enume2
        /// by enume1's count stays in range. The first subpath level whose lengths differ decides,
        /// and the shorter one wins. A full tie returns partitionShareInfo1.
        /// </summary>
        private IPartitionShareInfo GetPathInfoOfShortestStrLenInSubDir( IPartitionShareInfo partitionShareInfo1, IPartitionShareInfo partitionShareInfo2 )
        {
            IEnumerable<string> enume1 = partitionShareInfo1.SubpathsToConfigDB;
            IEnumerable<string> enume2 = partitionShareInfo2.SubpathsToConfigDB;
            int cnt = enume1.Count();
            for( int ix = 0; ix < cnt; ix++ )
            {
                string lhs = enume1.ElementAt( ix );
                string rhs = enume2.ElementAt( ix );
                if( lhs.Length > rhs.Length )
                {
                    return partitionShareInfo2;
                }
                if( lhs.Length < rhs.Length )
                {
                    return partitionShareInfo1;
                }
            }
            return partitionShareInfo1;
        }


        /// <summary>
        /// Fewer subpaths wins. Equal counts return null so that the string-length rule can decide.
        /// </summary>
        private IPartitionShareInfo GetPathInfoOfShortestDepth( IPartitionShareInfo partitionShareInfo1, IPartitionShareInfo partitionShareInfo2 )
        {
            int depth1 = partitionShareInfo1.SubpathsToConfigDB.Count();
            int depth2 = partitionShareInfo2.SubpathsToConfigDB.Count();
            if( depth1 > depth2 )
            {
                return partitionShareInfo2;
            }
            if( depth1 < depth2 )
            {
                return partitionShareInfo1;
            }
            return null;
        }

        private static bool CheckContainsDefault( string checkPath, string defaultSubFolder )
        {
            // Case-insensitive substring test. For example, "D:\Data\WindVSW\db" contains
            // "windvsw", and so would "windvsw2".
            return checkPath.ToLower().Contains( defaultSubFolder.ToLower() );
        }
    }
}
