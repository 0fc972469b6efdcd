using System;
using System.Collections.Generic;
using System.Globalization;
using Torderel.Raltevan.Kernel;
using Torderel.Framework.WorkItemModel;
using OP = Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Interface;
using Torderel.Framework.PresentationModel;
using Torderel.Framework.PresentationModel.SmartParts;
using Torderel.Framework.PresentationModel.Workspaces;
using Torderel.Framework.ActionModel;
using Torderel.Framework.ServiceModel;
using Torderel.Framework.Diagnostics;
using Torderel.Raltevan.Interface;
using Torderel.Framework.ObjectBuilder;
using System.Data;

using Torderel.Raltevan.BusinessComponents.Basisdienste.PaketManager.Interface;
using Torderel.Irw.BusinessComponents.Branchenberichte.Shared.Interface;

namespace Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Workflow
{
    /// <summary>
    /// Static checks for the add-period dialog. Dates are ints in yyyymmdd form, e.g. 20231231
    /// gives year 2023, month 12 and day 31 through /10000, /100%100 and %100.
    /// </summary>
    class PeriodHelper
    {
        /// <summary>
        /// Accepts only "dd.mm.yyyy": ten characters with dots at index 2 and 5. Null or empty
        /// gives false.
        /// </summary>
        public static Boolean IsDateOk(string date)
        {
            if (String.IsNullOrEmpty(date))
                return false;
            //dd.mm.jjjj
            if (date.Length != 10)
                return false;

            if (date[2] != '.' || date[5] != '.')
                return false;

            // The fixed dot positions still allow dots elsewhere, e.g. "01.0..2020". Counting them
            // rejects any string with a third dot.
            int cmt = 0;
            foreach (char c in date)
            {
                if (c == '.')
                    cmt++;
            }
            if (cmt > 2)
                return false;

            return CheckDateValues(date.Substring(0, 2), date.Substring(3, 2), date.Substring(6, 4));
        }
        /// <summary>
        /// Each part must have its exact length and parse as an Int32. "1" as a day fails even
        /// though it would parse.
        /// </summary>
        public static Boolean CheckDateValues(string day, string month, string year)
        {
            if (String.IsNullOrEmpty(day) || day.Length != 2)
                return false;

            int dayval;
            if (!Int32.TryParse(day, out dayval))
                return false;

            if (String.IsNullOrEmpty(month) || month.Length != 2)
                return false;
            int monthval;
            if (!Int32.TryParse(month, out monthval))
                return false;

            if (String.IsNullOrEmpty(year) || year.Length != 4)
                return false;
            int yearval;
            if (!Int32.TryParse(year, out yearval))
                return false;

            return CheckDateValues(dayval, monthval, yearval);
        }
        public static Boolean CheckDateValues(int dayval, int monthval, int yearval)
        { 
            // Years are limited to 1970..2069. Month 13 passes here and is handled later by
            // IsAnzahlMonthsOk.
            if (yearval < 1970 || yearval > 2069)
                return false;
            if (monthval < 1 || monthval > 13)
                return false;
            if (dayval < 1 || dayval > 31)
                return false;
            if (dayval > 30)
            {
                if (monthval == 4 || monthval == 6 || monthval == 9 || monthval == 11)
                    return false;
            }
            if (dayval > 29 && monthval == 2)
                return false;
            if (dayval == 29 && monthval == 2)
            {
                // Gregorian leap rule: 2000 allows 29 February, 1900 and 2023 do not.
                if (yearval % 4 != 0 || (yearval % 100 == 0 && yearval % 400 != 0))
                    return false;
            }
            return true;
        }
        /// <summary>
        /// Months 4, 6, 9 and 11 have 30 days, February has 28 or 29, and every other value,
        /// including 13, gives 31.
        /// </summary>
        public static int GetLastDayOfMonth(int month, int year)
        {
            switch (month)
            {
                case 4:
                case 6:
                case 9:
                case 11: return 30;
                case 2: if (year % 4 == 0)
                    {
                        if (year % 100 != 0 || year % 400 == 0)
                            return 29;
                    }
                    return 28;
            }
            return 31;
        }
        /// <summary>
        /// When both dates fall in the same month number, the period must start on the 1st and end
        /// on that month's last day. For example, 20230201..20230228 passes and 20230201..20230227
        /// fails.
        /// </summary>
        public static Boolean IsMonthPeriodOk(int datefromval, int datetoval)
        {
            if ((datefromval / 100) % 100 == (datetoval / 100) % 100) // gleicher Monat
            {
                if ((datefromval % 100) != 1) // Startdatum nicht am 1. eines Monats
                    return false;
                if ((datetoval % 100 <= datefromval % 100) || (datetoval % 100 != GetLastDayOfMonth((datetoval / 100) % 100, datetoval / 10000))) // Enddatum nicht am letzten Tag eines Monats
                    return false;
            }
            return true;
        }
        /// <summary>
        /// When the month numbers differ, the end date must be the last day of its month. The start
        /// day is not checked here.
        /// </summary>
        public static Boolean IsYearPeriodOk(int datefromval, int datetoval)
        {
            if (((datefromval / 100) % 100 != (datetoval / 100) % 100) // andere Monate
                && (datetoval % 100 != GetLastDayOfMonth((datetoval / 100) % 100, datetoval / 10000))) // Enddatum nicht am letzten Tag eines Monats
                return false;
            return true;
        }
        /// <summary>
        /// Month 13 is allowed only if both dates are in month 13 of the same year. Otherwise the
        /// range must stay within one year with to-month &gt;= from-month, or run into the next
        /// year with a smaller to-month. For example, 20230701..20240630 passes, while
        /// 20230101..20240131 fails because it spans more than 12 months.
        /// </summary>
        public static Boolean IsAnzahlMonthsOk(int datefromval, int datetoval)
        {
            if (((datetoval / 100) % 100 == 13) || ((datefromval / 100) % 100 == 13))
            {
                if ((datetoval / 100) % 100 == (datefromval / 100) % 100 // gleicher Monat
                    && datefromval / 10000 == datetoval / 10000) // gleiches Jahr
                    return true;
                return false;
            }
            if (datefromval / 10000 == datetoval / 10000 // gleiches Jahr
                && datetoval / 100 % 100 >= datefromval / 100 % 100) // datetoval (Monat) >= datefromval! 
                return true;
            if (datefromval / 10000 < datetoval / 10000 // erstes Jahr < zweites Jahr
                && datefromval / 10000 + 1 == datetoval / 10000 // erstes Jahr + 1 = zweites Jahr!
                && datetoval / 100 % 100 < datefromval / 100 % 100) // datetoval (Monat) < datefromval! 
                return true;
            return false;
        }
        public static Boolean IsVersionnummerOk(string versionnummer)
        {
            if (String.IsNullOrEmpty(versionnummer))
                return false;
            int intvalue;
            if (!Int32.TryParse(versionnummer, out intvalue))
                return false;
            return IsVersionnummerOk(intvalue);
        }
        /// <summary>
        /// Values below 1 and the numbers 50, 70 and 80 are rejected.
        /// </summary>
        public static Boolean IsVersionnummerOk(int versionnummer)
        {
            if (versionnummer < 1 || versionnummer == 50 || versionnummer == 70 || versionnummer == 80)
                return false;
            return true;
        }
        /// <summary>
        /// Returns true when the label is null or whitespace, with error 446 as the message number.
        /// On success the error is 0.
        /// </summary>
        public static Boolean ExistBezeichnungError(string bezeichnung, out int error)
        {
            error = 0;
            if (String.IsNullOrWhiteSpace(bezeichnung))
            {
                error = 446;
                return true;
            }
            return false;
        }
        public static Boolean ExistVersionError(int versionsnummer, out int error)
        {
            error = 0;
            if (!IsVersionnummerOk(versionsnummer))
            {
                error = 447;
                return true;
            }
            return false;
        }
        public static Boolean ExistDateFromDatetoError(int datefrom, int dateto, out int error)
        {
            error = 0;
            // The upper bound 20691331 lets month 13 with day 31 of 2069 through. A period must
            // also end strictly after it starts.
            if (datefrom < 19700101 || datefrom > 20691331
                || dateto < 19700101 || dateto > 20691331
                || dateto <= datefrom
                || !IsMonthPeriodOk(datefrom, dateto)
                || !IsYearPeriodOk(datefrom, dateto)
                || !IsAnzahlMonthsOk(datefrom, dateto))
            {
                error = 450;
                return true;
            }
            return false;
        }
        /// <summary>
        /// Maps error numbers to message ids. Unknown numbers fall back to 451, the same id used
        /// for internal errors.
        /// </summary>
        public static String GetMsgId(int errornumber)
        {
            switch (errornumber)
            {
                case 446: return "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00446";
                case 447: return "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00447";
                case 448: return "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00448";
                case 449: return "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00449";
                case 450: return "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00450";
                case 451: return "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00451";
                case 452: return "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00452";
                case 453: return "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00453";
                case 474: return "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00474";
                case 475: return "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00475";
                case 476: return "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00476";
                case 477: return "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00477";
                case 478: return "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00478";
                case 479: return "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00479";
                case 480: return "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00480";
                case 481: return "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00481";
                case 482: return "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00482";
                case 483: return "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00483";
            }
            return "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00451";
        }
    }

