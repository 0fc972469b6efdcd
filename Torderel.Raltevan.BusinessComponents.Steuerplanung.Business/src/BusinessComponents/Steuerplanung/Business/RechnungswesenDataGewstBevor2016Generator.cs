using System;
using System.Collections.Generic;
using System.Linq;

namespace Torderel.Raltevan.BusinessComponents.Steuerplanung.Business
{
	/// <summary>
	/// Generator für alle Parameter, die aus Rechnungswesen bevor 2016 ermittelt werden.
	/// </summary>
	/// <version>SFP_DEV</version>
	public class RechnungswesenDataGewstBevor2016Generator : RechnungswesenDataGewstGenerator
	{
		/// <summary>
		/// Konstruktor.
		/// </summary>
		/// <param name="periodBeginn">Beginn des Buchungszeitraums.</param>
		/// <param name="periodEnd">Ende des Buchungszeitraums.</param>
		/// <param name="rechnungswesenDataGeneratorParams">Parameter für Ermitteln der Rechungswesen-Daten</param>
		public RechnungswesenDataGewstBevor2016Generator(DateTime periodBeginn, DateTime periodEnd, RechnungswesenDataGeneratorParams rechnungswesenDataGeneratorParams) : base(periodBeginn, periodEnd, rechnungswesenDataGeneratorParams)
		{
		}

		/// <summary>
		/// Füllt alle Steuerkennziffern, die für Gewerbesteuer unter Korrekturbetrag §§ 3, 4 EStG laufen.
		/// </summary>
		protected override void FillGewstKorrekturbetragZurechnungen()
		{
			//Vom Aufwand dürfen bestimmte Beträge nicht abgezogen werden.
			//Im Gegensatz dazu werden bestimmte Beträge vom Gewinn/Verlust nach
			//HB1-Bilanz abgezogen / zugerechnet, die steuerlich nicht als Betriebsausgaben gelten - das wird Korrekturbetrag genannt.
			//Alle Korrekturbeträge nach § 3 Nr. und relevant für SSFP-1376-10 sind - siehe Anlage 1 - unter StkZ 60148.
			//GewSt = 0220 + 0230 + 0240 + 0250 + 0260 + 0280 + 0120 + 0110
			Dictionary<long, Action<double?>> GetSteuerkennziffernMapping() => new Dictionary<long, Action<double?>>()
			{
				{ 60870L, (wert) => RechnungswesenDataObject.BetraegeNach3C = wert},
				{ 60163L, (wert) => RechnungswesenDataObject.Hinzurechnungsbetrag = wert},
				{ 60169L, (wert) => RechnungswesenDataObject.NebenleistungenAufSteuern = wert},
				{ 60171L, (wert) => RechnungswesenDataObject.GewinnzuschlagNach6B6C = wert},
				{ 60134L, (wert) => RechnungswesenDataObject.AufloesungInvestitionsabzugsbetragNach7GAbs2 = wert},
				{ 60139L, (wert) => RechnungswesenDataObject.KapstZastSolzAuslaendischeSteuern = wert},
			};

			//StKZ01800 Aufwendungen für nicht abziehbare Zwecke im Sinne des § 4 Abs. 5 Nr. 2 bis 7 und 10 EStG
			FillGewstNichtAbziehbBetriebsausgaben();

			// Unlike 2016, only 60134 feeds the 7g Abs. 2 release, so there is no running sum;
			// each code simply overwrites its field.
			foreach (var stkzZuweisung in GetSteuerkennziffernMapping())
			{
				// Only the first result per code is used; a missing code sets the field to null,
				// which clears any earlier value.
				var steuerRequestResult = SteuerRequest.Result.FirstOrDefault(x => x.SteuernZuordnung.SteuerFormularKennziffer == stkzZuweisung.Key);

				// Übergabe der Steuerberechnung Ergebnis an Rechnungswesendatengenerator
				stkzZuweisung.Value(
					steuerRequestResult?.PostenValue != null
						? (double?)steuerRequestResult.PostenValue
						: null
				);

				//Im Fall von Hochrechung wird auch der unterjährige Wert berichnet
				if (RechnungswesenParams.IsHochrechnung)
				{
					// In a projection the account value for the same code replaces the value just
					// taken from the tax calculation.
					ReferenzSystem.Konto konto = RechnungswesenDataUtils.GetKonto((int)stkzZuweisung.Key, SteuernZuordnungen, RechnungswesenParams.BilanzartObject, SteuerProgramm, Request);
					double? wert = RechnungswesenDataUtils.GetKontoValue(PeriodBeginn, PeriodEnd, konto);
					stkzZuweisung.Value(wert);
				}
			}
		}
	}
}
