using Torderel.Framework.ActionModel;
using Torderel.Framework.ObjectBuilder;
using Torderel.Framework.ServiceModel;
using Torderel.Framework.WorkItemModel;
using Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares;
using Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Interface;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;

namespace Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Workflow;

/// <summary>
/// A <see cref="AnseBaseWorkItem"/> that handles the lifetime of the <see cref="Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.PeriodCopySmartPart"/> view.
/// </summary>
[WorkItem("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.PeriodCopyDlgWorkItem")]
[ActionContext("WorkItem")]
public class PeriodCopyDlgWorkItem : AnseBaseWorkItem
{
    /// <summary>
    /// Only set once a workspace was created, so OkAction reaches Close only after the dialog was
    /// shown.
    /// </summary>
    private Torderel.Framework.PresentationModel.Workspaces.IWorkspace workspace;
    private Torderel.Framework.PresentationModel.SmartParts.ISmartPart periodcopyDlgSmartPart;
    private System.Collections.Generic.IList<string> listInitialParams;
    private Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Interface.IAllPeriodReadService allperiodService;
    private System.Data.DataSet periodcopydatasource;

    /// <summary>
    /// The Init table has 9 columns. The change table has one more column (index 9), which holds
    /// the value the period is set to.
    /// </summary>
    private const int PeriodcopydatasourceColCount = 9; // Abfrage für 9 Spalten inkl. Spalte Nr 8 von der 3. Zelle im 'InitValues'

    /// <summary>
    /// Initialisiert eine neue Instanz.
    /// </summary>
    [InjectionConstructor]
    public PeriodCopyDlgWorkItem(
        [ServiceDependency] Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Interface.IAllPeriodReadService periodservice
    )
    {
        this.allperiodService = periodservice;
    }

