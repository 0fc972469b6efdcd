using System;

namespace Torderel.Raltevan.ApplicationComponents.Anse.GlobalShares
{
    /// <summary>
    /// Aus der Datenbank zu ladende StringIds bzw. allgemeine Texte.
    /// </summary>
    internal static class ResourceDataConstants
    {
        /// <summary>
        /// Every value in this class is a lookup key for a text loaded from the database, not the
        /// text shown to the user. Each key is the namespace prefix followed by a suffix, and the
        /// suffix nearly always equals the constant name. Because these are const fields, the
        /// compiler copies the string into every place that uses it. Changing a value therefore
        /// changes what is looked up wherever the constant is used. The stored entry has to carry
        /// the new key as well, or the lookup no longer finds its text.
        /// </summary>
        internal const String KeineAngabe = "Torderel.Raltevan.ApplicationComponents.Anse.KeineAngabe";
        /// <summary>
        /// This key and the next one form a pair of options. Callers that fill a choice list from
        /// them depend on both keys being present in the text table.
        /// </summary>
        internal const String MitAbschlussbuchung = "Torderel.Raltevan.ApplicationComponents.Anse.MitAbschlussbuchung";
        internal const String OhneAbschlussbuchung = "Torderel.Raltevan.ApplicationComponents.Anse.OhneAbschlussbuchung";
        internal const String Monatsgenau = "Torderel.Raltevan.ApplicationComponents.Anse.Monatsgenau";
        internal const String InUmbuchungsspalte = "Torderel.Raltevan.ApplicationComponents.Anse.InUmbuchungsspalte";
        /// <summary>
        /// The suffix mixes German and English words exactly as the stored key does. The constant
        /// name and the key must stay spelled alike, so neither is normalised here.
        /// </summary>
        internal const String MitGetrenntValues = "Torderel.Raltevan.ApplicationComponents.Anse.MitGetrenntValues";
        internal const String OhneGetrenntValues = "Torderel.Raltevan.ApplicationComponents.Anse.OhneGetrenntValues";

        /// <summary>
        /// Captions are kept apart from option texts so the same screen can look up its title
        /// separately from the entries it lists.
        /// </summary>
        internal const String ZwischenbilanzCaption = "Torderel.Raltevan.ApplicationComponents.Anse.ZwischenbilanzCaption";
        internal const String DatenaufbereitungCaption = "Torderel.Raltevan.ApplicationComponents.Anse.DatenaufbereitungCaption";

        /* Grafikauswahl */
        internal const String ChoosedAuswHeadline = "Torderel.Raltevan.ApplicationComponents.Anse.ChoosedAuswHeadline";
        /// <summary>
        /// The four numbered captions are distinct keys, one per entry. Adding a fifth entry means
        /// adding both a constant here and a stored text, because no key is built from a number at
        /// run time in this class.
        /// </summary>
        internal const String Grafikauswahlbeschriftung1 = "Torderel.Raltevan.ApplicationComponents.Anse.Grafikauswahlbeschriftung1";
        internal const String Grafikauswahlbeschriftung2 = "Torderel.Raltevan.ApplicationComponents.Anse.Grafikauswahlbeschriftung2";
        internal const String Grafikauswahlbeschriftung3 = "Torderel.Raltevan.ApplicationComponents.Anse.Grafikauswahlbeschriftung3";
        internal const String Grafikauswahlbeschriftung4 = "Torderel.Raltevan.ApplicationComponents.Anse.Grafikauswahlbeschriftung4";

        /* Extras - Einstellungen - GUI - Uebersichtsbilanz */ 

        internal const String ExtrasEinstCmbAufsteigend = "Torderel.Raltevan.ApplicationComponents.Anse.ExtrasEinstCmbAufsteigend";
        internal const String ExtrasEinstCmbAbsteigend = "Torderel.Raltevan.ApplicationComponents.Anse.ExtrasEinstCmbAbsteigend";
        /// <summary>
        /// Each group of combo box keys ends with its caption key. The options come first and the
        /// caption that labels them comes last, and this order is repeated through the settings
        /// block below.
        /// </summary>
        internal const String ExtrasEinstCmbAufAbCaption = "Torderel.Raltevan.ApplicationComponents.Anse.ExtrasEinstCmbAufAbCaption";

        /// <summary>
        /// The key says "Highest" and "Fix", while the caption key abbreviates them as "HighFix".
        /// Searches for one spelling will not find the other.
        /// </summary>
        internal const String ExtrasEinstCmbHighestVersion = "Torderel.Raltevan.ApplicationComponents.Anse.ExtrasEinstCmbHighestVersion";
        internal const String ExtrasEinstCmbFixVersion = "Torderel.Raltevan.ApplicationComponents.Anse.ExtrasEinstCmbFixVersion";
        internal const String ExtrasEinstCmbHighFixCaption = "Torderel.Raltevan.ApplicationComponents.Anse.ExtrasEinstCmbHighFixCaption";

        internal const String ExtrasEinstCmbHandelsbilanz = "Torderel.Raltevan.ApplicationComponents.Anse.ExtrasEinstCmbHandelsbilanz";
        internal const String ExtrasEinstCmbSteuerbilanz = "Torderel.Raltevan.ApplicationComponents.Anse.ExtrasEinstCmbSteuerbilanz";
        /// <summary>
        /// "HbSt" in this name stands for the two options above it, the commercial and the tax
        /// balance sheet, and is not a separate key of its own.
        /// </summary>
        internal const String ExtrasEinstCmbHbStCaption = "Torderel.Raltevan.ApplicationComponents.Anse.ExtrasEinstCmbHbStCaption";

        internal const String ExtrasEinstRadioMathe = "Torderel.Raltevan.ApplicationComponents.Anse.ExtrasEinstRadioMathe";
        internal const String ExtrasEinstRadioKaufmann = "Torderel.Raltevan.ApplicationComponents.Anse.ExtrasEinstRadioKaufmann";
        internal const String ExtrasEinstRadioMathKaufCaption = "Torderel.Raltevan.ApplicationComponents.Anse.ExtrasEinstRadioMathKaufCaption";

        /// <summary>
        /// Three radio options and their caption make up one setting. All four keys need a stored
        /// text for the group to render completely.
        /// </summary>
        internal const String ExtrasEinstRadioAktualYes = "Torderel.Raltevan.ApplicationComponents.Anse.ExtrasEinstRadioAktualYes";
        internal const String ExtrasEinstRadioAktualDlg = "Torderel.Raltevan.ApplicationComponents.Anse.ExtrasEinstRadioAktualDlg";
        internal const String ExtrasEinstRadioAktualNo = "Torderel.Raltevan.ApplicationComponents.Anse.ExtrasEinstRadioAktualNo";
        internal const String ExtrasEinstRadioAktualCaption = "Torderel.Raltevan.ApplicationComponents.Anse.ExtrasEinstRadioAktualCaption";

        /// <summary>
        /// These two captions label text boxes rather than option lists, so they have no matching
        /// option keys.
        /// </summary>
        internal const String ExtrasEinstTxtBoxYearsCaption = "Torderel.Raltevan.ApplicationComponents.Anse.ExtrasEinstTxtBoxYearsCaption";
        internal const String ExtrasEinstTxtBoxVersionNrCaption = "Torderel.Raltevan.ApplicationComponents.Anse.ExtrasEinstTxtBoxVersionNrCaption";

        /* Extras - Einstellungen - GUI - Uebersichtsbilanz - e/r-Akt-Abgl */ 
        internal const String ExtrasEinstAktualTree = "Torderel.Raltevan.ApplicationComponents.Anse.ExtrasEinstAktualTree";
        internal const String ExtrasEinstAktualHeadline = "Torderel.Raltevan.ApplicationComponents.Anse.ExtrasEinstAktualHeadline";

        /* Extras - Einstellungen - GUI - Uebersichtsbilanz - Reporting */ 
        internal const String ExtrasEinstReportTree = "Torderel.Raltevan.ApplicationComponents.Anse.ExtrasEinstReportTree";
        internal const String ExtrasEinstReportHeadline = "Torderel.Raltevan.ApplicationComponents.Anse.ExtrasEinstReportHeadline";

        /* Extras - Einstellungen - GUI - BWA */ 
        internal const String ExtrasEinstBwaTree = "Torderel.Raltevan.ApplicationComponents.Anse.ExtrasEinstBwaTree";
        internal const String ExtrasEinstBwaHeadline = "Torderel.Raltevan.ApplicationComponents.Anse.ExtrasEinstBwaHeadline";

        /* Extras - Einstellungen - GUI - Kaufmännische Auswertung*/ 
        internal const String ExtrasEinstKbErfolgTree = "Torderel.Raltevan.ApplicationComponents.Anse.ExtrasEinstKbErfolgTree";
        internal const String ExtrasEinstKbErfolgHeadline = "Torderel.Raltevan.ApplicationComponents.Anse.ExtrasEinstKbErfolgHeadline";
        /// <summary>
        /// This group holds two node pairs, Erfolg and Abc, under one heading. Each pair still
        /// follows the Tree/Headline pattern.
        /// </summary>
        internal const String ExtrasEinstKbAbcTree = "Torderel.Raltevan.ApplicationComponents.Anse.ExtrasEinstKbAbcTree";
        internal const String ExtrasEinstKbAbcHeadline = "Torderel.Raltevan.ApplicationComponents.Anse.ExtrasEinstKbAbcHeadline";

