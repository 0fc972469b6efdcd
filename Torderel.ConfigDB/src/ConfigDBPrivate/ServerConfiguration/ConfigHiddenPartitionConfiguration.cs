/*
 * Describes a hidden partition by its virtual name, a virtual UNC path built from that name, and a
 * local folder, and hands out one stream server over that folder. Subclasses set PathLocalView and
 * supply the read and write checks that GetAccessGranted calls between two log entries.
 * GetStreamServer creates the server on its first call from the values held at that moment, so
 * PathLocalView must be set before that call.
 */
using Torderel.ConfigDB.DataStorage;
using Torderel.ConfigDB.Helpers;
using Torderel.ConfigDB.Logging.AccessControl;
using Torderel.ConfigDB.Helpers.SidHelpers.SidConverter;

namespace Torderel.ConfigDB.ConfigDBPrivate.ServerConfiguration
{
    internal abstract class ConfigHiddenPartitionConfiguration
    {
        protected abstract bool HasReadRightsForUser(string userSid);

        protected abstract bool HasWriteRightsForUser(string userSid);

        // Der GetStreamServer() baut sich erst bei Bedarf auf
        private IStreamServer m_StreamServerChain;
        private readonly object m_StreamServerChainLockObject = new object();

        protected ConfigHiddenPartitionConfiguration(string virtualPartitionName)
        {
            VirtualName = virtualPartitionName;
            VirtualPath = BuildVirtualPath(VirtualName);
        }

        public static string BuildVirtualPath(string templateName)
        {
            // For the template "$HCC$" on machine SRV01 the path is \\SRV01\$HCC$\$$CCS.
            return @"\\" + SystemHelpers.MachineNameCached + @"\" + templateName + @"\$$CCS";
        }

        public ConfigServerConfiguration ContextServerConfiguration { get; protected set; }

        // Der lokale Verzeichniszugriff für die versteckte Partition
        public string PathLocalView { get; protected set; }

        public string VirtualName { get; private set; }

        // VirtualPath ist \\NetBiosName\VirtualName\$$CCS
        public string VirtualPath { get; private set; }

        // Die Rechteprüfungsroutine
        public bool GetAccessGranted(string clientSid, bool writeAccessDesired)
        {
            CdbAccessMode accessMode = writeAccessDesired ? CdbAccessMode.ReadWrite : CdbAccessMode.Read;
            // The SID is turned into an account name only for the log text; the rights check below
            // uses the raw SID.
            var accessorName = ConvertSidFactory.GetInstance().GetNtAccountTextBySid(clientSid);
            AccessControlLogging.Add("--> BEGIN RECHTEPRUEFUNG FÜR CCS: {0} for {1}:[{2}]", accessMode, accessorName, clientSid);
            // A write request runs only the write check, not the read check as well.
            var accessGranted = writeAccessDesired ? HasWriteRightsForUser(clientSid) : HasReadRightsForUser(clientSid);
            AccessControlLogging.Add("<-- ENDE RECHTEPRÜFUNG FÜR CCS: {0}", accessMode);
            
            return accessGranted;
        }


        protected virtual IStreamServer InternalCreateNewStreamServer()
        {
            // The path is read when the server is created, so a later change to PathLocalView does
            // not reach a server that already exists.
            var pathLocalView = PathLocalView;
            return new StreamServerPersistentDirectory(VirtualName, pathLocalView, VirtualPath, true);
        }

        // Liefert den lokalen Dateisystem-StreamServer, der beim ersten Zugriff erzeugt wird
        public IStreamServer GetStreamServer()
        {
            // The outer check skips the lock once the server exists; the inner check stops a
            // second thread that waited on the lock from creating another one.
            if (m_StreamServerChain == null)
            {
                lock (m_StreamServerChainLockObject)
                {
                    if (m_StreamServerChain == null)
                    {
                        m_StreamServerChain = InternalCreateNewStreamServer();
                    }
                }
            }
            return m_StreamServerChain;
        }
    }
}
