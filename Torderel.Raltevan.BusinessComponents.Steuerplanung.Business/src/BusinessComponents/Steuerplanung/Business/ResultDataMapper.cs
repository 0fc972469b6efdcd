using Torderel.Raltevan.Extension.Math;
using Torderel.Raltevan.Interface;
using Torderel.Raltevan.LegacyInterfaces.Gene;
using Torderel.Raltevan.SystemComponents.Gene.Interface;
using Torderel.Raltevan.TaxCalculation;
using Torderel.Framework.Diagnostics;

namespace Torderel.Raltevan.BusinessComponents.Steuerplanung.Business
{
	/// <summary>
	/// Mapper for the results from SteuA to the results for Tester.
	/// </summary>
	public partial class ResultDataMapper: TesterwMapperBase
	{
		/// <summary>
		/// These are the full type names used as lookup keys in ResultsDictionary. They must match
		/// the names the calculation results are stored under, or the lookups find nothing.
		/// </summary>
		private const string NameAbzugsbetragLandForstwirtschaftResultData = "Torderel.Raltevan.TaxCalculation.AbzugsbetragLandForstwirtschaftResultData";
		private const string NameAltersentlastungsbetragResultData = "Torderel.Raltevan.TaxCalculation.AltersEntlastungsBetragResultData";
		private const string NameAussergewoehnlicheBelastungenResultData = "Torderel.Raltevan.TaxCalculation.AussergewoehnlicheBelastungenResultData";
		private const string NameBemessungsgrundlagenResultData = "Torderel.Raltevan.TaxCalculation.BemessungsgrundlagenResultData";
		private const string NameEinkommenResultData = "Torderel.Raltevan.TaxCalculation.EinkommenResultData";
		private const string NameFestzusetzendeEinkommensteuerResultData = "Torderel.Raltevan.TaxCalculation.FestzusetzendeEinkommensteuerResultData";
		private const string NameGesamtbetragResultData = "Torderel.Raltevan.TaxCalculation.GesamtbetragDerEinkuenfteResultData";
		private const string NameHaerteausgleichResultData = "Torderel.Raltevan.TaxCalculation.HaerteausgleichResultData";
		private const string NameKirchensteuerResultData = "Torderel.Raltevan.TaxCalculation.KirchensteuerResultData";
		private const string NameKirchensteuerSonderausgabenResultData = "Torderel.Raltevan.TaxCalculation.KirchensteuerSonderausgabenResultData";
		private const string NameNichtselbstaendigeArbeitEinnahmenWerbungskostenResultData = "Torderel.Raltevan.TaxCalculation.NichtselbstaendigeArbeitEinnahmenWerbungskostenResultData";
		private const string NameNichtselbstaendigeArbeitResultData = "Torderel.Raltevan.TaxCalculation.NichtselbstaendigeArbeitResultData";
		private const string NameSonstigeEinkuenfteResultData = "Torderel.Raltevan.TaxCalculation.SonstigeEinkuenfteResultData";
		private const string NameSolidaritaetszuschlagResultData = "Torderel.Raltevan.TaxCalculation.SolidaritaetszuschlagResultData";
		private const string NameSonderausgabenResultData = "Torderel.Raltevan.TaxCalculation.SonderausgabenResultData";
		private const string NameSummeDerEinkuenfteResultData = "Torderel.Raltevan.TaxCalculation.SummeDerEinkuenfteResultData";
		private const string NameTariflicheEinkommensteuerResultData = "Torderel.Raltevan.TaxCalculation.TariflicheEinkommensteuerResultData";
		private const string NameVerlustruecktragResultData = "Torderel.Raltevan.TaxCalculation.VerlustruecktragResultData";
		private const string NameVersorgungsfreibetragAufteilungResultData = "Torderel.Raltevan.TaxCalculation.VersorgungsfreibetragAufteilungResultData";
		private const string NameVorsorgeaufwendungenResultData = "Torderel.Raltevan.TaxCalculation.VorsorgeaufwendungenResultData";
		private const string NameZuVersteuerndesEinkommenResultData = "Torderel.Raltevan.TaxCalculation.ZuVersteuerndesEinkommenResultData";

		/// <summary>
		/// Has at least one value been out of the valid range.
		/// </summary>
		public bool HasOutOfRangeValue{get; private set;}

		/// <summary>
		/// The dictionary with the ResultDatas.
		/// </summary>
		private DataContainerDictionary ResultsDictionary{get;}

		/// <summary>
		/// Initializes a new instance of the ResultDataMapper class.
		/// </summary>
		/// <param name="testerwProvider">The ITESTERW provider.</param>
		/// <param name="raltevanLegacyAnwendung">The RaltevanLegacyAnwendung.</param>
		/// <param name="resultsDictionary">The dictionary with the ResultDatas.</param>
		public ResultDataMapper(ITesterwProvider testerwProvider, IRaltevanLegacyAnwendung raltevanLegacyAnwendung, DataContainerDictionary resultsDictionary)
			: base(testerwProvider, raltevanLegacyAnwendung)
		{
			// The dictionary holds the results of all persons. The spouse totals look up entries
			// from it, so it must be filled before mapping starts.
			this.ResultsDictionary = resultsDictionary;
		}