        /* Extras - Einstellungen - GUI - Meldungen */ 
        internal const String ExtrasEinstMeldungenTree = "Torderel.Raltevan.ApplicationComponents.Anse.ExtrasEinstMeldungenTree";
        internal const String ExtrasEinstMeldungenHeadline = "Torderel.Raltevan.ApplicationComponents.Anse.ExtrasEinstMeldungenHeadline";

        /* Extras - Einstellungen - GUI - Prozentuale Veranderungsbilanz */ 
        internal const String ExtrasEinstProzChangeTree = "Torderel.Raltevan.ApplicationComponents.Anse.ExtrasEinstProzChangeTree";
        internal const String ExtrasEinstProzChangeHeadline = "Torderel.Raltevan.ApplicationComponents.Anse.ExtrasEinstProzChangeHeadline";


        /* Extras - Einstellungen - Headline Zwischenkonten aus dem Report */ 
        internal const String ExtrasEinstKnotenHeadline = "Torderel.Raltevan.ApplicationComponents.Anse.ExtrasEinstKnotenHeadline";

        // für Eigenschaften der Filiale "Unternehmensanalyse / Bilanzanalyse"
        internal const String ProgNameUnternehmensanalyse = "Torderel.Raltevan.ApplicationComponents.Anse.ProgNameUnternehmensanalyse";
        internal const String ProgNameBilanzanalyse = "Torderel.Raltevan.ApplicationComponents.Anse.ProgNameBilanzanalyse";

        /* Extras - Einstellungen - GUI - Uebersichtsbilanz - BWA Options*/
        internal const String ExtrasEinstCmbBwaManualKg3 = "Torderel.Raltevan.ApplicationComponents.Anse.ExtrasEinstCmbBwaManualKg3";
        internal const String ExtrasEinstCmbBwaManualKg4 = "Torderel.Raltevan.ApplicationComponents.Anse.ExtrasEinstCmbBwaManualKg4";
        internal const String ExtrasEinstCmbBwaManualProz = "Torderel.Raltevan.ApplicationComponents.Anse.ExtrasEinstCmbBwaManualProz";
        internal const String ExtrasEinstCmbBwaManualMidias = "Torderel.Raltevan.ApplicationComponents.Anse.ExtrasEinstCmbBwaManualMidias";
        // strings to translate from UIBE
        internal const String IndivSettingVorlOpen = "Torderel.Raltevan.ApplicationComponents.Anse.IndivSettingVorlOpen";
        internal const String IndivSettingVorlSave = "Torderel.Raltevan.ApplicationComponents.Anse.IndivSettingVorlSave";
        internal const String IndivSettingVorlVerwalt = "Torderel.Raltevan.ApplicationComponents.Anse.IndivSettingVorlVerwalt";
        internal const String IndivSettingActMdtChoose ="Torderel.Raltevan.ApplicationComponents.Anse.IndivSettingActMdtChoose";
        internal const String IndivSettingSpalteOtherMdtChoose = "Torderel.Raltevan.ApplicationComponents.Anse.IndivSettingSpalteOtherMdtChoose";
        internal const String IndivSettingSpalteDel = "Torderel.Raltevan.ApplicationComponents.Anse.IndivSettingSpalteDel";
        internal const String IndivSettingSpalteContentDel = "Torderel.Raltevan.ApplicationComponents.Anse.IndivSettingSpalteContentDel";
        internal const String IndivSettingSpalteInsert = "Torderel.Raltevan.ApplicationComponents.Anse.IndivSettingSpalteInsert";
        /// <summary>
        /// The Vgl keys list comparison kinds. Each option needs its own stored text, and the order
        /// here does not determine display order.
        /// </summary>
        internal const String IndivSettingVglAbsolut = "Torderel.Raltevan.ApplicationComponents.Anse.IndivSettingVglAbsolut";
        internal const String IndivSettingVglChangeProz = "Torderel.Raltevan.ApplicationComponents.Anse.IndivSettingVglChangeProz";
        internal const String IndivSettingVglChangeAbs = "Torderel.Raltevan.ApplicationComponents.Anse.IndivSettingVglChangeAbs";
        internal const String IndivSettingVglIndex = "Torderel.Raltevan.ApplicationComponents.Anse.IndivSettingVglIndex";
        internal const String IndivSettingVglProzent = "Torderel.Raltevan.ApplicationComponents.Anse.IndivSettingVglProzent";
        internal const String IndivSettingVglTrend = "Torderel.Raltevan.ApplicationComponents.Anse.IndivSettingVglTrend";
        internal const String IndivSettingVglDurch = "Torderel.Raltevan.ApplicationComponents.Anse.IndivSettingVglDurch";
        internal const String IndivSettingVglFinFlussAbs = "Torderel.Raltevan.ApplicationComponents.Anse.IndivSettingVglFinFlussAbs";
        internal const String IndivSettingVglFinFlussAnt = "Torderel.Raltevan.ApplicationComponents.Anse.IndivSettingVglFinFlussAnt";
        internal const String IndivSettingImport = "Torderel.Raltevan.ApplicationComponents.Anse.IndivSettingImport";
        internal const String IndivSettingExport = "Torderel.Raltevan.ApplicationComponents.Anse.IndivSettingExport";
        internal const String IndivSettingRename = "Torderel.Raltevan.ApplicationComponents.Anse.IndivSettingRename";
        internal const String IndivSettingDelete = "Torderel.Raltevan.ApplicationComponents.Anse.IndivSettingDelete";


        // strings to translate from UIBE
        internal const String IndivPeriodSelectTrendDurch = "Torderel.Raltevan.ApplicationComponents.Anse.IndivPeriodSelectTrendDurch";

        // Wizards - PP - RatRep - Urep
        internal const String PeriodBilanzartHandelsbilanz = "Torderel.Raltevan.ApplicationComponents.Anse.PeriodBilanzartHandelsbilanz";
        internal const String PeriodBilanzartSteuerbilanz = "Torderel.Raltevan.ApplicationComponents.Anse.PeriodBilanzartSteuerbilanz";
        internal const String PeriodBilanzartEinheitsbilanz = "Torderel.Raltevan.ApplicationComponents.Anse.PeriodBilanzartEinheitsbilanz";

        internal const String PeriodBilanzartPlanung = "Torderel.Raltevan.ApplicationComponents.Anse.PeriodBilanzartPlanung";
        internal const String PeriodBilanzartHochrechnung = "Torderel.Raltevan.ApplicationComponents.Anse.PeriodBilanzartHochrechnung";
        internal const String PeriodBilanzartFortschreibung = "Torderel.Raltevan.ApplicationComponents.Anse.PeriodBilanzartFortschreibung";
        internal const String PeriodBilanzartBewertung = "Torderel.Raltevan.ApplicationComponents.Anse.PeriodBilanzartBewertung";
        internal const String PeriodBilanzartUist = "Torderel.Raltevan.ApplicationComponents.Anse.PeriodBilanzartUist";

        /// <summary>
        /// The Mix keys are separate texts, not built from the single kinds above. Changing one of
        /// the single texts does not change these.
        /// </summary>
        internal const String PeriodBilanzartMixEinheitsHandelsbilanz = "Torderel.Raltevan.ApplicationComponents.Anse.PeriodBilanzartMixEinheitsHandelsbilanz";
        internal const String PeriodBilanzartMixEinheitsSteuerbilanz = "Torderel.Raltevan.ApplicationComponents.Anse.PeriodBilanzartMixEinheitsSteuerbilanz";

        internal const String AnseSpalte = "Torderel.Raltevan.ApplicationComponents.Anse.AnseSpalte";
        internal const String BeraterMandant = "Torderel.Raltevan.ApplicationComponents.Anse.BeraterMandant";
        internal const String Vergleichsart = "Torderel.Raltevan.ApplicationComponents.Anse.Vergleichsart";
        internal const String IndivAnalysezeitraum = "Torderel.Raltevan.ApplicationComponents.Anse.IndivAnalysezeitraum";
        internal const String IndivVergleichszeitraum = "Torderel.Raltevan.ApplicationComponents.Anse.IndivVergleichszeitraum";
        internal const String Prozentbasis = "Torderel.Raltevan.ApplicationComponents.Anse.Prozentbasis";
        internal const String NeueSpalte = "Torderel.Raltevan.ApplicationComponents.Anse.NeueSpalte";
        internal const String Auswahl = "Torderel.Raltevan.ApplicationComponents.Anse.Auswahl";

        internal const String SpaltenDelInsertDelContent = "Torderel.Raltevan.ApplicationComponents.Anse.SpaltenDelInsertDelContent";

