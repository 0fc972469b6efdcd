namespace Torderel.Framework.Security.Authorization
{
	/// <summary>
	/// Provides tracing constants for the NukoHelper.
	/// </summary>
	internal static class NukoHelperTracingConstants
	{
		/// <summary>
		/// Name of the Service in traces.
		/// </summary>
		public static string AuthorizationServiceName = "AuthorizationService";

		/// <summary>
		/// Name of the prefix in traces.
		/// </summary>
		public static string TrcPrefix = AuthorizationServiceName + ": ";

		/// <summary>
		/// The trace message for an invalid key.
		/// </summary>
		public static string TrcErrComponentIdKeyInvalid = TrcPrefix + "Die Methode ValidateComponentId() meldet: Komponentenschlüssel '{0}' enthält nicht '{1}' (Anzahl) Zeichen";
		
		/// <summary>
		/// The trace error message.
		/// </summary>
		public static string TrcErrComponentIdKeyIsNull = TrcPrefix + "Die Methode ValidateComponentId() meldet: Komponentenschlüssel ungültig (null)";
		
		/// <summary>
		/// An trace error message.
		/// </summary>
		public static string TrcErrComponentIdKeyContainsInvalidString = TrcPrefix + "Die Methode ValidateComponentId() meldet: Komponentenschlüssel ungültig ({0})";
	}
}