    /// <summary>
    /// Gibt ein Signal zum Aufräumen.
    /// <para>Verwerfe zugewiesene Ressourcen.</para>
    /// </summary>
    /// <param name="disposing">Falls <see langword="true"/>, dann alle verwalteten Ressourcen.</param>
    protected override void Dispose(bool disposing)
    {
        if (disposing && !base.IsDisposed)
        {
            if (this.periodcopydatasource is not null)
            {
                this.periodcopydatasource.Clear();
                this.periodcopydatasource.Dispose();
                this.periodcopydatasource = null;
            }
            this.allperiodService = null;
            this.periodcopyDlgSmartPart = null;
            this.listInitialParams = null;
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Gets called when the workitem is intialized.
    /// </summary>
    protected override void OnRunStarted()
    {
        base.OnRunStarted();
        this.RunCopyDlg();
    }

    /// <summary>
    /// Function that gets Action invoked when the WorkItem is terminated.
    /// </summary>
    protected override void OnTerminated()
    {
        Torderel.Framework.Diagnostics.Tracer.Information(BusinessComponents.Unternehmensanalyse.InternalShares.TraceCategories.Default, "PeriodCopyDlgWorkItem: OnTerminated");
        base.OnTerminated();
    }

    private void RunCopyDlg()
    {
        Torderel.Framework.Diagnostics.Tracer.Information(BusinessComponents.Unternehmensanalyse.InternalShares.TraceCategories.Default, "PeriodCopyDlgWorkItem: RunCopyDlg");

        workspace = base.CreateSdiWorkspace();
        if (workspace is null || allperiodService is null)
        {
            return;
        }
        // Entry 0 is the mode (1 or 2 here, 3 on OK). Every further entry describes one period, so
        // at least one period is required.
        listInitialParams = base.State["Torderel.Raltevan.ApplicationComponents.Anse.PeriodCopyDlgSettings"] as IList<String>;
        if (listInitialParams is null || listInitialParams.Count <= 1)
        {
            this.Terminate();
            return;
        }
        // A value of 2 rolls every period forward by one year. Any other value copies the dates as
        // they are.
        int folgejahrcounter = 1;
        if (int.TryParse(listInitialParams[0], out int result))
        {
            folgejahrcounter = result;
        }
        using (DataSet tempsource = periodcopydatasource = new DataSet())
        {
            // 1. Tabelle für die Parameter Jahresförtschreibung oder leeren Zeitraum übernehmen oder vorgeben
            tempsource.Locale = CultureInfo.CurrentCulture;
            var appeareanceTable = tempsource.Tables.Add("Appearance");
            appeareanceTable.Columns.Add("Col_1", typeof(string));
            System.Data.DataRow newrow = appeareanceTable.NewRow();
            newrow[0] = listInitialParams[0];
            appeareanceTable.Rows.Add(newrow);

            // 2. Tabelle für: Von – Bis 	Status Wert Bezeichnung HiLo-Key Abrechnungsstatus
            System.Data.DataTable initialvalues = tempsource.Tables.Add("InitValues");
            System.Data.DataTable chgValues = tempsource.Tables.Add("ChangeValues");
            for (int i = 0; i < PeriodcopydatasourceColCount; i++)
            {
                // Columns 0 to 5 hold the raw text fields. Columns 6 and 7 hold from and to as
                // numbers, and column 8 holds the HiLo key.
                initialvalues.Columns.Add("Col_" + i, (i < 6) ? typeof(string) : typeof(int));
                // Change table layout: 0 and 1 are the date texts, 2 is the status, 3 is the
                // version text, 4 is the name, 5 is the billing status, 6 and 7 are numeric dates,
                // and 8 is the key.
                chgValues.Columns.Add("Col_" + i, (i < 2 || i == 3 || i == 4) ? typeof(string) : typeof(int));
            }
            chgValues.Columns.Add("Col_" + 9, typeof(string));

            int counter = 0;
            foreach (string initialString in listInitialParams)
            {
                // Entry 0 is the mode, not a period, so it is skipped. Row i of both tables
                // belongs to the same period, and OkAction relies on this pairing through
                // actcounter.
                if (counter > 0)
                {
                    string[] lineValues = AnseBaseWorkItem.GetPeriodInfos(initialString);
                    // The key computed for the Init row is reused so that both rows carry the same
                    // status.
                    this.AddInitValues(lineValues, initialvalues, out int hilokey);
                    this.AddInitValues2(lineValues, chgValues, folgejahrcounter, hilokey);
                }
                counter++;
            }
        }

        // 4. In den State geben
        base.State["Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.PeriodCopyInits"] = periodcopydatasource;

        // 5. Showen
        periodcopyDlgSmartPart = base.SmartPartManager.AddNewSmartPart(
            "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.PeriodCopySmartPart",
            "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.PeriodCopySmartPart",
            this);
        base.RegisterTerminatingResponsibleItems(workspace, periodcopyDlgSmartPart);
        workspace.Show(periodcopyDlgSmartPart);
    }

    /// <summary>
    /// Kommt beim Dialog PeriodCopyDlg OK rein
    /// </summary>
    [ActionTarget("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.PeriodCopyDlgOnOk")]
    public void OkAction()
    {
        Torderel.Framework.ActionModel.ActionParameter paramSettings = base.ActionManager.GetActionParameter("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.PeriodCopyDlgOnOk");
        // The caller supplies an empty int list and reads the errors from it. An empty list
        // afterwards means success.
        System.Collections.Generic.IList<int> targeterrorlist = paramSettings?.Data as System.Collections.Generic.IList<int>;
        targeterrorlist?.Clear();

        int actcounter = -1;
        // Target carries the index of the row to apply as a string. A missing or unparsable index
        // fails the check below.
        if (int.TryParse(paramSettings?.Target as string, out int result))
        {
            actcounter = result;
        }
        if (periodcopydatasource is null || allperiodService is null || periodcopydatasource.Tables.Count < 3
            || periodcopydatasource.Tables[0].Rows is null || periodcopydatasource.Tables[0].Rows.Count == 0
            || periodcopydatasource.Tables[0].Columns.Count == 0
            || periodcopydatasource.Tables[1].Rows is null || periodcopydatasource.Tables[1].Rows.Count < 1
            || periodcopydatasource.Tables[1].Columns.Count < PeriodcopydatasourceColCount
            || periodcopydatasource.Tables[2].Rows is null || periodcopydatasource.Tables[2].Rows.Count < 1
            || periodcopydatasource.Tables[2].Columns.Count < (PeriodcopydatasourceColCount + 1)
            || targeterrorlist is null || actcounter < 0 || actcounter >= periodcopydatasource.Tables[2].Rows.Count)
        {
            targeterrorlist?.Add(451);
            EasyMessageShow("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00451");
            return;
        }

        int wichaction = -1;
        if (int.TryParse(periodcopydatasource.Tables[0].Rows[0][0] as string, out result))
        {
            wichaction = result;
        }
        int datefrom, dateto;
        string bezeichnung = periodcopydatasource.Tables[2].Rows[actcounter][4] as string;
        // For mode 3 the numeric date columns are used, and a 0 there (month 13) fails the year
        // checks. Other modes parse the date texts.
        if (wichaction == 3)    // Für die Kopieraktionen 3 gilt, wenn die Daten geändert wurden, so muss der Wert auch geändert werden
        {                       // sonst dürfen die Felder nicht als Parameter zurückgegeben werden
            datefrom = (int)(periodcopydatasource.Tables[2].Rows[actcounter][6]);
            dateto = (int)(periodcopydatasource.Tables[2].Rows[actcounter][7]);
        }
        else
        {
            string strDate = periodcopydatasource.Tables[2].Rows[actcounter][0] as string;
            datefrom = allperiodService.DateFormattedToNumber(strDate);
            strDate = periodcopydatasource.Tables[2].Rows[actcounter][1] as string;
            dateto = allperiodService.DateFormattedToNumber(strDate);
        }
        int status = (int)(periodcopydatasource.Tables[2].Rows[actcounter][2]);
        int versionnr = 0;
        if (int.TryParse(periodcopydatasource.Tables[2].Rows[actcounter][3] as string, out result))
        {
            versionnr = result;
        }
        // Built from the edited values, so the target key follows the status and version the user
        // chose.
        int targethilokey = this.CreateHiLoKey(wichaction, actcounter, datefrom, dateto, status, versionnr);
        int abrstatus = (int)(periodcopydatasource.Tables[2].Rows[actcounter][5]);
        // The copy runs only when no input error was collected.
        CheckInputparameters(targeterrorlist, datefrom, dateto, versionnr, bezeichnung);

        if (targeterrorlist.Count == 0)
        {
            int settovalue = -1;
            if (int.TryParse(periodcopydatasource.Tables[2].Rows[actcounter][PeriodcopydatasourceColCount] as string, out result))
            {
                settovalue = result;
            }
            int hilokeyfrom = (int)(periodcopydatasource.Tables[1].Rows[actcounter][6]);
            int hilokeyto = (int)(periodcopydatasource.Tables[1].Rows[actcounter][7]);
            int hilokeys = (int)(periodcopydatasource.Tables[1].Rows[actcounter][8]);
            int doresult = allperiodService.CreateCopyPeriodInWinPart(hilokeyfrom, hilokeyto, hilokeys, datefrom, dateto, targethilokey,
                abrstatus, bezeichnung, wichaction, settovalue);
            // Results 0 and 1 count as success. Result 3 shows a message only for modes 1 and 2,
            // so in mode 3 it is reported neither to the user nor to the caller.
            switch (doresult)
            {
                case 0:
                case 1:
                    break;
                case -1:
                    EasyMessageShow("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00451");
                    targeterrorlist.Add(451);
                    break;
                case 2:
                    EasyMessageShow("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00453");
                    targeterrorlist.Add(453);
                    break;
                case 3:
                    object[] dialogNames = new object[] { settovalue.ToString(CultureInfo.InvariantCulture) };
                    if (wichaction == 1)
                    {
                        EasyMessageShow("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00454", dialogNames);
                        targeterrorlist.Add(454);
                    }
                    else if (wichaction == 2)
                    {
                        EasyMessageShow("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00455", dialogNames);
                        targeterrorlist.Add(455);
                    }
                    break;
            }
        }
        else if (targeterrorlist.Count == 1)
        {
            this.ShowError(targeterrorlist[0]);
        }
        else
        {
            this.ShowMultiErrors(targeterrorlist);
        }
    }

    /// <summary>
    /// Zur ersten freien Versionsnummer nach einem eingetragenen Zeitraum
    /// </summary>
    [ActionTarget("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.PeriodCopyDlgNextVersionnumber")]
    public void NextFreeVersionnummer()
    {
        Torderel.Framework.ActionModel.ActionParameter parameter = base.ActionManager.GetActionParameter("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.PeriodCopyDlgNextVersionnumber");
        if (parameter?.Data is IList<int> addingParams && addingParams.Count == 4 && this.allperiodService is not null)
        {
            int datefrom = addingParams[0];
            int dateto = addingParams[1];
            int lohikey = allperiodService.GetHiLoKeyFromDateAndStatus(datefrom, dateto, addingParams[3], addingParams[2]);
            if (datefrom > 0 && dateto > 0 && lohikey > 0 && allperiodService.ExistPeriod(-1, datefrom, dateto, lohikey))
            {
                int nextversionnr = allperiodService.GetNextFreeVersionnumber(datefrom, dateto, lohikey);
                addingParams.Add(nextversionnr);
            }
        }
    }

    /// <summary>
    /// Auf Versionsnummer überprüfen
    /// </summary>
    [ActionTarget("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.PeriodCopyDlgExistVersionnumber")]
    public void ExistsVersionnummer()
    {
        Torderel.Framework.ActionModel.ActionParameter parameter = base.ActionManager.GetActionParameter("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.PeriodCopyDlgExistVersionnumber");
        if (parameter?.Data is IList<int> addingParams && addingParams.Count == 4 && this.allperiodService is not null)
        {
            int datefrom = addingParams[0];
            int dateto = addingParams[1];
            int lohikey = allperiodService.GetHiLoKeyFromDateAndStatus(datefrom, dateto, addingParams[3], addingParams[2]);
            if (!PeriodHelper.IsVersionnummerOk(addingParams[2]))
            {
                addingParams.Add(1);
                return;
            }
            if (datefrom > 0 && dateto > 0 && lohikey > 0 && allperiodService.ExistPeriod(-1, datefrom, dateto, lohikey))
            {
                addingParams.Add(1);
            }
        }
    }

    #region Helpers for okkey

    /// <summary>
    /// Keeps the area from the upper 16 bits of the source key. Example: area 3, status 2, version
    /// 5 gives 3&lt;&lt;16 + 200 + 5 = 196813. For mode 3 with changed dates, the service builds
    /// the key instead.
    /// </summary>
    private int CreateHiLoKey(int whichAction, int actcounter, int datefrom, int dateto, int status, int versionnr)
    {
        int areanumber = (int)(periodcopydatasource.Tables[1].Rows[actcounter][8]) >> 16;
        if (whichAction == 3)    // Für die Kopieraktionen 3 gilt, wenn die Daten geändert wurden, so muss der Wert auch geändert werden
        {
            int datefrom2 = (int)(periodcopydatasource.Tables[1].Rows[actcounter][6]);
            int dateto2 = (int)(periodcopydatasource.Tables[1].Rows[actcounter][7]);
            if (datefrom2 != datefrom || dateto2 != dateto)  // Wurde das Datum verändert?
            {
                return this.allperiodService.GetHiLoKeyFromDateAndStatus(datefrom, dateto, status, versionnr);
            }
        }
        return (areanumber << 16) + (status * 100) + versionnr;
    }

    private void CheckInputparameters(System.Collections.Generic.IList<int> listErrors, int datefrom, int dateto, int versionnr, string bezeichnung)
    {
        bool datesBlank = false;
        if (PeriodHelper.ExistBezeichnungError(bezeichnung, out int errorid))
        {
            listErrors.Add(errorid);
        }
        // A number below 10000 has no year part, which covers unset dates of 0 or -1.
        if (datefrom / 10000 <= 0)
        {
            errorid = 448;  // Bitte Jahr von angeben, ein gültiges Jahreswechsel lag letztes Jahr am
            datesBlank = true;
            listErrors.Add(errorid);
        }
        if (dateto / 10000 <= 0)
        {
            errorid = 449;  // Bitte Jahr bis angeben,  ein gültiges Jahreswechsel lag letztes Jahr am
            datesBlank = true;
            listErrors.Add(errorid);
        }
        if (PeriodHelper.ExistVersionError(versionnr, out errorid))
        {
            listErrors.Add(errorid);
        }
        // The range check is skipped only when a date is blank and other errors were already
        // found, which avoids a misleading range message.
        if (listErrors.Count == 0 || !datesBlank)  // Vermeide Meldung "Ungültiger Datumsbereich wurde angegeben" wenn von bis nicht gesetzt wurden
        {
            if (PeriodHelper.ExistDateFromDatetoError(datefrom, dateto, out errorid))
            {
                listErrors.Add(errorid);
            }
        }
    }

    #endregion

    #region tempsource's Hilfsfunktionen

    private void AddInitValues(String[] lineDatas, System.Data.DataTable singleTable, out int hilokey)
    {
        hilokey = 0;
        // Exactly eight fields are expected from GetPeriodInfos. Any other count adds no row,
        // which shifts the row pairing with the change table.
        if (lineDatas.Length != 8 || singleTable is null || this.allperiodService is null)
        {
            return;
        }
        System.Data.DataRow newrow = singleTable.NewRow();
        for (int i = 0; i < singleTable.Columns.Count; i++)
        {
            if (i < 6)
            {
                newrow[i] = lineDatas[i];
            }
            else
            {
                switch (i)
                {
                    case 6: newrow[i] = this.allperiodService.DateFormattedToNumber(lineDatas[0]); break;
                    case 7: newrow[i] = this.allperiodService.DateFormattedToNumber(lineDatas[1]); break;
                    case 8:
                        hilokey = this.allperiodService.GetHiLoKeyFromStrings(lineDatas[7], lineDatas[3], lineDatas[6]);
                        newrow[i] = hilokey;
                        break;
                }
            }
        }
        singleTable.Rows.Add(newrow);
    }

    private void AddInitValues2(String[] lineDatas, System.Data.DataTable singleTable, int folgejahrcounter, int hilokey)
    {
        if (lineDatas.Length != 8 || singleTable is null || this.allperiodService is null)
        {
            return;
        }
        System.Data.DataRow newrow = singleTable.NewRow();
        for (int i = 0; i < singleTable.Columns.Count; i++)
        {
            if (i < 2)
            {
                // In roll-forward mode the dates move one year ahead. The version, dates and key
                // below are derived from these moved dates.
                if (folgejahrcounter == 2)
                {
                    newrow[i] = GetFolgeZeitraum(lineDatas[i]);
                }
                else
                {
                    newrow[i] = lineDatas[i];
                }
            }
            else
            {
                switch (i)
                {
                    case 2: newrow[i] = (hilokey & 0xFFFF) / 100; break;
                    case 3:
                        newrow[i] = this.allperiodService.GetNextFreeVersionnumber(
                            this.allperiodService.DateFormattedToNumber(
                                (string)((folgejahrcounter == 2) ? newrow[0] : lineDatas[0])),
                            this.allperiodService.DateFormattedToNumber(
                                (string)((folgejahrcounter == 2) ? newrow[1] : lineDatas[1])),
                            this.allperiodService.GetHiLoKeyFromStrings(lineDatas[7], lineDatas[3], lineDatas[6]));
                        break;
                    case 4: newrow[i] = lineDatas[5]; break;
                    // Field 4 starting with 'D' maps to billing status 1, and anything else maps
                    // to 2. An empty field4 would throw here.
                    case 5: newrow[i] = ((lineDatas[4])[0] == 'D') ? 1 : 2; break;
                    case 6:
                        int datevalue = this.allperiodService.DateFormattedToNumber((string)((folgejahrcounter == 2) ? newrow[0] : lineDatas[0]));
                        // A month value of 13 cannot be shown as a date, so it is stored as 0 and
                        // fails the year check on OK.
                        if (((datevalue / 100) % 100) == 13)
                        {
                            datevalue = 0;
                        }
                        newrow[i] = datevalue;
                        break;
                    case 7:
                        datevalue = this.allperiodService.DateFormattedToNumber((string)((folgejahrcounter == 2) ? newrow[1] : lineDatas[1]));
                        if (((datevalue / 100) % 100) == 13)
                        {
                            datevalue = 0;
                        }
                        newrow[i] = datevalue;
                        break;
                    case 8: newrow[i] = this.allperiodService.GetHiLoKeyFromStrings(lineDatas[7], lineDatas[3], lineDatas[6]); break;
                    case 9: newrow[i] = GetFolgeJahrCounterValue(folgejahrcounter, newrow[0] as string); break;
                }
            }
        }
        singleTable.Rows.Add(newrow);
    }

    /// <summary>
    /// Mode 1 sets the value to "1". Mode 2 sets it to the new year taken from the moved start
    /// date. Any other mode sets it to an empty string.
    /// </summary>
    private static String GetFolgeJahrCounterValue(int folgejahrcounter, string datefromnew)
    {
        switch (folgejahrcounter)
        {
            case 1: return "1";
            case 2:
                if (string.IsNullOrEmpty(datefromnew) || datefromnew.Length != 10)
                {
                    return "";
                }
                return datefromnew.Substring(6, 4);
            default: return "";
        }
    }

    /// <summary>
    /// Expects ten characters with the year at positions 6 to 9 and adds one year. Example:
    /// "01.01.2023" becomes "01.01.2024". Any other length, or a year that does not parse, gives an
    /// empty string.
    /// </summary>
    private static String GetFolgeZeitraum(String date)
    {
        if (string.IsNullOrEmpty(date) || date.Length != 10)
        {
            return "";
        }
        if (int.TryParse(date.Substring(6, 4), out int preYear))
        {
            preYear++;
            return date.Substring(0, 6) + preYear.ToString("D04", CultureInfo.InvariantCulture);
        }
        return "";
    }

    #endregion

    private void ShowError(int errornumber)
    {
        string messageText = PeriodHelper.GetMsgId(errornumber);
        EasyMessageShow(messageText);
    }

    private void ShowMultiErrors(IEnumerable<int> listErrorIds)
    {
        IList<string> multierrors = new List<string>();
        foreach (int id in listErrorIds)
        {
            multierrors.Add(PeriodHelper.GetMsgId(id));
        }
        MoreMessagesShow(multierrors, "Raltevan.Unternehmensanalyse.ModalListMessageListener");
    }
}