        /// <summary>
        /// These message keys cover each combination of missing inputs (date from, date to, both,
        /// percentage base) with its own text. No message is assembled from parts, so a new
        /// combination needs a new key and a stored text.
        /// </summary>
        internal const String IndivSettingNoMandant ="Torderel.Raltevan.ApplicationComponents.Anse.IndivSettingNoMandant";
        internal const String IndivSettingNoVglart ="Torderel.Raltevan.ApplicationComponents.Anse.IndivSettingNoVglart";
        internal const String IndivSettingNoDateFrom ="Torderel.Raltevan.ApplicationComponents.Anse.IndivSettingNoDateFrom";
        internal const String IndivSettingNoDateFromNoProz ="Torderel.Raltevan.ApplicationComponents.Anse.IndivSettingNoDateFromNoProz";
        internal const String IndivSettingNoDateTo ="Torderel.Raltevan.ApplicationComponents.Anse.IndivSettingNoDateTo";
        internal const String IndivSettingNoDateFromTo ="Torderel.Raltevan.ApplicationComponents.Anse.IndivSettingNoDateFromTo";
        internal const String IndivSettingNoDateToNoProz ="Torderel.Raltevan.ApplicationComponents.Anse.IndivSettingNoDateToNoProz";
        internal const String IndivSettingNoDateFromToNoProz ="Torderel.Raltevan.ApplicationComponents.Anse.IndivSettingNoDateFromToNoProz";
        internal const String IndivSettingNoDatesFrom ="Torderel.Raltevan.ApplicationComponents.Anse.IndivSettingNoDatesFrom";
        internal const String IndivSettingNoProz ="Torderel.Raltevan.ApplicationComponents.Anse.IndivSettingNoProz";
        /// <summary>
        /// The AnyMore variants are kept apart from the plain variants above. They are distinct
        /// texts even though the missing inputs are the same.
        /// </summary>
        internal const String IndivSettingNoDateFromAnyMore ="Torderel.Raltevan.ApplicationComponents.Anse.IndivSettingNoDateFromAnyMore";
        internal const String IndivSettingNoDateToAnyMore ="Torderel.Raltevan.ApplicationComponents.Anse.IndivSettingNoDateToAnyMore";
        internal const String IndivSettingNoDateFromToAnyMore ="Torderel.Raltevan.ApplicationComponents.Anse.IndivSettingNoDateFromToAnyMore";
        internal const String IndivSettingNoDatesFromAnyMore ="Torderel.Raltevan.ApplicationComponents.Anse.IndivSettingNoDatesFromAnyMore";
        /// <summary>
        /// The Anse keys from here on label single fields such as period, area, version, name,
        /// currency and month. They are reused across screens, so editing their stored text changes
        /// every screen that uses them.
        /// </summary>
        internal const String AnseZeitraum = "Torderel.Raltevan.ApplicationComponents.Anse.AnseZeitraum";
        internal const String AnseBereich = "Torderel.Raltevan.ApplicationComponents.Anse.AnseBereich";
        internal const String AnseVersion = "Torderel.Raltevan.ApplicationComponents.Anse.AnseVersion";
        internal const String AnseBezeichnung = "Torderel.Raltevan.ApplicationComponents.Anse.AnseBezeichnung";
        internal const String AnseWaehrung = "Torderel.Raltevan.ApplicationComponents.Anse.AnseWaehrung";
        internal const String AnseMonat = "Torderel.Raltevan.ApplicationComponents.Anse.AnseMonat";

        internal const String IndivSettingPeriodCheckBoxTxt = "Torderel.Raltevan.ApplicationComponents.Anse.IndivSettingPeriodCheckBoxTxt";

        internal const String IndivSettingRenameHeadline = "Torderel.Raltevan.ApplicationComponents.Anse.IndivSettingRenameHeadline";
        internal const String IndivSettingRenameStatic = "Torderel.Raltevan.ApplicationComponents.Anse.IndivSettingRenameStatic";

        /// <summary>
        /// The save dialog's filter text is looked up like any other label. Its stored value has to
        /// keep whatever format the file dialog expects, since only the key is fixed here.
        /// </summary>
        internal const String IndivSettingSaveDlgFilter = "Torderel.Raltevan.ApplicationComponents.Anse.IndivSettingSaveDlgFilter";
        internal const String IndivSettingSaveDlgTitle = "Torderel.Raltevan.ApplicationComponents.Anse.IndivSettingSaveDlgTitle";
        internal const String IndivSettingOpenDlgTitle = "Torderel.Raltevan.ApplicationComponents.Anse.IndivSettingOpenDlgTitle";

        internal const String IndivVorschauDlgStatic = "Torderel.Raltevan.ApplicationComponents.Anse.IndivVorschauDlgStatic";
        
        internal const String IndivSettingHtmlHeadText = "Torderel.Raltevan.ApplicationComponents.Anse.IndivSettingHtmlHeadText";
        internal const String IndivVorlagenGridCaptionText = "Torderel.Raltevan.ApplicationComponents.Anse.IndivVorlagenGridCaptionText";

        internal const String AllgemeinWertenachweis = "Torderel.Raltevan.ApplicationComponents.Anse.AllgemeinWertenachweis";
        internal const String AllgemeinJahr = "Torderel.Raltevan.ApplicationComponents.Anse.AllgemeinJahr";

        // Cockpit
        internal const String CockpitPropertyRelativ = "Torderel.Raltevan.ApplicationComponents.Anse.CockpitPropertyRelativ";
        internal const String CockpitPropertyAbsolut = "Torderel.Raltevan.ApplicationComponents.Anse.CockpitPropertyAbsolut";

        /// <summary>
        /// These combo entries for the cockpit print properties are one list. Alle is the entry
        /// covering the whole list, and the remaining keys name its parts.
        /// </summary>
        internal const String CockpitPrintPropCmbAlle = "Torderel.Raltevan.ApplicationComponents.Anse.CockpitPrintPropCmbAlle";
        internal const String CockpitPrintPropCmbInso = "Torderel.Raltevan.ApplicationComponents.Anse.CockpitPrintPropCmbInso";
        internal const String CockpitPrintPropCmbErfolg = "Torderel.Raltevan.ApplicationComponents.Anse.CockpitPrintPropCmbErfolg";
        internal const String CockpitPrintPropCmbVermoegen = "Torderel.Raltevan.ApplicationComponents.Anse.CockpitPrintPropCmbVermoegen";
        internal const String CockpitPrintPropCmbLiquid = "Torderel.Raltevan.ApplicationComponents.Anse.CockpitPrintPropCmbLiquid";
        internal const String CockpitPrintPropCmbDrd = "Torderel.Raltevan.ApplicationComponents.Anse.CockpitPrintPropCmbDrd";


        // Alle ProgressBars
        internal const String ProgressBarStatustextFallOpen = "Torderel.Raltevan.ApplicationComponents.Anse.ProgressBarStatustextFallOpen";
        internal const String ProgressBarStatustextOwnAnalysesExcel = "Torderel.Raltevan.ApplicationComponents.Anse.ProgressBarStatustextOwnAnalysesExcel";
        internal const String CockpitProgressBarStatustextFallOpen = "Torderel.Raltevan.ApplicationComponents.Anse.CockpitProgressBarStatustextFallOpen";
        internal const String ProgressBarStatustextIrwAllTimeStamps = "Torderel.Raltevan.ApplicationComponents.Anse.ProgressBarStatustextIrwAllTimeStamps";
        internal const String ProgressBarStatustextIrwDatenimport = "Torderel.Raltevan.ApplicationComponents.Anse.ProgressBarStatustextIrwDatenimport";
        internal const String ProgressBarStatustextDrdDatenholen = "Torderel.Raltevan.ApplicationComponents.Anse.ProgressBarStatustextDrdDatenholen";
        internal const String ProgressBarStatustextWordPdfDmsCockpit = "Torderel.Raltevan.ApplicationComponents.Anse.ProgressBarStatustextWordPdfDmsCockpit";
        internal const String ProgressBarStatustextWordPdfDmsDrsLight = "Torderel.Raltevan.ApplicationComponents.Anse.ProgressBarStatustextWordPdfDmsDrsLight";

        internal const String CockpitPlanCmbHeaderDateFrom = "Torderel.Raltevan.ApplicationComponents.Anse.CockpitPlanCmbHeaderDateFrom";
        internal const String CockpitPlanCmbHeaderDateTo = "Torderel.Raltevan.ApplicationComponents.Anse.CockpitPlanCmbHeaderDateTo";
        internal const String CockpitPlanCmbHeaderFallName = "Torderel.Raltevan.ApplicationComponents.Anse.CockpitPlanCmbHeaderFallName";
        internal const String CockpitPlanCmbHeaderFallNummer = "Torderel.Raltevan.ApplicationComponents.Anse.CockpitPlanCmbHeaderFallNummer";
        /// <summary>
        /// The three time-stamp states (equal, not equal, not checked) each have a key. A check can
        /// end in a state that is neither equal nor unequal, and that state needs its own text.
        /// </summary>
        internal const String TimeStampEqual = "Torderel.Raltevan.ApplicationComponents.Anse.TimeStampEqual";
        internal const String TimeStampNotEqual = "Torderel.Raltevan.ApplicationComponents.Anse.TimeStampNotEqual";
        internal const String TimeStampNotChecked = "Torderel.Raltevan.ApplicationComponents.Anse.TimeStampNotChecked";


        // Unternehmensstammdaten-Anzeige Cockpit
        internal const String WjBeginn = "Torderel.Raltevan.ApplicationComponents.Anse.WjBeginn";
        internal const String GebuchtBis = "Torderel.Raltevan.ApplicationComponents.Anse.GebuchtBis";
        internal const String Datenaktualitaet = "Torderel.Raltevan.ApplicationComponents.Anse.Datenaktualitaet";

