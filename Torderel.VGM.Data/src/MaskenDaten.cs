using System;
using System.ComponentModel;

namespace Torderel.VGM.Data
{
	/// <summary>
	/// Holds form values; the single properties hold the current choice, the lists hold the choices
	/// offered.
	/// </summary>
	public class MaskenDatenDokument : IMaskenDatenDokument
	{
		#region Implementation of IMaskenDatenDokument

		public int AblageId
		{
			get; set;
		}

		public string Typ
		{
			get; set;
		}

		public string Pfad
		{
			get; set;
		}

		public Guid RechtsgebietId
		{
			get; set;
		}

		public BindingList<IMaskenDatenRechtsgebiet> Rechtsgebiete
		{
			get; private set;
		}

		public string Bezeichnung
		{
			get; set;
		}

		public BindingList<string> Bezeichnungen
		{
			get; private set;
		}

		public string Quelle
		{
			get; set;
		}

		public BindingList<IMaskenDatenQuelle> Quellen
		{
			get; private set;
		}

		public DateTime Stand
		{
			get; set;
		}

		public string Notiz
		{
			get; set;
		}

		/// <summary>
		/// The lists are created here and have private setters, so they are never null and callers
		/// fill them rather than replacing them.
		/// </summary>
		public MaskenDatenDokument()
		{
			Rechtsgebiete = new BindingList<IMaskenDatenRechtsgebiet>();
			Bezeichnungen = new BindingList<string>();
			Quellen = new BindingList<IMaskenDatenQuelle>();
		}

		#endregion Implementation of IMaskenDatenDokument
	}

	/// <summary>
	/// Id identifies the source; Bezeichnung is its display text.
	/// </summary>
	public class MaskenDatenQuelle : IMaskenDatenQuelle
	{
		#region Implementation of IMaskenDatenQuelle

		public Guid Id
		{
			get; set;
		}

		public string Bezeichnung
		{
			get; set;
		}

		#endregion Implementation of IMaskenDatenQuelle
	}

	/// <summary>
	/// Id is compared with RechtsgebietId of the form data to pick the legal area.
	/// </summary>
	public class MaskenDatenRechtsgebiet : IMaskenDatenRechtsgebiet
	{
		#region Implementation of IMaskenDatenRechtsgebiet

		public Guid Id
		{
			get; set;
		}

		public string Bezeichnung
		{
			get; set;
		}

		#endregion Implementation of IMaskenDatenRechtsgebiet
	}
}
