using System;
using Torderel.Raltevan.BusinessComponents.Steuerplanung.Interface;

namespace Torderel.Raltevan.BusinessComponents.Steuerplanung.Business
{
	using System.Runtime.Serialization;

    /// <summary>
    /// Enthält alle Daten aus Rechnungswesen für Gewerbesteuer und Körperschaftsteuer
    /// </summary>
    /// <version>SFP_DEV</version>
    [DataContract(Namespace = "https://www.taxvendor.example/planning/")]
    public class RechnungswesenData : IRechnungswesenData
    {
        #region IRechnungswesenData Members

        /// <summary>
        /// Periodenbeginn.
        /// </summary>
        [DataMember]
        public DateTime PeriodBeginn { get; set; }

        /// <summary>
        /// Periodenende.
        /// </summary>
        [DataMember]
        public DateTime PeriodEnd { get; set; }

        /// <summary>
        /// GewSt-Vorauszahlung.
        /// </summary>
        [DataMember]
        public double? VorauszahlungGewst { get; set; }

        /// <summary>
        /// GewSt-Vorauszahlung Quartal 1.
        /// </summary>
        [DataMember]
        public double? VorauszahlungGewstQuartal1 { get; set; }

        /// <summary>
        /// GewSt-Vorauszahlung Quartal 2.
        /// </summary>
        [DataMember]
        public double? VorauszahlungGewstQuartal2 { get; set; }

        /// <summary>
        /// GewSt-Vorauszahlung Quartal 3.
        /// </summary>
        [DataMember]
        public double? VorauszahlungGewstQuartal3 { get; set; }

        /// <summary>
        /// GewSt-Vorauszahlung Quartal 4.
        /// </summary>
        [DataMember]
        public double? VorauszahlungGewstQuartal4 { get; set; }

        /// <summary>
        /// GewSt-Vorjahr
        /// </summary>
        [DataMember]
        public double? GewstVorjahre { get; set; }

        /// <summary>
        /// Nicht abziehbare Betriebsausgaben.
        /// </summary>
        [DataMember]
        public double? NichtabzBetriebsausgaben { get; set; }

        /// <summary>
        /// Nicht abziehbare Betriebsausgaben (Restliche).
        /// </summary>
        [DataMember]
        public double? SonstigeNichtabzBetriebsausgaben { get; set; }

        /// <summary>
        /// Gibt die Vorauszahlung zu GewSt für ein gegebenes <paramref name="quartal"/> zurück.
        /// </summary>
        /// <param name="quartal">Quartal.</param>
        /// <returns>Vorauszahlung.</returns>
        public double? GetVorauszahlungGewstQuartal(int quartal)
        {
            // Quarters outside 1 to 4, including 0 and negative numbers, fall through and give
            // null rather than an exception.
            double? result = null;

            // Mirrors the four quarter properties one to one; a fifth property would need a new
            // case here as well.
            switch (quartal)
            {
                case 1:
                    result = VorauszahlungGewstQuartal1;
                    break;
                case 2:
                    result = VorauszahlungGewstQuartal2;
                    break;
                case 3:
                    result = VorauszahlungGewstQuartal3;
                    break;
                case 4:
                    result = VorauszahlungGewstQuartal4;
                    break;
            }

            return result;
        }
        #endregion

        #region Members for valid torderel.neo tax items

        /// <summary>
        /// Latente Steuern
        /// </summary>
        [DataMember]
        public double? LatenteSteuern { get; set; }

        /// <summary>
        /// Investitionszulage
        /// </summary>
        [DataMember]
        public double? Investitionszulage { get; set; }

        /// <summary>
        /// Zuwendungen und Spenden.
        /// </summary>
        [DataMember]
        public double? ZuwendungenUndSpenden { get; set; }

        /// <summary>
        /// Nichtabziehbare Spenden.
        /// </summary>
        [DataMember]
        public double? ZuwendungenUndSpendenNichtAbziehbar { get; set; }

        /// <summary>
        /// Bewirtungsaufwendungen
        /// </summary>
        [DataMember]
        public double? BewirtungsAufwendungen { get; set; }

        /// <summary>
        /// Rückgängig Investitionsabzug.
        /// </summary>
        [DataMember]
        public double? RueckgaengigInvestitionsabzug { get; set; }

        /// <summary>
        /// Anrechenbare Steuern ausländische.
        /// </summary>
        [DataMember]
        public double? AnrechenbareSteuern { get; set; }

        /// <summary>
        /// Nichtabziehbare Zinsaufwendungen.
        /// </summary>
        [DataMember]
        public double? NichtabziehbareSchuldzinsen { get; set; }

        /// <summary>
        /// Nebenleistungen Steuern.
        /// </summary>
        [DataMember]
        public double? NebenleistungenSteuern { get; set; }

        /// <summary>
        /// Korrekturen 3c.
        /// Annahme #1: hier diverse Korrekturen 3db (Beispiel 2100).
        /// Annahme #2: Summe aus 60017 Bei Ermittlung Gewinn nach § 3 Nummer, 80224 Verdeckte Gewinnausschüttung nach 8a KStG
        /// </summary>
        [DataMember]
        public double? Korrekturen3C { get; set; }

        /// <summary>
        /// Zuführung zu Rückstellungen (60142), Zuführung zu Rückstellungen, soweit nicht auf den Schluss des vorangegangenen Wirtschaftsjahres Aufwand zu passivieren war (60878)
        /// </summary>
        [DataMember]
        public double? ZufuehrungRueckstellungen { get; set; }

