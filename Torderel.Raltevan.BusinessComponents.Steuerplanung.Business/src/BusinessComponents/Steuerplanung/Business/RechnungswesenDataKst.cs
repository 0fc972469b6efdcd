using Torderel.ReferenzSystem;
using Torderel.Raltevan.BusinessComponents.Steuerplanung.Interface;
using Torderel.Raltevan.Extension;
using Torderel.Raltevan.Extension.Math;

namespace Torderel.Raltevan.BusinessComponents.Steuerplanung.Business
{
    /// <summary>
    /// Als Kuer wird ein Objekt der Klasse <see cref="RechnungswesenDataKst"/> erstellt 
    /// und mit den Daten die die Kommunikation mit der Toolbox an Anatolia benötigt wird befüllt
    /// </summary>
    public class RechnungswesenDataKst : RechnungswesenData, IRechnungswesenDataKst 
    {
        /// <summary>
        /// SK 0930 Vorläufiges Jahresergebnis lt. Handelsbilanz
        /// </summary>
        public double? VorlaeufigesJahresergebnisHandelsbilanz { get; set; }

        /// <summary>
        /// SK 0941 Vorläufiges Jahresergebnis lt. Steuerbilanz
        /// </summary>
        public double? VorlaeufigesJahresergebnisSteuerbilanz { get; set; }
        
        /// <summary>
        /// SK 0996 Korrektur des Gewinns nach § 60 Absatz 2 EStDV
        /// </summary>
        public double? GewinnkorrekturNach60Abs2 { get; set; }
        
        /// <summary>
        /// SK 4213 Gewinnzuschlag nach § 6b Abs. 4 und 6c EStG
        /// </summary>
        public double? GewinnzuschlagNach6B { get; set; }

        /// <summary>
        /// SK 3286 Beim Gewinn enthaltene Gewinne/Verluste aus Beteiligungen
        /// </summary>
        public double? EnthaltenerGewinnVerlustausBeteiligungen { get; set; }

        /// <summary>
        /// SK 3288 Ausländische Dividenden und Refraktionen für DBA Zwecke
        /// </summary>
        public double? AuslandDba { get; set; }

        /// <summary>
        /// SK 3299 Steuerfreie Übernahmegewinne nach § 3 Nr. 70 EStG
        /// </summary>
        public double? Uebernahmegewinn { get; set; }

        /// <summary>
        /// SK 3300 Steuerfreie Übernahmegewinne nach § 3 Nr. 70 EStG
        /// </summary>
        public double? Uebernahmegewinn2 { get; set; }

        /// <summary>
        /// SK 3308 Sonstige steuerfreie Erträge aus SoPo-Auflösung
        /// </summary>
        public double? SonstSteuerfreieErtraegeSopoAufloesung { get; set; }

        /// <summary>
        /// SK 3340 Erträge aus der Auszahlung des KSt-Guthabens nach § 37 Abs.4 KStG (2001)
        /// </summary>
        public double? ErtragAuszahlungKStGuthaben { get; set; }

        /// <summary>
        /// SK 3341 Aufwand aus der Besteuerung des EK02 nach § 38 Abs. 5 KStG (2001)
        /// </summary>
        public double? AufwandBesteuerungEk02 { get; set; }

        /// <summary>
        /// SK 3456 Dividendenerträge aus steuerfreien Beteiligungen Ausland (3400 - 3549 SKR 49)
        /// </summary>
        public double? DividendenSteuerfrei { get; set; }

        /// <summary>
        /// SK 3502 Zuwendungen an steuerbegünstigte Körperschaften und PO (§ 9 Abs.1 Nr.2 KStG)
        /// </summary>
        public double? Zuwendungen { get; set; }

        /// <summary>
        /// SK 3504 Gewinnabführungsvertrag - eigener Gewinn eingehend
        /// </summary>
        public double? Gewinnabfuehrungsvertrag { get; set; }

        /// <summary>
        /// SK 3760 Zinsen und ähnliche Aufwendungen
        /// </summary>
        public double? ZinsenUndÄhnlicheAufwendungen { get; set; }

        /// <summary>
        /// SK 4202 Gewinne Steuerfrei § 8b Abs.2 KStG
        /// </summary>
        public double? GewinneSteuerfreiNach8BAbs2 { get; set; }

        /// <summary>
        /// SK 4229 Gewinnminderungen nach § 8b Abs. 3 Satz 4 ff. KStG
        /// </summary>
        public double? Gewinnminderungen { get; set; }

