using System.ComponentModel;

namespace Torderel.VGM.Data
{
	/// <summary>
	/// Konkrete Implementierung der <see cref="IMaskenDatenVertragsauswahl"/>-Schnittstelle
	/// </summary>
	internal sealed class MaskenDatenVertragsauswahl: IMaskenDatenVertragsauswahl
	{
		#region properties...

		/// <summary>
		/// Only the getter is public, so callers change the contents of this list but never replace
		/// the list itself; bindings to it stay valid.
		/// </summary>
		public BindingList<IMaskenDatenVertragInListe> VertragInListe
		{
			get;
			private set;
		}

		#endregion properties...

		#region constructors...

		public MaskenDatenVertragsauswahl()
		{
			VertragInListe = new BindingList<IMaskenDatenVertragInListe>();
		}

		#endregion constructors...
	}
}
