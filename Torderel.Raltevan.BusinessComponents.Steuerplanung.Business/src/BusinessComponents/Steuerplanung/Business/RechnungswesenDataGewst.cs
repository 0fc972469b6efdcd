using Torderel.ReferenzSystem;
using Torderel.Raltevan.BusinessComponents.Steuerplanung.Interface;

namespace Torderel.Raltevan.BusinessComponents.Steuerplanung.Business
{
	using System.Runtime.Serialization;

    /// <summary>
    /// Enthält alle Daten aus Rechnungswesen für GewSt
    /// </summary>
    /// <version>SFP_DEV</version>
    [DataContract(Namespace = "https://www.taxvendor.example/planning/")]
    public class RechnungswesenDataGewst : RechnungswesenData, IRechnungswesenDataGewst
    {
        #region IRechnungswesenDataGewst Members

        /// <summary>
        /// Vorläufiger Gewinn/Verlust.
        /// </summary>
        [DataMember]
        public double? VorlaeufigerGewinnVerlust { get; set; }

        /// <summary>
        /// Korrekturen nach 60 Abs. 2 Satz 1: Summe von Stkz 30031 "Verlust des laufenden Wirtschaftsjahres", 30022 "Verlust aus Vorjahren" und 30002 negativer Gewerbeertrag des Vorjahres
        /// </summary>
        [DataMember]
        public double? KorrekturenNach60Abs2Satz1 { get; set; }

        /// <summary>
        /// Teileinkuenfteverfahren.
        /// </summary>
        [DataMember]
        public double? Teileinkuenfteverfahren { get; set; }

        /// <summary>
        /// Auflösung SoPo
        /// </summary>
        [DataMember]
        public double? AufloesungSopo { get; set; }

        /// <summary>
        /// Steuerfreie betriebliche Zinserträge nach § 233a
        /// </summary>
        [DataMember]
        public double? StfreieZinsertraegeNach233A { get; set; }

        /// <summary>
        /// Neu: 8001 - Sonstige steuerfreie Betriebseinnahmen
        /// </summary>
        [DataMember]
        public double? SonstStfreieBetriebseinnahmen { get; set; }

        /// <summary>
        /// Erwerbsbedingte Kinderbetreuungskosten
        /// </summary>
        [DataMember]
        public double? ErwerbsbedingteKinderbetreuungskosten { get; set; }

        /// <summary>
        /// inkl. Korrekturen 3C
        /// </summary>
        [DataMember]
        public double? BetraegeNach3C { get; set; }

        /// <summary>
        /// Hinzurechnungsbetrag
        /// </summary>
        [DataMember]
        public double? Hinzurechnungsbetrag { get; set; }

        /// <summary>
        /// Aufwendungen für häusliches Arbeitszimmer
        /// </summary>
        [DataMember]
        public double? AufwendungenHaeuslichesArbeitszimmer { get; set; }

        /// <summary>
        /// Aufwendungen WohnungBetriebsstätte
        /// </summary>
        [DataMember]
        public double? AufwendungenWegeWohnungBetriebsstaette { get; set; }

        /// <summary>
        /// Werbe- und Reisekosten
        /// </summary>
        [DataMember]
        public double? WerbeUndReisekosten { get; set; }

        /// <summary>
        /// Sonstige Betriebsausgaben
        /// </summary>
        [DataMember]
        public double? SonstigeBetriebsausgaben { get; set; }

        /// <summary>
        /// Gewinnzuschlag nach 6b/6c
        /// </summary>
        [DataMember]
        public double? GewinnzuschlagNach6B6C { get; set; }

        /// <summary>
        /// KapSt zuzüglich Solz ausländische Steuern
        /// </summary>
        [DataMember]
        public double? KapstZastSolzAuslaendischeSteuern { get; set; }

        /// <summary>
        /// Mitunternehmerverguetungen
        /// </summary>
        [DataMember]
        public double? MitunternehmerVerguetungen { get; set; }

        /// <summary>
        /// Zinsen für Kapitalanteile
        /// </summary>
        [DataMember]
        public double? ZinsenKapitalanteile { get; set; }

        /// <summary>
        /// Vergütungen für die Überlassung von Wirtschaftsgütern
        /// </summary>
        [DataMember]
        public double? VerguetungenUeberlWirtschaftsgueter { get; set; }

        /// <summary>
        /// Korrektur Gewinne/Verluste Org.
        /// </summary>
        [DataMember]
        public double? KorrekturGewinneVerlusteOrganschaft { get; set; }

        /// <summary>
        /// Aufwendungen Verlustübernahme
        /// </summary>
        [DataMember]
        public double? AufwendungenVerlustuebernahme { get; set; }

        /// <summary>
        /// Selbstermittelte nicht abzugsfähige Zinsaufwendungen
        /// </summary>
        [DataMember]
        public double? SelbstermNichtAbzugsfZinsaufwendungen { get; set; }

        #endregion
    }
}
