namespace Torderel.Framework.Security.Authorization
{
    /// <summary>
    /// Well known constants for creating, handling, and processing the access management types.
    /// </summary>
    public sealed class AuthorizationConstants
    {
        /// <summary>
        /// The XML namespace for the types of the access management services.
        /// </summary>
        public const string AccessManagementXmlNamespace = "http://xml.vendor.example/security/accessmanagement/types";

        /// <summary>
        /// Trace category when tracing errors in the authorization (service) implementation.
        /// </summary>
        public const string TraceCategory = "Torderel.Framework.Security.AuthorizationService";

        /// <summary>
        /// The trace category used for method tracing.
        /// </summary>
        public const string TraceCategoryMethodCalls = "Torderel.Framework.Security";

        /// <summary>
        /// Constant for denoting that no object identifier has yet been created. 
        /// </summary>
        public const string NewPolicyObjectIdentifier = "";

        /// <summary>
        /// Constant for denoting that the requested operation is a read access. This may
        /// be used, for example, in method verifications.
        /// </summary>
        public const string ActionReadOnly = "ReadOnly";

        /// <summary>
        /// Constant for denoting that the requested operation is a modification operation.
        /// This may be used, for example, in method verifications.
        /// </summary>
        public const string ActionFullAccess = "FullAccess";

        /// <summary>
        /// The resource URI segments contain the NUKO server as well as the access management
        /// state.
        /// </summary>
        public const string ResourceUriPrefix = "xml.vendor.example/security/accessmanagement/types/Resource/";

        /// <summary>
        /// The resource type URI prefix according to IDD.
        /// </summary>
        public const string ResourceTypeUriPrefix = "http://xml.vendor.example/security/accessmanagement/types/constants/ResourceTypes/";

        /// <summary>
        /// The NUKO ID length contains the full resource identifier along with the NUKO string. A complete
        /// resource identifier may look like:
        /// <code>NUKO://xml.vendor.example/security/accessmanagement/types/Resource/DKEIHWTM/07-02</code>   
        /// The component ID length describes the length of the position between the NUKO string and the role
        /// ID. Please consult the IDD for more specific information.
        /// </summary>
        public const int ComponentIdLength = 8;

        /// <summary>
        /// The ResourceUriSegments length contains both parts of the resource URI, being the URI part and the
        /// resource component ID and role (see AUTHORIZATION.ComponentIdLength) are concatenated to one string.
        /// </summary>
        public const int ResourceUriSegmentsLength = 5;

        /// <summary>
        /// The NUKO provider endpoint defines the protocol that is used when building
        /// a NUKO resource identifier/identifier.
        /// </summary>
        public const string NukoProviderEndpoint = "NUKO://";

        /// <summary>
        /// The private constructor prevents instances, so the class holds constants only.
        /// </summary>
        private AuthorizationConstants()
        {
        }
    }
}
