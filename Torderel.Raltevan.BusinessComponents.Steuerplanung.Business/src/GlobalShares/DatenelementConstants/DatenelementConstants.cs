namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
	using System;
	using System.CodeDom.Compiler;

	// DE #2651
	[GeneratedCode("SOLVERIA Cockpit", "4.0")]
	internal sealed class DeConst02651Zertifikat
	{
		public const int Id = 2651;
		public const string Basketzertifikate = "BASKET";
		public const string BonusUndTeilschutzzertifikate = "BONUS";
		public const string Discountzertifikate = "DISCO";
		public const string GarantieKapitalschutzzertifikate = "GARANT";
		public const string IndexUndPartizipationszertifikate = "INDEX";
		public const string SprintUndOutperformancezertifikate = "SPRINT";
		public const string SonstigeZertifikate = "SONSTZ";
	}

	// DE #2652
	[GeneratedCode("SOLVERIA Cockpit", "4.0")]
	internal sealed class DeConst02652LiquIdZeit
	{
		public const int Id = 2652;
		public const string BeliebigerZeitraum = "BELIEB";
		public const string Auswertungszeitraum = "AUSWERT";
		public const string Planungszeitraum = "PLANUNG";
	}

	// DE #2653
	[GeneratedCode("SOLVERIA Cockpit", "4.0")]
	internal sealed class DeConst02653Stabzug
	{
		public const int Id = 2653;
		public const string SteuerabzugUndGuenstigerPruefung = "ABGELTM";
		public const string SteuerabzugMitAbgeltenderWirkung = "ABGELTO";
		public const string SteuerabzugUndTarifbesteuerung32dAbs2EStG = "ANRECH";
	}

	// DE #2654
	[GeneratedCode("SOLVERIA Cockpit", "4.0")]
	internal sealed class DeConst02654Rentena
	{
		public const int Id = 2654;
		public const string Altersrente = "ALTERR";
		public const string ErwerbsminderungsBerufsunfaehigkeitsrente = "ERWERB";
		public const string Hinterbliebenenrente = "TODES";
		public const string Altersruhegehalt = "ARUHEG";
		public const string AndererVersorgungsbezug = "VERSOR";
		public const string BetriebsrentePension = "BETRIB";
		public const string EinkommensteuerfreieRenteBezug = "SONEST";
		public const string PrivatrentenPensionsanspruch = "PRIVAT";
		public const string RenteAusAltersvorsorgevertrag = "VORVER";
		public const string Versicherungsrente = "VERSI";
	}

	// DE #10001
	[GeneratedCode("SOLVERIA Cockpit", "4.0")]
	internal sealed class DeConst10001Datumjjjj5BIS40
	{
		public const int Id = 10001;
	}

	// DE #10002
	[GeneratedCode("SOLVERIA Cockpit", "4.0")]
	internal sealed class DeConst10002Datummmint
	{
		public const int Id = 10002;
	}

	// DE #10003
	[GeneratedCode("SOLVERIA Cockpit", "4.0")]
	internal sealed class DeConst10003Geldwert082N2
	{
		public const int Id = 10003;
	}

	// DE #10004
	[GeneratedCode("SOLVERIA Cockpit", "4.0")]
	internal sealed class DeConst10004Krankenversart
	{
		public const int Id = 10004;
		public const Int16 GesetzlichPflicht = 0;
		public const Int16 GesetzlichFreiwillig = 1;
		public const Int16 PrivatMitAGZuschuss = 2;
		public const Int16 PrivatOhneAGZuschuss = 3;
	}

	// DE #10005
	[GeneratedCode("SOLVERIA Cockpit", "4.0")]
	internal sealed class DeConst10005Sdstatus
	{
		public const int Id = 10005;
		public const string Stammdatendienst = "SDD";
		public const string Simulation = "SIM";
	}

	// DE #10006
	[GeneratedCode("SOLVERIA Cockpit", "4.0")]
	internal sealed class DeConst10006Stschart
	{
		public const int Id = 10006;
		public const string Einkommensteuer = "SEST";
		public const string ErbschaftSchenkungsteuer = "SERBST";
		public const string Kirchensteuer = "SKIST";
		public const string Solidaritaetszuschlag = "SSOLZ";
		public const string Umsatzsteuer = "SUST";
		public const string SonstigeSteuer = "SSONSTST";
	}

	// DE #10007
	[GeneratedCode("SOLVERIA Cockpit", "4.0")]
	internal sealed class DeConst10007Sterstart
	{
		public const int Id = 10007;
		public const string Einkommensteuer = "EST";
		public const string ErbschaftSchenkungsteuer = "ERBST";
		public const string Kirchensteuer = "KIST";
		public const string Solidaritaetszuschlag = "SOLZ";
		public const string Umsatzsteuer = "UST";
		public const string SonstigeSteuer = "SONSTST";
	}

	// DE #10008
	[GeneratedCode("SOLVERIA Cockpit", "4.0")]
	internal sealed class DeConst10008Arbeitslohnart
	{
		public const int Id = 10008;
		public const Int16 Brutto = 0;
		public const Int16 Netto = 1;
	}

	// DE #10009
	[GeneratedCode("SOLVERIA Cockpit", "4.0")]
	internal sealed class DeConst10009Veranlagungform
	{
		public const int Id = 10009;
		public const Int16 Einzelnveranlagung = 0;
		public const Int16 Zusammenveranlagung = 1;
		public const Int16 EinzelveranlagungVonEhegatten = 2;
		public const Int16 Witwensplitting = 3;
	}

	// DE #10010
	[GeneratedCode("SOLVERIA Cockpit", "4.0")]
	internal sealed class DeConst10010BEZ34
	{
		public const int Id = 10010;
	}

	// DE #10011
	[GeneratedCode("SOLVERIA Cockpit", "4.0")]
	internal sealed class DeConst10011Betragszahlturn
	{
		public const int Id = 10011;
		public const string Monatlich = "Monat";
		public const string Vierteljaehrlich = "VJahr";
		public const string Halbjaehrlich = "HJahr";
		public const string Jaehrlich = "Jahr";
	}

	// DE #10012
	[GeneratedCode("SOLVERIA Cockpit", "4.0")]
	internal sealed class DeConst10012Prozentsatz034
	{
		public const int Id = 10012;
	}

	// DE #10013
	[GeneratedCode("SOLVERIA Cockpit", "4.0")]
	internal sealed class DeConst10013Blandarbeitsteu
	{
		public const int Id = 10013;
		public const Int16 BadenWuerttemberg = 13;
		public const Int16 Bayern = 11;
		public const Int16 Berlin = 1;
		public const Int16 BerlinOst = 2;
		public const Int16 Brandenburg = 42;
		public const Int16 Bremen = 14;
		public const Int16 Hamburg = 24;
		public const Int16 Hessen = 12;
		public const Int16 MecklenburgVorpommern = 41;
		public const Int16 Niedersachsen = 21;
		public const Int16 NordrheinWestfalen = 22;
		public const Int16 RheinlandPfalz = 31;
		public const Int16 Saarland = 32;
		public const Int16 Sachsen = 44;
		public const Int16 SachsenAnhalt = 43;
		public const Int16 SchleswigHolstein = 23;
		public const Int16 Thueringen = 45;
	}

	// DE #10014
	[GeneratedCode("SOLVERIA Cockpit", "4.0")]
	internal sealed class DeConst10014Bundeslandadeut
	{
		public const int Id = 10014;
		public const string BadenWuerttemberg = "BDW";
		public const string Bayern = "BAY";
		public const string Berlin = "BER";
		public const string BerlinOst = "BEO";
		public const string Brandenburg = "BBG";
		public const string Bremen = "BRE";
		public const string Hamburg = "HBG";
		public const string Hessen = "HES";
		public const string MecklenburgVorpommern = "MLB";
		public const string Niedersachsen = "NRS";
		public const string NordrheinWestfalen = "NRW";
		public const string RheinlandPfalz = "RLP";
		public const string Saarland = "SAR";
		public const string Sachsen = "SAC";
		public const string SachsenAnhalt = "SAA";
		public const string SchleswigHolstein = "SWH";
		public const string Thueringen = "THG";
	}

	// DE #10015
	[GeneratedCode("SOLVERIA Cockpit", "4.0")]
	internal sealed class DeConst10015Blandsteu
	{
		public const int Id = 10015;
		public const Int16 BadenWuerttemberg = 13;
		public const Int16 Bayern = 11;
		public const Int16 Berlin = 1;
		public const Int16 Brandenburg = 42;
		public const Int16 Bremen = 14;
		public const Int16 Hamburg = 24;
		public const Int16 Hessen = 12;
		public const Int16 MecklenburgVorpommern = 41;
		public const Int16 Niedersachsen = 21;
		public const Int16 NordrheinWestfalen = 22;
		public const Int16 RheinlandPfalz = 31;
		public const Int16 Saarland = 32;
		public const Int16 Sachsen = 44;
		public const Int16 SachsenAnhalt = 43;
		public const Int16 SchleswigHolstein = 23;
		public const Int16 Thueringen = 45;
	}

	// DE #10016
	[GeneratedCode("SOLVERIA Cockpit", "4.0")]
	internal sealed class DeConst10016Abrechnung
	{
		public const int Id = 10016;
		public const string EvuIndirektUeberVermieter = "0";
		public const string EvuDirektMitMieter = "1";
	}

	// DE #12000
	[GeneratedCode("SOLVERIA Cockpit", "4.0")]
	internal sealed class DeConst12000RStTyp
	{
		public const int Id = 12000;
		public const int Gewerbesteuerrueckstellung = 305010;
		public const int Gewerbesteuerrueckstellung4Abs5bEStG = 305015;
		public const int Koerperschaftsteuerrueckstellung = 305020;
		public const int RueckstellungenFuerAbraumUndAbfallbeseitigung = 311030;
		public const int RueckstellungenFuerAbschlussUndPruefungskosten = 315010;
		public const int RueckstellungenFuerDirektzusagen = 301010;
		public const int RueckstellungenFuerDrohendeVerlusteAusSchwebendenGeschaeften = 314020;
		public const int RueckstellungenFuerGewaehrleistungenGegenkonto6790 = 314010;
		public const int RueckstellungenFuerLatenteSteuern = 308000;
		public const int RueckstellungenFuerMitDerAltersversorgungVergleichbareLangfristigeVerpflichtungenZumLangfristigenVerbleib = 313050;
		public const int RueckstellungenFuerMitDerAltersversorgungVergleichbareLangfristigeVerpflichtungenZurSaldierungMitVermoegensgegenstaendenZumLangfristigenVerbleibNach246Abs2Hgb = 313053;
		public const int RueckstellungenFuerPensionenUndAehnlicheVerpflichtungen = 301000;
		public const int RueckstellungenFuerPensionenUndAehnlicheVerpflichtungenGegenueberGesellschafternOderNahestehendenPersonen10ProzBeteiligungAmKapital = 301040;
		public const int RueckstellungenFuerPensionenUndAehnlicheVerpflichtungenZurSaldierungMitVermoegensgegenstaendenZumLangfristigenVerbleibNach246Abs2Hgb = 301003;
		public const int RueckstellungenFuerPensionsaehnlicheVerpflichtungen = 301020;
		public const int RueckstellungenFuerPersonalkosten = 313000;
		public const int RueckstellungenFuerUmweltschutz = 315022;
		public const int RueckstellungenFuerUnterlasseneAufwendungenFuerInstandhaltungNachholungInDenErstenDreiMonaten = 311010;
		public const int RueckstellungenFuerZuschussverpflichtungenFuerPensionskassenUndLebensversicherungen = 301030;
		public const int RueckstellungenZurErfuellungDerAufbewahrungspflichten = 315050;
		public const int SonstigeRueckstellungen = 310000;
		public const int SteuerrueckstellungFuerSteuerstundungBStBK = 308005;
		public const int Steuerrueckstellungen = 305000;
		public const int Urlaubsrueckstellungen = 313010;
	}

	// DE #12001
	[GeneratedCode("SOLVERIA Cockpit", "4.0")]
	internal sealed class DeConst12001RStCockStatus
	{
		public const int Id = 12001;
		public const Int16 InaktivDatenErfasst = 1;
		public const Int16 InaktivDatenGeprueft = 2;
	}

	// DE #12002
	[GeneratedCode("SOLVERIA Cockpit", "4.0")]
	internal sealed class DeConst12002RStGliederung
	{
		public const int Id = 12002;
	}

	// DE #12003
	[GeneratedCode("SOLVERIA Cockpit", "4.0")]
	internal sealed class DeConst12003RStArchivOrt
	{
		public const int Id = 12003;
		public const Int16 EigeneRaeume = 1;
		public const Int16 GemieteteRaeume = 2;
	}

	// DE #12004
	[GeneratedCode("SOLVERIA Cockpit", "4.0")]
	internal sealed class DeConst12004RStKostMonJahr
	{
		public const int Id = 12004;
		public const Int16 ProJahr = 2;
		public const Int16 ProMonat = 1;
	}

	// DE #12005
	[GeneratedCode("SOLVERIA Cockpit", "4.0")]
	internal sealed class DeConst12005RStSchablonetyp
	{
		public const int Id = 12005;
		public const Int16 Rueckstellungaufloesung = 2;
		public const Int16 Rueckstellungszufuhr = 1;
		public const Int16 ZinsaufwandDurchAbzinsung = 3;
		public const Int16 ZinsertragDurchAbzinsung = 4;
	}
}
