using System;

using System.Globalization;
using System.Runtime.Serialization;

namespace Torderel.Framework.Data
{
    [DataContract(Namespace = RequestVersion.Uri)]

    public class GetLocalDatabasePathNameRequest : BaseRequest
    {
        [DataMember]
        public string DatabasePathName { get; set; }
        [DataMember]
        public bool CheckExistence { get; set; }

        /// <summary>
        /// CheckExistence is always printed, while a null path prints as empty.
        /// </summary>
        public override string ToString()
        {
            return String.Format(
                CultureInfo.InvariantCulture,
                "[DatabasePathName: {0}, CheckExistence: {1}]",
                (String.IsNullOrEmpty(DatabasePathName)) ? String.Empty : DatabasePathName, CheckExistence);
        }
    }
}
