namespace Torderel.ConfigDB.ConfigDBPrivate.ServerConfiguration.MdtSecurityAccessCheckProviders
{
    using Torderel.ConfigDB.ExternalFunctions.NetApi32Wrapper.Factories;
    using Torderel.ConfigDB.Helpers.SidHelpers.SidConverter;
    using Torderel.ConfigDB.ConfigDBPrivate.ServerConfiguration.MdtSecurityAccessCheckProviders.Interfaces;
    using Torderel.ConfigDB.ExternalFunctions.NetApi32Wrapper.ExternalHighLevel.BusinessObjects;
    using Torderel.ConfigDB.ConfigDBPrivateInterfaces.ServerConfiguration.MdtSecurityAccessCheckProviders;
    using Torderel.ConfigDB.Logging;
    using Torderel.ConfigDB.Logging.AccessControl;

    /// <summary>
    /// Implementiert die Freigabe-DenyAccount-Pruefung.
    /// </summary>
    internal class NetApiDenyAccountChecker : IDenyAccountChecker
    {
        /// <summary>
        /// Prüft, ob die übergebenen Partition-Infos DENY-Rechteeinträge aufweisen.
        /// </summary>
        /// <param name="partitionInfos">PartitionInfos</param>
        /// <returns>true, nur wenn DENY-Rechteeinträge vorliegt</returns>
        public bool CheckExistsDenyAccount(IPartitionInfos partitionInfos)
        {
            using (var mt = ConfigLog.StartMethodTracing(this, partitionInfos))
            {
                ConfigLog.TraceMessage(mt, "Liefert NetShare von NetApi: Servername:" + partitionInfos.Server + " Sharename:" + partitionInfos.ConfigDBShareName);

                // Rechte-Analyse mittels Wrapper um die NetApi-Funktionen
                var netShareInfoProvider = NetShareProviderFactory.GetProvider();
                var netShare = netShareInfoProvider.GetNetShare(partitionInfos.Server, partitionInfos.ConfigDBShareName);

                var traceMessage = "Freigabe name: " + netShare.Sharename;
                traceMessage += "Pfad: " + netShare.Path + "\n";
                traceMessage += "Freigabentyp:" + netShare.Type + "\n";
                // Builds the description eagerly, so the share is read and formatted even when
                // tracing is off.
                traceMessage += "Gruppen / Benutzern: \n" + netShare.AccessControlList.FriendlyDescription;
                ConfigLog.TraceMessage(mt, traceMessage);

                var aceContainer = netShare.AccessControlList;
                foreach (var ace in aceContainer)
                {
                    if (ace is DeniedAce)
                    {
                        AccessControlLogging.Add("SID={0}[{1}] hat verweigerten Zugriffsrecht", ace.Sid, ConvertSidFactory.GetInstance().GetNtAccountTextBySid(ace.Sid));
                        AccessControlLogging.Add("Explizite Deny-Access-Rights in Freigabe-Ordner sind nicht von Rechteprüfung unterstützt");
                        return true;
                    }
                }

                return false;
            }
        }
    }
}
