namespace Torderel.Ixrenex.VVpro.Globals
{
	/// <summary>
	/// Schlüssel der Rechtsklick-Cmd-Start-Parameter.
	/// </summary>
	public static class StartParamCommandKeys
	{
		#region Statische Direkt-Start-Parameter
		/// <summary>Schlüssel der ClientGuid-GUID im Direkt-Start-Parameter</summary>
		public const int ClientGuidDirectStartKey = 44;
		/// <summary>Schlüssel des Datenpfades im Direkt-Start-Parameter</summary>
		public const int DataPathDirectStartKey = 56;
		/// <summary>Schlüssel der Jahreszahl im Direkt-Start-Parameter</summary>
		public const int YearDirectStartKey = 22;
		/// <summary>Schlüssel des Mandanteindentifikationswerts im Direkt-Start-Parameter</summary>
		public const int MandantenNummerStartKey = 27;
		/// <summary>Schlüssel des Beraterindentifikationswerts im Direkt-Start-Parameter</summary>
		public const int BeraterNummerStartKey = 38;
		#endregion

		#region Kommandoparametervariable
		/// <summary>
		/// Clientkennzeichen
		/// </summary>
		public const string ClientGuid = @"ClientGuid";
		/// <summary>
		/// Datenpfad
		/// </summary>
		public const string DataPathCommandLineKey = "DataPath";
		/// <summary>
		/// Beraternummer
		/// </summary>
		public const string BeraterNummerCommandLineKey = @"Berater";
		/// <summary>
		/// Mandantennummer
		/// </summary>
		public const string MandantNummerCommandLineKey = @"Mandant";
		/// <summary>
		/// Abrechnungsjahr
		/// </summary>
		public const string YearCommandLineKey = @"Year";
		#endregion
	}
}
