using System.Collections.Generic;

using Torderel.Framework.Security;

namespace Torderel.Framework.Security
{
    /// <summary>
    /// Startup prerequisite naming a component and the security targets it needs. IsFulfilled
    /// starts false until something sets it.
    /// </summary>
    public class NukoSecurityPrerequisite : INukoPrerequisite
    {
        private string componentId;
        private IList<string> securityTargets;
        private bool fulfilled;

        /// <summary>
        /// Starts with an empty target list, so SecurityTargets is not null.
        /// </summary>
        public NukoSecurityPrerequisite(string targetComponentId)
            : this(targetComponentId, new List<string>())
        {
        }

        /// <summary>
        /// The list is stored as given, so later changes by the caller are visible here.
        /// </summary>
        public NukoSecurityPrerequisite(string targetComponentId, IList<string> securityTargets)
        {
            componentId = targetComponentId;
            this.securityTargets = securityTargets;

        }


        #region IPrerequisite Members

        public bool IsFulfilled
        {
            get { return fulfilled; }
            set { fulfilled = value; }
        }

        public string ComponentId
        {
            get { return componentId; }
            set { componentId = value; }
        }

        public IList<string> SecurityTargets
        {
            get { return securityTargets; }
            set { securityTargets = value; }
        }

        #endregion
    }


}
