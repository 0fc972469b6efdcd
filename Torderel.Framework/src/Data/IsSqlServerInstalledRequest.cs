using System;

using System.Globalization;
using System.Runtime.Serialization;

namespace Torderel.Framework.Data
{
    [DataContract(Namespace = RequestVersion.Uri)]

    public class IsSqlServerInstalledRequest : BaseRequest
    {
        [DataMember]
        public string DatabasePathName { get; set; }

        /// <summary>
        /// The output format is the same as for ExistsDatabaseRequest.
        /// </summary>
        public override string ToString()
        {
            return String.Format(
                CultureInfo.InvariantCulture,
                "[DatabasePathName: {0}]",
                (String.IsNullOrEmpty(DatabasePathName)) ? String.Empty : DatabasePathName);
        }
    }
}