		/// <summary>
		/// Maps the ResultData.
		/// </summary>
		/// <param name="key">The key for the fach.</param>
		/// <param name="resultData">The result data to map.</param>
		/// <param name="currentYear">The current year.</param>
		/// <param name="yearIndex">The index for the year in the multi-year calculation.</param>
		public void Map(string key, IResultData resultData, int currentYear, int yearIndex)
		{
			// Map reads resultData.StandardData right away, so a null argument is rejected up
			// front rather than failing inside the switch.
			Guard.ArgumentNotNull(resultData, "resultData");
			// Dispatch uses the person stored in the result data, not the key. A person other than
			// Steuerpflichtiger or Ehegatte falls through, and nothing is mapped.
			switch(resultData.StandardData.TaxPerson)
			{
				case Person.Steuerpflichtiger:
					this.MapSteuerpflichtiger(key, resultData, currentYear, yearIndex);
					break;
				case Person.Ehegatte:
					this.MapEhegatte(key, resultData, currentYear, yearIndex);
					break;
			}
		}

		/// <summary>
		/// Maps the AbzugsbetragLandForstwirtschaftResultData.
		/// </summary>
		/// <param name="resultData">The result data to map.</param>
		/// <param name="yearIndex">The index for the year in the multi-year calculation.</param>
		public void MapAbzugsbetragLandForstwirtschaft(IResultData resultData, int yearIndex)
		{
			// Each taxpayer/spouse pair calls the same overload and differs only in the form field
			// numbers. Those numbers pick where the value lands on the form and must stay unique
			// per field.
			this.MapAbzugsbetragLandForstwirtschaft(1347, resultData, yearIndex);
		}

		/// <summary>
		/// Maps the AbzugsbetragLandForstwirtschaftEhegatteResultData.
		/// </summary>
		/// <param name="resultData">The result data to map.</param>
		/// <param name="yearIndex">The index for the year in the multi-year calculation.</param>
		public void MapAbzugsbetragLandForstwirtschaftEhegatte(IResultData resultData, int yearIndex)
		{
			this.MapAbzugsbetragLandForstwirtschaft(1348, resultData, yearIndex);
		}

		/// <summary>
		/// Maps the AltersEntlastungsBetragResultData.
		/// </summary>
		/// <param name="resultData">The result data to map.</param>
		/// <param name="yearIndex">The index for the year in the multi-year calculation.</param>
		public void MapAltersEntlastungsBetrag(IResultData resultData, int yearIndex)
		{
			this.MapAltersEntlastungsBetrag(1344, resultData, yearIndex);
		}

		/// <summary>
		/// Maps the AltersEntlastungsBetragEhegatteResultData.
		/// </summary>
		/// <param name="resultData">The result data to map.</param>
		/// <param name="yearIndex">The index for the year in the multi-year calculation.</param>
		public void MapAltersEntlastungsBetragEhegatte(IResultData resultData, int yearIndex)
		{
			this.MapAltersEntlastungsBetrag(1346, resultData, yearIndex);
		}

		/// <summary>
		/// Maps the AussergewoehnlicheBelastungenResultData.
		/// </summary>
		/// <param name="resultData">The result data to map.</param>
		/// <param name="yearIndex">The index for the year in the multi-year calculation.</param>
		public void MapAussergewoehnlicheBelastungen(IResultData resultData, int yearIndex)
		{
			if(resultData is AussergewoehnlicheBelastungenResultData aussergewoehnlicheBelastungenResultData)
			{
				// The shared overload fills the per-person fields first. The joint total below is
				// written only when the result data is an AussergewoehnlicheBelastungenResultData;
				// for any other type the whole method writes nothing.
				this.MapAussergewoehnlicheBelastungen(1456, 1455, 1460, resultData, yearIndex);
				var ansetzbareAussergewoehnlicheBelastung = aussergewoehnlicheBelastungenResultData.AnsetzbareAussergewoehnlicheBelastung;
				// The clone is needed because the lookup key differs from the stored key only in
				// the person. Setting TaxPerson on the original would change the result data
				// itself.
				var standardParams = (StandardParams)aussergewoehnlicheBelastungenResultData.StandardData.Clone();
				standardParams.TaxPerson = Person.Ehegatte;
				// Up to and including 2012, under single assessment or chosen splitting, field
				// 1462 holds the taxpayer's plus the spouse's deductible amount. In later years,
				// or under other assessment forms, it holds the taxpayer's own amount only.
				// Example: 1200 plus a spouse value of 800 gives 1462 = 2000.
				if(aussergewoehnlicheBelastungenResultData.StandardData.Veranlagungszeitraum <= 2012
					&& (aussergewoehnlicheBelastungenResultData.Veranlagungsform == Veranlagungsform.Einzelveranlagung
					|| aussergewoehnlicheBelastungenResultData.Veranlagungsform == Veranlagungsform.SplittingverfahrenGewaehlt))
				{
					// The spouse's entry is looked up with a clone of the taxpayer's standard data
					// whose person is switched to Ehegatte. That way the year and the other key
					// parts match and the stored standard data is left unchanged. If no entry is
					// found, or the entry is of another type, the taxpayer's own amount is written
					// as it stands.
					if(this.ResultsDictionary.TryGetSingleValue(standardParams, NameAussergewoehnlicheBelastungenResultData, out IResultData spouseResultData))
					{
						if(spouseResultData is AussergewoehnlicheBelastungenResultData spouseAussergewoehnlicheBelastungenResultData)
						{
							ansetzbareAussergewoehnlicheBelastung = ansetzbareAussergewoehnlicheBelastung.Add(spouseAussergewoehnlicheBelastungenResultData.AnsetzbareAussergewoehnlicheBelastung);
						}
					}
				}
				this.MapToTesterwInt32(ansetzbareAussergewoehnlicheBelastung, 1462, yearIndex);
				// Under chosen splitting up to 2012, field 1461 also keeps the taxpayer's share on
				// its own. That is the value read before the spouse's amount was added, so 1461
				// and 1462 differ by the spouse's amount.
				if(aussergewoehnlicheBelastungenResultData.StandardData.Veranlagungszeitraum <= 2012
					&& aussergewoehnlicheBelastungenResultData.Veranlagungsform == Veranlagungsform.SplittingverfahrenGewaehlt)
				{
					this.MapToTesterwInt32(aussergewoehnlicheBelastungenResultData.AnsetzbareAussergewoehnlicheBelastung, 1461, yearIndex);
				}
			}
		}

