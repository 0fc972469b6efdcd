using System.Collections.Generic;
using Torderel.ReferenzSystem;
using Torderel.ReferenzSystem.Steuern;
using Torderel.Raltevan.BusinessComponents.Steuerplanung.Interface;

namespace Torderel.Raltevan.BusinessComponents.Steuerplanung.Business
{
	using System.Runtime.Serialization;

    /// <summary>
    /// Datencontainer: Parameter für das Ermitteln der Rechnungswesen-Daten.
    /// </summary>
    /// <version>SFP_DEV</version>
    [DataContract(Namespace = "https://www.taxvendor.example/planning/")]
	public class RechnungswesenDataGeneratorParams
	{
		/// <summary>
		/// Mapping der SSFP-Schüsselung. Mapping erfolgt über die Kontenart.
		/// </summary>
		public System.Collections.Generic.IEnumerable<ISteuernZuordnung> SteuernZuordnungen { get; set; }

		/// <summary>
		/// Parameter für das Ermitteln der Rechnungswesen-Daten.
		/// </summary>
		public RechnungswesenParams RechnungswesenParams { get; set; }

		/// <summary>
		/// SSFP-Schüsselung.
		/// </summary>
		public SteuerProgramm SteuerProgramm { get; set; }

		/// <summary>
		/// Raltevan-StandardRequest.
		/// </summary>
		public StandardRequest Request { get; set; }

		/// <summary>
		/// Steuern SteuerRequest
		/// </summary>
		public SteuerRequest SteuerRequest { get; set; }

		/// <summary>
		/// Konstruktor.
		/// </summary>
		/// <param name="steuernZuordnungen">Mapping der SSFP-Schüsselung.</param>
		/// <param name="rechnungswesenParams">Parameter für das Ermitteln der Rechnungswesen-Daten.</param>
		/// <param name="steuerProgramm">SSFP-Schüsselung.</param>
		/// <param name="request">Raltevan-StandardRequest.</param>
		/// <param name="steuerRequest">Steuern Steuerrequest..</param>
		public RechnungswesenDataGeneratorParams(IEnumerable<ISteuernZuordnung> steuernZuordnungen, RechnungswesenParams rechnungswesenParams,
			SteuerProgramm steuerProgramm, StandardRequest request, SteuerRequest steuerRequest)
		{
			// No argument is checked here; nulls are kept as given and checked only later, where
			// the container is passed on.
			SteuernZuordnungen = steuernZuordnungen;
			RechnungswesenParams = rechnungswesenParams;
			SteuerProgramm = steuerProgramm;
			Request = request;
			SteuerRequest = steuerRequest;
		}
	}
}
