using System;
using Torderel.IXRENEX.Business;
using Torderel.IXRENEX.ExternalComponents;
using Torderel.Framework.PlugInModel;

namespace Torderel.VGM.Data
{
	/// <summary>
	/// Registered as the service that identifies this module to the host; the values are fixed
	/// identifiers and are not localized.
	/// </summary>
	[Service(typeof(IApplicationIdentification))]
	public sealed class ApplicationIdentification: IApplicationIdentification
	{
		#region properties...

		/// <summary>
		/// Interner Name des Moduls
		/// </summary>
		public string ComponentKey
		{
			get
			{
				return "WV001512"; // -ManageProduct-
			}
		}

		/// <summary>
		/// Version des Moduls
		/// </summary>
		public string ComponentVersion
		{
			get
			{
				return "1.0"; // -ManageProduct-
			}
		}

		public long DAPProgramNumber
		{
			get
			{
				return 10669L;
			}
		}

		/// <summary>
		/// Zwischen 2 und 4 Buchstaben bestehendes Kürzel des Moduls
		/// </summary>
		public string Kuerzel
		{
			get
			{
				return "VGM"; // -ManageProduct-
			}
		}

		public string PaketIdEinzelprodukt
		{
			get
			{
				return "PAK01512"; // -ManageProduct-
			}
		}

		/// <summary>
		/// Typ der unzulässigen Mandanten
		/// </summary>
		public TorderelMandantTyp UnzulaessigerMandanttyp
		{
			get
			{
				return TorderelMandantTyp.VL; // -ManageProduct-
			}
		} 
		#endregion properties...
	}
}
