using System;
using System.Collections.Generic;
using Torderel.Framework.Diagnostics;
using Torderel.ReferenzSystem;
using Torderel.ReferenzSystem.Steuern;
using Torderel.Raltevan.BusinessComponents.Steuerplanung.Interface;

namespace Torderel.Raltevan.BusinessComponents.Steuerplanung.Business
{
	/// <summary>
	/// Basisklasse für die Ermittlung der Rechnungswesen-Daten.
	/// </summary>
	/// <version>SFP_DEV</version>
	public abstract class RechnungswesenDataGeneratorBase
	{
		/// <summary>
		/// Daten aus Rechnungswesen.
		/// </summary>
		protected RechnungswesenData RechnungswesenDataObject { get; set; }

		/// <summary>
		/// Mapping der SSFP-Schüsselung. Mapping erfolgt über die Kontenart.
		/// </summary>
		protected IEnumerable<ISteuernZuordnung> SteuernZuordnungen { get; set; }

		/// <summary>
		/// Parameter für das Ermitteln der Rechnungswesen-Daten.
		/// </summary>
		protected RechnungswesenParams RechnungswesenParams { get; set; }

		/// <summary>
		/// SSFP-Schlüsselung.
		/// </summary>
		protected SteuerProgramm SteuerProgramm { get; set; }

		/// <summary>
		/// Raltevan-StandardRequest.
		/// </summary>
		protected StandardRequest Request { get; set; }

		/// <summary>
		/// Steuern SteuerRequest
		/// </summary>
		protected SteuerRequest SteuerRequest { get; set; }

		/// <summary>
		/// Periodenende.
		/// </summary>
		protected DateTime PeriodEnd { get; set; }

		/// <summary>
		/// Periodenbeginn
		/// </summary>
		protected DateTime PeriodBeginn { get; set; }

		/// <summary>
		/// Konstruktor.
		/// </summary>
		/// <param name="periodBeginn">Periodenbeginn.</param>
		/// <param name="periodEnd">Periodenende.</param>
		/// <param name="rechnungswesenDataGeneratorParams">Parameter für das Ermitteln der Rechnungswesen-Daten
		/// vom Raltevan-Client übergeben.</param>
		protected RechnungswesenDataGeneratorBase(DateTime periodBeginn, DateTime periodEnd, RechnungswesenDataGeneratorParams rechnungswesenDataGeneratorParams)
		{
			// Only the params container is guarded; its members, such as SteuerRequest and
			// RechnungswesenParams, may still be null and are dereferenced by derived generators.
			Guard.ArgumentNotNull(rechnungswesenDataGeneratorParams, nameof(rechnungswesenDataGeneratorParams));

			PeriodBeginn = periodBeginn;
			PeriodEnd = periodEnd;
			SteuernZuordnungen = rechnungswesenDataGeneratorParams.SteuernZuordnungen;
			RechnungswesenParams = rechnungswesenDataGeneratorParams.RechnungswesenParams;
			SteuerProgramm = rechnungswesenDataGeneratorParams.SteuerProgramm;
			Request = rechnungswesenDataGeneratorParams.Request;
			SteuerRequest = rechnungswesenDataGeneratorParams.SteuerRequest;
		}

		/// <summary>
		/// Ermittelt die Rechnungswesen-Daten.
		/// </summary>
		/// <returns>RechnungswesenData</returns>
		public virtual RechnungswesenData GenerateRechnungswesenData()
		{
			// The base gives no data; derived generators override this and fill
			// RechnungswesenDataObject.
			return null;
		}
	}
}
