using System.Text;
using Torderel.ConfigDB.ConfigDBComSlim.CompletePathForDrive.Interfaces;

namespace Torderel.ConfigDB.ConfigDBComSlim.CompletePathForDrive
{
    /// <summary>
    /// This builds the data path for a drive, inserting the common application data part only when
    /// MSPK is enabled and the drive is fixed.
    /// </summary>
    internal class CompletePath : ICompletePath
    {
        private static ICompletePath _preInstance;
        private IConfigDB preConfigDBInstance;
        private string _preCommonApplicationDataPathPart;

        /// <summary>
        /// This returns the static test override if one is set, otherwise a fresh instance each
        /// time.
        /// </summary>
        public static ICompletePath Create()
        {
            if (null != _preInstance)
            {
                return _preInstance;
            }

            return new CompletePath();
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
        public static void Set(ICompletePath instance)
        {
            _preInstance = instance;
        }

        public string GetCompletePathForDrive(string driveLetter, string componentId, string dataCatName)
        {
            var cTempCdb = GetConfigDBInstance();
            var pathInComponentScope = cTempCdb.GetComponent(componentId).GetDataCategory(dataCatName).CompletePath;

            var nextPath = pathInComponentScope;
            // The database flag is checked first. If it is not 1, the drive is never examined.
            if (MSPKPlatformForData && DriveIsLocal(driveLetter))
            {
                var stringBuilder = new StringBuilder();
                var commonAppDataPath = GetCommonApplicationDataPathPart();
                // For example, the part "ProgramData" and the scope path "\Prod\Data" give
                // "\ProgramData\Prod\Data". This assumes the scope path starts with a backslash.
                nextPath = stringBuilder.Append("\\").Append(commonAppDataPath).Append(pathInComponentScope).ToString();
            }

            return nextPath;
        }

        /// <summary>
        /// Liefert den Pfadteil des CommonApplicationData.
        /// </summary>
        /// <returns>Der Pfadteil des CommonApplicationData.</returns>
        private string GetCommonApplicationDataPathPart()
        {
            if (null != _preCommonApplicationDataPathPart)
            {
                return _preCommonApplicationDataPathPart;
            }

            return CommonApplicationDataPathPart.GetPath();
        }

        /// <summary>
        /// Part in Unit Test
        /// </summary>
        /// <param name="commonApplicationDataPathPart">Der volle Pfad des CommonApplicationData</param>
        internal void SetCommonApplicationDataPathPart(string commonApplicationDataPathPart)
        {
            _preCommonApplicationDataPathPart = commonApplicationDataPathPart;
        }

        /// <summary>
        /// Part in Unit Test
        /// </summary>
        internal void ResetCommonApplicationDataPathPart()
        {
            _preCommonApplicationDataPathPart = null;
        }

        /// <summary>
        /// Part in Unit Test
        /// </summary>
        internal void SetConfigDBInstance(IConfigDB configDBInstance)
        {
            preConfigDBInstance = configDBInstance;
        }

        /// <summary>
        /// Part in Unit Test
        /// </summary>
        internal void ResetConfigDBInstance()
        {
            preConfigDBInstance = null;
        }

        private IConfigDB GetConfigDBInstance()
        {
            if (null != preConfigDBInstance)
            {
                return preConfigDBInstance;
            }

            return ConfigDBFactory.CreateConfigDBInstance();
        }

        private static bool DriveIsLocal(string driveLetter)
        {
            return CheckDriveLocal.Create().IsDriveLocal(driveLetter);
        }

        private static bool MSPKPlatformForData
        {
            get { return CheckMSPKPlatformForData.Create().IsMsPathComformity(); }
        }
    }
}
