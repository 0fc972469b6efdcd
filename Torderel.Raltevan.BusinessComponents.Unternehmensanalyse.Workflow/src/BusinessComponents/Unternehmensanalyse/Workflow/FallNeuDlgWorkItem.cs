using System.Collections.Generic;
using System.Data;
using Torderel.Framework.ActionModel;
using Torderel.Framework.ObjectBuilder;
using Torderel.Framework.PresentationModel.SmartParts;
using Torderel.Framework.PresentationModel.Workspaces;
using Torderel.Framework.ServiceModel;
using Torderel.Framework.WorkItemModel;
using Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Interface;
using Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares;
using Torderel.Raltevan.Interface;
using Torderel.Framework.Diagnostics;

namespace Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Workflow
{
    /// <summary>
    /// Dialog work item that creates a new analysis case from a single row of initial data and
    /// afterwards runs the action that loads data for the new case.
    /// </summary>
    [WorkItem("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.FallNeuDlgWorkItem")]
    [ActionContext("WorkItem")]
    public class FallNeuDlgWorkItem : AnseBaseWorkItem
    {
        private IWorkspace workspace;
        private ISmartPart fallNeuDlgSmartPart;
        private IFallNeuDataService fallNeuDataService;
        private DataSet dataSet;

        #region Konstruktor

        [InjectionConstructor]
        public FallNeuDlgWorkItem([ServiceDependency] IFallNeuDataService serviceFallNeuData)
        {
            fallNeuDataService = serviceFallNeuData;
        } 

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && !IsDisposed)
            {
                fallNeuDlgSmartPart = null;
                fallNeuDataService = null;
                if (dataSet != null)
                {
                    dataSet.Clear();
                    dataSet.Dispose();
                    dataSet = null;
                }
            }