		/// <summary>
		/// Maps the AussergewoehnlicheBelastungenEhegatteResultData.
		/// </summary>
		/// <param name="resultData">The result data to map.</param>
		/// <param name="yearIndex">The index for the year in the multi-year calculation.</param>
		public void MapAussergewoehnlicheBelastungenEhegatte(IResultData resultData, int yearIndex)
		{
			this.MapAussergewoehnlicheBelastungen(2070, 2069, 2074, resultData, yearIndex);
		}

		/// <summary>
		/// Maps the BemessungsgrundlagenResultData.
		/// </summary>
		/// <param name="resultData">The result data to map.</param>
		/// <param name="yearIndex">The index for the year in the multi-year calculation.</param>
		public void MapBemessungsgrundlagen(IResultData resultData, int yearIndex)
		{
			// The shared overload writes the fields common to both persons. The three fields below
			// are filled only on the taxpayer's side and only when the type matches. The spouse
			// method has no counterpart for them.
			this.MapBemessungsgrundlagen(1484, 1842, resultData, yearIndex);
			if(resultData is BemessungsgrundlagenResultData bemessungsgrundlagenResultData)
			{
				this.MapToTesterwInt32(bemessungsgrundlagenResultData.Gesamtbetraege, 1354, yearIndex);
				this.MapToTesterwInt32(bemessungsgrundlagenResultData.SummenDerEinkuenfte, 1343, yearIndex);
				this.MapToTesterwInt32(bemessungsgrundlagenResultData.VerlustePar2Abs4UmwStG, 1968, yearIndex);
			}
		}

		/// <summary>
		/// Maps the BemessungsgrundlagenEhegatteResultData.
		/// </summary>
		/// <param name="resultData">The result data to map.</param>
		/// <param name="yearIndex">The index for the year in the multi-year calculation.</param>
		public void MapBemessungsgrundlagenEhegatte(IResultData resultData, int yearIndex)
		{
			this.MapBemessungsgrundlagen(2096, 2379, resultData, yearIndex);
		}

		/// <summary>
		/// Maps the EinkommenResultData.
		/// </summary>
		/// <param name="resultData">The result data to map.</param>
		/// <param name="yearIndex">The index for the year in the multi-year calculation.</param>
		public void MapEinkommen(IResultData resultData, int yearIndex)
		{
			// The parameter object carries the target field number for each value. The spouse
			// method below uses the same shape with the spouse's field numbers.
			var mapEinkommenResultDataParams = new MapEinkommenResultDataParams
			{
				ResultData = resultData,
				YearIndex = yearIndex,
				TesterwEinkommen = 1474,
				TesterwEinkommenKirchensteuer = 1544,
				TesterwRiesterSonderausgaben = 1443,
				TesterwVerlustabzug = 1464,
				TesterwVerlustruecktrag = 1465,
				TesterwFoerderungWohneigentum = 1419,
			};
			this.MapEinkommen(mapEinkommenResultDataParams);
		}

		/// <summary>
		/// Maps the EinkommenEhegattenResultData.
		/// </summary>
		/// <param name="resultData">The result data to map.</param>
		/// <param name="yearIndex">The index for the year in the multi-year calculation.</param>
		public void MapEinkommenEhegatte(IResultData resultData, int yearIndex)
		{
			var mapEinkommenResultDataParams = new MapEinkommenResultDataParams
			{
				ResultData = resultData,
				YearIndex = yearIndex,
				TesterwEinkommen = 2086,
				TesterwEinkommenKirchensteuer = 2149,
				TesterwRiesterSonderausgaben = 2057,
				TesterwVerlustabzug = 2077,
				TesterwVerlustruecktrag = 2078,
				TesterwFoerderungWohneigentum = 2035,
			};
			this.MapEinkommen(mapEinkommenResultDataParams);
		}