        /// <summary>
        /// Auflösung Investitionsabzug
        /// </summary>
        [DataMember]
        public double? AufloesungInvestitionsabzug { get; set; }

        /// <summary>
        /// Geschenke und Zuwendungen : Das fehlt anscheinend im Mapping. Es exisitert aber ein Konto im Rewe dazu: '900 Geschenke und Zuwendungen'
        /// </summary>
        [DataMember]
        public double? GeschenkeUndZuwendungen { get; set; }

        /// <summary>
        /// Übrige Hinzurechnungen : Das fehlt anscheinend im Mapping. Es exisitert aber eine Steuerkennzifer im Steuer: StkZ60016 = Übrige Hinzurechnungen aus Zeile 10 Anlage 2 0560018 Abgrenzung Verlustabzug nach § 10d EStG Anlage 2
        /// </summary>
        [DataMember]
        public double? UebrigeHinzurechnungen { get; set; }

        /// <summary>
        /// Reisekosten
        /// </summary>
        [DataMember]
        public double? Reisekosten { get; set; }

        /// <summary>
        /// Nebenleistungen auf Steuern.
        /// </summary>
        [DataMember]
        public double? NebenleistungenAufSteuern { get; set; }

        /// <summary>
        /// Ansatz Investitionsabzugsbetrag (60162), Korrekturen 3da (60857), Ansatz Investitionsabzugsbetrag nach § 7 g Abs 1 (80221)
        /// </summary>
        [DataMember]
        public double? AnsatzInvestitionsabzugsbetrag { get; set; }

        /// <summary>
        /// Auflösung Investitionsabzugsbetrag nach 7g Abs2 (60163), Korrekturen 3dc (60859), Korrekturen 3dd (60861), Korrekturen 3db (60863), Abrechnung Investitionsabzugsbetrag nach § 7 g Abs 2 (80222)
        /// </summary>
        [DataMember]
        public double? AufloesungInvestitionsabzugsbetragNach7GAbs2 { get; set; }

        /// <summary>
        /// Zinserträge.
        /// </summary>
        [DataMember]
        public double? Zinsertraege { get; set; }

        /// <summary>
        /// Statt SK 33 "Sofortabschreibungen für geringwertige Teile nach § 6 Abs. 2 Satz 1 EStG sowie nach § 52 Abs. 16 Satz 3 EStG".
        /// </summary>
        [DataMember]
        public double? SofortabschreibungGwg { get; set; }

        /// <summary>
        /// Statt SK 33 "Abschreibungen für Wirtschaftsgüter, die jahresbezogen einzeln in einem Sammelposten jeweils in Höhe von 20 Prozent abgesetzt werden".
        /// </summary>
        [DataMember]
        public double? AbschreibungSammelposten { get; set; }

        /// <summary>
        /// Absetzung für Abnutzung für Gebäude nach § 7 Abs. 4 Satz 1 i. V. m. Satz 2 Nummer 2 EStG
        /// </summary>
        [DataMember]
        public double? AfaNach7 { get; set; }

        /// <summary>
        /// Sonstige Zinsaufwendungen : Das fehlt anscheinend im Mapping. Es exisitert aber ein Konto im Rewe dazu: '160 Sonstige Zinsaufwendungen'
        /// </summary>
        [DataMember]
        public double? SonstigeZinsaufwendungenKorrekturen { get; set; }

        /// <summary>
        /// Entgelte für Schulden 3f
        /// </summary>
        [DataMember]
        public double? EntgelteSchulden { get; set; }

        /// <summary>
        /// Renten und dauernde Lasten 3de.
        /// </summary>
        [DataMember]
        public double? RentenUndDauerndeLasten { get; set; }

        /// <summary>
        /// Gewinnanteile stiller Gesellschafter 3fe
        /// </summary>
        [DataMember]
        public double? GewinnanteileStilleGesellschafter { get; set; }

        /// <summary>
        /// Miete/Pacht 3ga; 3gd; 3gb
        /// </summary>
        [DataMember]
        public double? MietPachtzinsenBeweglWirtschaftsgueter { get; set; }

        /// <summary>
        /// Miete/Pacht 3ga; 3gc; 3gb
        /// </summary>
        [DataMember]
        public double? MietPachtzinsenUnbeweglWirtschaftsgueter { get; set; }

        /// <summary>
        /// Entgelte für Rechten und Lizenzen 3h
        /// </summary>
        [DataMember]
        public double? EntgelteRechteUndLizenzen { get; set; }

        /// <summary>
        /// Anteile am Verlust von Mitunternehmerschaften 3ia; 3id; 3ic
        /// </summary>
        [DataMember]
        public double? AnteileVerlustMitunternehmerschaften { get; set; }

        /// <summary>
        /// Anteile am Gewinn von Mitunternehmerschaften 3ie; 3ih; 3ig
        /// </summary>
        [DataMember]
        public double? AnteileGewinnMitunternehmerschaften { get; set; }

        /// <summary>
        /// GewSt freie Gewinne aus Kap.-Ges.
        /// </summary>
        [DataMember]
        public double? GwstFreieGewinneAnteilKapGes { get; set; }

        /// <summary>
        /// Summe Umsätze
        /// </summary>
        [DataMember]
        public double? SummeUmsaetze { get; set; }

        /// <summary>
        /// Summe Löhne/Gehälter
        /// </summary>
        [DataMember]
        public double? SummeLoehneUndGehaelter { get; set; }
        #endregion
    }
}