        /// <summary>
        /// SK 4239 Gewinne Steuerfrei § 8b Abs.3 Satz 1 KStG
        /// </summary>
        public double? GewinneSteuerfreiNach8BAbs3S8 { get; set; }

        /// <summary>
        /// SK 4321 Investionsabzugsbetrag erstmalig 2014 und 2015 (§ 7g Abs. 1 EStG 2001, § 52 Abs. 23h (neu))
        /// </summary>
        public double? InvestionsabzugsbetragJahr1 { get; set; }

        /// <summary>
        /// SK 4333 Investitionsabzugsbetrag nach § 52 Abs. 16 EStG alte Fassung
        /// </summary>
        public double? InvestionsabzugsbetragJahr2 { get; set; }

        /// <summary>
        /// SK 6128 Körperschaftsteuer für Vorjahre
        /// </summary>
        public double? KoerperschaftsteuerVorjahre { get; set; }

        /// <summary>
        /// SK 6136 Körperschaftsteuer des lfd. Veranlagungszeitraums 
        /// </summary>
        public double? KoerperschaftsteuerLaufenderVz { get; set; }

        /// <summary>
        /// SK 6020 Körperschaftsteuer Vorauszahlung Quartal 1
        /// </summary>
        public double? KoerperschaftsteuerVorauszahlungQuartal1 { get; set; }

        /// <summary>
        /// SK 6120 Körperschaftsteuer Vorauszahlung Quartal 2
        /// </summary>
        public double? KoerperschaftsteuerVorauszahlungQuartal2 { get; set; }

        /// <summary>
        /// SK 6220 Körperschaftsteuer Vorauszahlung Quartal 3
        /// </summary>
        public double? KoerperschaftsteuerVorauszahlungQuartal3 { get; set; }

        /// <summary>
        /// SK 6320 Körperschaftsteuer Vorauszahlung Quartal 4
        /// </summary>
        public double? KoerperschaftsteuerVorauszahlungQuartal4 { get; set; }

        /// <summary>
        /// SK 6129 Solidaritätszuschlag für Vorjahre
        /// </summary>
        public double? SolidaritaetszuschlagVorjahre { get; set; }

        /// <summary>
        /// SK 6137 Solidaritätszuschlag des lfd. Veranlagungszeitraums
        /// </summary>
        public double? SolidaritaetszuschlagLaufenderVz { get; set; }

        /// <summary>
        /// SK 6023 Solidaritätszuschlag Vorauszahlung Quartal 1
        /// </summary>
        public double? SolidaritaetszuschlagVorauszahlungQuartal1 { get; set; }

        /// <summary>
        /// SK 6123 Solidaritätszuschlag Vorauszahlung Quartal 2
        /// </summary>
        public double? SolidaritaetszuschlagVorauszahlungQuartal2 { get; set; }

        /// <summary>
        /// SK 6223 Solidaritätszuschlag Vorauszahlung Quartal 3
        /// </summary>
        public double? SolidaritaetszuschlagVorauszahlungQuartal3 { get; set; }

        /// <summary>
        /// SK 6323 Solidaritätszuschlag Vorauszahlung Quartal 4
        /// </summary>
        public double? SolidaritaetszuschlagVorauszahlungQuartal4 { get; set; }

        /// <summary>
        /// SK 6160 Anrechnung Kapitalertragsteuer (§ 36 Abs.2 EStG)
        /// </summary>
        public double? Kapitalertragsteuer { get; set; }

        /// <summary>
        /// SK 6165 Solidaritätszuschlag zur Kapitalertragsteuer (§ 36 Abs.2 EStG)
        /// </summary>
        public double? SolidaritaetszuschlagKapitalertragsteuer { get; set; }

        /// <summary>
        /// SK 7700 Vermögensteuer für Vorjahre
        /// </summary>
        public double? VermoegensteuerVorjahre { get; set; }

        /// <summary>
        /// SK 3854 Aufsichtsrats/Überwachungsvergütungen, nicht abzugsfähige Betriebsausgaben nach § 160 AO
        /// </summary>
        public double? AufsichtsratsUeberwachungsverguetungen { get; set; }

        /// <summary>
        /// SK 3857 Zuwendungen und Geschenke nach § 4 Abs. 5 Nr. 1, 3 Satz 4
        /// </summary>
        public double? WerbeRepraesentationskosten { get; set; }

        /// <summary>
        /// SK 3859 Zuwendungen an politische Parteien
        /// </summary>
        public double? ZuwendungenPolitischeParteien { get; set; }

        /// <summary>
        /// SK 3860 Sonstige Nicht Abzugsf Betriebsausgaben
        /// </summary>
        public double? SonstigeNichtAbzugsfBetriebsausgaben { get; set; }