		/// <summary>
		/// Maps the EntlastungsbetragAlleinerziehendeResultData.
		/// </summary>
		/// <param name="resultData">The result data to map.</param>
		/// <param name="yearIndex">The index for the year in the multi-year calculation.</param>
		public void MapEntlastungsbetragAlleinerziehende(IResultData resultData, int yearIndex)
		{
			// There is no spouse variant. Field 1345 is only ever filled from the taxpayer's
			// result, and only when the type matches.
			if(resultData is EntlastungsbetragAlleinerziehendeResultData entlastungsbetragAlleinerziehendeResultData)
			{
				this.MapToTesterwInt32(entlastungsbetragAlleinerziehendeResultData.EntlastungsbetragFuerAlleinerziehende, 1345, yearIndex);
			}
		}

		/// <summary>
		/// Maps the ErmaessigtBesteuerteEinkuenfteResultData.
		/// </summary>
		/// <param name="resultData">The result data to map.</param>
		/// <param name="yearIndex">The index for the year in the multi-year calculation.</param>
		public void MapErmaessigtBesteuerteEinkuenfte(IResultData resultData, int yearIndex)
		{
			// The six field numbers are passed by position, so their order must match the
			// parameter order of the shared overload. The spouse call uses the same order.
			this.MapErmaessigtBesteuerteEinkuenfte(1314, 1313, 1331, 1330, 1803, 1804, resultData, yearIndex);
		}

		/// <summary>
		/// Maps the ErmaessigtBesteuerteEinkuenfteResultData.
		/// </summary>
		/// <param name="resultData">The result data to map.</param>
		/// <param name="yearIndex">The index for the year in the multi-year calculation.</param>
		public void MapErmaessigtBesteuerteEinkuenfteEhegatte(IResultData resultData, int yearIndex)
		{
			this.MapErmaessigtBesteuerteEinkuenfte(1941, 1940, 1958, 1957, 2343, 2344, resultData, yearIndex);
		}

		/// <summary>
		/// Maps the ErstattungVerlustruecktragResultData.
		/// </summary>
		/// <param name="resultData">The result data to map.</param>
		/// <param name="yearIndex">The index for the year in the multi-year calculation.</param>
		public void MapErstattungDurchVerlustruecktrag(IResultData resultData, int yearIndex)
		{
			// There are values after loss carry-back, then the same tax types before it: assessed
			// tax, additional payment, refund, quarterly prepayments and capital-income
			// withholding. Each has an income tax, solidarity surcharge and church tax field.
			var mapErstattungDurchVerlustruecktragResultDataParams = new MapErstattungDurchVerlustruecktragResultDataParams
			{
				ResultData = resultData,
				YearIndex = yearIndex,
				TesterwFestzusetzendeEinkommensteuer = 1541,
				TesterwFestzusetzenderSolidaritaetszuschlag = 1575,
				TesterwFestzusetzendeKirchensteuer = 1566,
				TesterwEinkommensteuerErstattung = 1635,
				TesterwSolidaritaetszuschlagErstattung = 1637,
				TesterwKirchensteuerErstattung = 1636,
				TesterwGesamtErstattung = 1638,
				TesterwFestzusetzendeEinkommensteuerVorVerlustruecktrag = 1536,
				TesterwFestzusetzenderSolidaritaetszuschlagVorVerlustruecktrag = 1573,
				TesterwFestzusetzendeKirchensteuerVorVerlustruecktrag = 1564,
				TesterwEinkommensteuerNachzahlungVorVerlustruecktrag = 1606,
				TesterwSolidaritaetszuschlagNachzahlungVorVerlustruecktrag = 1630,
				TesterwKirchensteuerNachzahlungVorVerlustruecktrag = 1613,
				TesterwGesamtNachzahlungVorVerlustruecktrag = 1631,
				TesterwEinkommensteuerErstattungVorVerlustruecktrag = 1605,
				TesterwSolidaritaetszuschlagErstattungVorVerlustruecktrag = 1625,
				TesterwKirchensteuerErstattungVorVerlustruecktrag = 1612,
				TesterwGesamtErstattungVorVerlustruecktrag = 1626,
				TesterwEinkommensteuerVierteljaehrlicheVorauszahlungenVorVerlustruecktrag = 1591,
				TesterwSolidaritaetszuschlagVierteljaehrlicheVorauszahlungenVorVerlustruecktrag = 1586,
				TesterwKirchensteuerVierteljaehrlicheVorauszahlungenVorVerlustruecktrag = 1600,
				TesterwEinkommensteuerAbgeltungKapitalertragsteuernVorVerlustruecktrag = 1242,
				TesterwSolidaritaetszuschlagAbgeltungKapitalertragsteuernVorVerlustruecktrag = 1243,
				TesterwKirchensteuerAbgeltungKapitalertragsteuernVorVerlustruecktrag = 1244,
			};
			this.MapErstattungDurchVerlustruecktrag(mapErstattungDurchVerlustruecktragResultDataParams);
		}

