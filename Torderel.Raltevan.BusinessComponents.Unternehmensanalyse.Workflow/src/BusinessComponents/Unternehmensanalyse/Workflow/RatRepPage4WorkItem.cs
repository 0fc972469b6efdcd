#region Usings

using System.Collections.Generic;
using System.Data;
using Torderel.Framework.ActionModel;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.Messages;
using Torderel.Framework.ObjectBuilder;
using Torderel.Framework.PresentationModel;
using Torderel.Framework.PresentationModel.SmartParts;
using Torderel.Framework.WorkItemModel;
using Torderel.Raltevan.Kernel;
using Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Interface;
using Torderel.Irw.BusinessComponents.Branchenberichte.Shared.Interface;
using Torderel.Raltevan.BusinessComponents.Unternehmensanalyse;
#endregion
namespace Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Workflow
{
    /// <summary>
    /// WorkItem Page4
    /// </summary>
    [WorkItem("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.RatRepPage4WorkItem")]
    [ActionContext("WorkItem")]
    public class RatRepPage4WorkItem : AnseBaseWorkItem
    {
        #region constructor
        /// <summary>
        /// Default-Contructor used for Injection
        /// </summary>
        [InjectionConstructor]
        public RatRepPage4WorkItem()
        {
        }
        #endregion

        #region Dispose

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {

            if (disposing)
            {
                if (!IsDisposed)
                {
                    SmartPartPage = null;
                }
            }
            base.Dispose(disposing);
        }
        #endregion

        #region public Properties
        /// <summary>
        /// Wizard SmartPart Page4
        /// </summary>
        public ISmartPart SmartPartPage { get; private set; }

        /// <summary>
        /// Die DataSetVariables für das Rating.
        /// </summary>
        public DataSet DataSetVariables { get; set; }

        /// <summary>
        /// Daten zur auswählbare Banken.
        /// </summary>
        public List<string> ListBanken { get; set; }
        #endregion

        #region public functions
        /// <summary>
        /// Weiter
        /// Prüfungen + Vorbelegung bei Navigation
        /// </summary>
        public bool Validate(IWizardRatRepService wizardRatrepService, bool checkonlyPlz)
        {
            bool bDataOk = false;
            // Message keys are collected here and either shown together at the end or, in
            // postcode-only mode, only used to decide the result.
            var ListProtocolVariables = new List<string>();
            string monatsNamen = "";
            if (DataSetVariables != null && DataSetVariables.Tables.Count > 4)
            {
                var tableKopf = DataSetVariables.Tables[2];
                var tableMandat = DataSetVariables.Tables[3];
                if (tableKopf != null && tableKopf.Columns.Count > 18 && tableKopf.Rows.Count > 0 && tableMandat != null && tableMandat.Columns.Count > 0 && tableMandat.Rows.Count > 0)
                {
                    var headerRow = tableKopf.Rows[0];
                    var mandatRow = tableMandat.Rows[0];
                    if (headerRow != null && mandatRow != null)
                    {
                        //1. Mandantkennung prüfen 
                        if ((short)mandatRow[0] < 0 && !checkonlyPlz)
                        {
                            ListProtocolVariables.Add("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00109");
                        }


                        // Postcode and industry are checked only when column 18 equals 1; any
                        // other value skips both checks but still counts as valid header data.
                        var bwg = (int)headerRow[18];
                        if (bwg == 1)
                        {
                            string strPlz = headerRow[1] as string;
                            CheckPlz(strPlz, ListProtocolVariables);
                            var branch = headerRow[10] as string;
                            if (wizardRatrepService != null && !checkonlyPlz)
                            {
                                // A null industry is replaced by an empty string, so the service
                                // always receives a string.
                                if (branch == null)
                                {
                                    branch = "";
                                }
                                var ret = wizardRatrepService.CheckBranche(branch);
                                switch (ret)
                                {
                                    // All four rejection results map to the same message; any
                                    // other return value is accepted without a message.
                                    case RatingServiceReturnValue.BranchHasNoIndustryBenchmark:
                                        ListProtocolVariables.Add("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00111");
                                        break;
                                    case RatingServiceReturnValue.NonPermissableBranchWithPlz:
                                        ListProtocolVariables.Add("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00111");
                                        break;
                                    case RatingServiceReturnValue.NonPermissableBranch:
                                        ListProtocolVariables.Add("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00111");
                                        break;
                                    case RatingServiceReturnValue.UnknownBranch:
                                        ListProtocolVariables.Add("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00111");
                                        break;
                                }
                            }
                        }
                        // This only means the header and client rows were present; problems found
                        // so far are already in the list, and bDataOk does not reflect them.
                        bDataOk = true;
                    }
                }

                if (bDataOk)
                {
                    if (!checkonlyPlz)
                    {
                        bDataOk = false;
                        var tableMonthFis = DataSetVariables.Tables[4];
                        // Exactly five rows are required, one per year; any other count gives the
                        // missing-data message.
                        if (tableMonthFis != null && tableMonthFis.Columns.Count > 4 && tableMonthFis.Rows.Count == 5)
                        {
                            bool bFirstMonat = true;
                            bDataOk = true;
                            for (int jahr = 0; jahr < 5; jahr++)
                            {
                                DataRow row = tableMonthFis.Rows[jahr];
                                if (row != null)
                                {
                                    // A row is checked only when both column 0 and column 1 are
                                    // positive; rows with either value unset are skipped.
                                    if ((int)row[0] > 0 && (int)row[1] > 0)
                                    { //beide Werte müssen angegeben sein
                                        var liqu = (decimal)row[4];
                                        // A liquidity of zero or below fails the year and appends
                                        // its label; for example, two failing years give "A, B" in
                                        // monatsNamen.
                                        if (liqu <= 0)
                                        {
                                            if (!bFirstMonat)
                                            {
                                                monatsNamen += ", ";
                                            }
                                            monatsNamen += GetJahresText((int)row[0], (int)row[1]);
                                            bDataOk = false;
                                            bFirstMonat = false;
                                        }
                                    }
                                }
                            }
                            // bFirstMonat is false only if at least one year failed, so a single
                            // message lists every failing year.
                            if (bFirstMonat == false)
                            {
                                //FehlerMeldung ausgeben
                                ListProtocolVariables.Add("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00115");
                            }
                        }
                        else
                        {
                            ListProtocolVariables.Add("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00100");
                        }
                    }
                    // Passing requires both valid data and an empty list, because the postcode or
                    // industry checks may have added keys while bDataOk stayed true.
                    if (bDataOk && ListProtocolVariables.Count == 0)
                    {
                        return true;
                    }
                }
                else
                {
                    ListProtocolVariables.Add("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00100");
                }
            }
            // In postcode-only mode nothing is shown and the caller only receives false.
            if (!checkonlyPlz)
            {//MessageShow
                IMessageCollection messages = MessageManager.CreateMessageCollection();
                foreach (string sv in ListProtocolVariables)
                {
                    IMessageObject msg = MessageManager.GetMessageObject(sv);
                    if (msg != null)
                    {
                        // Only this message has a {0} placeholder, which is filled with the
                        // collected year labels.
                        if (string.CompareOrdinal(sv, "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00115") == 0)
                        {
                            string tt = msg.Text;
                            msg.Text = tt.Replace("{0}", monatsNamen);
                        }

                        messages.Add(msg);
                    }
                }
                if (messages.Count > 0)
                {
                    // All collected messages appear together in one modal list; message keys
                    // without a message object are dropped silently.
                    MessageManager.Show(this, messages, "Raltevan.Unternehmensanalyse.ModalListMessageListener");
                }
            }
            return false;
        }