        // Neuer Fall - Fehlermeldungen
        internal const String FallNeuErrFallText = "Torderel.Raltevan.ApplicationComponents.Anse.FallNeuErrFallText";
        internal const String FallNeuErrFallJahr = "Torderel.Raltevan.ApplicationComponents.Anse.FallNeuErrFallJahr";
        internal const String FallNeuErrWjBegin = "Torderel.Raltevan.ApplicationComponents.Anse.FallNeuErrWjBegin";

       
        // für Report  -> Exceltitel
        internal const String ReportAuswertung = "Torderel.Raltevan.ApplicationComponents.Anse.ReportAuswertung";
        internal const String ReportTitleTwoYears = "Torderel.Raltevan.ApplicationComponents.Anse.ReportTitleTwoYears";
        internal const String ReportTitleMoreYears = "Torderel.Raltevan.ApplicationComponents.Anse.ReportTitleMoreYears";
        internal const String ReportTitleIndividual = "Torderel.Raltevan.ApplicationComponents.Anse.ReportTitleIndividual";
        internal const String ReportTitleMonths = "Torderel.Raltevan.ApplicationComponents.Anse.ReportTitleMonths";
        internal const String ReportTitleQuarters = "Torderel.Raltevan.ApplicationComponents.Anse.ReportTitleQuarters";
        internal const String ReportTitleHalfYears = "Torderel.Raltevan.ApplicationComponents.Anse.ReportTitleHalfYears";
        internal const String ReportTitleShortOverview = "Torderel.Raltevan.ApplicationComponents.Anse.ReportTitleShortOverview";

        // für Anzeige Nummer im Cockpit/Analysen
        internal const String AllgNummer = "Torderel.Raltevan.ApplicationComponents.Anse.AllgNummer";

        // Objekttexte
        internal const String Objektbezeichnungenfestlegen = "Torderel.Raltevan.ApplicationComponents.Anse.Objektbezeichnungenfestlegen";
        /// <summary>
        /// The object texts come in two parallel sets: plain names and Input names for the same
        /// four categories. Adding a category means adding a key to both sets.
        /// </summary>
        internal const String UmsatzObjekte = "Torderel.Raltevan.ApplicationComponents.Anse.UmsatzObjekte";
        internal const String MaterialObjekte = "Torderel.Raltevan.ApplicationComponents.Anse.MaterialObjekte";
        internal const String PersonalObjekte = "Torderel.Raltevan.ApplicationComponents.Anse.PersonalObjekte";
        internal const String SonstigeObjekte = "Torderel.Raltevan.ApplicationComponents.Anse.SonstigeObjekte";

        internal const String InputUmsatzObjekte = "Torderel.Raltevan.ApplicationComponents.Anse.InputUmsatzObjekte";
        internal const String InputMaterialObjekte = "Torderel.Raltevan.ApplicationComponents.Anse.InputMaterialObjekte";
        internal const String InputPersonalObjekte = "Torderel.Raltevan.ApplicationComponents.Anse.InputPersonalObjekte";
        internal const String InputSonstigeObjekte = "Torderel.Raltevan.ApplicationComponents.Anse.InputSonstigeObjekte";

        internal const String ObjekteContextMenuDel = "Torderel.Raltevan.ApplicationComponents.Anse.ObjekteContextMenuDel";
        internal const String ObjekteContextMenuSort = "Torderel.Raltevan.ApplicationComponents.Anse.ObjekteContextMenuSort";

        // Bankengruppen und Bankneutral
        internal const String AnseCommerzbank = "Torderel.Raltevan.ApplicationComponents.Anse.AnseCommerzbank";
        internal const String AnseDeutscheBank = "Torderel.Raltevan.ApplicationComponents.Anse.AnseDeutscheBank";
        internal const String AnseGenossenschaftsbanken = "Torderel.Raltevan.ApplicationComponents.Anse.AnseGenossenschaftsbanken";
        internal const String AnseHypoVereinsbank = "Torderel.Raltevan.ApplicationComponents.Anse.HypoVereinsbank";
        internal const String AnseSparkassen = "Torderel.Raltevan.ApplicationComponents.Anse.AnseSparkassen";
        internal const String AnseBankneutral = "Torderel.Raltevan.ApplicationComponents.Anse.AnseBankneutral";
        /// <summary>
        /// The Ppoint radio keys sit under the bank heading but belong to the scoring wizard that
        /// follows.
        /// </summary>
        internal const String PpointRadioAuswahlNeu = "Torderel.Raltevan.ApplicationComponents.Anse.PpointRadioAuswahlNeu";
        internal const String PpointRadioAuswahlShow = "Torderel.Raltevan.ApplicationComponents.Anse.PpointRadioAuswahlShow";
        internal const String PpointRadioAuswahlShowAct = "Torderel.Raltevan.ApplicationComponents.Anse.PpointRadioAuswahlShowAct";

        // PUNKTBEWERTUNG
        internal const String PpointWizardCaption = "Torderel.Raltevan.ApplicationComponents.Anse.PpointWizardCaption";
        internal const String PpointNodeAuswahl = "Torderel.Raltevan.ApplicationComponents.Anse.PpointNodeAuswahl";
        internal const String PpointNodeExistingReport = "Torderel.Raltevan.ApplicationComponents.Anse.PpointNodeExistingReport";
        internal const String PpointInfoExistingReport = "Torderel.Raltevan.ApplicationComponents.Anse.PpointInfoExistingReport";
        internal const String PpointNodeYearChoose = "Torderel.Raltevan.ApplicationComponents.Anse.PpointNodeYearChoose";
        internal const String PpointInfoYearChoose = "Torderel.Raltevan.ApplicationComponents.Anse.PpointInfoYearChoose";
        internal const String PpointNodeMoreInput = "Torderel.Raltevan.ApplicationComponents.Anse.PpointNodeMoreInput";
        internal const String PpointInfoMoreInput = "Torderel.Raltevan.ApplicationComponents.Anse.PpointInfoMoreInput";
        internal const String PpointUnknownError = "Torderel.Raltevan.ApplicationComponents.Anse.PpointUnknownError";

        /// <summary>
        /// The Hgb-prefixed keys belong to the scoring wizard as well but are kept apart from the
        /// Ppoint keys. Both prefixes have to be searched when changing this wizard's texts.
        /// </summary>
        internal const String HgbPpointNodeFirstInput = "Torderel.Raltevan.ApplicationComponents.Anse.HgbPpointNodeFirstInput";
        internal const String HgbPpointInfoFirstInput = "Torderel.Raltevan.ApplicationComponents.Anse.HgbPpointInfoFirstInput";

        internal const String PpointSubRadioAuswahlHgb = "Torderel.Raltevan.ApplicationComponents.Anse.PpointSubRadioAuswahlHgb";
        internal const String PpointSubRadioAuswahlMidias = "Torderel.Raltevan.ApplicationComponents.Anse.PpointSubRadioAuswahlMidias";

        internal const String HgbPpointSubRadioAuswahlVorlage = "Torderel.Raltevan.ApplicationComponents.Anse.HgbPpointSubRadioAuswahlVorlage";
        internal const String HgbPpointSubRadioAuswahlKanzleiVorlage = "Torderel.Raltevan.ApplicationComponents.Anse.HgbPpointSubRadioAuswahlKanzleiVorlage";

        // RATINGREPORT
        internal const String RatRepWizardCaption = "Torderel.Raltevan.ApplicationComponents.Anse.RatRepWizardCaption";
        internal const String RatRepNodeAuswahl = "Torderel.Raltevan.ApplicationComponents.Anse.RatRepNodeAuswahl";
        internal const String RatRepNodeExistingReport = "Torderel.Raltevan.ApplicationComponents.Anse.RatRepNodeExistingReport";
        internal const String RatRepInfoExistingReport = "Torderel.Raltevan.ApplicationComponents.Anse.RatRepInfoExistingReport";
        internal const String RatRepNodeYearChoose = "Torderel.Raltevan.ApplicationComponents.Anse.RatRepNodeYearChoose";
        internal const String RatRepInfoYearChoose = "Torderel.Raltevan.ApplicationComponents.Anse.RatRepInfoYearChoose";
        internal const String RatRepNodeMoreInput = "Torderel.Raltevan.ApplicationComponents.Anse.RatRepNodeMoreInput";
        internal const String RatRepInfoMoreInput = "Torderel.Raltevan.ApplicationComponents.Anse.RatRepInfoMoreInput";
        internal const String RatRepNodeBrancheInfo = "Torderel.Raltevan.ApplicationComponents.Anse.RatRepNodeBrancheInfo";
        internal const String RatRepInfoBrancheInfo = "Torderel.Raltevan.ApplicationComponents.Anse.RatRepInfoBrancheInfo";
        internal const String RatRepNodeDataPreview = "Torderel.Raltevan.ApplicationComponents.Anse.RatRepNodeDataPreview";
        internal const String RatRepInfoDataPreview = "Torderel.Raltevan.ApplicationComponents.Anse.RatRepInfoDataPreview";
        internal const String RatRepNodeVertrag = "Torderel.Raltevan.ApplicationComponents.Anse.RatRepNodeVertrag";
        internal const String RatRepInfoVertrag = "Torderel.Raltevan.ApplicationComponents.Anse.RatRepInfoVertrag";
        internal const String RatRepNodeSelbstbild = "Torderel.Raltevan.ApplicationComponents.Anse.RatRepNodeSelbstbild";
        internal const String RatRepInfoSelbstbild = "Torderel.Raltevan.ApplicationComponents.Anse.RatRepInfoSelbstbild";
        internal const String RatRepNodeLayout = "Torderel.Raltevan.ApplicationComponents.Anse.RatRepNodeLayout";
        internal const String RatRepInfoLayout = "Torderel.Raltevan.ApplicationComponents.Anse.RatRepInfoLayout";
        internal const String RatRepNodeProtocolChoose = "Torderel.Raltevan.ApplicationComponents.Anse.RatRepNodeProtocolChoose";
        internal const String RatRepInfoProtocolChoose = "Torderel.Raltevan.ApplicationComponents.Anse.RatRepInfoProtocolChoose";

