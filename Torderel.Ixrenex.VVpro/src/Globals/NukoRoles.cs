namespace Torderel.Ixrenex.VVpro.Globals
{
	/// <summary>
	/// NUKO-Rollen
	/// </summary>
	public static class NukoRoles
	{
		#region Rollenbezeichnungen
		#region Globalerechte

		/// <summary>
		/// NUKO-Rolle "Berechtigung bei Paketen ohne SVO-Objekte"
		/// </summary>
		public const string Globalerechte = "0000";
		#endregion
		#region Rollen
		#region Berechtigung

		/// <summary>
		/// NUKO-Rolle "Zugriff auf Programm zulässig"
		/// </summary>
		public const string Programmrechte = "0001";

		/// <summary>
		/// NUKO-Rolle "Datenübermittlung zulässig / möglich"
		/// </summary>
		public const string Uebermitteln = "0002";

		/// <summary>
		/// NUKO-Rolle "Löschbarkeit von allen echten Daten zulässig / möglich"
		/// </summary>
		public const string LoeschenMitDaten = "0003";

		/// <summary>
		/// NUKO-Rolle "CRY-Zertifikat-Änderung zulässig"
		/// </summary>
		public const string ZertifikatÄnderungen = "0004";

		/// <summary>
		/// NUKO-Rolle "Archivierungsfunktionen von allen echten Daten zulässig / möglich"
		/// </summary>
		public const string ArchivierenUndEinspielen = "0005";
		#endregion
		#endregion
		#endregion
	}
}
