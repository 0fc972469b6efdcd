using Torderel.Framework;
using Torderel.Framework.ActionModel;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.Security;
using Torderel.Framework.WorkItemModel;
using Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Interface;
using Torderel.Raltevan.Interface;
using Torderel.Raltevan.Kernel;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;

namespace Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Workflow
{

    ///<summary>
    /// IrwDataBaseWorkItem
    ///</summary>
    [WorkItem("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.IrwDataBaseWorkItem")]
    [ActionContext("WorkItem")]
    public class IrwDataBaseWorkItem : AnseBaseWorkItem
    {
        #region Dispose
        /// <summary>
        /// Releases the unmanaged resources used by the object and optionally releases the managed resources.
        /// </summary>
        /// <param name="disposing">Boolean value indicating whether the method has been called directly or indirectly by a user's code.
        /// Managed and unmanaged resources can be disposed when pararmeter disposing is set to true;
        /// only unmanaged resources can be disposed when parameter disposing is set to false.
        /// </param>
        protected override void Dispose(bool disposing)
        {
            // Runs only once and only for explicit disposal. After this the timestamp dictionary
            // is null, so GetTimeStampText and DictTimestampValues must not be used.
            if (disposing && !base.IsDisposed)
            {
                //Alle Member freigeben/zerstören (außer den Servies)
                if (Irwdatasource != null)
                {
                    Irwdatasource.Clear();
                    Irwdatasource = null;
                }
                this.dictTimestampValues.Clear();
                this.dictTimestampValues = null;
            }
            base.Dispose(disposing);
        }
        #endregion

        /// <summary>
        /// Maps a yyyymmdd fiscal-year start to the raw timestamp text taken from the markers.
        /// </summary>
        protected Dictionary<int, string> DictTimestampValues
        {
            get { return this.dictTimestampValues; }
        }

        protected DataSet Irwdatasource { get; set; }
        /// <summary>
        /// aktualisiert die Anzeige in der GUI
        /// </summary>
        /// <param name="listTimestamps"></param>
        protected virtual void UpdateUiDatas(IList<string> listTimestamps)
        {
        }

        protected static string XmlStartText
        {
            // Opens the ANSEUBWAProvider and IRWCONTENT elements; callers must close both. The
            // encoding declared in the header is windows-1250.
            get { return "<?xml version=\"1.0\" encoding=\"windows-1250\"?>\n<ANSEUBWAProvider>\n<IRWCONTENT>\n"; }
        }

        protected static int DateAsIntvalue(DateTime date)
        {
            // Any date before 1900, including DateTime.MinValue from an unparsable string, gives
            // 0, which callers treat as having no date.
            if (date.Year < 1900)
            {
                return 0;
            }
            return date.Year * 10000 + date.Month * 100 + date.Day;
        }