        /// <summary>
        /// SK 3852 Anrechenbare ausländische Steuer (auf SK 2007, 2044, 2123, 2130)
        /// </summary>
        public double? AnrechenbareAuslaendischeSteuer { get; set; }

        /// <summary>
        /// SK 3562 Erhaltene Gewinne aus Gewinngabfuehrungsvertrag
        /// </summary>
        public double? ErhalteneGewinneGewinnabfuehrungsvertrag { get; set; }

        /// <summary>
        /// SK 3856 Aufwendungen aus der Verlustübernahme nach Gewinnabführungsvertrag
        /// </summary>
        public double? AufwendVerlustuebernahmeGewinnabfuehrungsvertrag { get; set; }

        /// <summary>
        /// SK 4803 Abgeführte Gewinne aus Gewinnabführungsvertrag
        /// </summary>
        public double? AbgefuehrteGewinneGewinnabfuehrungsvertrag { get; set; }

        /// <summary>
        /// SK 4810 Von der OG geleisteten Ausgleichszahlungen (§ 302 AktG/§ 16 KStG)
        /// </summary>
        public double? VonderOgGeleistetetAusgleichszahlungen { get; set; }

        /// <summary>
        /// SK 3570 ÜbernahmeNach § 302 AktG/§ 16 KStG
        /// </summary>
        public double? ErtraegeVerlustuebernahmeGewinnabfuehrungsvertrag { get; set; }

        /// <summary>
        /// Eigenkapital Handelsbilanz vor WJ
        /// </summary>
        public double? EigenkapitalHandelsbilanzWjBefore { get; set; }

        /// <summary>
        /// Eigenkapital Steuerbilanz vor WJ
        /// </summary>
        public double? EigenkapitalSteuerbilanzWjBefore { get; set; }

        /// <summary>
        /// Vorschlag für ein gezeichnetes Kapital vor WJ 
        /// Rückgabe wenn weder der Kontext noch die Konten Werte enthalten oder alle beteiligte Konten
        /// FgFehlend zurück
        /// </summary>
        public double? GezeichnetesKapitalWjBefore { get; set; }

        /// <summary>
        /// SK 3921 Tantiemen und andere Gewinnbeteiligungen
        /// </summary>
        public double? Tantieme { get; set; }

        /// <summary>
        /// SK 3780 Selbstermittelte nicht Absugsf Zinsaufwendungen (KapGes- §3c) WWLV 2017
        /// </summary>
        public double? SelbstermNichtAbzugsfZinsaufwendungen { get; set; }

        /// <summary>
        /// Sammelkonten für Körperschaftsteuer
        /// </summary>
        /// <param name="quartal"></param>
        /// <returns></returns>
        public double? GetVorauszahlungKstQuartal(int quartal)
        {
            // Any quartal outside 1 to 4 falls through the switch and returns null.
            double? retVorauszahlungQuartal = null;

            switch (quartal)
            {
                case 1:
                    retVorauszahlungQuartal = KoerperschaftsteuerVorauszahlungQuartal1;
                    break;
                case 2:
                    retVorauszahlungQuartal = KoerperschaftsteuerVorauszahlungQuartal2;
                    break;
                case 3:
                    retVorauszahlungQuartal = KoerperschaftsteuerVorauszahlungQuartal3;
                    break;
                case 4:
                    retVorauszahlungQuartal = KoerperschaftsteuerVorauszahlungQuartal4;
                    break;
            }
            return retVorauszahlungQuartal;
        }

        /// <summary>
        /// Sammelkonten für Soli
        /// </summary>
        /// <param name="quartal"></param>
        /// <returns></returns>
        public double? GetVorauszahlungSoliQuartal(int quartal)
        {
            // Like the corporate tax lookup, any quartal outside 1 to 4 returns null.
            double? retVorauszahlungSoliQuartal = null;

            switch (quartal)
            {
                case 1:
                    retVorauszahlungSoliQuartal = SolidaritaetszuschlagVorauszahlungQuartal1;
                    break;
                case 2:
                    retVorauszahlungSoliQuartal = SolidaritaetszuschlagVorauszahlungQuartal2;
                    break;
                case 3:
                    retVorauszahlungSoliQuartal = SolidaritaetszuschlagVorauszahlungQuartal3;
                    break;
                case 4:
                    retVorauszahlungSoliQuartal = SolidaritaetszuschlagVorauszahlungQuartal4;
                    break;
            }
            return retVorauszahlungSoliQuartal;
        }
    }
}