            base.Dispose(disposing);
        }

        protected override void OnRunStarted()
        {
            base.OnRunStarted();

            RunFallNeuDlg();
        }

        protected override void OnTerminated()
        {
            Tracer.Information(TraceCategories.Default, "FallNeuDlgWorkItem: OnTerminated");

            base.OnTerminated();
        }

        #region ab AnseWinDev

        private void RunFallNeuDlg()
        {
            Tracer.Information(TraceCategories.Default, "FallNeuDlgWorkItem: RunFallNeuDlg");

            workspace = CreateSdiWorkspace();
            if (workspace == null)
            {
                return;
            }

            // The dialog settings must be in State as a boxed int before run, or this cast throws;
            // 1 marks output as active in column 6.
            var nukoausgebenstatus = (int)State["Torderel.Raltevan.ApplicationComponents.Anse.FallNeuDlgSettings"];

            DataTable datatableFallNeu = null;

            if (fallNeuDataService != null)
            {
                RaltevanServiceResultValueBase<DataSet> datatmp = fallNeuDataService.GetDatas();

                if (datatmp != null && datatmp.Value != null)
                {
                    dataSet = datatmp.Value;
                    if (dataSet != null && dataSet.Tables.Count >= 1)
                    {
                        datatableFallNeu = dataSet.Tables[0];
                    }
                }
            }

            // The dialog expects exactly one row with eight columns; any other shape ends the work
            // item without showing the dialog.
            if (datatableFallNeu == null || datatableFallNeu.Columns.Count != 8
                || datatableFallNeu.Rows == null || datatableFallNeu.Rows.Count != 1)
            {
                Terminate();
                return;
            }

            datatableFallNeu.Rows[0][6] = nukoausgebenstatus == 1 ? 1 : 0;

            State["Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.FallNeuInits"] = dataSet;

            fallNeuDlgSmartPart = SmartPartManager.AddNewSmartPart("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.FallNeuDlgSmartPart",
                "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.FallNeuDlgSmartPart",
                this);

            RegisterTerminatingResponsibleItems(workspace, fallNeuDlgSmartPart);
            workspace.Show(fallNeuDlgSmartPart);
        }

        [ActionTarget("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.FallNeuDlgOnOk")]
        public void OkAction()
        {
            DataTable datatableFallNeu = null;

            if (dataSet != null && dataSet.Tables.Count >= 1)
            {
                datatableFallNeu = dataSet.Tables[0];
            }

            var parameter = "";
            // Result below 0 means the case was written but reported a message; 0 means success;
            // above 0 keeps the dialog open after the error was shown.
            var errornummer = WriteFallDatas(datatableFallNeu, ref parameter);
            if (errornummer <= 0)
            {
                // The follow-up action runs only on full success with a parameter string; its
                // parameter is always removed again, even when the action throws.
                if (errornummer == 0 && !string.IsNullOrEmpty(parameter))
                {
                    ActionParameter aptest = null;

                    try
                    {
                        IList<string> mylist = new List<string>();
                        aptest = ActionManager.AddNewActionParameter("Torderel.Raltevan.ApplicationComponents.Anse.GetIrwDataAtFallNeuDlg", mylist, null, parameter);
                        var action = ActionManager.GetAction("Torderel.Raltevan.ApplicationComponents.Anse.GetIrwDataAtFallNeuDlg");
                        if (action != null)
                        {
                            action.Execute();
                        }
                    }
                    finally
                    {
                        if (aptest != null)
                        {
                            ActionManager.RemoveActionParameter(aptest);
                        }
                    }
                }

                workspace.Close(fallNeuDlgSmartPart);
            }

        }

        /// <summary>
        /// The new case's accounting data: its fiscal years are fetched through the "fetch data" dialog of the accounting
        /// (IrwDataGetDlgWorkItem), shown after this dialog.
        /// </summary>
        [ActionTarget("Torderel.Raltevan.ApplicationComponents.Anse.GetIrwDataAtFallNeuDlg")]
        public void GetIrwDataAtFallNeuDlg()
        {
            // beside this dialog's work item, which ends when its dialog closes
            WorkItemManager.GetWorkItem(Parent ?? this, "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.IrwDataGetDlgWorkItem")?.Run();
        }

        /// <summary>
        /// Shows the errors passed as an IList&lt;int&gt; action parameter: one id gives a single
        /// message, several ids a message list, an empty list nothing.
        /// </summary>
        [ActionTarget("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.FallNeuDlgErrorMsgId")]
        public void ErrorMsgId()
        {
            var parameter = ActionManager.GetActionParameter("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.FallNeuDlgErrorMsgId");

            if (parameter != null && parameter.Data != null)
            {
                var listerrorid = parameter.Data as IList<int>;

                if (listerrorid != null)
                {
                    if (listerrorid.Count == 1)
                    {
                        ShowError(listerrorid[0]);
                    }
                    else if (listerrorid.Count > 1)
                    {
                        ShowMultiErrors(listerrorid);
                    }
                }
            }
        }

        /// <summary>
        /// Reads the dialog row: column 0 year, 1 client text, 2 mandant as text, 3 client number,
        /// 4 type, 6 output flag. Columns 0, 3, 4 and 6 must hold ints or the casts throw.
        /// </summary>
        private int WriteFallDatas(DataTable datatableFallNeu, ref string actiondata)
        {
            var errornummer = 0;

            if (datatableFallNeu != null && datatableFallNeu.Columns.Count >= 8
               && datatableFallNeu.Rows != null && datatableFallNeu.Rows.Count >= 1)
            {
                int bjahr = (int)datatableFallNeu.Rows[0][0];
                if (bjahr <= 0)
                {
                    ShowError(102);
                    return 102;
                }

                string klient = datatableFallNeu.Rows[0][1] as string;
                string mandant = datatableFallNeu.Rows[0][2] as string;
                int htyp = (int)datatableFallNeu.Rows[0][4];
                int nukoauszugeben = (int)datatableFallNeu.Rows[0][6];

                // A mandant that is not a number counts as 0 and leads to error 101.
                int mandantWert = 0;
                if (int.TryParse(mandant, out var parsedVal))
                {
                    mandantWert = parsedVal;
                }

                var klientWert = 0;
                var klientOrg = (int)datatableFallNeu.Rows[0][3];
                if (klientOrg > 0)
                {
                    klientWert = klientOrg;
                }

                if (mandantWert > 0)
                {
                    string message = fallNeuDataService.ResultsToWin(bjahr, mandantWert, klientWert, klient);
                    // Example: mandant 12, client 0, type 3, flag 1 gives "12;0;3;1".
                    actiondata = mandantWert + ";" + klientWert + ";" + htyp + ";" + nukoauszugeben;
                    if (!string.IsNullOrEmpty(message))
                    {
                        ShowError(100);
                        errornummer = -1;
                    }
                }
                else
                {
                    ShowError(101);
                    errornummer = 1;
                }
            }
            else
            {
                errornummer = 2;
            }

            return errornummer;
        }

        private void ShowError(int errornumber)
        {
            string errorid = GetMsgId(errornumber);

            EasyMessageShow(errorid, null, "");
        }

        /// <summary>
        /// Maps error numbers to message ids; any unlisted number maps to the generic message.
        /// </summary>
        private static string GetMsgId(int errornumber)
        {
            switch (errornumber)
            {
                case 1: return "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00079";
                case 2: return "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00080";
                case 3: return "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00081";
                case 100: return "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00082";
                case 101: return "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00084";
                case 102: return "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00083";
                default: return "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00085";
            }
        }

        private void ShowMultiErrors(IEnumerable<int> listErrorIds)
        {
            IList<string> listmsgids = new List<string>();

            foreach (var listErrorId in listErrorIds)
            {
                listmsgids.Add(GetMsgId(listErrorId));
            }

            MoreMessagesShow(listmsgids, "Raltevan.Unternehmensanalyse.ModalListMessageListener");
        }

        #endregion
    }
}
