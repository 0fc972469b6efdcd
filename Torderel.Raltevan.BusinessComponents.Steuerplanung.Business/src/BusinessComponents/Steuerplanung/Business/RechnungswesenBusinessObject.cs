using System;
using Torderel.Framework.Diagnostics;
using Torderel.ReferenzSystem;
using Torderel.ReferenzSystem.Steuern;
using Torderel.Raltevan.BusinessComponents.Steuerplanung.Interface;
using Torderel.Raltevan.Interface;

namespace Torderel.Raltevan.BusinessComponents.Steuerplanung.Business
{
	/// <summary>
	/// Enthält die Kontobezüge und Berechnungen zu Daten aus Rechnungswesen.
	/// </summary>
	/// <version>SFP_DEV</version>
	internal class RechnungswesenBusinessObject
	{
		/// <summary>
		/// Ende des Buchungszeitraums.
		/// </summary>
		private DateTime PeriodEnd { get; }

		/// <summary>
		/// Beginn des Buchungszeitraums.
		/// </summary>
		private DateTime PeriodBeginn { get; }

		/// <summary>
		/// Konstruktor.
		/// </summary>
		/// <param name="beginn">Beginn des Buchungszeitraums.</param>
		/// <param name="end">Ende des Buchungszeitraums.</param>
		internal RechnungswesenBusinessObject(DateTime beginn, DateTime end)
		{
			// The period is fixed at construction and stamped onto every result that FillData
			// produces, overriding whatever the generator set.
			PeriodBeginn = beginn;
			PeriodEnd = end;
		}

		/// <summary>
		/// FillData
		/// </summary>
		/// <param name="rechnungswesenParams">Übergabeparameter.</param>
		/// <param name="request">StandardRequest</param>
		/// <param name="steuernZuordnungen">List der Steuern-Zuordnungen</param>
		/// <param name="rechtsform">Rechstform des Mandanten</param>
		/// <param name="steuerrequest">Steuern-Request</param>
		/// <returns>Busness object</returns>
		internal RaltevanServiceResultValueBase<IRechnungswesenData> FillData(RechnungswesenParams rechnungswesenParams,
			StandardRequest request, System.Collections.Generic.IEnumerable<ISteuernZuordnung> steuernZuordnungen,
			Rechtsformen rechtsform, SteuerRequest steuerrequest)
		{
			Guard.ArgumentNotNull(rechnungswesenParams, nameof(rechnungswesenParams));

			IRechnungswesenData rechnungswesenDataObject = null;
			bool steuerProgrammIstBekannt = false;
			SteuerProgramm steuerProgramm = SteuerProgramm.KSt;
			// Legal form picks the tax program: sole traders, partnerships and insolvent GmbHs get
			// trade tax, the new non-profit corporation form gets corporation tax. KSt is only the
			// initial value; it is used only when the flag is set.
			switch (rechtsform)
			{
				case Rechtsformen.EinzelunternehmerFreiberufler:
				case Rechtsformen.Mitunternehmerschaft:
				case Rechtsformen.GmbHInsolvenz:
					steuerProgramm = SteuerProgramm.GewSt;
					steuerProgrammIstBekannt = true;
					break;
				case Rechtsformen.KoerperschaftGemeinnuetzigNEU:
					steuerProgramm = SteuerProgramm.KSt;
					steuerProgrammIstBekannt = true;
					break;
				default:
					//Beim Daten-Holen aus Rechnungswesen wird die Rechtsform nicht unterstützt - Rückgabe NULL.
					break;
			}

			// Unsupported legal forms return null itself, not a result wrapping null, so callers
			// must tell "not supported" apart from "no data".
			if (steuerProgrammIstBekannt == false)
			{
				return null;
			}

			var rechnungswesenDataGeneratorParams = new RechnungswesenDataGeneratorParams(steuernZuordnungen, rechnungswesenParams, steuerProgramm, request, steuerrequest);
			// The factory throws only for programs other than GewSt and KSt, which the switch
			// above already rules out.
			rechnungswesenDataObject = RechnungswesenDataGeneratorFactory.Create(PeriodBeginn, PeriodEnd, rechnungswesenDataGeneratorParams).GenerateRechnungswesenData();

			// A generator may return null; the result is then still wrapped and returned, just
			// with no period stamped.
			if (rechnungswesenDataObject != null)
			{
				rechnungswesenDataObject.PeriodBeginn = PeriodBeginn;
				rechnungswesenDataObject.PeriodEnd = PeriodEnd;
			}

			return new RaltevanServiceResultValueBase<IRechnungswesenData>(rechnungswesenDataObject);
		}
	}
}
