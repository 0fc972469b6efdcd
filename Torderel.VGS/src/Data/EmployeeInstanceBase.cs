namespace Torderel.VGS.Data
{
    using System;
    using System.ComponentModel;
    using System.Text;
    using System.Xml.Serialization;

    /// <summary>
    /// Basisklasse, um alle von neuencheckListenInstanzen vorhandenen Properties anzuzeigen.
    /// </summary>
    public abstract class EmployeeInstanceBase
    {
        /// <summary>
        /// Mandantennummer zum fehlerfreien rollback
        /// </summary>
        [DisplayName("Zentr. Mandant")]
        [XmlElement("manr")]
        public string Mandant { get; set; }

        /// <summary>
        /// Mandantenname zur Anzeige
        /// </summary>
        [DisplayName("Name")]
        [XmlElement("maname")]
        public string MandantenName { get; set; }

        /// <summary>
        /// Veranlagungsjahr für Auftragsinstanzen
        /// </summary>
        [DisplayName("VJ")]
        [XmlElement("vj")]
        public string VJ { get; set; }

        /// <summary>
        /// Teilauftragsnummer für Auftragsinstanzen
        /// </summary>
        [DisplayName("TA-Nr")]
        [XmlElement("utnr")]
        public string Teilauftrag { get; set; }

        /// <summary>
        /// Name der ausgewählten Checkliste
        /// </summary>
        [DisplayName("Checkliste")]
        [XmlElement("inname")]
        public string Checkliste { get; set; }

        /// <summary>
        /// Typ der gestarteten Instanz (1: Auftrags-/Mandantencheckliste, 2: Aktencheckliste, 3: Auftragsfreie Checkliste
        /// </summary>
        [XmlElement("typ")]
        [Browsable(false)]
        public string Typ { get; set; }

        /// <summary>
        /// Jahr für die Auswahl der auftragsfreien Checkliste
        /// </summary>
        [XmlElement("inJahr")]
        [Browsable(false)]
        public string InJahr { get; set; }

        /// <summary>
        /// Monat für die Auswahl der auftragsfreien Checkliste
        /// </summary>
        [XmlElement("inMonat")]
        [Browsable(false)]
        public short? InMonat { get; set; }

        /// <summary>
        /// Tag für die Auswahl der auftragsfreien Checkliste
        /// </summary>
        [XmlElement("inTag")]
        [Browsable(false)]
        public DateTime? InTag { get; set; }

        #region Database Properties

        /// <summary>
        /// Application ID für die aufzurufende Auftragsanwendung
        /// </summary>
        [XmlElement("aj")]
        [Browsable(false)]
        public string Aj { get; set; }

        /// <summary>
        /// Standortnummer innerhalb der Aktenstelle - wird für die Akte benötigt
        /// </summary>
        [XmlElement("standortnummer")]
        [Browsable(false)]
        public string Standortnummer { get; set; }

        /// <summary>
        /// Registernummer innerhalb der Aktenstelle - wird für die Akte benötigt
        /// </summary>
        [XmlElement("registernummer")]
        [Browsable(false)]
        public string Registernummer { get; set; }

        /// <summary>
        /// Auftragsartnummer - wird für den Auftragsaufruf benötigt
        /// </summary>
        [XmlElement("aanr")]
        [Browsable(false)]
        public string AuftragsArtNr { get; set; }

        /// <summary>
        /// Auftragsnummer - wird aktuell nur für die Anzeige beim Mandant benötigt (EOComfortPro)
        /// </summary>
        [XmlElement("auftragsnr")]
        [Browsable(false)]
        public string AuftragsNr { get; set; }

        /// <summary>
        /// Auftragsbezeichnung (bei Mandantenchecklisten) die angezeigt werden kann
        /// </summary>
        [XmlElement("auftrbez")]
        [Browsable(false)]
        public string Auftragsbez { get; set; }

        /// <summary>
        /// Zu startende Applikation (Mandantencheckliste (Auftrag), Aktencheckliste, auftragsfreie Checkliste)
        /// </summary>
        [XmlElement("envkey")]
        [Browsable(false)]
        public string EnvironmentKey { get; set; }

        #endregion

        /// <summary>
        /// Typ der gestarteten Instanz (1: Auftrags-/Mandantencheckliste, 2: Aktencheckliste, 3: Auftragsfreie Checkliste
        /// </summary>
        [DisplayName("Checklistentyp")]
        public string InstanzTyp
        {
            get
            {
                // Maps the stored type code to the display text. An unknown or null code gives an
                // empty string.
                switch (this.Typ)
                {
                    case "1":
                        return "Mandanten/ Auftragscheckliste";
                    case "2":
                        return "Aktencheckliste";
                    case "3":
                        return "Auftragsfreie Checkliste";
                    default:
                        return string.Empty;
                }
            }
        }

        /// <summary>
        /// Infos zu der gestarteten Instanz (Akenbezeichnung, Mandant/Auftrag, Datum)
        /// </summary>
        [DisplayName("Auftrag/Datum/Akte")]
        public object Infodaten
        {
            get
            {
                // Chooses the info text by the display text from InstanzTyp. If those texts
                // change, these cases must change with them.
                switch (this.InstanzTyp)
                {
                    case "Mandanten/ Auftragscheckliste":
                        return this.GetMandantenChlDaten();
                    case "Aktencheckliste":
                        return this.GetAktenChlDaten();
                    case "Auftragsfreie Checkliste":
                        return this.GetAuftragsfreiChlDaten();
                    default:
                        return string.Empty;
                }
            }
        }

        /// <summary>
        /// Zusammenstellung des Standortnummer-Strings für die Anzeige bei einer Aktencheckliste
        /// </summary>
        /// <returns>gefüllter String mit der Standortnummer</returns>
        private string BuildStandortString()
        {
            // Left-pads Standortnummer with zeros to five characters and puts a colon after the
            // third, e.g. "42" gives "00042" and then "000:42". Values of five or more characters
            // are not padded. Insert needs at least three characters.
            var strb = new StringBuilder();
            for (var i = 0; i < 5 - this.Standortnummer.Length; i++)
            {
                strb.Append("0");
            }

            strb.Append(this.Standortnummer);
            return strb.ToString().Insert(3, ":");
        }

        /// <summary>
        /// Zusammenstellung des Monats für die Anzeige
        /// </summary>
        /// <param name="month">gesetzter Monat aus dem Monatsfeld</param>
        /// <returns>Liefert den String entsprechend der Zahl zurück</returns>
        private static string GetMonthName(short? month)
        {
            // Months outside 1 to 12, and null, give an empty string.
            var monatname = string.Empty;
            switch (month)
            {
                case 1:
                    monatname = "Januar";
                    break;
                case 2:
                    monatname = "Februar";
                    break;
                case 3:
                    monatname = "März";
                    break;
                case 4:
                    monatname = "April";
                    break;
                case 5:
                    monatname = "Mai";
                    break;
                case 6:
                    monatname = "Juni";
                    break;
                case 7:
                    monatname = "Juli";
                    break;
                case 8:
                    monatname = "August";
                    break;
                case 9:
                    monatname = "September";
                    break;
                case 10:
                    monatname = "Oktober";
                    break;
                case 11:
                    monatname = "November";
                    break;
                case 12:
                    monatname = "Dezember";
                    break;
            }

            return monatname;
        }

        /// <summary>
        /// Zusammenstellung der Datumsangaben für eine auftragsfreie Checkliste
        /// </summary>
        /// <returns>richtiges String-Format für die auftragsfreie Checkliste</returns>
        private string GetAuftragsfreiChlDaten()
        {
            // A full date takes precedence. Otherwise month and year are shown, e.g. 3 and "2020"
            // give "März 2020".
            if (this.InTag != null)
            {
                return $"{this.InTag:dd.MM.yyyy}";
            }

            if (!string.IsNullOrEmpty(this.InJahr) && this.InMonat != null)
            {
                return GetMonthName(this.InMonat) + " " + this.InJahr;
            }

            return string.Empty;
        }
        
        /// <summary>
        /// Zusammenstellung der String-Werte für eine Aktenchecklistenanzeige
        /// </summary>
        /// <returns>String der die Aktendaten enthält</returns>
        private string GetAktenChlDaten()
        {
            // Expects a nine-character Registernummer: one century digit, two year digits, then
            // the register part. E.g. "023123456" with Standort "42" gives "123456-1923/000:42".
            if (!string.IsNullOrEmpty(this.Registernummer) && !string.IsNullOrEmpty(this.Standortnummer) && this.Registernummer.Length == 9)
            {
                // Sind es 1900er Jahre oder 2000er
                var jh = this.Registernummer.Substring(0, 1) == "0" ? "19" : "20";
                var jahr = this.Registernummer.Substring(1, 2);
                var regNr = this.Registernummer.Substring(3);
                var standort = this.BuildStandortString();

                return regNr + "-" + jh + jahr + "/" + standort;
            }

            return string.Empty;
        }
        
        /// <summary>
        /// Zusammenstellung der Informationen für eine Auftrags- bzw. Mandantencheckliste
        /// </summary>
        /// <returns>fertige, formatierte Darstellung der Checklistendaten</returns>
        private string GetMandantenChlDaten()
        {
            // Both Auftragsbez and EnvironmentKey are required. Without them the text is always
            // empty.
            if (!string.IsNullOrEmpty(this.Auftragsbez) && !string.IsNullOrEmpty(this.EnvironmentKey))
            {
                // For "EOComfortPro" the order number and Aj are shown; otherwise the order type
                // number is shown. Two spaces separate the number from the description.
                if (this.EnvironmentKey == "EOComfortPro" && !string.IsNullOrEmpty(this.AuftragsNr))
                {
                    return this.AuftragsNr + "/" + this.Aj + "  " + this.Auftragsbez;
                }

                if (!string.IsNullOrEmpty(this.AuftragsArtNr))
                {
                    return this.AuftragsArtNr + "  " + this.Auftragsbez;
                }
            }

            return string.Empty;
        }
    }
}