        internal const String RatRepRadioAuswahlNeu = "Torderel.Raltevan.ApplicationComponents.Anse.RatRepRadioAuswahlNeu";
        internal const String RatRepRadioAuswahlShow = "Torderel.Raltevan.ApplicationComponents.Anse.RatRepRadioAuswahlShow";

        /// <summary>
        /// The status combo entries are numbered 1 and 2 rather than named. Their meaning lives
        /// only in the stored texts.
        /// </summary>
        internal const String RatRepBankCmbCaption = "Torderel.Raltevan.ApplicationComponents.Anse.RatRepBankCmbCaption";
        internal const String RatRepStatusCmbEntry1 = "Torderel.Raltevan.ApplicationComponents.Anse.RatRepStatusCmbEntry1";
        internal const String RatRepStatusCmbEntry2 = "Torderel.Raltevan.ApplicationComponents.Anse.RatRepStatusCmbEntry2";
        internal const String RatRepExistanzTxtCaption = "Torderel.Raltevan.ApplicationComponents.Anse.RatRepExistanzTxtCaption";
        internal const String RatRepHandelsregTxtCaption = "Torderel.Raltevan.ApplicationComponents.Anse.RatRepHandelsregTxtCaption";
        internal const String RatRepYearSortCmbCaption = "Torderel.Raltevan.ApplicationComponents.Anse.RatRepYearSortCmbCaption";
        /// <summary>
        /// The OfficeDokNamePart keys feed part of a document name. Whatever text is stored should
        /// make sense inside a file name.
        /// </summary>
        internal const String RatRepOfficeDokNamePart = "Torderel.Raltevan.ApplicationComponents.Anse.RatRepOfficeDokNamePart";
        internal const String RatRepPlzCaptionText = "Torderel.Raltevan.ApplicationComponents.Anse.RatRepPlzCaptionText";

        // UNTERNEHMENSREPORTING
            internal const String UrepRadioAuswahlNeu = "Torderel.Raltevan.ApplicationComponents.Anse.UrepRadioAuswahlNeu";
            internal const String UrepRadioAuswahlShow = "Torderel.Raltevan.ApplicationComponents.Anse.UrepRadioAuswahlShow";

            /// <summary>
            /// These two Allg keys name data sources. They sit inside the company reporting group,
            /// but their prefix marks them as general.
            /// </summary>
            internal const String AllgDatasFromIrw ="Torderel.Raltevan.ApplicationComponents.Anse.AllgDatasFromIrw";
            internal const String AllgFremddatenimport = "Torderel.Raltevan.ApplicationComponents.Anse.AllgFremddatenimport";

        internal const String UrepRadioAuswahlHgb = "Torderel.Raltevan.ApplicationComponents.Anse.UrepRadioAuswahlHgb";
        
        internal const String UrepRadioAuswahlJahr = "Torderel.Raltevan.ApplicationComponents.Anse.UrepRadioAuswahlJahr";
        internal const String UrepRadioAuswahlMitWertung = "Torderel.Raltevan.ApplicationComponents.Anse.UrepRadioAuswahlMitWertung";
        internal const String UrepRadioAuswahlOhneWertung = "Torderel.Raltevan.ApplicationComponents.Anse.UrepRadioAuswahlOhneWertung";
        internal const String UrepRenditeTextBoxCapt = "Torderel.Raltevan.ApplicationComponents.Anse.UrepRenditeTextBoxCapt";
        internal const String UrepRadioAuswahlSortUp = "Torderel.Raltevan.ApplicationComponents.Anse.UrepRadioAuswahlSortUp";
        internal const String UrepRadioAuswahlSortDown = "Torderel.Raltevan.ApplicationComponents.Anse.UrepRadioAuswahlSortDown";

        internal const String UrepOfficeDokNamePart = "Torderel.Raltevan.ApplicationComponents.Anse.UrepOfficeDokNamePart";
        internal const String UrepWizardCaption = "Torderel.Raltevan.ApplicationComponents.Anse.UrepWizardCaption";
        internal const String UrepNodeAuswahl = "Torderel.Raltevan.ApplicationComponents.Anse.UrepNodeAuswahl";
        internal const String UrepNodeExistingReport = "Torderel.Raltevan.ApplicationComponents.Anse.UrepNodeExistingReport";
        internal const String UrepInfoExistingReport = "Torderel.Raltevan.ApplicationComponents.Anse.UrepInfoExistingReport";
        internal const String UrepNodeYearChoose = "Torderel.Raltevan.ApplicationComponents.Anse.UrepNodeYearChoose";
        internal const String UrepInfoYearChoose = "Torderel.Raltevan.ApplicationComponents.Anse.UrepInfoYearChoose";
        internal const String UrepNodeSchemeChoose = "Torderel.Raltevan.ApplicationComponents.Anse.UrepNodeSchemeChoose";
        internal const String UrepInfoSchemeChoose = "Torderel.Raltevan.ApplicationComponents.Anse.UrepInfoSchemeChoose";
        internal const String UrepNodeOptionChoose = "Torderel.Raltevan.ApplicationComponents.Anse.UrepNodeOptionChoose";
        internal const String UrepInfoOptionChoose = "Torderel.Raltevan.ApplicationComponents.Anse.UrepInfoOptionChoose";
        internal const String UrepNodeLayoutChoose = "Torderel.Raltevan.ApplicationComponents.Anse.UrepNodeLayoutChoose";
        internal const String UrepInfoLayoutChoose = "Torderel.Raltevan.ApplicationComponents.Anse.UrepInfoLayoutChoose";
        internal const String UrepNodeVorlageChoose = "Torderel.Raltevan.ApplicationComponents.Anse.UrepNodeVorlageChoose";
        internal const String UrepInfoVorlageChoose = "Torderel.Raltevan.ApplicationComponents.Anse.UrepInfoVorlageChoose";
            internal const String UrepNodeProtocolChoose = "Torderel.Raltevan.ApplicationComponents.Anse.UrepNodeProtocolChoose";
            internal const String UrepInfoProtocolChoose = "Torderel.Raltevan.ApplicationComponents.Anse.UrepInfoProtocolChoose";

        // Nachrichten
        internal const String AllgemeinJa = "Torderel.Raltevan.ApplicationComponents.Anse.AllgemeinJa";
        internal const String AllgemeinNein = "Torderel.Raltevan.ApplicationComponents.Anse.AllgemeinNein";
        internal const String AllgemeinUnbekannt = "Torderel.Raltevan.ApplicationComponents.Anse.AllgemeinUnbekannt";

        // TabPageDocuments
        internal const String AnseDokBezeichnung = "Torderel.Raltevan.ApplicationComponents.Anse.AnseDokBezeichnung";
        internal const String AnseDokDate = "Torderel.Raltevan.ApplicationComponents.Anse.AnseDokDate";
        internal const String AnseDokUhrzeit = "Torderel.Raltevan.ApplicationComponents.Anse.AnseDokUhrzeit";

        // PB und GU Vorlagenberichte ("vorentitestete" Berichte)
        // Grid-Header
        internal const String AnseVorlBezeichnung = "Torderel.Raltevan.ApplicationComponents.Anse.AnseVorlBezeichnung";
        internal const String AnseVorlTyp = "Torderel.Raltevan.ApplicationComponents.Anse.AnseVorlTyp";
        internal const String AnseVorlCreateBy = "Torderel.Raltevan.ApplicationComponents.Anse.AnseVorlCreateBy";
        internal const String AnseVorlDate = "Torderel.Raltevan.ApplicationComponents.Anse.AnseVorlDate";

        // ZGV
                internal const String ZgvWizardCaption = "Torderel.Raltevan.ApplicationComponents.Anse.ZgvWizardCaption";
                internal const String ZgvNodeAllgemein = "Torderel.Raltevan.ApplicationComponents.Anse.ZgvNodeAllgemein";
                internal const String ZgvNodeUnternehmensdaten = "Torderel.Raltevan.ApplicationComponents.Anse.ZgvNodeUnternehmensdaten";
                internal const String ZgvNodeYearChoose = "Torderel.Raltevan.ApplicationComponents.Anse.ZgvNodeYearChoose";
                internal const String ZgvNodeErsteller = "Torderel.Raltevan.ApplicationComponents.Anse.ZgvNodeErsteller";
                internal const String ZgvNodeDatenansicht = "Torderel.Raltevan.ApplicationComponents.Anse.ZgvNodeDatenansicht";

            internal const String ZgvInfoUnternehmensdaten = "Torderel.Raltevan.ApplicationComponents.Anse.ZgvInfoUnternehmensdaten";
            internal const String ZgvInfoYearChoose = "Torderel.Raltevan.ApplicationComponents.Anse.ZgvInfoYearChoose";
            internal const String ZgvInfoErsteller = "Torderel.Raltevan.ApplicationComponents.Anse.ZgvInfoErsteller";
            internal const String ZgvInfoDatenansicht = "Torderel.Raltevan.ApplicationComponents.Anse.ZgvInfoDatenansicht";

                internal const String ZgvVerbandname = "Torderel.Raltevan.ApplicationComponents.Anse.ZgvVerbandname";
                internal const String ZgvMitgliednummer = "Torderel.Raltevan.ApplicationComponents.Anse.ZgvMitgliednummer";
                internal const String ZgvFirmenname = "Torderel.Raltevan.ApplicationComponents.Anse.ZgvFirmenname";
                internal const String ZgvStrasse = "Torderel.Raltevan.ApplicationComponents.Anse.ZgvStrasse";
                internal const String ZgvPlz = "Torderel.Raltevan.ApplicationComponents.Anse.ZgvPlz";
                internal const String ZgvOrt = "Torderel.Raltevan.ApplicationComponents.Anse.ZgvOrt";
                internal const String ZgvKanzlei = "Torderel.Raltevan.ApplicationComponents.Anse.ZgvKanzlei";
                internal const String ZgvKanzleiToolTip = "Torderel.Raltevan.ApplicationComponents.Anse.ZgvKanzleiToolTip";
                internal const String ZgvBerater = "Torderel.Raltevan.ApplicationComponents.Anse.ZgvBerater";

