#pragma warning disable

namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
	/// <summary>
	/// Datenelement 342 OPOSachverhalt
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCode("SOLVERIA Cockpit", "4.0")]
	internal sealed class DeConst00342Opossachverhalt
	{
		public const int Id = 342;
		/// <summary>
		/// Codes fall into two ranges, 30 to 49 and 80 to 84. Nothing in 50 to 79 is defined for
		/// this element.
		/// </summary>
		public const short VersandgebuehrPorto = 30;
		public const short MahnzinsNachBgbGewerbe = 31;
		public const short SaeumniszuschlagNachAO = 32;
		public const short SaeumniszuschlagNachKostG = 33;
		public const short MahnzinsNachBgbPrivat = 34;
		public const short MahnzinsNachVertrag = 35;
		public const short Vollstreckungskosten = 36;
		public const short Pfaendungsgebuehr = 37;
		public const short Gerichtsvollzieherkosten = 38;
		public const short Inkassokosten = 39;
		public const short Mahngebuehr = 40;
		public const short Prozesskosten = 41;
		public const short Wegegeld = 42;
		public const short Ruecklastschriftgebuehr = 43;
		public const short Auskunftsgebuehr = 44;
		public const short Wegnahmegebuehr = 45;
		public const short Stundungszins = 46;
		public const short Aussetzungszins = 47;
		public const short Verspaetungszuschlag = 48;
		public const short SonstigeNebenforderung = 49;
		/// <summary>
		/// These codes continue at 80 rather than after 49. Checks of the form "between 30 and 49"
		/// miss these entries.
		/// </summary>
		public const short Hinterziehungszins = 80;
		public const short GewStNachzahlungszins = 81;
		public const short GewStErstattungszins = 82;
		public const short Saeumniszins = 83;
		public const short Verzugspauschale = 84;
	}
}
#pragma warning restore