        /// <summary>
        /// Builds the XML body for one fiscal year. Values are concatenated directly without
        /// escaping, and null input gives an empty string.
        /// </summary>
        protected string CreateInnerXml(IIrwPeriodData irwPeriodData)
        {
            if (irwPeriodData == null)
            {
                return "";
            }
            string result =
                "<Jahr>" + irwPeriodData.DateFrom / 10000 + "</Jahr>\n" +
                "<Wj>" + irwPeriodData.DateFrom + "</Wj>\n" +
                "<WjBeginn>" + irwPeriodData.DateFrom + "</WjBeginn>\n";

            int maxDate = 0;
            string bereichMaxText, contentBilArtText, allBilArtText, wjEndeAbwArt;

            // When the fixed accounting purpose is nonzero, every area is listed. In all other
            // cases only the first area is used, and ListBereichsDaten must then contain at least
            // one entry.
            if (irwPeriodData.AnzahlBereiche >= 1 && irwPeriodData.RechnungslegungszweckFest != 0)
            {
                bereichMaxText = "<AllGebuchtBisImBereich>";
                contentBilArtText = "<ChoosedBilanzArtImBereich>";
                allBilArtText = "<AllBilanzArtImBereich>";
                wjEndeAbwArt = "<WjEndeAbwIntegriert>";

                IList<IIrwPeriodDataImBereich> listBereichsdatas = irwPeriodData.ListBereichsDaten;
                int counter = 0;
                foreach (IIrwPeriodDataImBereich bereichData in listBereichsdatas)
                {
                    maxDate = Math.Max(bereichData.BereichMaxDate, maxDate);
                    // Each entry has the form "id=value;" with the id padded to two digits; for
                    // example, area 3 with a date of 20231231 gives "03=20231231;".
                    bereichMaxText += bereichData.BereichsId.ToString("D02", CultureInfo.InvariantCulture) + "=" + bereichData.BereichMaxDate + ";";

                    // The chosen balance type comes from the first area only, while
                    // AllBilanzArtImBereich lists every area.
                    if (counter == 0)
                    {
                        contentBilArtText += bereichData.BereichsId.ToString("D02", CultureInfo.InvariantCulture) + "=" + GetBilanzartFromRechnungslegung(bereichData.Rechnungslegungszweck) + ";";
                    }
                    allBilArtText += bereichData.BereichsId.ToString("D02", CultureInfo.InvariantCulture) + "=" + GetBilanzartFromRechnungslegung(bereichData.Rechnungslegungszweck) + ";";
                    wjEndeAbwArt += bereichData.BereichsId.ToString("D02", CultureInfo.InvariantCulture) + "=" + bereichData.BereichAbwIntegriertDate + ";";
                    counter++;
                }
                bereichMaxText += "</AllGebuchtBisImBereich>\n";
                contentBilArtText += "</ChoosedBilanzArtImBereich>\n";
                allBilArtText += "</AllBilanzArtImBereich>\n";
                wjEndeAbwArt += "</WjEndeAbwIntegriert>\n";
            }
            else
            {
                IIrwPeriodDataImBereich bereichData = irwPeriodData.ListBereichsDaten[0];
                bereichMaxText = "<AllGebuchtBisImBereich>" + bereichData.BereichsId.ToString("D02", CultureInfo.InvariantCulture) + "=" + bereichData.BereichMaxDate + ";</AllGebuchtBisImBereich>\n";
                contentBilArtText = "<ChoosedBilanzArtImBereich>" + bereichData.BereichsId.ToString("D02", CultureInfo.InvariantCulture) + "=" + GetBilanzartFromRechnungslegung(bereichData.Rechnungslegungszweck)
                    + ";</ChoosedBilanzArtImBereich>\n";
                allBilArtText = "<AllBilanzArtImBereich>" + bereichData.BereichsId.ToString("D02", CultureInfo.InvariantCulture) + "=" + GetBilanzartFromRechnungslegung(bereichData.Rechnungslegungszweck)
                    + ";</AllBilanzArtImBereich>\n";
                wjEndeAbwArt = "<WjEndeAbwIntegriert>" + bereichData.BereichsId.ToString("D02", CultureInfo.InvariantCulture) + "=" + bereichData.BereichAbwIntegriertDate
                    + ";</WjEndeAbwIntegriert>\n";
            }

            // When no area has a max date (always the case on the single-area path), the
            // fiscal-year end date is used instead.
            if (maxDate == 0)
            {
                maxDate = irwPeriodData.DateTo;
            }

            result += "<WjEndeMax>" + maxDate + "</WjEndeMax>\n";
            result += bereichMaxText;
            result += contentBilArtText;
            result += allBilArtText;
            result += wjEndeAbwArt;

            // The actuality value is combined with the stored marker text for this start date, or
            // with an empty string if no text was stored.
            result += "<IrwTimestamp>" + irwPeriodData.Actuality + ";" + GetTimeStampText(irwPeriodData.DateFrom) + "</IrwTimestamp>\n";
            result += "<Basiswaehrung>" + irwPeriodData.Currency + "</Basiswaehrung>\n";
            result += "<NatRecht>" + "1" + "</NatRecht>\n";
            result += "<EBS>" + "0" + "</EBS>\n";
            result += "<MitVorlaeufigkeit>" + "0" + "</MitVorlaeufigkeit>\n";
            result += "<VorlaeufigkeitVorhanden>" + irwPeriodData.JaBearbForm + "</VorlaeufigkeitVorhanden>\n";
            result += "<WjBegGeaendert>" + irwPeriodData.WjBegChanged + "</WjBegGeaendert>\n";
            result += "<GesellAtrBucher>" + irwPeriodData.GesellschafterAttributBucher + "</GesellAtrBucher>\n";

            return result;
        }