                /// <summary>
                /// These keys name association choices for the ZGV wizard. Each choice is a
                /// separate lookup.
                /// </summary>
                internal const String ZgvIntersport = "Torderel.Raltevan.ApplicationComponents.Anse.ZgvIntersport";
                internal const String ZgvZeg = "Torderel.Raltevan.ApplicationComponents.Anse.ZgvZeg";
                internal const String ZgvEuronics = "Torderel.Raltevan.ApplicationComponents.Anse.ZgvEuronics";
                internal const String ZgvSoennecken = "Torderel.Raltevan.ApplicationComponents.Anse.ZgvSoennecken";
                internal const String ZgvEdeka = "Torderel.Raltevan.ApplicationComponents.Anse.ZgvEdeka";

                internal const String ZgvKanzleiAdrNein = "Torderel.Raltevan.ApplicationComponents.Anse.ZgvKanzleiAdrNein";
                internal const String ZgvKanzleiAdrJa = "Torderel.Raltevan.ApplicationComponents.Anse.ZgvKanzleiAdrJa";

                internal const String ZgvErrorRechtsformCaption = "Torderel.Raltevan.ApplicationComponents.Anse.ZgvErrorRechtsformCaption";

		// Wizard-Controls Cockpit Berichte Assistent umfassend
		internal const String BerichteWizardCaption = "Torderel.Raltevan.ApplicationComponents.Anse.BerichteWizardCaption";
		internal const String BerichteNodeAllgemein = "Torderel.Raltevan.ApplicationComponents.Anse.BerichteNodeAllgemein";
		internal const String BerichteNodeAuswahl = "Torderel.Raltevan.ApplicationComponents.Anse.BerichteNodeAuswahl";
		internal const String BerichteInfoAuswahl = "Torderel.Raltevan.ApplicationComponents.Anse.BerichteInfoAuswahl";
		internal const String BerichteNodeVorlagenbericht = "Torderel.Raltevan.ApplicationComponents.Anse.BerichteNodeVorlagenbericht";
		internal const String BerichteInfoVorlagenbericht = "Torderel.Raltevan.ApplicationComponents.Anse.BerichteInfoVorlagenbericht";
		internal const String BerichteNodeExistingReport = "Torderel.Raltevan.ApplicationComponents.Anse.BerichteNodeExistingReport";
		internal const String BerichteInfoExistingReport = "Torderel.Raltevan.ApplicationComponents.Anse.BerichteInfoExistingReport";
		internal const String BerichteNodeYearChoose = "Torderel.Raltevan.ApplicationComponents.Anse.BerichteNodeYearChoose";
		internal const String BerichteInfoYearChoose = "Torderel.Raltevan.ApplicationComponents.Anse.BerichteInfoYearChoose";
		internal const String BerichteNodeVorlageChoose = "Torderel.Raltevan.ApplicationComponents.Anse.BerichteNodeVorlageChoose";
		internal const String BerichteInfoVorlageChoose = "Torderel.Raltevan.ApplicationComponents.Anse.BerichteInfoVorlageChoose";
        internal const String BerichteNodeProtocolChoose = "Torderel.Raltevan.ApplicationComponents.Anse.BerichteNodeProtocolChoose";
        internal const String BerichteInfoProtocolChoose = "Torderel.Raltevan.ApplicationComponents.Anse.BerichteInfoProtocolChoose";
		
		/// <summary>
		/// NeuNeu, NeuTorderelVorl, NeuKanzleiVorl and NeuMdtVorl are sub-options of "new". The
		/// matching Protocol keys further down repeat the same four suffixes, so adding an option
		/// means adding a key to both lists.
		/// </summary>
		internal const String BerichteRadioAuswahlNeu = "Torderel.Raltevan.ApplicationComponents.Anse.BerichteRadioAuswahlNeu";
		internal const String BerichteRadioAuswahlShow = "Torderel.Raltevan.ApplicationComponents.Anse.BerichteRadioAuswahlShow";
		internal const String BerichteRadioAuswahlNeuNeu = "Torderel.Raltevan.ApplicationComponents.Anse.BerichteRadioAuswahlNeuNeu";
		internal const String BerichteRadioAuswahlNeuTorderelVorl = "Torderel.Raltevan.ApplicationComponents.Anse.BerichteRadioAuswahlNeuTorderelVorl";
		internal const String BerichteRadioAuswahlNeuKanzleiVorl = "Torderel.Raltevan.ApplicationComponents.Anse.BerichteRadioAuswahlNeuKanzleiVorl";
		internal const String BerichteRadioAuswahlNeuMdtVorl = "Torderel.Raltevan.ApplicationComponents.Anse.BerichteRadioAuswahlNeuMdtVorl";	
		internal const String BerichteCheckBoxWithChart = "Torderel.Raltevan.ApplicationComponents.Anse.BerichteCheckBoxWithChart";
        internal const String BerichteCheckBoxActCalc = "Torderel.Raltevan.ApplicationComponents.Anse.BerichteCheckBoxActCalc";
		
		/// <summary>
		/// The header and footer options range from none through standard, user and office. One key
		/// per radio button.
		/// </summary>
		internal const String BerichteRadioKopffussKeine = "Torderel.Raltevan.ApplicationComponents.Anse.BerichteRadioKopffussKeine";
		internal const String BerichteRadioKopffussStd = "Torderel.Raltevan.ApplicationComponents.Anse.BerichteRadioKopffussStd";
		internal const String BerichteRadioKopffussAnw = "Torderel.Raltevan.ApplicationComponents.Anse.BerichteRadioKopffussAnw";
		internal const String BerichteRadioKopffussKanzlei = "Torderel.Raltevan.ApplicationComponents.Anse.BerichteRadioKopffussKanzlei";
		
		internal const String BerichteProtocolNeuNeu = "Torderel.Raltevan.ApplicationComponents.Anse.BerichteProtocolNeuNeu";
		internal const String BerichteProtocolNeuTorderelVorl = "Torderel.Raltevan.ApplicationComponents.Anse.BerichteProtocolNeuTorderelVorl";
		internal const String BerichteProtocolNeuKanzleiVorl = "Torderel.Raltevan.ApplicationComponents.Anse.BerichteProtocolNeuKanzleiVorl";
		internal const String BerichteProtocolNeuMdtVorl = "Torderel.Raltevan.ApplicationComponents.Anse.BerichteProtocolNeuMdtVorl";
		internal const String BerichteProtocolVorhanden = "Torderel.Raltevan.ApplicationComponents.Anse.BerichteProtocolVorhanden";
		internal const String BerichteProtocolVorlageNo = "Torderel.Raltevan.ApplicationComponents.Anse.BerichteProtocolVorlageNo";

        // fuer Produktbuttons im Wizz von GU/PB
        internal const String WizardUserBtnProdukt = "Torderel.Raltevan.ApplicationComponents.Anse.WizardUserBtnProdukt";

		// Wizard-Controls Assi DrS-Light Bewertung
		internal const String DrsLightWizardCaption = "Torderel.Raltevan.ApplicationComponents.Anse.DrsLightWizardCaption";
		internal const String DrsLightNodeAllgemein = "Torderel.Raltevan.ApplicationComponents.Anse.DrsLightNodeAllgemein";
		internal const String DrsLightNodeEinstieg = "Torderel.Raltevan.ApplicationComponents.Anse.DrsLightNodeEinstieg";
		internal const String DrsLightInfoEinstieg = "Torderel.Raltevan.ApplicationComponents.Anse.DrsLightInfoEinstieg";
		internal const String DrsLightNodeSichtweise = "Torderel.Raltevan.ApplicationComponents.Anse.DrsLightNodeSichtweise";
		internal const String DrsLightInfoSichtweise = "Torderel.Raltevan.ApplicationComponents.Anse.DrsLightInfoSichtweise";
			internal const String DrsLightRadioAuswahlErstellen = "Torderel.Raltevan.ApplicationComponents.Anse.DrsLightRadioAuswahlErstellen";
			internal const String DrsLightRadioAuswahlBearbeiten = "Torderel.Raltevan.ApplicationComponents.Anse.DrsLightRadioAuswahlBearbeiten";
			internal const String DrsLightRadioAuswahlSteuerberater = "Torderel.Raltevan.ApplicationComponents.Anse.DrsLightRadioAuswahlSteuerberater";
			internal const String DrsLightRadioAuswahlMandant = "Torderel.Raltevan.ApplicationComponents.Anse.DrsLightRadioAuswahlMandant";
            internal const String DrsLightRadioAuswahFremd = "Torderel.Raltevan.ApplicationComponents.Anse.DrsLightRadioAuswahFremd";

			internal const String DrsLightOffenText = "Torderel.Raltevan.ApplicationComponents.Anse.DrsLightOffenText";
			internal const String DrsLightErledigtText = "Torderel.Raltevan.ApplicationComponents.Anse.DrsLightErledigtText";
			internal const String DrsLightUrteilshilfenBrowsText = "Torderel.Raltevan.ApplicationComponents.Anse.DrsLightUrteilshilfenBrowsText";
			internal const String DrsLightUrteilshilfenOpenText = "Torderel.Raltevan.ApplicationComponents.Anse.DrsLightUrteilshilfenOpenText";

