using Torderel.ConfigDB.BusinessLogic.Seams.Interfaces;

namespace Torderel.ConfigDB.BusinessLogic.DataEnvironment.Implementation
{
    /// <summary>
    /// Builds and parses environment ids of the form "&lt;type letter&gt;:DU&lt;guid&gt;".
    /// </summary>
    internal class DuId
    {
        public static string GenerateDuId(DataEnvironmentType duType)
        {
            string duTypePart = string.Empty;
            switch (duType)
            {
                // ENoServiceEnvironment shares the "A:" prefix with the active environment; types
                // not listed get no prefix.
                case DataEnvironmentType.EActiveEnvironment:
                    duTypePart = @"A:";
                    break;
                case DataEnvironmentType.EInstallEnvironment:
                    duTypePart = @"I:";
                    break;
                case DataEnvironmentType.ELocalPartEnvironment:
                    duTypePart = @"L:";
                    break;
                case DataEnvironmentType.ENetworkPartEnvironment:
                    duTypePart = @"N:";
                    break;
                case DataEnvironmentType.ENoServiceEnvironment:
                    duTypePart = @"A:";
                    break;
            }
            // The default environment always gets the fixed all-zero guid so its id is stable
            // across runs.
            if (duType == DataEnvironmentType.EDefaultEnvironment)
                return duTypePart + "DU" + "00000000-0000-0000-0000-000000000000";

            return duTypePart + "DU" +
                   BusinessLogicTypeCatalog.Instance.GetDefinition<IGuidGenerate>().GenerateGuidForDataEnvironment();
        }

        public static string ExtractDuIdFromSerializedDataEnv(string serializedDataEnvironment)
        {
            if (string.IsNullOrWhiteSpace(serializedDataEnvironment))
                return null;

            var deStringSpliter = new[] {"::"};
            string[] duParts = serializedDataEnvironment.Split(deStringSpliter, System.StringSplitOptions.None);
            // Any string without exactly one "::" yields no id.
            if (duParts.Length != 2)
            {
                return null;
            }
            return duParts[0];
        }


        /// <summary>
        ///     Die neue Id für ein WindowsUser-Active-Environment holen
        /// </summary>
        /// <returns> Im "DUnnnn-Format" </returns>
        public static string GenerateNewWindowsUserActiveEnvironemntDuId()
        {
            return GenerateDuId(DataEnvironmentType.EActiveEnvironment);
        }


        /// <summary>
        ///     Die neue Id für ein Installations-Environment holen
        /// </summary>
        /// <returns> Im "DUnnnn-Format" </returns>
        public static string GenerateNewInstallEnvironemntDuId()
        {
            return GenerateDuId(DataEnvironmentType.EInstallEnvironment);
        }
    }
}