        /// <summary>
        /// Adds the browse table as table 0. This must run only on a fresh DataSet, since every
        /// caller reads Tables[0].
        /// </summary>
        protected DataTable InitBrowsingDataSet()
        {
            if (Irwdatasource == null)
            {
                return null;
            }

            // *** Create table for browsing access.
            /*
             * 
             *  Str_Datef		[ID_IRW_DATEF]	-->  dateFrom = DateFrom											--> Person -> Geschäftsjahr Bis = Beginn -1 
                Datum		    [ID_IRW_GJ_ENDE]	-->  dateTo = DateTo;											--> Person -> Geschäftsjahr Bis			
				wechselnd	    [ID_IRW_BEZEICHNUNG]	-->  text = Aufbereitungsstatus und/oder Vorlaeufigkeits-Infos				--> Person -> Geschäftsjahr Bis
				integer		    [ID_IRW_MODUL]	-->  radioValue =  Mit(ungeprüfte) Daten (Mahnmodule1)/Ohne(Mahnmodule0)	        --> Person -> Geschäftsjahr Bis
				integer		    [ID_IRW_ANETZ]		--> checkValue
             */
            Irwdatasource.Locale = System.Globalization.CultureInfo.CurrentCulture;

            Irwdatasource.Tables.Add("Year");
            DataTable dataTable = Irwdatasource.Tables[0];
            // Columns by index: 0 is the start date, 1 the end date, 2 the status text, 3 the
            // radio value and 4 the include flag.
            dataTable.Columns.Add("Col_0", System.Type.GetType("System.DateTime"));
            dataTable.Columns.Add("Col_1", System.Type.GetType("System.DateTime"));
            dataTable.Columns.Add("Col_2", System.Type.GetType("System.String"));
            dataTable.Columns.Add("Col_3", System.Type.GetType("System.Int32"));
            dataTable.Columns.Add("Col_4", System.Type.GetType("System.Int32"));
            return dataTable;

        }

        protected static IList<int> CreateCheckedWjList(DataTable singleTable)
        {
            List<int> checkWjList = new List<int>();
            if (singleTable == null)
            {
                return checkWjList;
            }
            foreach (DataRow datarow in singleTable.Rows)
            {
                if (datarow != null)
                {
                    int dateFromAsInt = IrwDataBaseWorkItem.DateAsIntvalue((DateTime)datarow[0]);
                    // Reads column 3, so the radio value (Rel_MahnModule), not column 4, decides
                    // whether a year is requested.
                    bool check = (Int32)datarow[3] == 1 ? true : false;
                    // 19000000 excludes the 0 that DateAsIntvalue returns for dates before 1900.
                    if (check && dateFromAsInt > 19000000)
                    {
                        int insertPos = -1;
                        // An insertion sort that puts each year before the first larger one, for
                        // example 20210101, 20220101, 20230101. Equal dates are inserted after
                        // existing ones.
                        for (int i = 0; i < checkWjList.Count && insertPos == -1; i++)
                        {
                            //ältestes WJ nach oben
                            if (dateFromAsInt < checkWjList[i])
                            {
                                insertPos = i;
                            }
                        }
                        if (insertPos >= 0)
                        {
                            checkWjList.Insert(insertPos, dateFromAsInt);
                        }
                        else
                        {
                            checkWjList.Add(dateFromAsInt);
                        }
                    }
                }
            }

            return checkWjList;
        }

        protected void ShowHtmlMsg(string htmltext)
        {
            RaltevanWorkItemBase workItem = this.WorkItemManager.GetWorkItem(this,
                "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.HtmlMsgWorkItem") as RaltevanWorkItemBase;
            if (workItem != null)
            {
                // A one-character prefix tells the message work item whether output is allowed:
                // "0" means allowed and "1" means not.
                string loadString =
                        (GetNukoAusgebenAllowed() ? "0" : "1") +
                    htmltext;
                workItem.State["Torderel.Raltevan.ApplicationComponents.Anse.HtmlMsgFileLocation"] = loadString;
                workItem.Run();
            }
        }