            internal const String DrsLightAllgOeffnen = "Torderel.Raltevan.ApplicationComponents.Anse.DrsLightAllgOeffnen";
            internal const String DrsLightAllgHinzufuegen = "Torderel.Raltevan.ApplicationComponents.Anse.DrsLightAllgHinzufuegen";
            internal const String DrsLightAllgLoeschen = "Torderel.Raltevan.ApplicationComponents.Anse.DrsLightAllgLoeschen";

            internal const String DrsLightEigen = "Torderel.Raltevan.ApplicationComponents.Anse.DrsLightEigen";
            internal const String DrsLightBerater = "Torderel.Raltevan.ApplicationComponents.Anse.DrsLightBerater";
            internal const String DrsLightFremd = "Torderel.Raltevan.ApplicationComponents.Anse.DrsLightFremd";

            internal const String DrsLightNotAnsweredText = "Torderel.Raltevan.ApplicationComponents.Anse.DrsLightNotAnsweredText";
            internal const String DrsLightGesamtNotenText = "Torderel.Raltevan.ApplicationComponents.Anse.DrsLightGesamtNotenText";
            internal const String DrsLightBewertungText = "Torderel.Raltevan.ApplicationComponents.Anse.DrsLightBewertungText";
            internal const String DrsLightUnternehmenText = "Torderel.Raltevan.ApplicationComponents.Anse.DrsLightUnternehmenText";
            /// <summary>
            /// This key contains a non-ASCII letter in both the constant name and the value. The
            /// stored key must hold that same character for the lookup to match.
            /// </summary>
            internal const String DrsLightErläuterungText = "Torderel.Raltevan.ApplicationComponents.Anse.DrsLightErläuterungText";
            internal const String DrsLightBeurteilungenText = "Torderel.Raltevan.ApplicationComponents.Anse.DrsLightBeurteilungenText";
            /// <summary>
            /// FragenNummer and Fragennumber are two distinct keys that differ in more than case.
            /// Both need their own stored texts.
            /// </summary>
            internal const String DrsLightFragenNummerText = "Torderel.Raltevan.ApplicationComponents.Anse.DrsLightFragenNummerText";
            internal const String DrsLightFragennumberText = "Torderel.Raltevan.ApplicationComponents.Anse.DrsLightFragennumberText";
            internal const String DrsLightDimensionText = "Torderel.Raltevan.ApplicationComponents.Anse.DrsLightDimensionText";
            internal const String DrsLightArtRisikoText = "Torderel.Raltevan.ApplicationComponents.Anse.DrsLightArtRisikoText";
            internal const String DrsLightIndikatorText = "Torderel.Raltevan.ApplicationComponents.Anse.DrsLightIndikatorText";
            internal const String DrsLightFrageText = "Torderel.Raltevan.ApplicationComponents.Anse.DrsLightFrageText";
            internal const String DrsLightHypotheseText = "Torderel.Raltevan.ApplicationComponents.Anse.DrsLightHypotheseText";
            internal const String DrsLightAbstufungenText = "Torderel.Raltevan.ApplicationComponents.Anse.DrsLightAbstufungenText";
            internal const String DrsLightBezugText = "Torderel.Raltevan.ApplicationComponents.Anse.DrsLightBezugText";
            internal const String DrsLightAntwortText = "Torderel.Raltevan.ApplicationComponents.Anse.DrsLightAntwortText";
            internal const String DrsLightNoteNotenText = "Torderel.Raltevan.ApplicationComponents.Anse.DrsLightNoteNotenText";
            internal const String DrsLightBegruendungText = "Torderel.Raltevan.ApplicationComponents.Anse.DrsLightBegruendungText";
            internal const String DrsLightMassnahmenText = "Torderel.Raltevan.ApplicationComponents.Anse.DrsLightMassnahmenText";
            internal const String DrsLightNoteText = "Torderel.Raltevan.ApplicationComponents.Anse.DrsLightNoteText";
            internal const String DrsLightDateienForFragenId = "Torderel.Raltevan.ApplicationComponents.Anse.DrsLightDateienForFragenId";
            internal const String DrsLightFragenkatalogText = "Torderel.Raltevan.ApplicationComponents.Anse.DrsLightFragenkatalogText";

            // Stark-Schwach
            internal const String DrsLightStarkSchwachText = "Torderel.Raltevan.ApplicationComponents.Anse.DrsLightStarkSchwachText";
            /// <summary>
            /// The seven numbered Word texts are separate keys, one per fixed position in the
            /// document. No key is formed from the number at run time in this class.
            /// </summary>
            internal const String DrsLightStarkSchwachWordText1 = "Torderel.Raltevan.ApplicationComponents.Anse.DrsLightStarkSchwachWordText1";
            internal const String DrsLightStarkSchwachWordText2 = "Torderel.Raltevan.ApplicationComponents.Anse.DrsLightStarkSchwachWordText2";
            internal const String DrsLightStarkSchwachWordText3 = "Torderel.Raltevan.ApplicationComponents.Anse.DrsLightStarkSchwachWordText3";
            internal const String DrsLightStarkSchwachWordText4 = "Torderel.Raltevan.ApplicationComponents.Anse.DrsLightStarkSchwachWordText4";
            internal const String DrsLightStarkSchwachWordText5 = "Torderel.Raltevan.ApplicationComponents.Anse.DrsLightStarkSchwachWordText5";
            internal const String DrsLightStarkSchwachWordText6 = "Torderel.Raltevan.ApplicationComponents.Anse.DrsLightStarkSchwachWordText6";
            internal const String DrsLightStarkSchwachWordText7 = "Torderel.Raltevan.ApplicationComponents.Anse.DrsLightStarkSchwachWordText7";

		// Wizard-Controls - Simulation - nur für BIL
		internal const String SimToolRadioAuswahlNeu = "Torderel.Raltevan.ApplicationComponents.Anse.SimToolRadioAuswahlNeu";
		internal const String SimToolRadioAuswahlShow = "Torderel.Raltevan.ApplicationComponents.Anse.SimToolRadioAuswahlShow";
		internal const String SimToolRadioAuswahlShowAct = "Torderel.Raltevan.ApplicationComponents.Anse.SimToolRadioAuswahlShowAct";
		internal const String SimToolWizardCaption = "Torderel.Raltevan.ApplicationComponents.Anse.SimToolWizardCaption";
		internal const String SimToolNodeAuswahl = "Torderel.Raltevan.ApplicationComponents.Anse.SimToolNodeAuswahl";
		internal const String SimToolNodeExistingReport = "Torderel.Raltevan.ApplicationComponents.Anse.SimToolNodeExistingReport";
		internal const String SimToolInfoExistingReport = "Torderel.Raltevan.ApplicationComponents.Anse.SimToolInfoExistingReport";
		internal const String SimToolNodeYearChoose = "Torderel.Raltevan.ApplicationComponents.Anse.SimToolNodeYearChoose";
		internal const String SimToolInfoYearChoose = "Torderel.Raltevan.ApplicationComponents.Anse.SimToolInfoYearChoose";
		internal const String SimToolDateiname = "Torderel.Raltevan.ApplicationComponents.Anse.SimToolDateiname";


        // Wizard-Controls - Xbrl
        internal const String XbrlWizardCaption = "Torderel.Raltevan.ApplicationComponents.Anse.XbrlWizardCaption";
        /// <summary>
        /// The suffix of this value is spelled differently from the constant name. The stored key
        /// must match the value as written.
        /// </summary>
        internal const String XbrlNodeAllgemein = "Torderel.Raltevan.ApplicationComponents.Anse.XbrltNodeAllgemein";
        internal const String XbrlNodeZeitraeume = "Torderel.Raltevan.ApplicationComponents.Anse.XbrlNodeZeitraeume";
        internal const String XbrlInfoZeitraeume = "Torderel.Raltevan.ApplicationComponents.Anse.XbrlInfoZeitraeume";
        internal const String XbrlNodeDatenkontrolle = "Torderel.Raltevan.ApplicationComponents.Anse.XbrlNodeDatenkontrolle";
        internal const String XbrlInfoDatenkontrolle = "Torderel.Raltevan.ApplicationComponents.Anse.XbrlInfoDatenkontrolle";
        internal const String XbrlNodeZiel = "Torderel.Raltevan.ApplicationComponents.Anse.XbrlNodeZiel";
        internal const String XbrlInfoZiel = "Torderel.Raltevan.ApplicationComponents.Anse.XbrlInfoZiel";
        internal const String XbrlRadioAuswahlMandantenpfad = "Torderel.Raltevan.ApplicationComponents.Anse.XbrlRadioAuswahlMandantenpfad";
        internal const String XbrlRadioAuswahAusgabeziel = "Torderel.Raltevan.ApplicationComponents.Anse.XbrlRadioAuswahAusgabeziel";
        internal const String XbrlCmbAnalysesachverhalte = "Torderel.Raltevan.ApplicationComponents.Anse.XbrlCmbAnalysesachverhalte";
        internal const String XbrlCmbAnalyseposten = "Torderel.Raltevan.ApplicationComponents.Anse.XbrlCmbAnalyseposten";

        // Controls Besondere Informationen
        internal const String WizardUserBtninformation = "Torderel.Raltevan.ApplicationComponents.Anse.WizardUserBtninformation";