    // Dialog Bilanzperiode hinzufügen

    [WorkItem("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.PeriodNewDlgWorkItem")]
    [ActionContext("WorkItem")]
    public class PeriodNewDlgWorkItem : AnseBaseWorkItem
    {
        private IWorkspace workspace;
        private ISmartPart periodnewDlgSmartPart;
        private OP.IAllPeriodReadService allperiodService;
        private DataTable periodnewdatasource;
        private int parentdlgnumber;

        [InjectionConstructor]
        public PeriodNewDlgWorkItem([ServiceDependency]OP.IAllPeriodReadService periodservice)
        {
            allperiodService = periodservice;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && !this.IsDisposed)
            {
                if (periodnewdatasource != null)
                {
                    periodnewdatasource.Clear();
                    periodnewdatasource.Dispose();
                    periodnewdatasource = null;
                }
                allperiodService = null;
                periodnewDlgSmartPart = null;
            }
            base.Dispose(disposing);
        }

        protected override void OnRunStarted()
        {
            base.OnRunStarted();
            RunNewDlg();
        }

        protected override void OnTerminated()
        {
            Tracer.Information(TraceCategories.Default, "PeriodNewDlgWorkItem: OnTerminated");
            base.OnTerminated();
        }

        private void RunNewDlg()
        {
            Tracer.Information(TraceCategories.Default, "PeriodNewDlgWorkItem: RunNewDlg");
            workspace = this.CreateSdiWorkspace();
            if (workspace == null || allperiodService == null)
                return;

            // Throws if the settings entry is missing or not a boxed int, because of the direct
            // unbox cast.
            parentdlgnumber = (int)this.State["Torderel.Raltevan.ApplicationComponents.Anse.PeriodNewDlgSettings"];

            // data source for native view
            using (DataTable periodnewinits = periodnewdatasource = new DataTable())
            {
                periodnewdatasource.Locale = System.Globalization.CultureInfo.CurrentCulture;
                // Columns 1, 2, 4 and 5 are Int32; columns 0 and 3 are String. OkAction casts by
                // these exact types.
                for (int i = 0; i < 6; i++)
                    periodnewdatasource.Columns.Add("Col_" + i, (i == 1 || i == 2 || i > 3) ? typeof(System.Int32) : typeof(String));
                // Textbox - Feld (String)
                // Datum von (int)
                // Datum bis (int)
                // Textbox - nur Zahlen (String)
                // Kontenplan (int - 0, 1)
                // VorlageBilanzanalyse (int)

                DataRow newrow = periodnewdatasource.NewRow();
                for (int j = 0; j < periodnewdatasource.Columns.Count; j++)
                {
                    switch (j)
                    {
                        case 0: newrow[j] = ""; break;
                        case 1: newrow[j] = 0; break;
                        case 2: newrow[j] = 0; break;
                        // Defaults: empty label, dates 0, version "1", column 4 = 1, column 5 = 2.
                        case 3: newrow[j] = "1"; break;
                        case 4: newrow[j] = 1; break;
                        case 5: newrow[j] = 2; break;
                    }
                }
                periodnewdatasource.Rows.Add(newrow);
            }

            this.State["Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.PeriodNewInits"] = periodnewdatasource;
            periodnewDlgSmartPart = SmartPartManager.AddNewSmartPart("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.PeriodNewSmartPart", "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.PeriodNewSmartPart", this);
            this.RegisterTerminatingResponsibleItems(workspace, periodnewDlgSmartPart);
            workspace.Show(periodnewDlgSmartPart);
        }

