using System;

using System.Globalization;
using System.Runtime.Serialization;

namespace Torderel.Framework.Data
{
    [DataContract(Namespace = RequestVersion.Uri)]

    public class ExistsDatabaseRequest : BaseRequest
    {
        [DataMember]
        public string DatabasePathName { get; set; }

        /// <summary>
        /// A null or empty path both print as empty, and the invariant culture keeps log text the
        /// same on every locale.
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