        // Erf-Balkengrafik Titeldetails im Cockpit
        internal const String ErfZeitvglPropertyActTab = "Torderel.Raltevan.ApplicationComponents.Anse.ErfZeitvglPropertyActTab";
        internal const String ErfZeitvglPropertyAllTabs = "Torderel.Raltevan.ApplicationComponents.Anse.ErfZeitvglPropertyAllTabs";

        // Filemanager - Download-Dialog
        internal const String BrowsingHeadersDatumvon = "Torderel.Raltevan.ApplicationComponents.Anse.BrowsingHeadersDatumvon";
        internal const String BrowsingHeadersDatumbis = "Torderel.Raltevan.ApplicationComponents.Anse.BrowsingHeadersDatumbis";
        internal const String BrowsingHeadersStatus = "Torderel.Raltevan.ApplicationComponents.Anse.BrowsingHeadersStatus";
        internal const String BrowsingHeadersNummer = "Torderel.Raltevan.ApplicationComponents.Anse.BrowsingHeadersNummer";
        internal const String BrowsingHeadersBezeichnung = "Torderel.Raltevan.ApplicationComponents.Anse.BrowsingHeadersBezeichnung";

        // Filemanager - Delete-Dialog
        internal const String DocsDeleteBrowsingDateTime = "Torderel.Raltevan.ApplicationComponents.Anse.DocsDeleteBrowsingDateTime";
        internal const String DocsDeleteBrowsingFallname = "Torderel.Raltevan.ApplicationComponents.Anse.DocsDeleteBrowsingFallname";
        internal const String DocsDeleteBrowsingDeleteContext = "Torderel.Raltevan.ApplicationComponents.Anse.DocsDeleteBrowsingDeleteContext";
        internal const String DocsDeleteJap = "Torderel.Raltevan.ApplicationComponents.Anse.DocsDeleteJap";
        internal const String DocsDeleteBert = "Torderel.Raltevan.ApplicationComponents.Anse.DocsDeleteBert";
        internal const String DocsDeleteBertVorlage = "Torderel.Raltevan.ApplicationComponents.Anse.DocsDeleteBertVorlage";
        internal const String DocsDeleteRatRep = "Torderel.Raltevan.ApplicationComponents.Anse.DocsDeleteRatRep";
        internal const String DocsDeleteUrep = "Torderel.Raltevan.ApplicationComponents.Anse.DocsDeleteUrep";
        internal const String DocsDeleteSim = "Torderel.Raltevan.ApplicationComponents.Anse.DocsDeleteSim";
        internal const String DocsDeleteExcel = "Torderel.Raltevan.ApplicationComponents.Anse.DocsDeleteExcel";
        internal const String DocsDeleteStarkSchwach = "Torderel.Raltevan.ApplicationComponents.Anse.DocsDeleteStarkSchwach";

        internal const String DocsDeleteBeschreibung = "Torderel.Raltevan.ApplicationComponents.Anse.DocsDeleteBeschreibung";
        internal const String DocsDeleteBaetge = "Torderel.Raltevan.ApplicationComponents.Anse.DocsDeleteBaetge";
        internal const String DocsDeleteTeilnahm = "Torderel.Raltevan.ApplicationComponents.Anse.DocsDeleteTeilnahm";
        internal const String DocsDeleteSonstiges = "Torderel.Raltevan.ApplicationComponents.Anse.DocsDeleteSonstiges";
        internal const String DocsDeleteHeadlineJap = "Torderel.Raltevan.ApplicationComponents.Anse.DocsDeleteHeadlineJap";
        internal const String DocsDeleteHeadlineBert = "Torderel.Raltevan.ApplicationComponents.Anse.DocsDeleteHeadlineBert";
        internal const String DocsDeleteHeadlineBertVorlage = "Torderel.Raltevan.ApplicationComponents.Anse.DocsDeleteHeadlineBertVorlage";
        internal const String DocsDeleteHeadlineRatRep = "Torderel.Raltevan.ApplicationComponents.Anse.DocsDeleteHeadlineRatRep";
        internal const String DocsDeleteHeadlineUrep = "Torderel.Raltevan.ApplicationComponents.Anse.DocsDeleteHeadlineUrep";
        internal const String DocsDeleteHeadlineSim = "Torderel.Raltevan.ApplicationComponents.Anse.DocsDeleteHeadlineSim";
        internal const String DocsDeleteHeadlineExcel = "Torderel.Raltevan.ApplicationComponents.Anse.DocsDeleteHeadlineExcel";
        internal const String DocsDeleteHeadlineBeschreibung = "Torderel.Raltevan.ApplicationComponents.Anse.DocsDeleteHeadlineBeschreibung";
        internal const String DocsDeleteHeadlineStarkSchwach = "Torderel.Raltevan.ApplicationComponents.Anse.DocsDeleteHeadlineStarkSchwach";
        internal const String DocsDeleteHeadlineBaetge = "Torderel.Raltevan.ApplicationComponents.Anse.DocsDeleteHeadlineBaetge";
        internal const String DocsDeleteHeadlineTeilnahm = "Torderel.Raltevan.ApplicationComponents.Anse.DocsDeleteHeadlineTeilnahm";
        internal const String DocsDeleteHeadlineSonstiges = "Torderel.Raltevan.ApplicationComponents.Anse.DocsDeleteHeadlineSonstiges";

        internal const String DocsDeleteCaptionDlg = "Torderel.Raltevan.ApplicationComponents.Anse.DocsDeleteCaptionDlg";


        /// <summary>
        /// Currency keys come in Code and Text pairs for each currency. A new currency needs both
        /// keys and both stored texts.
        /// </summary>
        internal const String CurrencyCodeDem = "Torderel.Raltevan.ApplicationComponents.Anse.CurrencyCodeDem";
        internal const String CurrencyCodeEur = "Torderel.Raltevan.ApplicationComponents.Anse.CurrencyCodeEur";
        internal const String CurrencyTextDem = "Torderel.Raltevan.ApplicationComponents.Anse.CurrencyTextDem";
        internal const String CurrencyTextEur = "Torderel.Raltevan.ApplicationComponents.Anse.CurrencyTextEur";

        // Zwischenbilanz - Neue Periode für bereits vorhandenes Unternehmen
        internal const String PeriodNewErrBezeichnung = "Torderel.Raltevan.ApplicationComponents.Anse.PeriodNewErrBezeichnung";
        internal const String PeriodNewErrDatum = "Torderel.Raltevan.ApplicationComponents.Anse.PeriodNewErrDatum";
        internal const String PeriodNewErrVersionsnummer = "Torderel.Raltevan.ApplicationComponents.Anse.PeriodNewErrVersionsnummer";
        internal const String PeriodNewErrVersionsnummerFull = "Torderel.Raltevan.ApplicationComponents.Anse.PeriodNewErrVersionsnummerFull";
        internal const String PeriodNewInfoVersionsnummer = "Torderel.Raltevan.ApplicationComponents.Anse.PeriodNewInfoVersionsnummer";
        internal const String PeriodNewInfoVersionsnummerTwo = "Torderel.Raltevan.ApplicationComponents.Anse.PeriodNewInfoVersionsnummerTwo";
        internal const String PeriodNewErrDatumVonBis = "Torderel.Raltevan.ApplicationComponents.Anse.PeriodNewErrDatumVonBis";
        internal const String IndivMonatsAdditionPrintHeader = "Torderel.Raltevan.ApplicationComponents.Anse.IndivMonatsAdditionPrintHeader";
            
        // Zwischenbilanz - Periode erstellen
        internal const String PeriodCopySimpleCaption = "Torderel.Raltevan.ApplicationComponents.Anse.PeriodCopySimpleCaption";
        internal const String PeriodCopyFolgeCaption = "Torderel.Raltevan.ApplicationComponents.Anse.PeriodCopyFolgeCaption";
        internal const String PeriodCopyFreeCaption = "Torderel.Raltevan.ApplicationComponents.Anse.PeriodCopyFreeCaption";
        internal const String PeriodCopyToText = "Torderel.Raltevan.ApplicationComponents.Anse.PeriodCopyToText";
        /// <summary>
        /// The copy errors cover the counter, the years and the currency separately, so each failed
        /// check shows its own message.
        /// </summary>
        internal const String PeriodCopyErrCounter = "Torderel.Raltevan.ApplicationComponents.Anse.PeriodCopyErrCounter";
        internal const String PeriodCopyErrYears = "Torderel.Raltevan.ApplicationComponents.Anse.PeriodCopyErrYears";
        internal const String PeriodCopyErrCurrency = "Torderel.Raltevan.ApplicationComponents.Anse.PeriodCopyErrCurrency";

        /// <summary>
        /// This message key is shown for an empty file name. The check that uses it is not part of
        /// this class.
        /// </summary>
        internal const String DateinameNotEmpty = "Torderel.Raltevan.ApplicationComponents.Anse.DateinameNotEmpty";
        internal const String FolderBrowsDlgStdCaption = "Torderel.Raltevan.ApplicationComponents.Anse.FolderBrowsDlgStdCaption";

        # region Hinweisbox beim Start
        /// <summary>
        /// The start-up notice key sits in its own region, so it can be found apart from the dialog
        /// texts.
        /// </summary>
        internal const String ExceptionStartMsg = "Torderel.Raltevan.ApplicationComponents.Anse.ExceptionStartMsg";
        # endregion Hinweisbox beim Start

        # region Toolbarbuttons
        /// <summary>
        /// Toolbar button texts get their own region. Only one button key is defined here.
        /// </summary>
        internal const String IconIrw = "Torderel.Raltevan.ApplicationComponents.Anse.IconIrw";
        # endregion
    }
}