		/// <summary>
		/// Maps the ErstattungVerlustruecktragEhegatteResultData.
		/// </summary>
		/// <param name="resultData">The result data to map.</param>
		/// <param name="yearIndex">The index for the year in the multi-year calculation.</param>
		public void MapErstattungDurchVerlustruecktragEhegatte(IResultData resultData, int yearIndex)
		{
			var mapErstattungDurchVerlustruecktragResultDataParams = new MapErstattungDurchVerlustruecktragResultDataParams
			{
				ResultData = resultData,
				YearIndex = yearIndex,
				TesterwFestzusetzendeEinkommensteuer = 2146,
				TesterwFestzusetzenderSolidaritaetszuschlag = 2170,
				TesterwFestzusetzendeKirchensteuer = 2162,
				TesterwEinkommensteuerErstattung = 2221,
				TesterwSolidaritaetszuschlagErstattung = 2223,
				TesterwKirchensteuerErstattung = 2222,
				TesterwGesamtErstattung = 2224,
				TesterwFestzusetzendeEinkommensteuerVorVerlustruecktrag = 2141,
				TesterwFestzusetzenderSolidaritaetszuschlagVorVerlustruecktrag = 2168,
				TesterwFestzusetzendeKirchensteuerVorVerlustruecktrag = 2160,
				TesterwEinkommensteuerNachzahlungVorVerlustruecktrag = 2192,
				TesterwSolidaritaetszuschlagNachzahlungVorVerlustruecktrag = 2215,
				TesterwKirchensteuerNachzahlungVorVerlustruecktrag = 2198,
				TesterwGesamtNachzahlungVorVerlustruecktrag = 2216,
				TesterwEinkommensteuerErstattungVorVerlustruecktrag = 2191,
				TesterwSolidaritaetszuschlagErstattungVorVerlustruecktrag = 2210,
				TesterwKirchensteuerErstattungVorVerlustruecktrag = 2197,
				TesterwGesamtErstattungVorVerlustruecktrag = 2211,
				TesterwEinkommensteuerVierteljaehrlicheVorauszahlungenVorVerlustruecktrag = 2177,
				TesterwSolidaritaetszuschlagVierteljaehrlicheVorauszahlungenVorVerlustruecktrag = 2172,
				TesterwKirchensteuerVierteljaehrlicheVorauszahlungenVorVerlustruecktrag = 2186,
				TesterwEinkommensteuerAbgeltungKapitalertragsteuernVorVerlustruecktrag = 1896,
				TesterwSolidaritaetszuschlagAbgeltungKapitalertragsteuernVorVerlustruecktrag = 1897,
				TesterwKirchensteuerAbgeltungKapitalertragsteuernVorVerlustruecktrag = 1898,				
			};
			this.MapErstattungDurchVerlustruecktrag(mapErstattungDurchVerlustruecktragResultDataParams);
		}

		/// <summary>
		/// Maps the FahrtkostenResultData.
		/// </summary>
		/// <param name="resultData">The result data to map.</param>
		/// <param name="yearIndex">The index for the year in the multi-year calculation.</param>
		public void MapFahrtkostenOb(IResultData resultData, int yearIndex)
		{
			// The second number is passed along with the field number for the taxpayer, and 430
			// for the spouse. Its role is decided by the shared overload.
			this.MapFahrtkosten(1189, 422, resultData, yearIndex);
		}

		/// <summary>
		/// Maps the FahrtkostenEhegatteResultData.
		/// </summary>
		/// <param name="resultData">The result data to map.</param>
		/// <param name="yearIndex">The index for the year in the multi-year calculation.</param>
		public void MapFahrtkostenObEhegatte(IResultData resultData, int yearIndex)
		{
			this.MapFahrtkosten(1195, 430, resultData, yearIndex);
		}

		/// <summary>
		/// Maps the FestzusetzendeEinkommensteuerResultData.
		/// </summary>
		/// <param name="resultData">The result data to map.</param>
		/// <param name="yearIndex">The index for the year in the multi-year calculation.</param>
		public void MapFestzusetzendeEinkommensteuer(IResultData resultData, int yearIndex)
		{
			// Every reduction and allowance goes into its own field. The spouse method maps the
			// same members to the spouse's field numbers.
			var mapFestzusetzendeEinkommensteuerResultDataParams = new MapFestzusetzendeEinkommensteuerResultDataParams
			{
				ResultData = resultData,
				YearIndex = yearIndex,
				TesterwFestzusetzendeEinkommensteuer = 1531,
				TesterwKindergelder = 1537,
				TesterwAnsetzbareAuslaendischeSteuern32d = 1837,
				TesterwSonstigeSteuerermaessigungen = 1835,
				TesterwAnsetzbareSpendenParteienSteuerermaessigung = 1523,
				TesterwAnsetzbareSpendenWaehlervereinigungen = 1524,
				TesterwAnsetzbareSteuerermaessigung34f = 1519,
				TesterwAnsetzbareSteuerermaessigungGewerbebetrieb = 1817,
				TesterwAnsetzbareSteuerermaessigung35a = 1732,
				TesterwRiesterZulagen = 1442,
				TesterwSteuern32dAbs1 = 1240,
				TesterwAbziehbareTarifglaettung32c = 1521,
				TesterwNichtAbziehbareTarifglaettung32c = 1522,
				TesterwHinzuzurechnendeTarifglaettung32c = 1520,
			};
			this.MapFestzusetzendeEinkommensteuer(mapFestzusetzendeEinkommensteuerResultDataParams);
		}

