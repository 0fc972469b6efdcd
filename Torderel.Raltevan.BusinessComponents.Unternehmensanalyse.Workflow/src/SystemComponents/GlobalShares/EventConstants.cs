namespace Torderel.Raltevan.SystemComponents.GlobalShares
{
	/// <summary>
	/// Alle IEventId-Strings für alle Untermodule.
	/// </summary>
	internal static class EventConstants
	{
		#region Mikroparts, Anse u.a.
		internal const string SteigernProzentEvent = "topic://Torderel.Raltevan.SystemComponents.SteigernProzent.Event";
		internal const string SteigernEvent = "topic://Torderel.Raltevan.SystemComponents.Steigern.Event";
		/// <summary>
		/// The name says "ErgebnisFenster", while the topic path holds "Update.ErgebnisFenster"
		/// with a dot, unlike the CockPit topics that join words without separators.
		/// </summary>
		internal const string UpdateErgebnisFensterEvent = "topic://Torderel.Raltevan.SystemComponents.Update.ErgebnisFenster.Event";

		/// <summary>
		/// The topic repeats "Update" as both path segment and name prefix; keep it exactly as
		/// written, since the string itself is the identity.
		/// </summary>
		internal const string UpdateVeranliEvent = "topic://Torderel.Raltevan.SystemComponents.Update.UpdateVeranli.Event";

		#endregion // Mikroparts, Anse u.a.

		#region CockPit ANSE
		internal const string AnseCockPitPostenFilterMask = "topic://Torderel.Raltevan.SystemComponents.Update.AnseCockPitPostenFilterMask.Event";
        /// <summary>
        /// Branch comparison view: showing it is a separate topic from setting the current branch
        /// below, so a handler for one does not fire for the other.
        /// </summary>
        internal const string AnseCockPitBrancheShow = "topic://Torderel.Raltevan.SystemComponents.Update.AnseCockPitBrancheShow.Event";
        /// <summary>
        /// Setting the current branch; pairs with BranchenViewCalledAndValueSet in StateConstants,
        /// which records that the view was opened and a value set.
        /// </summary>
        internal const string AnseCockPitAktuelleBrancheSet = "topic://Torderel.Raltevan.SystemComponents.Update.AnseCockPitAktuelleBrancheSet.Event";
        /// <summary>
        /// The name holds "Drd" as it stands; the topic string repeats it exactly.
        /// </summary>
        internal const string AnseCockPitDrdShow = "topic://Torderel.Raltevan.SystemComponents.Update.AnseCockPitDrdShow.Event";
        /// <summary>
        /// Checkbox state of the branch view travels on its own topic, distinct from showing the
        /// view.
        /// </summary>
        internal const string AnseCockPitBrancheSetCheckbox = "topic://Torderel.Raltevan.SystemComponents.Update.AnseCockPitBrancheSetCheckbox.Event";
        internal const string AnseCockPitEndOfIstDateUpdate = "topic://Torderel.Raltevan.SystemComponents.Update.AnseCockPitEndOfIstDateUpdate.Event";
        /// <summary>
        /// Forecast view and plan view below use separate topics; one view's subscriber never
        /// reacts to the other.
        /// </summary>
        internal const string AnseCockPitPrognoseShow = "topic://Torderel.Raltevan.SystemComponents.Update.AnseCockPitPrognoseShow.Event";
        internal const string AnseCockPitPlanShow = "topic://Torderel.Raltevan.SystemComponents.Update.AnseCockPitPlanShow.Event";
        /// <summary>
        /// Planfall combo and PlanfallChanged are two topics: renaming one does not reroute the
        /// other.
        /// </summary>
        internal const string AnseCockPitPlanfallCombo = "topic://Torderel.Raltevan.SystemComponents.Update.AnseCockPitPlanfallCombo.Event";
        /// <summary>
        /// Unlike its neighbours, this name has no "AnseCockPit" prefix, though its topic still
        /// sits under the same "Update." path.
        /// </summary>
        internal const string ShowBranchenGlossarPdf = "topic://Torderel.Raltevan.SystemComponents.Update.ShowBranchenGlossarPdf.Event";
        /// <summary>
        /// Reading branch values is its own topic apart from showing the branch view.
        /// </summary>
        internal const string AnseCockPitBranchenwerteRead = "topic://Torderel.Raltevan.SystemComponents.Update.AnseCockPitBranchenwerteRead.Event";
        internal const string AnseCockPitDrdRueckDaten = "topic://Torderel.Raltevan.SystemComponents.Update.AnseCockPitDrdRueckDaten.Event";
        /// <summary>
        /// Compare AnseCockPitPlanfallCombo: both concern the Planfall, but subscribers must pick
        /// the right one of the two strings.
        /// </summary>
        internal const string AnseCockPitPlanfallChanged = "topic://Torderel.Raltevan.SystemComponents.Update.AnseCockPitPlanfallChanged.Event";
        /// <summary>
        /// Cumulative prior-year and absolute/relative display each have their own topic, so
        /// toggling one does not publish the other.
        /// </summary>
        internal const string AnseCockPitKumVorjahrShow = "topic://Torderel.Raltevan.SystemComponents.Update.AnseCockPitKumVorjahrShow.Event";
        internal const string AnseCockPitAbsRelativShow = "topic://Torderel.Raltevan.SystemComponents.Update.AnseCockPitAbsRelativShow.Event";
        /// <summary>
        /// Print settings, print preview, printing and the Word export are four distinct topics; a
        /// print handler does not receive the Word export event.
        /// </summary>
        internal const string AnseCockPitDruckeinstellungShow = "topic://Torderel.Raltevan.SystemComponents.Update.AnseCockPitDruckeinstellungShow.Event";
        internal const string AnseCockPitDruckVorschauShow = "topic://Torderel.Raltevan.SystemComponents.Update.AnseCockPitDruckVorschauShow.Event";
        internal const string AnseCockPitPrintMe = "topic://Torderel.Raltevan.SystemComponents.Update.AnseCockPitPrintMe.Event";
        /// <summary>
        /// Word export topic; its string must stay identical wherever it is published or
        /// subscribed.
        /// </summary>
        internal const string AnseCockPitToWord = "topic://Torderel.Raltevan.SystemComponents.Update.AnseCockPitToWord.Event";

        #endregion
    }


	/// <summary>
	/// Resource keys for icons and images. Most live under "Torderel.Raltevan.Common."; the exceptions
	/// are DiagnosticsCockpit, KanzleiRechnungswesen and the two SaveFileDialog keys.
	/// </summary>
	internal static class ResourceDataConstants
	{
		/// <summary>
		/// The key strings mix upper and lower case as they stand (e.g. "ico00010" beside
		/// "Ico00011"); keep the case exactly, as a lookup may compare it.
		/// </summary>
		internal const string DatenInfo = "Torderel.Raltevan.Common.Daten.Info";
		internal const string BlattAktualisieren = "Torderel.Raltevan.Common.BlattAktualisieren";
		internal const string BlattUndStift = "Torderel.Raltevan.Common.BlattUndStift";
		
		internal const string Buecher = "Torderel.Raltevan.Common.Buecher";
		
		internal const string Haus = "Torderel.Raltevan.Common.Haus";
		internal const string Mann = "Torderel.Raltevan.Common.Mann";
		internal const string Pin = "Torderel.Raltevan.Common.Pin";
		internal const string SeitePfeil = "Torderel.Raltevan.Common.SeitePfeil";
		internal const string Toolbar44 = "Torderel.Raltevan.Common.Toolbar44";
		internal const string Toolbar45 = "Torderel.Raltevan.Common.Toolbar45";
		internal const string MandantWechseln = "Torderel.Raltevan.Common.MandantWechseln";
		internal const string ProCheck = "Torderel.Raltevan.Common.ProCheck";
		internal const string TarifBerechnen = "Torderel.Raltevan.Common.TarifBerechnen";
		/// <summary>
		/// Sits under "Torderel.Irw.Application", not "Torderel.Raltevan.Common", unlike the keys
		/// around it.
		/// </summary>
		internal const string DiagnosticsCockpit = "Torderel.Irw.Application.DiagnosticsCockpit";
		internal const string Cockpit = "Torderel.Raltevan.Common.Cockpit";
		internal const string AnwendungAnli = "Torderel.Raltevan.Common.ANLI";
		internal const string AnwendungAnse = "Torderel.Raltevan.Common.ANSE";
		internal const string AnwendungBavw = "Torderel.Raltevan.Common.BAVW";
		internal const string AnwendungFany = "Torderel.Raltevan.Common.FANY";
		internal const string AnwendungFive = "Torderel.Raltevan.Common.FIVE";
		internal const string AnwendungFort = "Torderel.Raltevan.Common.FORT";
		internal const string AnwendungGkst = "Torderel.Raltevan.Common.GKST";
		internal const string AnwendungIman = "Torderel.Raltevan.Common.IMAN";
		internal const string AnwendungLida = "Torderel.Raltevan.Common.LIDA";
		internal const string AnwendungPlge = "Torderel.Raltevan.Common.PLGE";
		internal const string AnwendungPlgr = "Torderel.Raltevan.Common.PLGR";
		internal const string AnwendungPlpe = "Torderel.Raltevan.Common.PLPE";
		internal const string AnwendungPlub = "Torderel.Raltevan.Common.PLUB";
		internal const string AnwendungStbp = "Torderel.Raltevan.Common.STBP";
		internal const string AnwendungSteu = "Torderel.Raltevan.Common.STEU";
		internal const string AnwendungUbvo = "Torderel.Raltevan.Common.UBVO";
		internal const string AnwendungUbwa = "Torderel.Raltevan.Common.UBWA";
		internal const string AnwendungVera = "Torderel.Raltevan.Common.VERA";
		internal const string AnwendungZotv = "Torderel.Raltevan.Common.ZOTV";
		/// <summary>
		/// The name describes the image while the key ends in a bare number; rename the constant
		/// freely, but leave the string.
		/// </summary>
		internal const string Fragezeichen = "Torderel.Raltevan.Common.12";
		internal const string Access2000 = "Torderel.Raltevan.Common.accs2000";
		internal const string AnwendungAnlag = "Torderel.Raltevan.Common.Anlag001";
		internal const string BerechnungAnlag = "Torderel.Raltevan.Common.Anlag214";
		internal const string Waage = "Torderel.Raltevan.Common.Anw";
		internal const string NameAnwAnfr = "Torderel.Raltevan.Common.anw_anfr";
		internal const string NameAnwPlma = "Torderel.Raltevan.Common.Anw_plma";
		internal const string AsBeratAktiv = "Torderel.Raltevan.Common.AsBeratAktiv";
		internal const string AsBeratInaktiv = "Torderel.Raltevan.Common.AsBeratInaktiv";
		internal const string Auswertung = "Torderel.Raltevan.Common.Auswertu";
		internal const string Berechnen = "Torderel.Raltevan.Common.Berechnen";
		/// <summary>
		/// From here several constants carry descriptive names over generic keys such as "Bitmap1"
		/// or "Bmp0000n"; the key, not the name, selects the image.
		/// </summary>
		internal const string PfeilUnten = "Torderel.Raltevan.Common.Bitmap1";
		internal const string PfeilUntenUnterstrich = "Torderel.Raltevan.Common.Bmp00001";
		internal const string UntermaskeMitDaten = "Torderel.Raltevan.Common.Bmp00002";
		internal const string UntermaskeOhneDaten = "Torderel.Raltevan.Common.Bmp00003";
		internal const string NameBmp00004 = "Torderel.Raltevan.Common.Bmp00004";
		internal const string BerechnenGrau = "Torderel.Raltevan.Common.Bmp00005";
		internal const string NameBmp00006 = "Torderel.Raltevan.Common.Bmp00006";
		internal const string NameBmp00007 = "Torderel.Raltevan.Common.Bmp00007";
		internal const string NameBmp00008 = "Torderel.Raltevan.Common.Bmp00008";
		internal const string Suchen = "Torderel.Raltevan.Common.Bmp00009";
		internal const string NameBmp00010 = "Torderel.Raltevan.Common.Bmp00010";
		internal const string NameBmp00011 = "Torderel.Raltevan.Common.Bmp00011";
		internal const string NameBmp00012 = "Torderel.Raltevan.Common.Bmp00012";
		internal const string NameBmp00013 = "Torderel.Raltevan.Common.Bmp00013";
		/// <summary>
		/// Keys 14 and 15 use lower-case "bmp", unlike the earlier "Bmp" keys; the constant names
		/// hide the difference.
		/// </summary>
		internal const string NameBmp00014 = "Torderel.Raltevan.Common.bmp00014";
		internal const string NameBmp00015 = "Torderel.Raltevan.Common.bmp00015";
		internal const string NameButton = "Torderel.Raltevan.Common.Button";
		internal const string NameChckCheRed = "Torderel.Raltevan.Common.chck_che_red";
		internal const string NameChckMitRed = "Torderel.Raltevan.Common.chck_mit_red";
		internal const string AnwendungDanus = "Torderel.Raltevan.Common.danus";
		internal const string AnwendungDanusIn = "Torderel.Raltevan.Common.danus_in";
		internal const string AnwendungDanusLe = "Torderel.Raltevan.Common.danus_le";
		internal const string DatenLo = "Torderel.Raltevan.Common.daten_lo";
		internal const string LogoTorderelFarbig = "Torderel.Raltevan.Common.TORDEREL_farbig";
		internal const string Dss001 = "Torderel.Raltevan.Common.Dss001";
		internal const string Dss201 = "Torderel.Raltevan.Common.Dss201";
		internal const string Einstellungen = "Torderel.Raltevan.Common.einstell";
		internal const string ErledigtJa = "Torderel.Raltevan.Common.erledigt_ja";
		internal const string ErledigtNein = "Torderel.Raltevan.Common.erledigt_nein";
		internal const string ErrorBitmap = "Torderel.Raltevan.Common.Error_Bitmap";
		internal const string EuroSym = "Torderel.Raltevan.Common.EuroSym";
		internal const string Excel = "Torderel.Raltevan.Common.Excel";
		internal const string ExcelGrau = "Torderel.Raltevan.Common.Excel_bt";
		internal const string ExcelGross = "Torderel.Raltevan.Common.excel_gross";
		internal const string ExcelGrossLeer = "Torderel.Raltevan.Common.excel_gross_leer";
		internal const string Excel2000 = "Torderel.Raltevan.Common.excl2000";
		internal const string Fix = "Torderel.Raltevan.Common.Fix";
		internal const string GrafikFx = "Torderel.Raltevan.Common.Grafik_Fx";
		internal const string Hilfe = "Torderel.Raltevan.Common.Hilfe";
		internal const string HtmlOeffnen = "Torderel.Raltevan.Common.HTMLOeffnen";
		internal const string Ico00001 = "Torderel.Raltevan.Common.Ico00001";
		internal const string Ico00002 = "Torderel.Raltevan.Common.Ico00002";
		internal const string Ico00003 = "Torderel.Raltevan.Common.Ico00003";
		internal const string Ico00004 = "Torderel.Raltevan.Common.Ico00004";
		internal const string Ico00005 = "Torderel.Raltevan.Common.Ico00005";
		internal const string Ico00006 = "Torderel.Raltevan.Common.Ico00006";
		internal const string Ico00007 = "Torderel.Raltevan.Common.Ico00007";
		internal const string Ico00008 = "Torderel.Raltevan.Common.Ico00008";
		internal const string Ico00009 = "Torderel.Raltevan.Common.Ico00009";
		/// <summary>
		/// Lower-case "ico" for this and several later keys, while the constant names all start
		/// with "Ico".
		/// </summary>
		internal const string Ico00010 = "Torderel.Raltevan.Common.ico00010";
		internal const string Ico00011 = "Torderel.Raltevan.Common.Ico00011";
		internal const string Ico00012 = "Torderel.Raltevan.Common.Ico00012";
		internal const string Ico00013 = "Torderel.Raltevan.Common.Ico00013";
		internal const string Ico00014 = "Torderel.Raltevan.Common.Ico00014";
		internal const string Ico00015 = "Torderel.Raltevan.Common.ico00015";
		internal const string Ico00016 = "Torderel.Raltevan.Common.ico00016";
		internal const string Ico00017 = "Torderel.Raltevan.Common.ico00017";
		internal const string Ico00018 = "Torderel.Raltevan.Common.ico00018";
		internal const string Ico00019 = "Torderel.Raltevan.Common.Ico00019";
		internal const string Ico00020 = "Torderel.Raltevan.Common.Ico00020";
		internal const string Ico00021 = "Torderel.Raltevan.Common.ico00021";
		internal const string Ico00022 = "Torderel.Raltevan.Common.ico00022";
		internal const string Ico00023 = "Torderel.Raltevan.Common.ico00023";
		internal const string Ico00024 = "Torderel.Raltevan.Common.ico00024";
		internal const string Ico00025 = "Torderel.Raltevan.Common.ico00025";
		internal const string Ico00026 = "Torderel.Raltevan.Common.ico00026";
		internal const string Ico00027 = "Torderel.Raltevan.Common.ico00027";
		internal const string Ico00028 = "Torderel.Raltevan.Common.ico00028";
		internal const string Ico00029 = "Torderel.Raltevan.Common.ico00029";
		internal const string Ico00030 = "Torderel.Raltevan.Common.ico00030";
		internal const string Ico00031 = "Torderel.Raltevan.Common.ico00031";
		internal const string Ico00032 = "Torderel.Raltevan.Common.ico00032";
		internal const string Ico00033 = "Torderel.Raltevan.Common.ico00033";
		internal const string Ico00034 = "Torderel.Raltevan.Common.ico00034";
		internal const string Ico00035 = "Torderel.Raltevan.Common.ico00035";
		internal const string Ico00036 = "Torderel.Raltevan.Common.ico00036";
		internal const string Ico00037 = "Torderel.Raltevan.Common.ico00037";
		internal const string Ico00038 = "Torderel.Raltevan.Common.ico00038";
		internal const string Ico00039 = "Torderel.Raltevan.Common.ico00039";
		internal const string Icofallneu = "Torderel.Raltevan.Common.icofallneu";
		internal const string Icon1 = "Torderel.Raltevan.Common.Icon1";
		internal const string Icon2 = "Torderel.Raltevan.Common.Icon2";
		internal const string Icon3 = "Torderel.Raltevan.Common.Icon3";
		internal const string Icon4 = "Torderel.Raltevan.Common.Icon4";
		internal const string IdrAusw = "Torderel.Raltevan.Common.Idr_ausw";
		internal const string IdrChck = "Torderel.Raltevan.Common.idr_chck";
		internal const string IdrTree = "Torderel.Raltevan.Common.idr_tree";
		internal const string InfoBitmap = "Torderel.Raltevan.Common.Info_Bitmap";
		internal const string Toolbar = "Torderel.Raltevan.Common.Toolbar";
		internal const string Kalo207 = "Torderel.Raltevan.Common.Kalo207";
		internal const string Krewe = "Torderel.Raltevan.Common.Krewe001";
		internal const string Mandb402Standardbrief = "Torderel.Raltevan.Common.mandb402_Standardbrief";
		/// <summary>
		/// Ms-numbered keys map to descriptive names; the numbers in the key are not ordered by
		/// meaning.
		/// </summary>
		internal const string AusrufezeichenGelb = "Torderel.Raltevan.Common.Ms003";
		internal const string Information = "Torderel.Raltevan.Common.Ms004";
		internal const string Drucker = "Torderel.Raltevan.Common.Ms201";
		internal const string Fuesse = "Torderel.Raltevan.Common.Ms208";
		internal const string Lupe = "Torderel.Raltevan.Common.Ms215";
		internal const string DatensatzErster = "Torderel.Raltevan.Common.Ms223";
		internal const string DatensatzZurueck = "Torderel.Raltevan.Common.Ms224";
		internal const string DatensatzVor = "Torderel.Raltevan.Common.Ms225";
		internal const string DatensatzLetzter = "Torderel.Raltevan.Common.Ms226";
		internal const string PfeilFragezeichen = "Torderel.Raltevan.Common.Ms227";
		internal const string NameNeut203 = "Torderel.Raltevan.Common.Neut203";
		internal const string NameNeut214 = "Torderel.Raltevan.Common.Neut214";
		internal const string NameNeut216 = "Torderel.Raltevan.Common.Neut216";
		internal const string NameNeut222 = "Torderel.Raltevan.Common.Neut222";
		internal const string NameNeut228 = "Torderel.Raltevan.Common.Neut228";
		internal const string NameNeut229 = "Torderel.Raltevan.Common.Neut229";
		internal const string NameNeut231 = "Torderel.Raltevan.Common.Neut231";
		internal const string NameNeut241 = "Torderel.Raltevan.Common.Neut241";
		internal const string Nameneut243Auswertungen = "Torderel.Raltevan.Common.neut243_Auswertungen";
		internal const string Nameneut244MandantenstammdatenAendern = "Torderel.Raltevan.Common.neut244_Mandantenstammdaten_aendern";
		internal const string Nameneut252 = "Torderel.Raltevan.Common.neut252";
		internal const string NameNeut257 = "Torderel.Raltevan.Common.Neut257";
		internal const string NameNeut258 = "Torderel.Raltevan.Common.Neut258";
		internal const string NameNeut261 = "Torderel.Raltevan.Common.Neut261";
		internal const string NameNeut263 = "Torderel.Raltevan.Common.Neut263";
		internal const string Nameneut272 = "Torderel.Raltevan.Common.neut272";
		internal const string Nameneut292Glossar = "Torderel.Raltevan.Common.neut292_Glossar";
		internal const string Nameneut294MandantWechseln = "Torderel.Raltevan.Common.neut294_Mandant_Wechseln";
		internal const string Nameneut295WordDokumentMitDatenInSymbolleiste = "Torderel.Raltevan.Common.neut295_Word_Dokument_mit_Daten_in_Symbolleiste";
		internal const string Nameneut296WordDokumentOhneDatenInSymbolleiste = "Torderel.Raltevan.Common.neut296_Word_Dokument_ohne_Daten_in_Symbolleiste";
		internal const string Nameneut297ExcelTabelleOhneDatenInSymbolleiste = "Torderel.Raltevan.Common.neut297_Excel_Tabelle_ohne_Daten_in_Symbolleiste";
		internal const string Nameneut298ExcelTabelleMitDatenInSymbolleiste = "Torderel.Raltevan.Common.neut298_Excel_Tabelle_mit_Daten_in_Symbolleiste";
		internal const string Nameneut299RegisterseiteMitDaten = "Torderel.Raltevan.Common.neut299_Registerseite_mit_Daten";
		internal const string Nameneut300RegisterseiteOhneDaten = "Torderel.Raltevan.Common.neut300_Registerseite_ohne_Daten";
		internal const string Nameneut304 = "Torderel.Raltevan.Common.neut304";
		internal const string NameNeut346 = "Torderel.Raltevan.Common.Neut346";
		internal const string Nameneut349 = "Torderel.Raltevan.Common.neut349";
		internal const string Nameneut406GutachtenExpertiseBeratungsanlass = "Torderel.Raltevan.Common.neut406_Gutachten_Expertise_Beratungsanlass";
		internal const string Nameneut424 = "Torderel.Raltevan.Common.neut424";
		internal const string NameNeut425 = "Torderel.Raltevan.Common.Neut425";
		internal const string Nameneut426 = "Torderel.Raltevan.Common.neut426";
		internal const string Nameneut427 = "Torderel.Raltevan.Common.neut427";
		internal const string NameNeut428 = "Torderel.Raltevan.Common.Neut428";
		internal const string NameNorm202 = "Torderel.Raltevan.Common.Norm202";
		internal const string NameNorm203 = "Torderel.Raltevan.Common.Norm203";
		internal const string NameNotfix = "Torderel.Raltevan.Common.Notfix";
		internal const string NameNuko401 = "Torderel.Raltevan.Common.Nuko401";
		internal const string NameOrdnerO = "Torderel.Raltevan.Common.Ordner_o";
		internal const string NameOrdnerZ = "Torderel.Raltevan.Common.ordner_z";
		internal const string Pfeilmit = "Torderel.Raltevan.Common.Pfeilmit";
		internal const string Powerpoint2000 = "Torderel.Raltevan.Common.ppnt2000";
		internal const string NameprogrammGross = "Torderel.Raltevan.Common.programm_gross";
		internal const string NameprogrammGrossLeer = "Torderel.Raltevan.Common.programm_gross_leer";
		internal const string NameSteu201 = "Torderel.Raltevan.Common.Steu201";
        internal const string NameSteu202 = "Torderel.Raltevan.Common.Steu202";
		internal const string Namestexp201RechtlicheHinweise = "Torderel.Raltevan.Common.stexp201_Rechtliche_Hinweise";
		/// <summary>
		/// The key holds the character "ß"; the string must be kept byte for byte, so the file must
		/// keep an encoding that preserves it.
		/// </summary>
		internal const string Namestexp202HinweiseFußnoten = "Torderel.Raltevan.Common.stexp202_Hinweise_Fußnoten";
		internal const string Namestexp205Gesetzestexte = "Torderel.Raltevan.Common.stexp205_Gesetzestexte";
		internal const string NamesubBere = "Torderel.Raltevan.Common.sub_bere";
		internal const string NameTbAusge = "Torderel.Raltevan.Common.Tb_ausge";
		internal const string NameTbEntfa = "Torderel.Raltevan.Common.Tb_entfa";
		internal const string NameTbErled = "Torderel.Raltevan.Common.Tb_erled";
		internal const string NametbJa = "Torderel.Raltevan.Common.tb_ja";
		internal const string NametbNein = "Torderel.Raltevan.Common.tb_nein";
		internal const string NameTbOffen = "Torderel.Raltevan.Common.Tb_offen";
		internal const string NameUnknown = "Torderel.Raltevan.Common.Unknown";
		internal const string Namevusvw0013 = "Torderel.Raltevan.Common.vusvw001_3";
		internal const string NamewiproAbschlUeberw = "Torderel.Raltevan.Common.raltevan_Abschl_ueberw";
		internal const string NameRaltevanUnterneAnalyse = "Torderel.Raltevan.Common.Raltevan_unterne_analyse";
		internal const string NameRaltevanUnternPrognose = "Torderel.Raltevan.Common.Raltevan_Untern_prognose";
		internal const string NameRaltevanZuordnTabVerw = "Torderel.Raltevan.Common.Raltevan_Zuordn_tab_verw";
		internal const string NameRaltevan001 = "Torderel.Raltevan.Common.Raltevan001";
		internal const string NameRaltevan003 = "Torderel.Raltevan.Common.Raltevan003";
		internal const string Namewipro010 = "Torderel.Raltevan.Common.raltevan010";
		internal const string Namewipro013 = "Torderel.Raltevan.Common.raltevan013";
		internal const string NameRaltevan014 = "Torderel.Raltevan.Common.Raltevan014";
		internal const string Betriebsvergleich = "Torderel.Raltevan.Common.Raltevan023_Betriebsvergleich";
		internal const string ExistenzgruendungArbeitspapiere = "Torderel.Raltevan.Common.raltevan025_Existenzgruendung_Arbeitspapiere";
		internal const string BibliothekMitMusterfaellenOeffnen = "Torderel.Raltevan.Common.raltevan201_Bibliothek_mit_Musterfaellen_oeffnen";
		internal const string DatenobjektMitFixerZuordnung = "Torderel.Raltevan.Common.raltevan202_Datenobjekt_mit_fixer_Zuordnung";
		internal const string NameRaltevan404 = "Torderel.Raltevan.Common.Raltevan404";
		internal const string NameRaltevan405 = "Torderel.Raltevan.Common.Raltevan405";
		internal const string NameRaltevan406 = "Torderel.Raltevan.Common.Raltevan406";
		internal const string NameRaltevan407 = "Torderel.Raltevan.Common.Raltevan407";
		internal const string ChecklisteEigeneAnmerkung = "Torderel.Raltevan.Common.raltevan423_Checkliste_eigene_Anmerkung";
		internal const string ChecklisteTreeviewblattNeutral = "Torderel.Raltevan.Common.raltevan424_Checkliste_Treeviewblatt_Neutral";
		internal const string ChecklisteChecklistenpunkt = "Torderel.Raltevan.Common.raltevan425_Checkliste_Checklistenpunkt";
		internal const string DatenobjektMitDaten = "Torderel.Raltevan.Common.raltevan426_Datenobjekt_mit_Daten";
		internal const string DatenobjektOhneDaten = "Torderel.Raltevan.Common.raltevan427_Datenobjekt_ohne_Daten";
		internal const string DatenobjektMitUntergeordnetenDatenOffen = "Torderel.Raltevan.Common.raltevan428_Datenobjekt_mit_untergeordneten_Daten_offen";
		internal const string DatenobjektMitUntergeordnetenDatenZu = "Torderel.Raltevan.Common.raltevan429_Datenobjekt_mit_untergeordneten_Daten_zu";
		internal const string Word = "Torderel.Raltevan.Common.Word";
		internal const string Word2000 = "Torderel.Raltevan.Common.word2000";
		internal const string AssistentG = "Torderel.Raltevan.Common.w_ass_g";
		internal const string AssistentH = "Torderel.Raltevan.Common.w_ass_h";
		internal const string AssistentQ = "Torderel.Raltevan.Common.w_ass_q";
		/// <summary>
		/// No ".Common." segment in this key, unlike almost all others.
		/// </summary>
		internal const string KanzleiRechnungswesen = "Torderel.Raltevan.KanzleiRechnungswesen";
		internal const string FiDateiLoeschen = "Torderel.Raltevan.Common.FiDateiLoeschen";
		internal const string FiDatei = "Torderel.Raltevan.Common.FiDatei";
		/// <summary>
		/// Filter and title keys for a save dialog live under the PaketManager path, not under
		/// "Common".
		/// </summary>
		internal const string SaveFileDialogFilterKey = "Torderel.Raltevan.BusinessComponents.Basisdienste.PaketManager.SelectablePdfFiles";
        internal const string SaveFileDialogTitleKey = "Torderel.Raltevan.BusinessComponents.Basisdienste.PaketManager.SelectPdfExportFile";
	}
}
