using System;
using System.Collections.Generic;
using System.Linq;

namespace Torderel.Raltevan.BusinessComponents.Steuerplanung.Business
{
	/// <summary>
	/// Generator für alle Parameter, die aus Rechnungswesen ab 2016 ermittelt werden.
	/// </summary>
	/// <version>SFP_DEV</version>
	public class RechnungswesenDataGewst2016Generator : RechnungswesenDataGewstGenerator
	{
		/// <summary>
		/// Konstruktor.
		/// </summary>
		/// <param name="periodBeginn">Beginn des Buchungszeitraums.</param>
		/// <param name="periodEnd">Ende des Buchungszeitraums.</param>
		/// <param name="rechnungswesenDataGeneratorParams">Parameter für Ermitteln der Rechungswesen-Daten</param>
		public RechnungswesenDataGewst2016Generator(DateTime periodBeginn, DateTime periodEnd, RechnungswesenDataGeneratorParams rechnungswesenDataGeneratorParams) : base(periodBeginn, periodEnd, rechnungswesenDataGeneratorParams)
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
			//und fehlt im Mapping:
			//- 9010 Ansatz Investitionsabzugsbetrag (PP)
			//- 9011 Abrechnung Investitionsabzugsbetrag (PP)
			Dictionary<long, Action<double?>> GetSteuerkennziffernMapping() => new Dictionary<long, Action<double?>>()
			{
				{ 60870L, (wert) => RechnungswesenDataObject.BetraegeNach3C = wert},
				{ 60163L, (wert) => RechnungswesenDataObject.Hinzurechnungsbetrag = wert},
				{ 60169L, (wert) => RechnungswesenDataObject.NebenleistungenAufSteuern = wert},
				{ 60171L, (wert) => RechnungswesenDataObject.GewinnzuschlagNach6B6C = wert},
				{ 60883L, (wert) => RechnungswesenDataObject.AufloesungInvestitionsabzugsbetragNach7GAbs2 = wert},
				{ 60884L, (wert) => RechnungswesenDataObject.AufloesungInvestitionsabzugsbetragNach7GAbs2 = wert.HasValue ? (RechnungswesenDataObject.AufloesungInvestitionsabzugsbetragNach7GAbs2 ?? 0) + wert : RechnungswesenDataObject.AufloesungInvestitionsabzugsbetragNach7GAbs2},
				{ 60885L, (wert) => RechnungswesenDataObject.AufloesungInvestitionsabzugsbetragNach7GAbs2 = wert.HasValue ? (RechnungswesenDataObject.AufloesungInvestitionsabzugsbetragNach7GAbs2 ?? 0) + wert : RechnungswesenDataObject.AufloesungInvestitionsabzugsbetragNach7GAbs2},
				{ 60139L, (wert) => RechnungswesenDataObject.KapstZastSolzAuslaendischeSteuern = wert}
			};

			//StKZ01800 Aufwendungen für nicht abziehbare Zwecke im Sinne des § 4 Abs. 5 Nr. 2 bis 7 und 10 EStG
			FillGewstNichtAbziehbBetriebsausgaben();

			// The map is rebuilt on every call, so the lambdas always write to the current
			// RechnungswesenDataObject.
			foreach (var stkzZuweisung in GetSteuerkennziffernMapping())
			{
				// Only the first result per code is taken; duplicates are ignored, and a missing
				// code hands null to the setter.
				var steuerRequestResult = SteuerRequest.Result.FirstOrDefault(x => x.SteuernZuordnung.SteuerFormularKennziffer == stkzZuweisung.Key);

				// Übergabe der Steuerberechnung Ergebnis an Rechnungswesendatengenerator
				if (!RechnungswesenParams.IsHochrechnung)
				{
					stkzZuweisung.Value(
						steuerRequestResult?.PostenValue != null
							? (double?)steuerRequestResult.PostenValue
							: null
					);
				}

				//Im Fall von Hochrechung wird auch der unterjährige Wert berichnet
				if (RechnungswesenParams.IsHochrechnung)
				{
					// In a projection the account value is used instead of the tax-calculation
					// value. For the summing codes 60884 and 60885 the sum is rebuilt from the
					// account values.
					ReferenzSystem.Konto konto = RechnungswesenDataUtils.GetKonto((int)stkzZuweisung.Key, SteuernZuordnungen, RechnungswesenParams.BilanzartObject, SteuerProgramm, Request);
					// The key is cast to int; the codes here fit in an int, so the cast loses
					// nothing.
					double? wert = RechnungswesenDataUtils.GetKontoValue(PeriodBeginn, PeriodEnd, konto);
					stkzZuweisung.Value(wert);
				}
			}
		}
	}
}
