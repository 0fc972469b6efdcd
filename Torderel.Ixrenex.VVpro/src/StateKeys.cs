/*
 * Every constant here is an alias for a constant of Globals.StateKeys, so the nested name and the
 * flat name give the same string and can be mixed when state is written and read. Because they are
 * const, the string is compiled into every caller, so a change in Globals.StateKeys reaches other
 * assemblies only once they are rebuilt. The nested classes only group keys by screen. Some of
 * their members drop a prefix that their Globals name carries, for example Titel, which maps to
 * StateAntragspaketDarstellungTitel.
 */
namespace Torderel.Ixrenex.VVpro
{


	/// <summary>
	/// The state keys by screen (nested classes) as the presentation reads them; each key is
	/// "Torderel.Ixrenex.VVpro.StateKeys.&lt;screen&gt;.&lt;name&gt;", the same string as the flat constant of
	/// <see cref="Torderel.Ixrenex.VVpro.Globals.StateKeys"/> where one exists.
	/// </summary>
	public static class StateKeys
	{
		/// <summary>
		/// The keys from here down to Wirtschaftsjahre belong to no screen class and keep the same
		/// names as in Globals.StateKeys.
		/// </summary>
		public const string AntragspaketDuplizieren = Torderel.Ixrenex.VVpro.Globals.StateKeys.AntragspaketDuplizieren;

		public const string AuslesenIRW = Torderel.Ixrenex.VVpro.Globals.StateKeys.AuslesenIRW;

		public const string AuslesenKontoblatt = Torderel.Ixrenex.VVpro.Globals.StateKeys.AuslesenKontoblatt;

		public const string BelegeImportiertJaNein = Torderel.Ixrenex.VVpro.Globals.StateKeys.BelegeImportiertJaNein;

		public const string ErzeugeKorrekturantrag = Torderel.Ixrenex.VVpro.Globals.StateKeys.ErzeugeKorrekturantrag;

		public const string ImportIRWLieferanten = Torderel.Ixrenex.VVpro.Globals.StateKeys.ImportIRWLieferanten;

		public const string KontoblattListe = Torderel.Ixrenex.VVpro.Globals.StateKeys.KontoblattListe;

		public const string Referenznummer = Torderel.Ixrenex.VVpro.Globals.StateKeys.Referenznummer;

		public const string SelectedCryBelege = Torderel.Ixrenex.VVpro.Globals.StateKeys.SelectedCryBelege;

		public const string SelectedIRWBelege = Torderel.Ixrenex.VVpro.Globals.StateKeys.SelectedIRWBelege;

		public const string SetFilenameCry = Torderel.Ixrenex.VVpro.Globals.StateKeys.SetFilenameCry;

		public const string Wirtschaftsjahre = Torderel.Ixrenex.VVpro.Globals.StateKeys.Wirtschaftsjahre;

		/// <summary>
		/// Titel here and Titel in BelegDarstellung are the same member name but alias different
		/// Globals constants, so callers must name the class.
		/// </summary>
		public static class AntragspaketDarstellung
		{
			public const string Titel = Torderel.Ixrenex.VVpro.Globals.StateKeys.StateAntragspaketDarstellungTitel;
		}

		public static class Beleg
		{
			/// <summary>
			/// Both keys are grouped under Beleg, so the package key is read as
			/// StateKeys.Beleg.DoMultiPaketValidation even though its value is the flat
			/// DoMultiPaketValidation string.
			/// </summary>
			public const string DoMultiBelegValidation = Torderel.Ixrenex.VVpro.Globals.StateKeys.DoMultiBelegValidation;
			public const string DoMultiPaketValidation = Torderel.Ixrenex.VVpro.Globals.StateKeys.DoMultiPaketValidation;
		}

		public static class BelegDarstellung
		{
			public const string Titel = Torderel.Ixrenex.VVpro.Globals.StateKeys.StateBelegDarstellungTitel;
		}

		public static class GUIAnbindung
		{
			/// <summary>
			/// These seven keys keep their Globals names unchanged.
			/// </summary>
			public const string AntragsPaketUebersicht = Torderel.Ixrenex.VVpro.Globals.StateKeys.AntragsPaketUebersicht;
			public const string AntragspaketLoeschen = Torderel.Ixrenex.VVpro.Globals.StateKeys.AntragspaketLoeschen;
			public const string BelegCopy = Torderel.Ixrenex.VVpro.Globals.StateKeys.BelegCopy;
			public const string BelegLoeschen = Torderel.Ixrenex.VVpro.Globals.StateKeys.BelegLoeschen;
			public const string BelegUebersicht = Torderel.Ixrenex.VVpro.Globals.StateKeys.BelegUebersicht;
			public const string ImportCryBelege = Torderel.Ixrenex.VVpro.Globals.StateKeys.ImportCryBelege;
			public const string ImportIRWBelege = Torderel.Ixrenex.VVpro.Globals.StateKeys.ImportIRWBelege;
		}

		public static class ImportIRW
		{
			public const string SelectedLBfromIRWImport = Torderel.Ixrenex.VVpro.Globals.StateKeys.SelectedLBfromIRWImport;
			public const string ShowLeistungsbeschreibung = Torderel.Ixrenex.VVpro.Globals.StateKeys.ShowLeistungsbeschreibung;
		}

		public static class Leistungsbeschreibung
		{
			/// <summary>
			/// Datenelemente drops the State prefix of StateLeistungsbeschreibungDatenelemente,
			/// while DefaultUebersetzungsliste keeps its Globals name.
			/// </summary>
			public const string Datenelemente = Torderel.Ixrenex.VVpro.Globals.StateKeys.StateLeistungsbeschreibungDatenelemente;
			public const string DefaultUebersetzungsliste = Torderel.Ixrenex.VVpro.Globals.StateKeys.DefaultUebersetzungsliste;
		}

		public static class Uebersetzungsliste
		{
			public const string GetUebersetzungsliste = Torderel.Ixrenex.VVpro.Globals.StateKeys.GetUebersetzungsliste;
			public const string SetErgaenzungAusUebersetzungslisteFromControllerToWorkitem = Torderel.Ixrenex.VVpro.Globals.StateKeys.SetErgaenzungAusUebersetzungslisteFromControllerToWorkitem;
			public const string SetUebersetzungsliste = Torderel.Ixrenex.VVpro.Globals.StateKeys.SetUebersetzungsliste;
			/// <summary>
			/// Only this member of the class maps to a Globals name with a State prefix.
			/// </summary>
			public const string SprachenVorhandeneUebersetzungen = Torderel.Ixrenex.VVpro.Globals.StateKeys.StateSprachenVorhandeneUebersetzungen;
		}

		public static class Uebertragung
		{
			/// <summary>
			/// The single key of this group keeps its Globals name.
			/// </summary>
			public const string UebertragungsInfos = Torderel.Ixrenex.VVpro.Globals.StateKeys.UebertragungsInfos;
		}
	}
}