		/// <summary>
		/// Maps the FestzusetzendeEinkommensteuerEhegatteResultData.
		/// </summary>
		/// <param name="resultData">The result data to map.</param>
		/// <param name="yearIndex">The index for the year in the multi-year calculation.</param>
		public void MapFestzusetzendeEinkommensteuerEhegatte(IResultData resultData, int yearIndex)
		{
			var mapFestzusetzendeEinkommensteuerResultDataParams = new MapFestzusetzendeEinkommensteuerResultDataParams
			{
				ResultData = resultData,
				YearIndex = yearIndex,
				TesterwFestzusetzendeEinkommensteuer = 2140,
				TesterwKindergelder = 2142,
				TesterwAnsetzbareAuslaendischeSteuern32d = 2374,
				TesterwSonstigeSteuerermaessigungen = 2372,
				TesterwAnsetzbareSpendenParteienSteuerermaessigung = 2135,
				TesterwAnsetzbareSpendenWaehlervereinigungen = 2136,
				TesterwAnsetzbareSteuerermaessigung34f = 2131,
				TesterwAnsetzbareSteuerermaessigungGewerbebetrieb = 2354,
				TesterwAnsetzbareSteuerermaessigung35a = 2277,
				TesterwRiesterZulagen = 2056,
				TesterwSteuern32dAbs1 = 1894,
				TesterwAbziehbareTarifglaettung32c = 2133,
				TesterwNichtAbziehbareTarifglaettung32c = 2134,
				TesterwHinzuzurechnendeTarifglaettung32c = 2132,
			};
			this.MapFestzusetzendeEinkommensteuer(mapFestzusetzendeEinkommensteuerResultDataParams);
		}

		/// <summary>
		/// Maps the GesamtbetragResultData.
		/// </summary>
		/// <param name="resultData">The result data to map.</param>
		/// <param name="yearIndex">The index for the year in the multi-year calculation.</param>
		public void MapGesamtbetragDerEinkuenfte(IResultData resultData, int yearIndex)
		{
			this.MapGesamtbetragDerEinkuenfte(1349, resultData, yearIndex);
			if(resultData is GesamtbetragDerEinkuenfteResultData gesamtbetragDerEinkuenfteResultData)
			{
				var gesamtbetragDerEinkuenftePar2Ab5b = gesamtbetragDerEinkuenfteResultData.GesamtbetragPar2Abs5b;
				// Field 1351 always gets the taxpayer's own value. The variable is then reused and
				// may gain the spouse's amount before it is written to 1352, so the order of these
				// two writes matters.
				this.MapToTesterwInt32(gesamtbetragDerEinkuenftePar2Ab5b, 1351, yearIndex);
				var standardParams = (StandardParams)gesamtbetragDerEinkuenfteResultData.StandardData.Clone();
				standardParams.TaxPerson = Person.Ehegatte;
				// This works like the extraordinary-burdens total, but the cut-off year is 2011,
				// not 2012. Up to 2011, under single assessment or chosen splitting, field 1352
				// holds the sum of both spouses' Par2Abs5b amounts. Otherwise it equals field
				// 1351. Example: 30000 plus a spouse value of 10000 gives 1351 = 30000 and 1352 =
				// 40000.
				if(gesamtbetragDerEinkuenfteResultData.StandardData.Veranlagungszeitraum <= 2011
					&& (gesamtbetragDerEinkuenfteResultData.Veranlagungsform == Veranlagungsform.Einzelveranlagung
					|| gesamtbetragDerEinkuenfteResultData.Veranlagungsform == Veranlagungsform.SplittingverfahrenGewaehlt))
				{
					if(this.ResultsDictionary.TryGetSingleValue(standardParams, NameGesamtbetragResultData, out IResultData spouseResultData))
					{
						if(spouseResultData is GesamtbetragDerEinkuenfteResultData spouseGesamtbetragDerEinkuenfteResultData)
						{
							gesamtbetragDerEinkuenftePar2Ab5b = gesamtbetragDerEinkuenftePar2Ab5b.Add(spouseGesamtbetragDerEinkuenfteResultData.GesamtbetragPar2Abs5b);
						}
					}
				}
				this.MapToTesterwInt32(gesamtbetragDerEinkuenftePar2Ab5b, 1352, yearIndex);
			}
		}