        [ActionTarget("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.PeriodNewDlgOnOk")]
        public void OkAction()
        {
            // The caller reads its result through this list: it is cleared first, and an empty
            // list after the call means success.
            IList<int> actParameter = this.ActionManager.GetActionParameter("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.PeriodNewDlgOnOk")?.Data as IList<int>;
            if (actParameter != null)
                actParameter.Clear();

            if (allperiodService == null || periodnewdatasource == null || periodnewdatasource.Rows == null || periodnewdatasource.Rows.Count == 0 || periodnewdatasource.Columns.Count < 6 || actParameter == null)
            {
                if (actParameter != null)
                    actParameter.Add(451);
                this.EasyMessageShow("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00451");
                return;
            }
            string bezeichnung = periodnewdatasource.Rows[0][0] as string;
            
            // Direct unboxing throws if the view ever stores a non-Int32 in these columns.
            int datefromval = (int)periodnewdatasource.Rows[0][1];
            int datetoval = (int)periodnewdatasource.Rows[0][2];
            string versionnrstring = periodnewdatasource.Rows[0][3] as string;
            int imopen = (int)periodnewdatasource.Rows[0][4];
            int customizingnr = (int)periodnewdatasource.Rows[0][5];
            
            int parsed;
            int versionnr = 0;
            // A non-numeric version stays 0, which ExistVersionError then reports as 447.
            if (int.TryParse(versionnrstring, out parsed))
                versionnr = parsed;

            CheckInputparameters(actParameter, datefromval, datetoval, versionnr, bezeichnung);

            // Period creation runs only when validation found no error. Service result codes 1 and
            // 2 map to messages 452 and 453.
            if (actParameter.Count == 0)
            {
                // Errors are shown and recorded in the list, so the caller sees a non-empty list
                // on failure.
                int hilokey = allperiodService.GetHiLoKeyFromDateAndStatus(datefromval, datetoval, imopen, versionnr);
                int ret = allperiodService.CreatePeriodInWinPart(datefromval, datetoval, hilokey, customizingnr, bezeichnung, parentdlgnumber);
                switch (ret)
                {
                    case 0: // datum ok
                        break;
                    case -1: // interner Fehler
                        this.EasyMessageShow("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00451");
                        actParameter.Add(451);
                        break;
                    case 1:
                        this.EasyMessageShow("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00452");
                        actParameter.Add(452);
                        break;
                    case 2:
                        this.EasyMessageShow("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00453");
                        actParameter.Add(453);
                        break;
                    default:
                        break;
                }
            }
            else
            {
                if (actParameter.Count == 1)
                    ShowError(actParameter[0]);
                else
                    ShowMultiErrors(actParameter);
            }
        }

