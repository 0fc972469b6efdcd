using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using System.ComponentModel;
using Torderel.ConfigDB.ErrorHandling.CdbErrorLowLevel;
using Torderel.ConfigDB.Logging;

namespace Torderel.ConfigDB.DataStorage
{
    /// <summary>
    /// P/Invoke access to NetApi32 share enumeration.
    /// </summary>
    internal class NetAndRoleNativeMethods
    {
        /// <summary>
        /// Field order and types must match the native SHARE_INFO_2 layout (level 2).
        /// PtrToStructure reads each entry with this layout, and the array stride is its size.
        /// </summary>
        [ StructLayout( LayoutKind.Sequential, CharSet = CharSet.Unicode ) ]
        public struct SHARE_INFO_2
        {
            public string shi2_netname;
            public uint shi2_type;
            public string shi2_remark;
            public string shi2_permissions;
            public uint shi2_maxuses;
            public uint shi2_currentuses;
            public string shi2_path;
            public string shi2_passwd;

            public SHARE_INFO_2( string sharename, uint sharetype, string remark, string permissions,
                uint maxuses, uint currentuses, string path, string passwd )
            {
                this.shi2_netname = sharename;
                this.shi2_type = sharetype;
                this.shi2_remark = remark;
                this.shi2_permissions = permissions;
                this.shi2_maxuses = maxuses;
                this.shi2_currentuses = currentuses;
                this.shi2_path = path;
                this.shi2_passwd = passwd;
            }

            public override string ToString()
            {
                return this.shi2_netname;
            }
        };

        [ DllImport( "Netapi32.dll", SetLastError = true ) ]
        static extern int NetApiBufferFree( IntPtr Buffer );

        [ DllImport( "Netapi32.dll", CharSet = CharSet.Unicode )]
        private static extern int NetShareEnum( [ MarshalAs( UnmanagedType.LPWStr ) ] string ServerName, int level,
            out IntPtr bufPtr, uint prefmaxlen, out int entriesread, out int totalentries, out int resume_handle );

        [ SuppressMessage
            ( "Microsoft.Performance", "CA1804:RemoveUnusedLocals", MessageId = "exception" ) ]
        public static List<IShareInformation> GetNetShares( string server )
        {
            using( IConfigMethodTrace methodTrace = ConfigLog.StartMethodTracing( null, new object[] { server } ) )
            {
                ConfigLog.TraceMessage( methodTrace, "Start von Ermitteln der Freigaben über Net32Api-Schnittstelle: " + DateTime.Now.ToString( "hh:mm:ss.fff" ) );
                var shareList = new List<IShareInformation>();

                // Starting buffer hint for NetShareEnum. It is doubled on every ERROR_MORE_DATA
                // retry: 1024, 2048, 4096 and so on.
                uint MAX_PREFERRED_LENGTH = 1024; // would only affect this job, if list is over 1024 and a buffer reallocation must be started
                uint preferedMaxLenWithMinusOne = MAX_PREFERRED_LENGTH - 1;
                int nreturns = 0;
                int totreturns = 0;
                var sharetype = 0;
                int structSize = Marshal.SizeOf( typeof( SHARE_INFO_2 ) );
                var pBuffer = IntPtr.Zero;

                try
                {
                    int result;
                    do
                    {
                        var resume = 0;
                        result = NetShareEnum( server, 2, out pBuffer, preferedMaxLenWithMinusOne , out resume, out nreturns,
                            out totreturns );
                        // The buffer from an ERROR_MORE_DATA call is freed and cleared before the
                        // retry. This keeps the finally block from freeing it a second time.
                        if( result == NativeErrorDefinitions.ERROR_MORE_DATA )
                        {
                            MAX_PREFERRED_LENGTH *= 2;
                            NetApiBufferFree( pBuffer );
                            pBuffer = IntPtr.Zero;
                            preferedMaxLenWithMinusOne = MAX_PREFERRED_LENGTH - 1;
                            totreturns = 0;
                        }
                    } while( result == NativeErrorDefinitions.ERROR_MORE_DATA );

                    if( result != NativeErrorDefinitions.NO_ERROR )
                    {
                        throw new Win32Exception( result );
                    }

                    // Entries sit back to back in one buffer. Each step moves the pointer by
                    // structSize, which is the same size used by PtrToStructure.
                    var item = pBuffer;
                    for( var posReturn = 0; posReturn < nreturns; posReturn++ )
                    {
                        var shi2 = ( SHARE_INFO_2 ) Marshal.PtrToStructure( item, typeof( SHARE_INFO_2 ) );

                        sharetype = (int)shi2.shi2_type;
                        // Only type 0 (disk folder) shares are kept. Names ending in "$" are
                        // skipped, which drops administrative shares such as "C$" and "ADMIN$".
                        if( sharetype == 0 &&
                            !shi2.shi2_netname.EndsWith( "$", StringComparison.OrdinalIgnoreCase ) )
                        {
                            shareList.Add( GetShareInfo( shi2 ) );
                        }

                        // ToInt64 keeps the pointer arithmetic correct for both 32-bit and 64-bit
                        // processes.
                        item = new IntPtr( item.ToInt64() + structSize );
                    }
                }
                catch( Exception exception )
                {
                    string infoText = "Die Ermittlung der Net32Api-Freigabeliste ist fehlgeschlagen." +  Environment.NewLine + exception.ToString();
                    var configDBError = new  CdbErrorGeneralError( null, infoText );
                    var configException = new ConfigException( configDBError, exception );
                    ConfigLog.TraceMessage( methodTrace, infoText );
                }
                finally
                {
                    // FREE MEMORY
                    if( pBuffer != IntPtr.Zero )
                    {
                        // Frees the buffer that NetShareEnum allocated. It is freed only once and
                        // only when it is set.
                        NetApiBufferFree( pBuffer );
                    }
                }
                ConfigLog.TraceMessage( methodTrace, "Ende von Ermitteln der Freigaben über Net32Api-Schnittstelle: " + DateTime.Now.ToString( "hh:mm:ss.fff" ) );
                return shareList;
            }
        }

        private static IShareInformation GetShareInfo( SHARE_INFO_2 shi2 )
        {
            return new ShareInformation( shi2.shi2_netname, shi2.shi2_path );
        }
    }
}
