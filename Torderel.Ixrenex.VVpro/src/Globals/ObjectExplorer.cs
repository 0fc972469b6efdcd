namespace Torderel.Ixrenex.VVpro.Globals
{
	/// <summary>
	/// Keys für den UX-Objektexplorer
	/// </summary>
	public static class ObjectExplorer
	{
		#region Ordnertexte
		/// <summary>
		/// Ordnertext Anträge
		/// </summary>
		public const string FolderNodeTextAntraege = "Anträge";
		/// <summary>
		/// Ordnertext Antragspakete
		/// </summary>
		public const string FolderNodeTextAntragspakete = "Antragspakete";
		/// <summary>
		/// Ordnertext Belege
		/// </summary>
		public const string FolderNodeTextBelege = "Belege";
		/// <summary>
		/// Ordnertext Übermittlungsprotokolle
		/// </summary>
		public const string FolderNodeTextProtokolle = "Übermittlungsprotokolle";
		#endregion

		#region Ordnerkeys
		/// <summary>
		/// Ordnerkey Anträge
		/// </summary>
		public const string FolderNodeKeyAntraege = "Antraege";
		/// <summary>
		/// Ordnerkey Antragspakete
		/// </summary>
		public const string FolderNodeKeyAntragspakete = "Antragspaket";
		/// <summary>
		/// Ordnerkey Belege
		/// </summary>
		public const string FolderNodeKeyBelege = "Belege";
		/// <summary>
		/// Ordnerkey Übermittlungsprotokolle
		/// </summary>
		public const string FolderNodeKeyProtokolle = "Übermittlungsprotokolle";
		#endregion

		#region Rootnodes
		/// <summary>
		/// Node 'Neu'
		/// </summary>
		public const string RootNodeTextNeu = "Verfahren in der EU";

		/// <summary>
		/// Node 'Neu'
		/// </summary>
		public const string RootNodeKeyNeu = "Neu";
		#endregion

		#region Ordnereinträge
		/// <summary>
		/// Ordnereintrag - Anträge
		/// </summary>
		public const string NodeTextAntraegeNichtUebermittelt = "Nicht übermittelte Anträge";
		/// <summary>
		/// Ordnereintrag - Anträge
		/// </summary>
		public const string NodeTextAntraegeUebermittelt = "Übermittelte Anträge";
		/// <summary>
		/// Ordnereintrag - Anträge
		/// </summary>
		public const string NodeTextAntraegeAlle = "Alle Anträge";

		/// <summary>
		/// Ordnereintrag - Antragspakete
		/// </summary>
		public const string NodeTextAntragspaketNichtUebermittelte = "Nicht übermittelte Antragspakete";
		/// <summary>
		/// Ordnereintrag - Antragspakete
		/// </summary>
		public const string NodeTextAntragspaketUebermittelt = "Übermittelte Antragspakete";
		/// <summary>
		/// Ordnereintrag - Antragspakete
		/// </summary>
		public const string NodeTextAntragspaketAlle = "Alle Antragspakete";

		/// <summary>
		/// Ordnereintrag - Belege
		/// </summary>
		public const string NodeTextBelegeNichtUebermittelt = "Nicht übermittelte Belege";
		/// <summary>
		/// Ordnereintrag - Belege
		/// </summary>
		public const string NodeTextBelegeUebermittelt = "Übermittelte Belege";
		/// <summary>
		/// Ordnereintrag - Belege
		/// </summary>
		public const string NodeTextBelegeAlle = "Alle Belege";

		/// <summary>
		/// Ordnereintrag - Protokolle
		/// </summary>
		public const string NodeTextProtokollNichtAbgerufen = "Nicht abgerufene Protokolle";
		/// <summary>
		/// Ordnereintrag - Protokolle
		/// </summary>
		public const string NodeTextProtokollAbgerufen = "Abgerufene Protokolle";
		/// <summary>
		/// Ordnereintrag - Protokolle
		/// </summary>
		public const string NodeTextProtokollAlle = "Alle Protokolle";
		#endregion

		#region Ordnereinträge-Keys
		/// <summary>
		/// Key-Name für übermittelte Anträge
		/// </summary>
		public const string NodeKeyAntraegeUebermittelt = "Antraege.Uebermittelt";
		/// <summary>
		/// Key-Name für nicht übermittelte Anträge
		/// </summary>
		public const string NodeKeyAntraegeNichtUebermittelt = "Antraege.NichtUebermittelt";
		/// <summary>
		/// Key-Name für alle Anträge
		/// </summary>
		public const string NodeKeyAntraegeAlle = "Antraege.Alle";

		/// <summary>
		/// Key-Name für überermittelte Antragspakete
		/// </summary>
		public const string NodeKeyAntragspaketUebermittelt = "Antragspaket.Uebermittelt";
		/// <summary>
		/// Key-Name für neue Antragspakete
		/// </summary>
		public const string NodeKeyAntragspaketNeu = "Antragspaket.Neu";
		/// <summary>
		/// Key-Name für nicht übermittelte Antragspakete
		/// </summary>
		public const string NodeKeyAntragspaketNichtUebermittelt = "Antragspaket.NichtUebermittelt";
		/// <summary>
		/// Key-Name für alle Antragspakete
		/// </summary>
		public const string NodeKeyAntragspaketAlle = "Antragspaket.Alle";

		/// <summary>
		/// Key-Name für übermittelte Belege
		/// </summary>
		public const string NodeKeyBelegeUebermittelt = "Belege.Uebermittelt";
		/// <summary>
		/// Key-Name für nicht übermittelte Belege
		/// </summary>
		public const string NodeKeyBelegeNichtUebermittelt = "Belege.NichtUebermittelt";
		/// <summary>
		/// Key-Name für alle Belege
		/// </summary>
		public const string NodeKeyBelegeAlle = "Belege.Alle";

		/// <summary>
		/// Key-Name für abgerufene Protokolle
		/// </summary>
		public const string NodeKeyProtokollAbgerufen = "Protokolle.Abgerufen";
		/// <summary>
		/// Key-Name für nicht abgerufene Protokolle
		/// </summary>
		public const string NodeKeyProtokollNichtAbgerufen = "Protokolle.NichtAbgerufen";
		/// <summary>
		/// Key-Name für alle Protokolle
		/// </summary>
		public const string NodeKeyProtokollAlle = "Protokolle.Alle";
		#endregion
	}
}
