using System;
using System.Diagnostics.CodeAnalysis;
using Torderel.Framework.RemoteServiceModel;


namespace Torderel.ConfigDB.BusinessLogic.DataEnvironment.Seams
{
    /// <summary>
    /// Reads the data environment sent by the client from the service context.
    /// </summary>
    static class SerializedDataEnvInServiceContextSeam
    {
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        public static string GetSerializedDataEnv()
        {
            // Every failure while getting the service, including a missing work item, is swallowed
            // and falls back to the null environment.
            var sSerializedDataEnv = String.Empty;
            try
            {
                var svc = ConfigDBFactory.GetTheWorkItem().Services.Get<IClientInformationService>();
                if (svc != null)
                {
                    sSerializedDataEnv = svc.DataEnvironment;
                }
            }
            catch
            {
            }
            if (string.IsNullOrEmpty(sSerializedDataEnv))
            {
                // An empty or missing value is replaced by a generated no-service DuId, so callers
                // always receive a non-empty string.
                sSerializedDataEnv = GenerateNullSerializedDataEnv();
            }
            return sSerializedDataEnv;
        }

        private static string GenerateNullSerializedDataEnv()
        {
            var uid = Implementation.DuId.GenerateDuId(Implementation.DataEnvironmentType.ENoServiceEnvironment);
            // The DuId is followed by "::", giving the same serialized form with empty remaining
            // parts.
            return uid + "::";
        }


    }
}
