namespace Torderel.Framework.RemoteServiceModel
{
	public static class TrustedEnvironmentConstants
	{
		/// <summary>
		/// Configuration key under which the hosting parameters are stored.
		/// </summary>
		public const string HostingParameterConfigKey = "HostingParameter";

		// Keys der wichtigsten Parameter
		public const string SqlUPNKey = "SQL-UPN";
		public const string SqlSidKey = "SQL-SID";
		public const string SqlNameKey = "SQL-NAME";
		public const string SvcUPNKey = "SVC-UPN";
		public const string SvcSidKey = "SVC-SID";
		public const string SvcNameKey = "SVC-NAME";
		public const string DefaultDCNameKey = "DefaultDCName";
		public const string DefaultPathKey = "DefaultPath";
		public const string SecureGroupSidKey = "SecureGroupSid";

		// Konstanten für ActionConfigureCcs/-Users
		public const string ActionConfigureCcs = "ConfigureCcs";
		public const string ActionConfigureUsers = "ConfigureServerUsers";
		public const string XmlActions = "actions";
		public const string XmlAction = "action";
		public const string XmlArgument = "argument";
		public const string XmlAttributeName = "name";
		public const string XmlAttributeValue = "value";
	}
}