        /// <summary>
        /// Propertychanged 
        /// </summary>
        [ActionTarget("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.RatingreportBrancheCheckChanged")]
        public void OnCheckPropertyChanged()
        {
            if (null != Parent)
            {
                (Parent as RatRepWizardWorkItem)?.UpdateNode4();
            }
        }


        /// <summary>
        /// ratingreport default name
        /// </summary>
        [ActionTarget("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.GetRatingreportDefaultName")]
        public void DefaultRatingreportName()
        {
            // The caller passes an output list through the action parameter; it is cleared and
            // then filled with exactly one default name.
            var listparam = ActionManager.GetActionParameter("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.GetRatingreportDefaultName");
            var outList = listparam?.Source as IList<string>;
            var parent = Parent as RatRepWizardWorkItem;
            if (parent != null && outList != null)
            {
                outList.Clear();
                outList.Add(parent.GetDefaultNameRatingreport());
            }
        }
        #endregion

        #region private functions

        /// <summary>
        /// Called when the work item is started.(after the smart parts are activated and bound)
        /// </summary>
        protected override void OnRunStarted()
        {
            base.OnRunStarted();
            RunWizardPage();
        }

        /// <summary>
        /// The work item is about to be terminated.
        /// </summary>
        protected override void OnTerminated()
        {
            Tracer.Information(TraceCategories.Default, "RatRepPage4WorkItem: OnTerminated");
            base.OnTerminated();
        }

        /// <summary>
        /// Führt die WizardPage aus
        /// </summary>
        private void RunWizardPage()
        {
            Tracer.Information(TraceCategories.Default, "RatRepPage4WorkItem: RunWizardPage");

            //für den Wizard merken
            if (DataSetVariables != null && DataSetVariables.Tables.Count > 4)
            {
                // The bank list is stored even when it is null, unlike the data set, which is
                // stored only when it has more than four tables.
                State["Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.RatRepWizardPage4Params"] = DataSetVariables;
            }
            //die verfügbaren Banken einsetzen
            State["Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.RatRepWizardPage4BankList"] = ListBanken;

            //WizardPage anzeigen
            SmartPartPage = SmartPartManager.AddNewSmartPart("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.RatRepPage4SmartPart", "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.RatRepPage4SmartPart", this);
        }


        #endregion
    }
}