		/// <summary>
		/// Maps the GesamtbetragDerEinkuenfteEhegatteResultData.
		/// </summary>
		/// <param name="resultData">The result data to map.</param>
		/// <param name="yearIndex">The index for the year in the multi-year calculation.</param>
		public void MapGesamtbetragDerEinkuenfteEhegatte(IResultData resultData, int yearIndex)
		{
			this.MapGesamtbetragDerEinkuenfte(1353, resultData, yearIndex);
			if(resultData is GesamtbetragDerEinkuenfteResultData gesamtbetragDerEinkuenfteResultData)
			{
				// Field 1353 is written by the shared overload and then again here with
				// Gesamtbetrag. When the types match, the value written last is the one that stays
				// in the field.
				this.MapToTesterwInt32(gesamtbetragDerEinkuenfteResultData.Gesamtbetrag, 1353, yearIndex);
				// The spouse's Par2Abs5b amount gets its own field 1969 only from 2012 on. Up to
				// 2011 it reaches the form only through the joint total in field 1352.
				if(gesamtbetragDerEinkuenfteResultData.StandardData.Veranlagungszeitraum >= 2012)
				{
					this.MapToTesterwInt32(gesamtbetragDerEinkuenfteResultData.GesamtbetragPar2Abs5b, 1969, yearIndex);
				}
			}
		}

		/// <summary>
		/// Maps the GewerbebetriebResultData.
		/// </summary>
		/// <param name="resultData">The result data to map.</param>
		/// <param name="yearIndex">The index for the year in the multi-year calculation.</param>
		public void MapGewerbebetrieb(IResultData resultData, int yearIndex)
		{
			this.MapGewerbebetrieb(1800, resultData, yearIndex);
		}

		/// <summary>
		/// Maps the GewerbebetriebEhegatteResultData.
		/// </summary>
		/// <param name="resultData">The result data to map.</param>
		/// <param name="yearIndex">The index for the year in the multi-year calculation.</param>
		public void MapGewerbebetriebEhegatte(IResultData resultData, int yearIndex)
		{
			this.MapGewerbebetrieb(1810, resultData, yearIndex);
		}

		/// <summary>
		/// Maps the HaerteausgleichResultData.
		/// </summary>
		/// <param name="resultData">The result data to map.</param>
		/// <param name="yearIndex">The index for the year in the multi-year calculation.</param>
		public void MapHaerteausgleich(IResultData resultData, int yearIndex)
		{
			this.MapHaerteausgleich(1478, resultData, yearIndex);
		}

		/// <summary>
		/// Maps the HaerteausgleichEhegatteResultData.
		/// </summary>
		/// <param name="resultData">The result data to map.</param>
		/// <param name="yearIndex">The index for the year in the multi-year calculation.</param>
		public void MapHaerteausgleichEhegatte(IResultData resultData, int yearIndex)
		{
			this.MapHaerteausgleich(2090, resultData, yearIndex);
		}

		/// <summary>
		/// Maps the Kapitalertraege2009ResultData.
		/// </summary>
		/// <param name="resultData">The result data to map.</param>
		/// <param name="yearIndex">The index for the year in the multi-year calculation.</param>
		public void MapKapitalertraege2009(IResultData resultData, int yearIndex)
		{
			// All three values come from the grandfathered old holdings. The spouse method below
			// uses the same members with the spouse's field numbers.
			var mapKapitalertraege2009ResultDataParams = new MapKapitalertraege2009ResultDataParams
			{
				ResultData = resultData,
				YearIndex = yearIndex,
				TesterwAltanteileBestandsgeschuetztVerbrauchterFreibetrag = 1210,
				TesterwAltanteileBestandsgeschuetztVerbleibenderFreibetrag = 1214,
				TesterwAltanteileBestandsgeschuetztNachFreibetrag = 1211,
			};
			this.MapKapitalertraege2009(mapKapitalertraege2009ResultDataParams);
		}

		/// <summary>
		/// Maps the Kapitalertraege2009EhegatteResultData.
		/// </summary>
		/// <param name="resultData">The result data to map.</param>
		/// <param name="yearIndex">The index for the year in the multi-year calculation.</param>
		public void MapKapitalertraege2009Ehegatte(IResultData resultData, int yearIndex)
		{
			var mapKapitalertraege2009ResultDataParams = new MapKapitalertraege2009ResultDataParams
			{
				ResultData = resultData,
				YearIndex = yearIndex,
				TesterwAltanteileBestandsgeschuetztVerbrauchterFreibetrag = 1864,
				TesterwAltanteileBestandsgeschuetztVerbleibenderFreibetrag = 1868,
				TesterwAltanteileBestandsgeschuetztNachFreibetrag = 1865,
			};
			this.MapKapitalertraege2009(mapKapitalertraege2009ResultDataParams);
		}

