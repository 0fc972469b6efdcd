using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Principal;
using System.Text;
using Torderel.ConfigDB.BusinessLogic.DataEnvironment.Interfaces;
using Torderel.ConfigDB.ErrorHandling;
using Torderel.ConfigDB.Helpers;

namespace Torderel.ConfigDB.BusinessLogic.DataEnvironment.Implementation
{
    /// <summary>
    /// Base for environments that compute their directories live from the config database; the
    /// serialized form and Id are built once on first request and then reused.
    /// </summary>
    internal abstract class DataEnvClientBase : DataEnvBase
    {

        public Func<string> DataEnvIdGenerator { get; private set; }
        public IDataEnvCompCatsFactory EnvCompCatsFactory { get; private set; }
        public IEnumerable<DataEnvCompCat> DataEnvCompCats { get; private set; }


        protected DataEnvClientBase(DataEnvironmentType environmentType, Func<string> dataEnvIdGenerator, IDataEnvCompCatsFactory dataEnvCompCatsFactory)
            : base(environmentType)
        {
            DataEnvIdGenerator = dataEnvIdGenerator;
            EnvCompCatsFactory = dataEnvCompCatsFactory;
        }

        /// <summary>
        /// Never throws: any failure while building falls back to an empty environment of the form
        /// "id::" with no directory entries.
        /// </summary>
        public override string ConvertToSerializedDataEnv()
        {
            // Cached result; later changes to components or directories are not picked up by this
            // instance.
            if (SerializedDataEnvironment != null)
                return SerializedDataEnvironment;

            try
            {
                // Service accounts (LocalSystem, NetworkService, LocalService) get an empty
                // environment instead of a per-user directory list.
                if (IsWellKnownSid())
                {
                    CreateEmptySerializedDataEnv();
                }
                else
                {
                    CreateSerializedDataEnv();
                }
            }
            catch (Exception ex)
            {
                // The error objects are only constructed here and never thrown.
                var error = new CdbErrorFromException(this, ex);
                var exception = new ConfigException(error);

                // On failure the Id still comes from DataEnvIdGenerator, while the string's own id
                // comes from DuId with the active type, so the two can differ.
                CreateEmptySerializedDataEnv();
            }
            return SerializedDataEnvironment;
        }

        // current component/dataCat selection
        public override IConfigAvailableDirectory GetDatapath(string componentId, string datacategory)
        {
            var decdc = new DataEnvCompCat(componentId, datacategory);
            var dedp = DeterminePathReference(decdc);

            return dedp.AvailDir;
        }

        public override IConfigAvailableDirectory[] GetDatapathes()
        {
            var listOfAvailStorageLocations = new List<IConfigAvailableDirectory>();

            // Entries whose lookup produced only an exception have no AvailDir and are dropped
            // silently, so the result can be shorter than the component list.
            foreach (var componentDataCat in GetDataEnvironmentComponents())
            {
                var dedp = DeterminePathReference(componentDataCat);

                if (dedp.AvailDir != null)
                    listOfAvailStorageLocations.Add(dedp.AvailDir);
            }
            return listOfAvailStorageLocations.ToArray();
        }

        internal override IEnumerable<DataEnvCompCat> GetDataEnvironmentComponents()
        {
            if (DataEnvCompCats == null)
            {   //lazy initialize der CompCats
                DataEnvCompCats = EnvCompCatsFactory.CreateCompCats();
            }
            return DataEnvCompCats;
        }


        /// <summary>
        /// Building the serialized string also sets InternalDuId, so reading Id triggers the full
        /// directory scan on first use.
        /// </summary>
        public override string Id
        {
            get
            {
                // lazy initialize du
                if (InternalDuId == null)
                {
                    ConvertToSerializedDataEnv();
                }
                return InternalDuId;
            }
        }


        /// <summary>
        /// If the current identity cannot be read, the account is treated as a service account,
        /// which leads to the empty environment.
        /// </summary>
        private static bool IsWellKnownSid()
        {
            var isWellKnownSid = false;
            try
            {
                var identity = WindowsIdentity.GetCurrent();
                var securityIdentifier = identity.User;
                isWellKnownSid = IsWellknownServiceAccount(securityIdentifier);
            }
            catch (Exception anyException)
            {
                var error = new CdbErrorFromException(null, anyException);
                var exception = new ConfigException(error);

                isWellKnownSid = true;
            }

            return isWellKnownSid;
        }

        private static bool IsWellknownServiceAccount(SecurityIdentifier securityIdentifier)
        {
            if (securityIdentifier != null)
            {
                if (securityIdentifier.IsWellKnown(WellKnownSidType.LocalSystemSid))
                    return true;
                if (securityIdentifier.IsWellKnown(WellKnownSidType.NetworkServiceSid))
                    return true;
                if (securityIdentifier.IsWellKnown(WellKnownSidType.LocalServiceSid))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Format: "&lt;id&gt;::&lt;dirId&gt;;&lt;dirId&gt;;", e.g. "A:DUx::5;7;" for two
        /// directories; the trailing separator is dropped again when parsing.
        /// </summary>
        private void CreateSerializedDataEnv()
        {
            var sb = new StringBuilder();

            var duId = DataEnvIdGenerator();
            sb.Append(duId + "::");

            foreach (var availDir in GetDatapathes())
            {
                sb.Append(availDir.Id);
                sb.Append(";");
            }

            SerializedDataEnvironment = sb.ToString();
            // InternalDuId is set only after the string is complete, so an exception above leaves
            // it null for the fallback path.
            InternalDuId = duId;
        }

        private void CreateEmptySerializedDataEnv()
        {
            SerializedDataEnvironment = GenerateNullSerializedDataEnv();
            InternalDuId = DataEnvIdGenerator();
        }

        private static string GenerateNullSerializedDataEnv()
        {
            string duId;
            duId = DuId.GenerateDuId(DataEnvironmentType.EActiveEnvironment);

            var duString = duId + "::";

            return duString;
        }
    }
}
