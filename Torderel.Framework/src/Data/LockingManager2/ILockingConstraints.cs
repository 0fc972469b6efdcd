using System.Collections.Generic;
using Torderel.Framework.Diagnostics;

namespace Torderel.Framework.Data.LockingManager2
{
    /// <summary>
    /// When HasApplicationPartId is false, ApplicationPartId holds only its default value and
    /// should not be taken as a real part.
    /// </summary>
    public interface ILockingConstraints
    {
        int ApplicationPartId { get; set; }


        /// <summary>
        /// Allows dynamic constraint handling beyond the fixed property ApplicationPartId
        /// </summary>
        [NotNull]
        IDictionary<string, object> AdditionalConstraints { get; }

        /// <summary>
        /// Set to true by the ApplicationPartId setter in LockingConstraints, and it stays true
        /// after that.
        /// </summary>
        bool HasApplicationPartId { get; }
    }
}