		/// <summary>
		/// Maps the Kapitalertraege2009ResultData.
		/// </summary>
		/// <param name="resultData">The result data to map.</param>
		/// <param name="yearIndex">The index for the year in the multi-year calculation.</param>
		public void MapKapitalertraegeOhneSteuerabzug2009(IResultData resultData, int yearIndex)
		{			
			// The five fund types and the total after partial exemption each have a field of their
			// own.
			var mapKapitalertraegeOhneSteuerabzug2009ResultDataParams = new MapKapitalertraegeOhneSteuerabzug2009ResultDataParams
			{
				ResultData = resultData,
				YearIndex = yearIndex,
				TesterwAktienfondsAusschuettungenNachTeilfreistellung = 1205,
				TesterwMischfondsAusschuettungenNachTeilfreistellung = 1206,
				TesterwImmobilienfondsAusschuettungenNachTeilfreistellung = 1207,
				TesterwBesondereImmobilienfondsAusschuettungenNachTeilfreistellung = 1208,
				TesterwSonstigeInvestmentfondsAusschuettungenNachTeilfreistellung = 1209,
				TesterwInvestmentfondsAusschuettungenNachTeilfreistellung = 1213,
			};
			this.MapKapitalertraegeOhneSteuerabzug2009(mapKapitalertraegeOhneSteuerabzug2009ResultDataParams);
		}

		/// <summary>
		/// Maps the Kapitalertraege2009EhegattenResultData.
		/// </summary>
		/// <param name="resultData">The result data to map.</param>
		/// <param name="yearIndex">The index for the year in the multi-year calculation.</param>
		public void MapKapitalertraegeOhneSteuerabzug2009Ehegatte(IResultData resultData, int yearIndex)
		{			
			var mapKapitalertraegeOhneSteuerabzug2009ResultDataParams = new MapKapitalertraegeOhneSteuerabzug2009ResultDataParams
			{
				ResultData = resultData,
				YearIndex = yearIndex,
				TesterwAktienfondsAusschuettungenNachTeilfreistellung = 1859,
				TesterwMischfondsAusschuettungenNachTeilfreistellung = 1860,
				TesterwImmobilienfondsAusschuettungenNachTeilfreistellung = 1861,
				TesterwBesondereImmobilienfondsAusschuettungenNachTeilfreistellung = 1862,
				TesterwSonstigeInvestmentfondsAusschuettungenNachTeilfreistellung = 1863,
				TesterwInvestmentfondsAusschuettungenNachTeilfreistellung = 1867,
			};
			this.MapKapitalertraegeOhneSteuerabzug2009(mapKapitalertraegeOhneSteuerabzug2009ResultDataParams);
		}

		/// <summary>
		/// Maps the Kapitalertraege2009ResultData.
		/// </summary>
		/// <param name="resultData">The result data to map.</param>
		/// <param name="yearIndex">The index for the year in the multi-year calculation.</param>
		public void MapKapitalertraegeTarif2009(IResultData resultData, int yearIndex)
		{
			// Taxable and tax-free business holdings are kept in separate fields. A further
			// tax-free field is used for church tax.
			var mapKapitalertraegeTarif2009ResultDataParams = new MapKapitalertraegeTarif2009ResultDataParams
			{
				ResultData = resultData,
				YearIndex = yearIndex,
				TesterwSonstigeKapitalforderungen = 1237,
				TesterwWerbungskostenSonstigeKapitalforderungen = 1236,
				TesterwUnternehmerischeBeteiligungenSteuerpflichtig = 1249,
				TesterwUnternehmerischeBeteiligungenSteuerfrei = 1250,
				TesterwUnternehmerischeBeteiligungenSteuerfreiKiSt = 1201,
				TesterwLebensversicherungenPar20Abs1Nr6S2Steuerfrei = 1282,
				TesterwSonstigePauschbetragfaehigeEinkuenfte32dAbs2 = 1281,
			};
			this.MapKapitalertraegeTarif2009(mapKapitalertraegeTarif2009ResultDataParams);
		}

		/// <summary>
		/// Maps the Kapitalertraege2009EhegattenResultData.
		/// </summary>
		/// <param name="resultData">The result data to map.</param>
		/// <param name="yearIndex">The index for the year in the multi-year calculation.</param>
		public void MapKapitalertraegeTarif2009Ehegatte(IResultData resultData, int yearIndex)
		{
			var mapKapitalertraegeTarif2009ResultDataParams = new MapKapitalertraegeTarif2009ResultDataParams
			{
				ResultData = resultData,
				YearIndex = yearIndex,
				TesterwSonstigeKapitalforderungen = 1891,
				TesterwWerbungskostenSonstigeKapitalforderungen = 1890,
				TesterwUnternehmerischeBeteiligungenSteuerpflichtig = 1903,
				TesterwUnternehmerischeBeteiligungenSteuerfrei = 1904,
				TesterwUnternehmerischeBeteiligungenSteuerfreiKiSt = 1856,
				TesterwLebensversicherungenPar20Abs1Nr6S2Steuerfrei = 1924,
				TesterwSonstigePauschbetragfaehigeEinkuenfte32dAbs2 = 1923,
			};
			this.MapKapitalertraegeTarif2009(mapKapitalertraegeTarif2009ResultDataParams);
		}
	}
}