        protected void PerformLinkLabelAction()
        {
            IRaltevanWaitDialogManager dlgMgm = this.Services.Get<IRaltevanWaitDialogManager>();
            IRaltevanWaitDlgInOwnThread waitdlg = null;
            try
            {
                if (dlgMgm != null)
                {
                    waitdlg = dlgMgm.CreateWaitDialogInOwnThread(this, RaltevanProgressStyle.Marquee, false, false, false);
                    if (waitdlg != null)
                    {
                        waitdlg.StatusText = GetResourceText("Torderel.Raltevan.ApplicationComponents.Anse.ProgressBarStatustextIrwAllTimeStamps", "Torderel.Raltevan.ApplicationComponents.Anse.ResourceData");
                        waitdlg.Show();
                    }
                }
                //ermittle range
                int minCheckDate = 99999999;
                int maxCheckDate = -1;
                if (Irwdatasource != null && Irwdatasource.Tables.Count > 0)
                {
                    foreach (DataRow datarow in Irwdatasource.Tables[0].Rows)
                    {
                        // Rows are recognised by their localized "not checked" text, so the status
                        // strings must stay exactly as GetResourceText returns them.
                        if (string.CompareOrdinal(datarow[(int)EnumIrwBrowse.Rel_Info] as string, GetResourceText("Torderel.Raltevan.ApplicationComponents.Anse.TimeStampNotChecked", "Torderel.Raltevan.ApplicationComponents.Anse.ResourceData")) == 0)
                        {
                            //alle nichtaktuellen Jahre angeben 
                            DateTime dateFrom = (DateTime)datarow[(int)EnumIrwBrowse.Rel_DateFrom];
                            if (dateFrom.Year > 1900)
                            {
                                int intVal = IrwDataBaseWorkItem.DateAsIntvalue(dateFrom);
                                minCheckDate = Math.Min(intVal, minCheckDate);
                                maxCheckDate = Math.Max(intVal, maxCheckDate);
                            }
                        }
                    }
                }
                if (minCheckDate > 0 && minCheckDate != 99999999 && maxCheckDate > 0 && maxCheckDate >= minCheckDate)
                {
                    ActionParameter actionParameter = null;
                    try
                    {
                        IList<string> listTimestamps = new List<string>();
                        // The filter has the form "min;max" in yyyymmdd, for example
                        // "20200101;20230101".
                        string ruleFilter = minCheckDate.ToString(CultureInfo.InvariantCulture) + ";" + maxCheckDate.ToString(CultureInfo.InvariantCulture);

                        actionParameter = this.ActionManager.AddNewActionParameter("Torderel.Raltevan.ApplicationComponents.Anse.DatenHolenLinkTimeStampCheck", listTimestamps, null, ruleFilter);

                        IAction testDatenHolen = this.ActionManager.GetAction("Torderel.Raltevan.ApplicationComponents.Anse.DatenHolenLinkTimeStampCheck");
                        if (testDatenHolen != null)
                        {
                            testDatenHolen.Execute();

                            // The action fills listTimestamps, and the base implementation here
                            // does nothing.
                            UpdateUiDatas(listTimestamps);
                        }
                        return;
                    }
                    finally
                    {
                        if (actionParameter != null)
                        {
                            this.ActionManager.RemoveActionParameter(actionParameter);
                        }
                    }
                }
            }
            finally
            {
                if (waitdlg != null)
                {
                    waitdlg.Close();
                }
            }
        }

        /// <summary>
        /// "Check all fiscal years": the state of the years beginning in the parameter's range ("from;to") goes into the
        /// list that is the parameter's source, in the form of the timestamps given at the start.
        /// </summary>
        [ActionTarget("Torderel.Raltevan.ApplicationComponents.Anse.DatenHolenLinkTimeStampCheck")]
        public void TimeStampCheck()
        {
            ActionParameter parameter = this.ActionManager.GetActionParameter("Torderel.Raltevan.ApplicationComponents.Anse.DatenHolenLinkTimeStampCheck");
            string[] range = (parameter?.Data as string)?.Split(';');
            if (parameter?.Source is IList<string> timestamps && range?.Length == 2 && int.TryParse(range[0], out int from) && int.TryParse(range[1], out int to))
            {
                timestamps.Add(Services.Get<IIrwPeriodDataService>()?.CheckTimestamps(from, to) ?? string.Empty);
            }
        }

        private string GetTimeStampText(int wjbeginn)
        {
            if (this.dictTimestampValues.ContainsKey(wjbeginn))
            {
                return this.dictTimestampValues[wjbeginn];
            }
            return "";
        }

        private static int GetBilanzartFromRechnungslegung(int rechnungslegung)
        {
            // Maps the accounting purpose to a balance type: 30 gives 8, 50 gives 4, and any other
            // value gives 2.
            switch (rechnungslegung)
            {
                case 30: { return 8; }
                case 50: { return 4; }
            }
            return 2;
        }

        private bool GetNukoAusgebenAllowed()
        {
            ISecurityManager securityManager = Services.Get<ISecurityManager>();
            if (securityManager != null)
            {
                // With security inactive, output is always allowed. With no security manager, it
                // is never allowed.
                if (!securityManager.IsActive)
                {
                    return true;
                }
                securityManager.ExtendPrincipal("W0000002", "1.0", "1.0", AuthorizationEntryScope.LockedByMandantAndDatabase);
                NukoPrincipal nukoPrincipal = System.Threading.Thread.CurrentPrincipal as NukoPrincipal;
                if (nukoPrincipal != null)
                {
                    // The role is checked on the current thread principal after ExtendPrincipal;
                    // any other principal type means no output.
                    return nukoPrincipal.IsInRole("W0000002#0201");
                }
            }
            return false;
        }

        private Dictionary<int, string> dictTimestampValues = new Dictionary<int, string>();
    }
}