        [ActionTarget("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.PeriodNewDlgNextVersionnumber")]
        public void GetNextVersionNumber()
        {
            IList<int> actParameter = this.ActionManager.GetActionParameter("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.PeriodNewDlgNextVersionnumber")?.Data as IList<int>;
            // Expects exactly [from, to, version, status]. The next free number is appended as a
            // fifth entry only if the period already exists. Otherwise the list is left at four
            // entries.
            if (actParameter != null && actParameter.Count == 4)
            {
                if (allperiodService != null)
                {
                    int datefromval = actParameter[0];
                    int datetoval = actParameter[1];
                    int hilokey = allperiodService.GetHiLoKeyFromDateAndStatus(datefromval, datetoval, actParameter[3], actParameter[2]);
                    if (datefromval > 0 && datetoval > 0 && hilokey > 0)
                    {
                        if (allperiodService.ExistPeriod(-1, datefromval, datetoval, hilokey))
                        {
                            int nexttnext = allperiodService.GetNextFreeVersionnumber(datefromval, datetoval, hilokey);
                            actParameter.Add(nexttnext);
                        }
                    }
                }
            }
        }

        [ActionTarget("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.PeriodNewDlgExistVersionnumber")]
        public void ExistVersionNumber()
        {
            IList<int> actParameter = this.ActionManager.GetActionParameter("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.PeriodNewDlgExistVersionnumber")?.Data as IList<int>;
            // Same four-entry layout. Appending 1 means the version is invalid or already taken;
            // count 4 means it is free.
            if (actParameter != null && actParameter.Count == 4)
            {
                if (allperiodService != null)
                {
                    int datefromval = actParameter[0];
                    int datetoval = actParameter[1];
                    int hilokey = allperiodService.GetHiLoKeyFromDateAndStatus(datefromval, datetoval, actParameter[3], actParameter[2]);
                    // The hilokey above is computed before this check, so the service is queried
                    // even for a rejected version.
                    if (!PeriodHelper.IsVersionnummerOk(actParameter[2]))
                    {
                        actParameter.Add(1);
                        return;
                    }
                    if (datefromval > 0 && datetoval > 0 && hilokey > 0)
                    {
                        if (allperiodService.ExistPeriod(-1, datefromval, datetoval, hilokey))
                            actParameter.Add(1);
                    }
                }
            }
        }

