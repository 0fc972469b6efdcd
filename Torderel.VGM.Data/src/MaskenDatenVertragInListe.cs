using System;
using static Torderel.VGM.Data.DatenzugriffGlobals;

namespace Torderel.VGM.Data
{
	/// <summary>
	/// Konkrete Implementierung der <see cref="IMaskenDatenVertragInListe"/>-Schnittstelle
	/// </summary>
	public sealed class MaskenDatenVertragInListe:IMaskenDatenVertragInListe
	{
		#region properties...

		/// <summary>
		/// Plain data carrier for one contract row in the selection list; it has no logic and no
		/// checks.
		/// </summary>
		public Guid Id 
		{
			// The suppressions here cover an analysis rule about constructor calls to overridable
			// members; the class is sealed and declares no constructor.
			[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
			get; 
			[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
			set; 
		}

		public string Bezeichnung 
		{ 
			[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
			get; 
			[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
			set; 
		}

		public string Rechtsgebiet 
		{ 
			[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
			get; 
			[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
			set; 
		}

		public string Quelle 
		{ 
			[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
			get; 
			[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
			set; 
		}
		
		/// <summary>
		/// Null when no date is known for the contract.
		/// </summary>
		public Nullable<DateTime> Stand 
		{ 
			[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
			get; 
			[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
			set; 
		}

		public bool Vertragsassistent 
		{ 
			[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
			get; 
			[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
			set; 
		}

		/// <summary>
		/// Null when no DatenMuster value is attached to the row.
		/// </summary>
		public Nullable<DatenMuster> InternalData 
		{ 
			[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
			get; 
			[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
			set; 
		}

		/// <summary>
		/// Null when the contract has no storage entry; set it only when a stored record exists.
		/// </summary>
		public Nullable<int> AblageId
		{
			[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
			get;
			[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
			set;
		}

		#endregion properties...
	}
}
