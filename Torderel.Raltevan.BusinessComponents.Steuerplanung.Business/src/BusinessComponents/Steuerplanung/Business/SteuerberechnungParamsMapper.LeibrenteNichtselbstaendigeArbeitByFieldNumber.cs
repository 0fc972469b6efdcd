namespace Torderel.Raltevan.BusinessComponents.Steuerplanung.Business
{
	using System;
	using Torderel.Raltevan.BusinessComponents.Steuerplanung.InternalShares;
	using Torderel.Raltevan.Extension;

	/// <summary>
	/// Class SteuerberechnungParamsMapper.
	/// </summary>
	public partial class SteuerberechnungParamsMapper : TesterwMapperBase
	{
		/// <summary>
		/// Maps the leibrente basisversorgung ob parameters.
		/// </summary>
		/// <param name="objectId">The object identifier.</param>
		/// <param name="testerwRente">The testerw rente.</param>
		/// <param name="testerwRentenbeginn">The testerw rentenbeginn.</param>
		/// <param name="testerwSelbstermittelterSteuerfreierTeilDerRente">The testerw selbstermittelter steuerfreier teil der rente.</param>
		/// <param name="testerwProzentualeOeffnungsklausel">The testerw prozentuale oeffnungsklausel.</param>
		/// <param name="testerwSelbstermittelterAnpassungsbetrag">The testerw selbstermittelter anpassungsbetrag.</param>
		/// <param name="testerwEinmalzahlung">The testerw einmalzahlung.</param>
		/// <param name="testerwEinmalzahlung34Abs1">The testerw einmalzahlung34 Abs1.</param>
		/// <param name="yearIndex">Index of the year.</param>
		private void MapLeibrenteBasisversorgungObParams(
			int objectId,
			int testerwRente,
			int testerwRentenbeginn,
			int testerwSelbstermittelterSteuerfreierTeilDerRente,
			int testerwProzentualeOeffnungsklausel,
			int testerwSelbstermittelterAnpassungsbetrag,
			int testerwEinmalzahlung,
			int testerwEinmalzahlung34Abs1,
			int yearIndex)
		{
			// Every amount is read for the same yearIndex, so all values in this object belong to
			// one planning year. A null result means no value was entered, and it reaches the
			// params as null rather than zero.
			int? testerwRenteLong = TesterwProvider.LONG_DVAR(testerwRente, yearIndex);

			int? testerwRentenBeginnLong = TesterwProvider.LONG_DVAR(testerwRentenbeginn, yearIndex);

			int? testerwSelbstermittelterSteuerfreierTeilDerRenteLong = TesterwProvider.LONG_DVAR(testerwSelbstermittelterSteuerfreierTeilDerRente, yearIndex);

			// DOUBLE_DVAR returns a floating-point value, and the explicit cast to decimal? throws
			// OverflowException for NaN, infinity or values outside the decimal range. A null
			// value stays null. This is the only input of this method that is not read as a whole
			// number.
			decimal? testerwProzentualeOeffnungsklauselDouble = (decimal?)TesterwProvider.DOUBLE_DVAR(testerwProzentualeOeffnungsklausel, yearIndex);

			int? testerwSelbstermittelterAnpassungsbetragLong = TesterwProvider.LONG_DVAR(testerwSelbstermittelterAnpassungsbetrag, yearIndex);

			int? testerwEinmalzahlungLong = TesterwProvider.LONG_DVAR(testerwEinmalzahlung, yearIndex);

			int? testerwEinmalzahlung34Abs1Long = TesterwProvider.LONG_DVAR(testerwEinmalzahlung34Abs1, yearIndex);

			Torderel.Raltevan.TaxCalculation.LeibrenteBasisversorgungObParams leibrenteBasisversorgungParams = new Torderel.Raltevan.TaxCalculation.LeibrenteBasisversorgungObParams();

			// ObjectId is set on the StandardData of this params object, not on
			// StandardParamsObject, so the shared standard data keeps its own ObjectId.
			leibrenteBasisversorgungParams.StandardData = (Torderel.Raltevan.TaxCalculation.StandardParams)StandardParamsObject.Clone();
			leibrenteBasisversorgungParams.Rente = (decimal?)testerwRenteLong;
			leibrenteBasisversorgungParams.SelbstermittelterSteuerfreierTeilDerRente = (decimal?)testerwSelbstermittelterSteuerfreierTeilDerRenteLong;
			leibrenteBasisversorgungParams.ProzentualeOeffnungsklausel = testerwProzentualeOeffnungsklauselDouble;
			leibrenteBasisversorgungParams.SelbstermittelterAnpassungsbetrag = (decimal?)testerwSelbstermittelterAnpassungsbetragLong;
			leibrenteBasisversorgungParams.Einmalzahlung = (decimal?)testerwEinmalzahlungLong;
			leibrenteBasisversorgungParams.EinmalzahlungErmaessigtBesteuert = (decimal?)testerwEinmalzahlung34Abs1Long;

			// ObjectId is assigned after the clone on purpose. Setting it before the clone would
			// overwrite it with the shared value.
			leibrenteBasisversorgungParams.StandardData.ObjectId = objectId;
			// The pension start arrives as a whole number from LONG_DVAR and is turned into a
			// DateTime? only here. A null input stays null through the cast.
			leibrenteBasisversorgungParams.Rentenbeginn = (DateTime?)testerwRentenBeginnLong.ToDate();

			// Each entry is filed under the full type name of the params class. The fourth
			// argument is a fresh default instance of the same type.
			MappingHelper.AddParamsObjectToDictionary(
				SteuerberechnungsParamsDictionary,
				"Torderel.Raltevan.TaxCalculation.LeibrenteBasisversorgungObParams",
				leibrenteBasisversorgungParams,
				new Torderel.Raltevan.TaxCalculation.LeibrenteBasisversorgungObParams());
		}


		/// <summary>
		/// Maps the leibrente sonstige ob parameters.
		/// </summary>
		/// <param name="objectId">The object identifier.</param>
		/// <param name="testerwRente">The testerw rente.</param>
		/// <param name="testerwRentenbeginn">The testerw rentenbeginn.</param>
		/// <param name="testerwRentenende">The testerw rentenende.</param>
		/// <param name="testerwSelbstermittelterProzentualerErtragsanteil">The testerw selbstermittelter prozentualer ertragsanteil.</param>
		/// <param name="yearIndex">Index of the year.</param>
		private void MapLeibrenteSonstigeObParams(
			int objectId,
			int testerwRente,
			int testerwRentenbeginn,
			int testerwRentenende,
			int testerwSelbstermittelterProzentualerErtragsanteil,
			int yearIndex)
		{
			int? testerwRenteLong = TesterwProvider.LONG_DVAR(testerwRente, yearIndex);

			int? testerwRentenBeginnLong = TesterwProvider.LONG_DVAR(testerwRentenbeginn, yearIndex);

			int? testerwRentenEndeLong = TesterwProvider.LONG_DVAR(testerwRentenende, yearIndex);

			// FLOAT_DVAR returns a single-precision value, so the cast to decimal can carry binary
			// rounding, and it throws OverflowException for NaN or infinity.
			decimal? testerwSelbstermittelterProzentualerErtragsanteilDecimal = (decimal?)TesterwProvider.FLOAT_DVAR(testerwSelbstermittelterProzentualerErtragsanteil, yearIndex);

			Torderel.Raltevan.TaxCalculation.LeibrenteSonstigeObParams leibrenteSonstigeParams = new Torderel.Raltevan.TaxCalculation.LeibrenteSonstigeObParams();

			leibrenteSonstigeParams.StandardData = (Torderel.Raltevan.TaxCalculation.StandardParams)StandardParamsObject.Clone();
			leibrenteSonstigeParams.Rente = (decimal?)testerwRenteLong;
			leibrenteSonstigeParams.SelbstermittelterProzentualerErtragsanteil = testerwSelbstermittelterProzentualerErtragsanteilDecimal;

			leibrenteSonstigeParams.StandardData.ObjectId = objectId;
			// Start and end are converted independently, so either one may be null while the other
			// is set. The code does not check that the end comes after the start.
			leibrenteSonstigeParams.Rentenbeginn = (DateTime?)testerwRentenBeginnLong.ToDate();
			leibrenteSonstigeParams.Rentenende = (DateTime?)testerwRentenEndeLong.ToDate();

			MappingHelper.AddParamsObjectToDictionary(
				SteuerberechnungsParamsDictionary,
				"Torderel.Raltevan.TaxCalculation.LeibrenteSonstigeObParams",
				leibrenteSonstigeParams,
				new Torderel.Raltevan.TaxCalculation.LeibrenteSonstigeObParams());
		}


		/// <summary>
		/// Maps the leibrente werbungskosten ob parameters.
		/// </summary>
		/// <param name="yearIndex">Index of the year.</param>
		/// <param name="testerwWerbungskostenLeibrentenEinmalzahlungErmaessigtBesteuert">The testerw werbungskosten leibrenten einmalzahlung ermaessigt besteuert.</param>
		private void MapLeibrenteWerbungskostenObParams(
			int yearIndex,
			int testerwWerbungskostenLeibrentenEinmalzahlungErmaessigtBesteuert)
		{
			int? testerwWerbungskostenLeibrentenEinmalzahlungErmaessigtBesteuertLong = TesterwProvider.LONG_DVAR(testerwWerbungskostenLeibrentenEinmalzahlungErmaessigtBesteuert, yearIndex);

			// A missing expense value leaves the dictionary without any
			// LeibrenteWerbungskostenObParams entry for this call. The other mappers in this class
			// add their object even when every input is null.
			if (testerwWerbungskostenLeibrentenEinmalzahlungErmaessigtBesteuertLong == null)
			{
				return;
			}

			Torderel.Raltevan.TaxCalculation.LeibrenteWerbungskostenObParams leibrenteWerbungskostenParams = new Torderel.Raltevan.TaxCalculation.LeibrenteWerbungskostenObParams();

			leibrenteWerbungskostenParams.StandardData = (Torderel.Raltevan.TaxCalculation.StandardParams)StandardParamsObject.Clone();
			leibrenteWerbungskostenParams.Werbungskosten = (decimal?)testerwWerbungskostenLeibrentenEinmalzahlungErmaessigtBesteuertLong;
			// The flag is always true here, so this mapper only ever describes expenses that
			// belong to income taxed at the reduced rate.
			leibrenteWerbungskostenParams.SindWerbungskostenZuErmaessigtBesteuertenEinnahmen = true;

			MappingHelper.AddParamsObjectToDictionary(
				SteuerberechnungsParamsDictionary,
				"Torderel.Raltevan.TaxCalculation.LeibrenteWerbungskostenObParams",
				leibrenteWerbungskostenParams,
				new Torderel.Raltevan.TaxCalculation.LeibrenteWerbungskostenObParams());
		}


		/// <summary>
		/// Maps the nichtselbstaendige arbeit parameters.
		/// </summary>
		/// <param name="testerwKurzarbeiterSchlechtwetterGeld">The testerw kurzarbeiter schlechtwetter geld.</param>
		/// <param name="testerwZuschussMutterschaftsgeld">The testerw zuschuss mutterschaftsgeld.</param>
		/// <param name="testerwAufstockungsbetrag">The testerw aufstockungsbetrag.</param>
		/// <param name="testerwAndereLohnersatzleistung">The testerw andere lohnersatzleistung.</param>
		/// <param name="testerwSteuerfreierLohnNachDba">The testerw steuerfreier Lohn nach Dba.</param>
		/// <param name="testerwWerbungskostenAusserordentlicheEinnahmen">The testerw werbungskosten ausserordentliche einnahmen.</param>
		/// <param name="testerwWerbungskostenLaufendeVersorgungsbezuege">The testerw werbungskosten laufende versorgungsbezuege.</param>
		/// <param name="testerwWerbungskostenAusserordentlicheVersorgungsbezuege">The testerw werbungskosten ausserordentliche versorgungsbezuege.</param>
		/// <param name="testerwWerbungskostenArbeitslohnOhneSteuerabzug">The testerw werbungskosten arbeitslohn ohne steuerabzug.</param>
		/// <param name="yearIndex">Index of the year.</param>
		private void MapNichtselbstaendigeArbeitParams(
			int testerwKurzarbeiterSchlechtwetterGeld,
			int testerwZuschussMutterschaftsgeld,
			int testerwAufstockungsbetrag,
			int testerwAndereLohnersatzleistung,
			int testerwSteuerfreierLohnNachDba,
			int testerwWerbungskostenAusserordentlicheEinnahmen,
			int testerwWerbungskostenLaufendeVersorgungsbezuege,
			int testerwWerbungskostenAusserordentlicheVersorgungsbezuege,
			int testerwWerbungskostenArbeitslohnOhneSteuerabzug,
			int yearIndex)
		{
			int? testerwKurzarbeiterSchlechtwetterGeldLong = TesterwProvider.LONG_DVAR(testerwKurzarbeiterSchlechtwetterGeld, yearIndex);

			int? testerwZuschussMutterschaftsgeldLong = TesterwProvider.LONG_DVAR(testerwZuschussMutterschaftsgeld, yearIndex);

			int? testerwAufstockungsbetragLong = TesterwProvider.LONG_DVAR(testerwAufstockungsbetrag, yearIndex);

			int? testerwAndereLohnersatzleistungLong = TesterwProvider.LONG_DVAR(testerwAndereLohnersatzleistung, yearIndex);

			int? testerwSteuerfreierLohnNachDbaLong = TesterwProvider.LONG_DVAR(testerwSteuerfreierLohnNachDba, yearIndex);

			// These four expense values are cast to decimal? straight away, while the five
			// wage-replacement amounts above stay int? until they are assigned. Both routes give
			// the same decimal value, and null stays null.
			decimal? testerwWerbungskostenAusserordentlicheEinnahmenLong = (decimal?)TesterwProvider.LONG_DVAR(testerwWerbungskostenAusserordentlicheEinnahmen, yearIndex);

			decimal? testerwWerbungskostenLaufendeVersorgungsbezuegeLong = (decimal?)TesterwProvider.LONG_DVAR(testerwWerbungskostenLaufendeVersorgungsbezuege, yearIndex);

			decimal? testerwWerbungskostenAusserordentlicheVersorgungsbezuegeLong = (decimal?)TesterwProvider.LONG_DVAR(testerwWerbungskostenAusserordentlicheVersorgungsbezuege, yearIndex);

			decimal? testerwWerbungskostenArbeitslohnOhneSteuerabzugLong = (decimal?)TesterwProvider.LONG_DVAR(testerwWerbungskostenArbeitslohnOhneSteuerabzug, yearIndex);

			Torderel.Raltevan.TaxCalculation.NichtselbstaendigeArbeitParams nichtselbstaendigeArbeitParams = new Torderel.Raltevan.TaxCalculation.NichtselbstaendigeArbeitParams();

			nichtselbstaendigeArbeitParams.StandardData = (Torderel.Raltevan.TaxCalculation.StandardParams)StandardParamsObject.Clone();
			nichtselbstaendigeArbeitParams.KurzarbeiterSchlechtwetterGeld = (decimal?)testerwKurzarbeiterSchlechtwetterGeldLong;
			nichtselbstaendigeArbeitParams.ZuschussMutterschaftsgeld = (decimal?)testerwZuschussMutterschaftsgeldLong;
			nichtselbstaendigeArbeitParams.Aufstockungsbetrag = (decimal?)testerwAufstockungsbetragLong;
			nichtselbstaendigeArbeitParams.AndereLohnersatzleistung = (decimal?)testerwAndereLohnersatzleistungLong;
			nichtselbstaendigeArbeitParams.SteuerfreierLohnNachDba = (decimal?)testerwSteuerfreierLohnNachDbaLong;
			nichtselbstaendigeArbeitParams.WerbungskostenAusserordentlicheEinnahmen = testerwWerbungskostenAusserordentlicheEinnahmenLong;
			nichtselbstaendigeArbeitParams.WerbungskostenLaufendeVersorgungsbezuege = testerwWerbungskostenLaufendeVersorgungsbezuegeLong;
			nichtselbstaendigeArbeitParams.WerbungskostenAusserordentlicheVersorgungsbezuege = testerwWerbungskostenAusserordentlicheVersorgungsbezuegeLong;
			nichtselbstaendigeArbeitParams.WerbungskostenArbeitslohnOhneSteuerabzug = testerwWerbungskostenArbeitslohnOhneSteuerabzugLong;
			// This switch is set to true on every call and does not depend on any input.
			nichtselbstaendigeArbeitParams.AufteilungVersorgungsfreibetragNachAuffassungFinanzverwaltung = true;

			MappingHelper.AddParamsObjectToDictionary(
				SteuerberechnungsParamsDictionary,
				"Torderel.Raltevan.TaxCalculation.NichtselbstaendigeArbeitParams",
				nichtselbstaendigeArbeitParams,
				new Torderel.Raltevan.TaxCalculation.NichtselbstaendigeArbeitParams());
		}

		/// <summary>
		/// Maps the nichtselbstaendige arbeit fahrtkosten ob parameters.
		/// </summary>
		/// <param name="testerwBenutztAnTagen">The testerw benutzt an tagen.</param>
		/// <param name="testerwEinfacheEntfernung">The testerw einfache entfernung.</param>
		/// <param name="testerwMitPKWZurueckgelegteEntfernung">The testerw mit pkw zurueckgelegte entfernung.</param>
		/// <param name="testerwMitSammelbefoerderungAGZurueckgelegteEntfernung">The testerw mit sammelbefoerderung agzurueckgelegte entfernung.</param>
		/// <param name="testerwAnsatzErhoehterKmSatz">The testerw ansatz erhoehter km satz.</param>
		/// <param name="testerwSonstigeFahrtaufwendungen">The testerw sonstige fahrtaufwendungen.</param>
		/// <param name="yearIndex">Index of the year.</param>
		private void MapNichtselbstaendigeArbeitFahrtkostenObParams(
			int testerwBenutztAnTagen,
			int testerwEinfacheEntfernung,
			int testerwMitPKWZurueckgelegteEntfernung,
			int testerwMitSammelbefoerderungAGZurueckgelegteEntfernung,
			int testerwAnsatzErhoehterKmSatz,
			int testerwSonstigeFahrtaufwendungen,
			int yearIndex)
		{
			// Days and distances are read with INT_DVAR as whole numbers. The other-expenses
			// amount further down uses LONG_DVAR, like the money fields elsewhere in this class.
			int? testerwBenutztAnTagenInt = TesterwProvider.INT_DVAR(testerwBenutztAnTagen, yearIndex);

			int? testerwEinfacheEntfernungInt = TesterwProvider.INT_DVAR(testerwEinfacheEntfernung, yearIndex);

			int? testerwMitPKWZurueckgelegteEntfernungInt = TesterwProvider.INT_DVAR(testerwMitPKWZurueckgelegteEntfernung, yearIndex);

			// Für alle Jahre vor 2017 wurde die einfache Entfernung verwendet
			if (StandardParamsObject.Veranlagungszeitraum <= 2016)
			{
				// For assessment years up to 2016 the PKW distance read above is replaced, even
				// when it holds a value. If the simple distance is null, the PKW distance becomes
				// null as well. The simple distance is still passed on separately below, so for
				// those years both properties carry the same number.
				testerwMitPKWZurueckgelegteEntfernungInt = testerwEinfacheEntfernungInt;
			}

			int? testerwMitSammelbefoerderungAGZurueckgelegteEntfernungInt = TesterwProvider.INT_DVAR(testerwMitSammelbefoerderungAGZurueckgelegteEntfernung, yearIndex);

			// INT_DVAR yields int?, and comparing it with 1 gives a plain bool, so this flag is
			// never null. A missing value and any value other than 1, such as 0 or 2, both become
			// false.
			bool? testerwAnsatzErhoehterKmSatzBool = (TesterwProvider.INT_DVAR(testerwAnsatzErhoehterKmSatz, yearIndex) == 1);

			int? testerwSonstigeFahrtaufwendungenLong = TesterwProvider.LONG_DVAR(testerwSonstigeFahrtaufwendungen, yearIndex);

			Torderel.Raltevan.TaxCalculation.NichtselbstaendigeArbeitFahrtkostenObParams fahrtkostenArbeitParams = new Torderel.Raltevan.TaxCalculation.NichtselbstaendigeArbeitFahrtkostenObParams();

			fahrtkostenArbeitParams.StandardData = (Torderel.Raltevan.TaxCalculation.StandardParams)StandardParamsObject.Clone();
			fahrtkostenArbeitParams.BenutztAnTagen = testerwBenutztAnTagenInt;
			fahrtkostenArbeitParams.EinfacheEntfernung = testerwEinfacheEntfernungInt;
			fahrtkostenArbeitParams.MitPKWZurueckgelegteEntfernung = testerwMitPKWZurueckgelegteEntfernungInt;
			fahrtkostenArbeitParams.MitSammelbefoerderungAGZurueckgelegteEntfernung = testerwMitSammelbefoerderungAGZurueckgelegteEntfernungInt;
			// The value read as other travel expenses is stored as the actual public-transport
			// costs.
			fahrtkostenArbeitParams.TatsaechlicheFahrtaufwendungenOeffentlich = testerwSonstigeFahrtaufwendungenLong;

			MappingHelper.AddParamsObjectToDictionary(
				SteuerberechnungsParamsDictionary,
				"Torderel.Raltevan.TaxCalculation.NichtselbstaendigeArbeitFahrtkostenObParams",
				fahrtkostenArbeitParams,
				new Torderel.Raltevan.TaxCalculation.NichtselbstaendigeArbeitFahrtkostenObParams());

			// This flag is assigned after the object has been handed to
			// AddParamsObjectToDictionary.
			fahrtkostenArbeitParams.AnsatzErhoehterKmSatz = testerwAnsatzErhoehterKmSatzBool;
		}

		/// <summary>
		/// Maps the nichtselbstaendige arbeit fahrtkosten parameters.
		/// </summary>
		/// <param name="testerwPauschalBesteuerterFahrtkostenersatz">The testerw pauschal besteuerter fahrtkostenersatz.</param>
		/// <param name="testerwsteuerfreiErsetzterFahrtkostenersatz">The testerwsteuerfrei ersetzter fahrtkostenersatz.</param>
		/// <param name="testerwSelbstermittelteFahrtaufwendungen">The testerw selbstermittelte fahrtaufwendungen.</param>
		/// <param name="yearIndex">Index of the year.</param>
		private void MapNichtselbstaendigeArbeitFahrtkostenParams(
			int testerwPauschalBesteuerterFahrtkostenersatz,
			int testerwsteuerfreiErsetzterFahrtkostenersatz,
			int testerwSelbstermittelteFahrtaufwendungen,
			int yearIndex)
		{
			// All three reimbursement amounts are optional. Null inputs pass through as null
			// decimals, and the object is still added to the dictionary.
			int? testerwPauschalBesteuerterFahrtkostenersatzLong = TesterwProvider.LONG_DVAR(testerwPauschalBesteuerterFahrtkostenersatz, yearIndex);

			int? testerwsteuerfreiErsetzterFahrtkostenersatzLong = TesterwProvider.LONG_DVAR(testerwsteuerfreiErsetzterFahrtkostenersatz, yearIndex);

			int? testerwSelbstermittelteFahrtaufwendungenLong = TesterwProvider.LONG_DVAR(testerwSelbstermittelteFahrtaufwendungen, yearIndex);

			Torderel.Raltevan.TaxCalculation.NichtselbstaendigeArbeitFahrtkostenParams fahrtkostenParams = new Torderel.Raltevan.TaxCalculation.NichtselbstaendigeArbeitFahrtkostenParams();

			fahrtkostenParams.StandardData = (Torderel.Raltevan.TaxCalculation.StandardParams)StandardParamsObject.Clone();
			fahrtkostenParams.PauschalBesteuerterFahrtkostenersatz = (decimal?)testerwPauschalBesteuerterFahrtkostenersatzLong;
			fahrtkostenParams.SteuerfreiErsetzterFahrtkostenersatz = (decimal?)testerwsteuerfreiErsetzterFahrtkostenersatzLong;
			fahrtkostenParams.SelbstermittelteFahrtaufwendungen = (decimal?)testerwSelbstermittelteFahrtaufwendungenLong;

			MappingHelper.AddParamsObjectToDictionary(
				SteuerberechnungsParamsDictionary,
				"Torderel.Raltevan.TaxCalculation.NichtselbstaendigeArbeitFahrtkostenParams",
				fahrtkostenParams,
				new Torderel.Raltevan.TaxCalculation.NichtselbstaendigeArbeitFahrtkostenParams());
		}

		/// <summary>
		/// Maps the nichtselbstaendige arbeit reisekosten ob parameters.
		/// </summary>
		/// <param name="testerwVerpflegungsmehraufwand">The testerw verpflegungsmehraufwand.</param>
		/// <param name="testerwDienstReisekosten">The testerw dienst reisekosten.</param>
		/// <param name="yearIndex">Index of the year.</param>
		private void MapNichtselbstaendigeArbeitReisekostenObParams(
			int testerwVerpflegungsmehraufwand,
			int testerwDienstReisekosten,
			int yearIndex)
		{
			// Meal allowance and business travel costs share one object. Either one can be null on
			// its own.
			int? testerwVerpflegungsmehraufwandLong = TesterwProvider.LONG_DVAR(testerwVerpflegungsmehraufwand, yearIndex);

			int? testerwDienstReisekostenLong = TesterwProvider.LONG_DVAR(testerwDienstReisekosten, yearIndex);

			Torderel.Raltevan.TaxCalculation.NichtselbstaendigeArbeitReisekostenObParams nichtselbstaendigeArbeitReisekostenParams = new Torderel.Raltevan.TaxCalculation.NichtselbstaendigeArbeitReisekostenObParams();

			nichtselbstaendigeArbeitReisekostenParams.StandardData = (Torderel.Raltevan.TaxCalculation.StandardParams)StandardParamsObject.Clone();
			nichtselbstaendigeArbeitReisekostenParams.Verpflegungsmehraufwand = (decimal?)testerwVerpflegungsmehraufwandLong;
			nichtselbstaendigeArbeitReisekostenParams.DienstReisekosten = (decimal?)testerwDienstReisekostenLong;

			// The object id is fixed at 1 instead of coming from a parameter, so each call files a
			// travel-cost object with the same id.
			nichtselbstaendigeArbeitReisekostenParams.StandardData.ObjectId = 1;

			MappingHelper.AddParamsObjectToDictionary(
				SteuerberechnungsParamsDictionary,
				"Torderel.Raltevan.TaxCalculation.NichtselbstaendigeArbeitReisekostenObParams",
				nichtselbstaendigeArbeitReisekostenParams,
				new Torderel.Raltevan.TaxCalculation.NichtselbstaendigeArbeitReisekostenObParams());
		}

		/// <summary>
		/// Maps the nichtselbstaendige arbeit doppelte haushaltskosten parameters.
		/// </summary>
		/// <param name="testerwDoppelteHaushaltsfuehrung">The testerw doppelte haushaltsfuehrung.</param>
		/// <param name="yearIndex">Index of the year.</param>
		private void MapNichtselbstaendigeArbeitDoppelteHaushaltskostenParams(
			int testerwDoppelteHaushaltsfuehrung,
			int yearIndex)
		{
			int? testerwDoppelteHaushaltsfuehrungLong = TesterwProvider.LONG_DVAR(testerwDoppelteHaushaltsfuehrung, yearIndex);

			Torderel.Raltevan.TaxCalculation.NichtselbstaendigeArbeitDoppelteHaushaltskostenObParams fahrtkostenArbeitParams = new Torderel.Raltevan.TaxCalculation.NichtselbstaendigeArbeitDoppelteHaushaltskostenObParams();

			fahrtkostenArbeitParams.StandardData = (Torderel.Raltevan.TaxCalculation.StandardParams)StandardParamsObject.Clone();
			// The single input for double household costs is stored as the other-expenses amount.
			// No other property of the object is filled here.
			fahrtkostenArbeitParams.SonstigeAufwendungen = (decimal?)testerwDoppelteHaushaltsfuehrungLong;

			// Like the travel costs, this object always gets id 1, whatever the caller passes in.
			fahrtkostenArbeitParams.StandardData.ObjectId = 1;

			MappingHelper.AddParamsObjectToDictionary(
				SteuerberechnungsParamsDictionary,
				"Torderel.Raltevan.TaxCalculation.NichtselbstaendigeArbeitDoppelteHaushaltskostenObParams",
				fahrtkostenArbeitParams,
				new Torderel.Raltevan.TaxCalculation.NichtselbstaendigeArbeitDoppelteHaushaltskostenObParams());
		}

		/// <summary>
		/// Maps the arbeitszimmer parameters.
		/// </summary>
		/// <param name="testerwKostenFuerArbeitszimmer">The testerw kosten fuer arbeitszimmer.</param>
		/// <param name="yearIndex">Index of the year.</param>
		private void MapArbeitszimmerParams(
			int testerwKostenFuerArbeitszimmer,
			int yearIndex)
		{
			int? testerwKostenFuerArbeitszimmerLong = TesterwProvider.LONG_DVAR(testerwKostenFuerArbeitszimmer, yearIndex);

			Torderel.Raltevan.TaxCalculation.ArbeitszimmerParams arbeitszimmerParams = new Torderel.Raltevan.TaxCalculation.ArbeitszimmerParams();

			arbeitszimmerParams.StandardData = (Torderel.Raltevan.TaxCalculation.StandardParams)StandardParamsObject.Clone();

			// The income type is a fixed code that is set on every call and does not depend on any
			// input.
			arbeitszimmerParams.Einkunftsart = 3;
			arbeitszimmerParams.SelbstermittelteKosten = (decimal?)testerwKostenFuerArbeitszimmerLong;

			MappingHelper.AddParamsObjectToDictionary(
				SteuerberechnungsParamsDictionary,
				"Torderel.Raltevan.TaxCalculation.ArbeitszimmerParams",
				arbeitszimmerParams,
				new Torderel.Raltevan.TaxCalculation.ArbeitszimmerParams());
		}
	}
}