        /// <summary>
        /// Collects every error rather than stopping at the first. 448 and 449 flag dates with no
        /// year part, such as the initial value 0.
        /// </summary>
        private void CheckInputparameters(IList<int> listErrors, int datefrom, int dateto, int versionnr, string bezeichnung)
        {
            Boolean dateerror = false;
            int error;

            if (PeriodHelper.ExistBezeichnungError(bezeichnung, out error))
                listErrors.Add(error);
            if (datefrom / 10000 <= 0)
            {
                error = 448;
                dateerror = true;
                listErrors.Add(error);
            }
            if (dateto / 10000 <= 0)
            {
                error = 449;
                dateerror = true;
                listErrors.Add(error);
            }
            if (PeriodHelper.ExistVersionError(versionnr, out error))
                listErrors.Add(error);
            // The range check runs unless a date is missing. When dateerror is true, listErrors
            // already holds an entry, so the first condition cannot rescue it.
            if (listErrors.Count == 0 || !dateerror)
            {
                if (PeriodHelper.ExistDateFromDatetoError(datefrom, dateto, out error))
                    listErrors.Add(error);
            }
        }
        private void ShowError(int errornumber)
        {
            string msgid = PeriodHelper.GetMsgId(errornumber);
            this.EasyMessageShow(msgid);
        }
        private void ShowMultiErrors(IEnumerable<int> listErrorIds)
        {
            IList<String> listMsgIds = new List<String>();
            foreach (int errorId in listErrorIds)
            {
                listMsgIds.Add(PeriodHelper.GetMsgId(errorId));
            }

            // Several errors are shown together in one list dialog.
            this.MoreMessagesShow(listMsgIds, "Raltevan.Unternehmensanalyse.ModalListMessageListener");
        }
    }

    // Dialog Bilanzperiode umbenennen
    [WorkItem("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.PeriodRenameDlgWorkItem")]
    [ActionContext("WorkItem")]
    public class PeriodRenameDlgWorkItem : AnseBaseWorkItem
    {
        private IWorkspace workspace;
        private ISmartPart periodrenameDlgSmartPart;
        private OP.IAllPeriodReadService allperiodService;
        private DataTable periodrenamedatasource;
        private const int PeriodrenamedatasourceColCount = 7;

        [InjectionConstructor]
        public PeriodRenameDlgWorkItem([ServiceDependency]OP.IAllPeriodReadService periodservice)
        {
            allperiodService = periodservice;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && !this.IsDisposed)
            {
                if (periodrenamedatasource != null)
                {
                    periodrenamedatasource.Clear();
                    periodrenamedatasource.Dispose();
                    periodrenamedatasource = null;
                }
                allperiodService = null;
                periodrenameDlgSmartPart = null;
            }
            base.Dispose(disposing);
        }

        protected override void OnRunStarted()
        {
            base.OnRunStarted();
            RunRenameDlg();
        }

        protected override void OnTerminated()
        {
            Tracer.Information(TraceCategories.Default, "PeriodRenameDlgWorkItem: OnTerminated");
            base.OnTerminated();
        }

        private void RunRenameDlg()
        {
            Tracer.Information(TraceCategories.Default, "PeriodRenameDlgWorkItem: RunRenameDlg");
            workspace = this.CreateSdiWorkspace();
            if (workspace == null || allperiodService == null)
                return;

            // Entries are packed period strings. With a missing or empty list the work item ends
            // without showing a dialog.
            IList<String> renameperioddatas = this.State["Torderel.Raltevan.ApplicationComponents.Anse.PeriodRenameDlgSettings"] as IList<String>;
            if (renameperioddatas == null || renameperioddatas.Count == 0)
            {
                this.Terminate();
                return;
            }
 
            // data source for native view
            using (DataTable periodrenameinits = periodrenamedatasource = new DataTable())
            {
                // Spalten:
                // 0 = DatumVon int
                // 1 = DatumBis int
                // 2 = SW string (0|1)
                // 3 = BW string (0|1)
                // 4 = Vornr string
                // 5 = Bezeichnung string
                // 6 = statushilokey int

                periodrenamedatasource.Locale = System.Globalization.CultureInfo.CurrentCulture;
                for (int i = 0; i < PeriodrenamedatasourceColCount; i++)
                    periodrenamedatasource.Columns.Add("Col_" + i, (i > 1 && i < 6) ? typeof(System.String) : typeof(System.Int32));
                
                foreach (String line in renameperioddatas)
                {
                    String[] lineDatas = AnseBaseWorkItem.GetPeriodInfos(line);
                    AddInitValues(lineDatas);
                }
            }

            this.State["Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.PeriodRenameInits"] = periodrenamedatasource;
            periodrenameDlgSmartPart = SmartPartManager.AddNewSmartPart("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.PeriodRenameSmartPart", "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.PeriodRenameSmartPart", this);
            this.RegisterTerminatingResponsibleItems(workspace, periodrenameDlgSmartPart);
            workspace.Show(periodrenameDlgSmartPart);
        }

        [ActionTarget("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.PeriodRenameDlgOnOk")]
        public void OkAction()
        {
            if (periodrenamedatasource == null || periodrenamedatasource.Rows == null || periodrenamedatasource.Rows.Count == 0 || periodrenamedatasource.Columns.Count < PeriodrenamedatasourceColCount)
                return;

            int versnr = -1;
            Boolean allafter = false;

            // The parameter has the form "rowIndex;flag". Flag 1 also renames all later rows. If
            // it is missing or malformed, versnr stays -1 and nothing happens.
            String actParameter = this.ActionManager.GetActionParameter("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.PeriodRenameDlgOnOk")?.Data as String;
            if (!String.IsNullOrEmpty(actParameter))
            {
                int pos = actParameter.IndexOf(';');
                int parsed;
                int allafterint;
                if (pos != -1 && int.TryParse(actParameter.Substring(0, pos), out parsed) && int.TryParse(actParameter.Substring(pos + 1), out allafterint))
                {
                    versnr = parsed;
                    allafter = allafterint == 1;
                }
            }
            if (versnr < 0)
                return;

            if (versnr < periodrenamedatasource.Rows.Count)
            {
                DataRow editRow = periodrenamedatasource.Rows[versnr];
                string fname = editRow[5] as String;
                int val = (int)editRow[0];
                // Builds "from;to;hilokey" for each row and joins rows with '|'. For example,
                // "20230101;20231231;5|20240101;20241231;5". Every row gets the label of the
                // selected row.
                String parameter = Convert.ToString(val) + ";";
                val = (int)editRow[1];
                parameter += Convert.ToString(val) + ";";
                val = (int)editRow[6];
                parameter += Convert.ToString(val);
                if (allafter && versnr+1 < periodrenamedatasource.Rows.Count)
                {
                    for (int i = versnr + 1; i < periodrenamedatasource.Rows.Count; i++)
                    {
                        parameter += "|";
                        DataRow nextrow = periodrenamedatasource.Rows[i];
                        val = (int)nextrow[0];
                        parameter += Convert.ToString(val) + ";";
                        val = (int)nextrow[1];
                        parameter += Convert.ToString(val) + ";";
                        val = (int)nextrow[6];
                        parameter += Convert.ToString(val);
                    }
                }

                if (allperiodService != null)
                    allperiodService.RenamePeriodsInWinPart(parameter, fname);
            }
        }

        private void AddInitValues(String[] lineDatas)
        {
            // Lines that do not split into exactly 8 fields are skipped silently, so the row index
            // can differ from the position in the input list.
            if (lineDatas.Length != 8) // "Periodenliste"
                return;
            DataRow row = periodrenamedatasource.NewRow();
            for (int j = 0; j < periodrenamedatasource.Columns.Count; j++)
            {
                if (j < 2)
                    row[j] = allperiodService.DateFormattedToNumber(lineDatas[j]);
                else if (j >= 2 && j < 6)
                    row[j] = lineDatas[j];
                else if (j == 6)
                    row[j] = allperiodService.GetHiLoKeyFromStrings(lineDatas[7], lineDatas[3], lineDatas[6]);
            }
            periodrenamedatasource.Rows.Add(row);
        }
    }
}
