using System;
using Torderel.ConfigDB.ConfigDBComSlim.CompletePathForDrive.Interfaces;

namespace Torderel.ConfigDB.ConfigDBComSlim.CompletePathForDrive
{
    /// <summary>
    /// Prüft einen Infosatz in der ConfigDB, ob in der ersten Version nach Installation MSPK-konforme Anwendungsdaten abgelegt wurden.
    /// <p>
    /// Die Klasse existiert, damit sie für Tests auswechselbar ist, ohne die DB tasächlich zu bedienen.
    /// </p>
    /// </summary>
    internal class CheckMSPKPlatformForData : ICheckMSPKPlatformForData
    {
        /// <summary>
        /// Der Einstieg-Schlüsselpfad des Installationsinfosatzes, ob in der ersten Version nach Installation 
        /// MSPK-konforme Anwendungsdaten abgelegt worden sind.
        /// </summary>
        internal const string MspkPlatformForDataInstallationActivationKey = @"InstallInfos\Settings";

        /// <summary>
        /// Der Name des Wertesatzes des Aktivität, ob in der ersten Version nach Installation MSPK-konforme Anwendungsdaten abgelegt worden sind.
        /// </summary>
        internal const string MspkPlatformForDataActivationInstallationEntry = @"UseOsStandardPathes";

        /// <summary>
        /// This override is static, so a double set by one test stays active for all later callers
        /// until Reset.
        /// </summary>
        private static ICheckMSPKPlatformForData _preInstance;

        /// <summary>
        /// Erzeugt eine Standardinstanz
        /// </summary>
        /// <returns>Standardinstanz</returns>
        public static ICheckMSPKPlatformForData Create()
        {
            if (null != _preInstance)
            {
                return _preInstance;
            }

            return new CheckMSPKPlatformForData();
        }

        /// <summary>
        /// Setzt die Instanz zurück
        /// </summary>
        public static void Reset()
        {
            _preInstance = null;
        }

        /// <summary>
        /// Setzt die Subinstanz, Dies ist für Testwecke.
        /// </summary>
        public static void Set(ICheckMSPKPlatformForData instance)
        {
            _preInstance = instance;
        }

        /// <summary>
        /// Ermittelt aus der ConfigDB, ob in der ersten Version nach Installation MSPK-konforme Anwendungsdaten 
        /// auf lokalem Laufwerk abgelegt worden sind.
        /// </summary>
        /// <returns>true für MSPK, falsch nicht MSPK</returns>
        public bool IsMsPathComformity()
        {
            var mspkPlatformForDataActivation = 
                ConfigDBFactory.CreateConfigDBInternInstance()
                    .GetRootLocal()
                    .GetKey(MspkPlatformForDataInstallationActivationKey)
                    .GetEntry(MspkPlatformForDataActivationInstallationEntry);
            uint mspkPlatformForDataActivationValue = 0;
            try
            {
                // A missing entry reads as 0, which means not MSPK.
                mspkPlatformForDataActivationValue = mspkPlatformForDataActivation.GetValueOrDefault<uint>(0u);
            }
            catch (ConfigException configException)
            {
                // Bei Typkonflikt wird der Wert als int gelesen.
                if (configException.Id == "KD00028")
                {
                    mspkPlatformForDataActivationValue = Convert.ToUInt32(mspkPlatformForDataActivation.GetValueOrDefault<int>(0));
                }
            }

            // Only the exact value 1 enables MSPK paths. Any other number, including 2, is treated
            // as false.
            if (mspkPlatformForDataActivationValue != 1)
            {
                return false;
            }
            return true;
        }
    }
}
