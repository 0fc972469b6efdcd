using System;
using System.Drawing;
using System.Windows.Forms;

using Torderel.Framework.Windows.Forms;
using Torderel.Framework.ObjectBuilder;
using Torderel.Framework.ServiceModel;
using Torderel.Framework.PresentationModel.SmartParts;
using Torderel.Framework.PresentationModel.Workspaces;
using Torderel.Framework.PresentationModel;
using Torderel.Framework.WorkItemModel;
using Torderel.Framework.EventModel;
using Torderel.Framework.Data;
using Torderel.Ixrenex.VVpro.Business;
using VVProExternalInterface = Torderel.Ixrenex.VVpro.Interface;
using Torderel.Framework.Windows.Controls;

namespace Torderel.Ixrenex.VVpro.Presentation
{
    [SmartPart("Torderel.Ixrenex.VVpro.EinstellungenView")]
    public partial class EinstellungenView : UserControl, ISmartPartInfoProvider
    {
        IEuvvLfUManager euvvLfUManager;
        private EinstellungenController controller;

        /// <summary>
        /// Business
        /// </summary>
        private ITorderelManager torderelManager;
        private VVProExternalInterface.IVVproValidationServiceExtended validationService;
        private ILock lockid;
        private WindowSmartPartInfo windowSmartPartInfo1;

        [InjectionConstructor]
        public EinstellungenView(
           [ServiceDependency] ITorderelManager torderelManager,
           [ServiceDependency] VVProExternalInterface.IVVproValidationServiceExtended validationService,
           [ServiceDependency] IEuvvLfUManager euvvLfUManager)
        {
            InitializeComponent();
            this.torderelManager = torderelManager;
            this.validationService = validationService;
            this.euvvLfUManager = euvvLfUManager;
        }

        [Dependency(NotPresentBehavior = NotPresentBehavior.ThrowsException)]
        public EinstellungenController Controller
        {
            get
            {
                return this.controller;
            }
            set
            {
                this.controller = value;
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Binding the controller lets the Enabled state of the Übernehmen button follow its
            // bDirty property.
            this.bindingSourceEinstellungen.DataSource = this.controller;

            // Node keys double as smart part names and must match the strings passed to
            // CreateSmartPart and compared in AfterSelect. In LfU mode there is no agent node, and
            // the applicant page uses a different view.
            if (!euvvLfUManager.LfUModusAktiv)
            {
                this.treeEinstellungen.Nodes.Add("Antragsteller", "Antragsteller");
                this.treeEinstellungen.Nodes.Add("Zustellvertreter", "Zustellvertreter");
            }
            else
            {
                this.treeEinstellungen.Nodes.Add("Antragsteller", "Antragsteller");
            }
            this.treeEinstellungen.Nodes.Add("Bankkonten (Antragsteller)", "Bankkonten (Antragsteller)");
            this.treeEinstellungen.Nodes.Add("Lieferanten", "Lieferanten");

            // Document management gets a node but no smart part. Selecting it opens a separate
            // dialog instead of a page.
            if (controller.IsDDMAInstalled())
            {
                this.treeEinstellungen.Nodes.Add("Dokumentenmanagement", "Dokumentenmanagement");
            }

            this.treeEinstellungen.Nodes.Add("Netzwerkeinstellungen", "Netzwerkeinstellungen");

            // Bilder im Tree werden nicht entfernt, wenn keine in den Nodes angegeben sind
            this.treeEinstellungen.Image = null;
            this.treeEinstellungen.ExpandedImage = null;
            this.treeEinstellungen.SelectedImage = null;

            foreach (ExtendedTreeNode node in this.treeEinstellungen.Nodes)
            {
                if (node != null)
                {
                    node.Image = null;
                    node.ExpandedImage = null;
                    node.SelectedImage = null;
                }
            }

            string type = treeEinstellungen.InnerControlType.ToString();

            if (!euvvLfUManager.LfUModusAktiv)
            {
                controller.CreateSmartPart("Antragsteller", typeof(EinstellungAntragstellerView));
                controller.CreateSmartPart("Zustellvertreter", typeof(EinstellungZustellvertreterView));
            }
            else
            {
                controller.CreateSmartPart("Antragsteller", typeof(EinstellungenNurAntragstellerView));
            }
            controller.CreateSmartPart("Bankkonten (Antragsteller)", typeof(EinstellungenBankkontenView));
            controller.CreateSmartPart("Lieferanten", typeof(EinstellungenLieferantenView));
            controller.CreateSmartPart("Netzwerkeinstellungen", typeof(EinstellungenGlobalView));

            if (!string.IsNullOrEmpty(controller.Parameter))
            {
                // Selecting a node fires AfterSelect, which looks up the smart part under the same
                // key. This step must therefore stay after the CreateSmartPart calls. A Parameter
                // that matches no node key leaves the selection unchanged.
                ExtendedTreeNode node = this.treeEinstellungen.GetNodeByKey(controller.Parameter);
                if (node != null)
                    node.Selected = true;
            }

            // Starting state: MandatoryOK stays false until a save has run, and CloseMode stays
            // empty until OK or Cancel sets it.
            this.controller.WorkItem.State["MandatoryOK"] = false;
            this.controller.WorkItem.State["CloseMode"] = "";
        }

        public ISmartPartInfo GetSmartPartInfo(Type smartPartInfoType)
        {
            return infoProvider.GetSmartPartInfo(smartPartInfoType);
        }

        public event EventHandler RefreshSmartPartInfo;

        private void FireRefreshSmartPartInfo()
        {
            // A local copy of the handler avoids a race if the last subscriber detaches between
            // the null check and the call.
            EventHandler refresh = RefreshSmartPartInfo;
            if (refresh != null)
                refresh(this, EventArgs.Empty);
        }

        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);

            ILockingManager<ITorderelSqlConnection> lockingManager = controller.WorkItem.Services.Get<ILockingManager<ITorderelSqlConnection>>();
            // On leaving, both the agent lock and every lock the controller collected in
            // ZVInBearbeitungLock are released. This uses the same "LOCk" name under which they
            // were added.
            if (lockid != null)
            {
                lockingManager.RemoveLock("LOCk", lockid);
                this.lockid = null;
            }

            if (controller.ZVInBearbeitungLock != null && controller.ZVInBearbeitungLock.Count > 0)
            {
                foreach (ILock zvInBearbeitungLock in controller.ZVInBearbeitungLock)
                {
                    lockingManager.RemoveLock("LOCk", zvInBearbeitungLock);
                }
            }
        }

        private void treeEinstellungen_AfterSelect(object sender, ExtendedTreeEventArgs e)
        {
            ISmartPart smartPart;
            IWorkspace workspace;

            if (treeEinstellungen.SelectedNodes.Count != 0)
            {
                this.labelUeberschrift.Text = this.treeEinstellungen.SelectedNodes[0].Text;
                string key = this.treeEinstellungen.SelectedNodes[0].Key;
                if (!string.IsNullOrEmpty(key))
                {
                    if (key == "Dokumentenmanagement")
                    {
                        Controller.ShowDDMASettingsDialog();
                    }
                    else
                    {
                        // Extra loaded smart parts are closed before another page is shown in the
                        // deck workspace.
                        Controller.CloseAdditionalLoadedSmartParts();

                        ILockingManager<ITorderelSqlConnection> lockingManager = controller.WorkItem.Services.Get<ILockingManager<ITorderelSqlConnection>>();
                        IMessageService messageService = controller.WorkItem.Services.Get<IMessageService>();

                        // Zustellvertreter im Flyweight sperren
                        if (key == "Zustellvertreter")
                        {
                            LockingConstraints lockingConstraints = new LockingConstraints();
                            lockingConstraints.ApplicationPartId = 2;
                            lockingConstraints.AdditionalConstraints.Add("Begriff1", -1);
                            lockingConstraints.AdditionalConstraints.Add("Begriff4", "Zustellvertreter");
                            ILockingResult lockingResult = lockingManager.AddLock("LOCk", lockingConstraints);

                            // The lock is kept only when no conflicts came back. If the conflict
                            // list contains only our own lock, lockid keeps its previous value.
                            if (lockingResult.ConflictingLocks.Count == 0)
                                lockid = lockingResult.AssignedLock;


                            if (lockingResult.ResultType == LockingResultType.ConflictingLocks)
                            {
                                foreach (ILock lockConflict in lockingResult.ConflictingLocks)
                                {
                                    // Any conflict other than the lock this view already holds
                                    // blocks the switch. Reselecting the agent node while holding
                                    // the lock therefore shows no message. The first foreign
                                    // conflict shows the holder's user and workstation, moves the
                                    // selection back to the applicant node and returns before the
                                    // agent page is shown.
                                    if (lockid == null || lockid.LockId != lockConflict.LockId)
                                    {
                                        messageService.ShowModal(torderelManager.IRWPlugInModeEnabled, "EVV00062", new object[] { lockConflict.UserName, lockConflict.WorkStationName });
                                        // Both modes always add the applicant node, so this lookup
                                        // finds it. Selecting it runs AfterSelect again for that
                                        // page.
                                        ExtendedTreeNode node = this.treeEinstellungen.GetNodeByKey("Antragsteller");
                                        node.Selected = true;
                                        return;
                                    }
                                }
                            }
                        }
                        else
                        {
                            //move the lock for Zustellvertreterversion to EinstellungenZustellvertreterView OnLoad, because we need a saved Config Item that was deleted on cancel
                            if (lockid != null && !controller.isZustellvertreterLockDirty)
                            {
                                // Leaving the agent page releases its lock unless the controller
                                // marks the lock as dirty (isZustellvertreterLockDirty). In that
                                // case the lock stays until OnLeave.
                                lockingManager.RemoveLock("LOCk", lockid);
                                lockid = null;
                            }
                        }
                        /*Falls auf Zustellvertreter gewechselt wurde, wird versucht das Flyweight zu sperren wenn es noch nicht
                         gesperrt ist. Ist es gesperrt kommt die Fehlermeldung und das Event wird unterbunden.
                         Falls das Flyweight bereits gesperrt ist, wird das Event ausgelöst.*/

                        smartPart = controller.WorkItem.SmartParts[key];
                        // The key is the name of the deck workspace control set in the designer.
                        workspace = controller.WorkItem.Workspaces["deckWorkspace"];
                        workspace.Show(smartPart);

                        //Datensätze müssen auch bei Wechsel der Einstellungen erst geladen werden (nur im Nutzermodus)
                        if (key == "Bankkonten (Antragsteller)")
                        {
                            EinstellungenBankkontenView einstellungenBankkontenView = smartPart.PlatformObject as EinstellungenBankkontenView;
                            if (einstellungenBankkontenView != null)
                            {
                                // Bank records are loaded each time this page is shown, not only
                                // the first time.
                                einstellungenBankkontenView.LoadBankerfassungSmartPart();
                            }
                        }
                    }
                }
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // CloseMode is set to OK even when the save below is skipped because the user declines
            // the confirmation.
            controller.WorkItem.State["CloseMode"] = "OK";

            // The save runs directly when no bank account, supplier or agent is being edited.
            // Otherwise it runs only if the user confirms ShowSomethingInChangeMessage.
            if (this.controller.BankkontoInAenderung == false && this.controller.LieferantInAenderung == false &&
                this.controller.ZustellvertreterInAenderung == false)
            {
                // Einstellungen View schließen
                controller.CloseAdditionalLoadedSmartParts();

                // Einstellungen speichern
                this.controller.SaveEinstellungen();

                // UpdateBelege Event auslösen
                this.FireUpdateBelegeEvent();
                // Both refresh events fire only after SaveEinstellungen has returned, so
                // subscribers see the saved settings.
                this.FireUpdateAntraegeEvent();

                this.controller.WorkItem.State["MandatoryOK"] = true;
            }
            else
            {
                if (controller.ShowSomethingInChangeMessage())
                {
                    // Einstellungen View schließen
                    controller.CloseAdditionalLoadedSmartParts();

                    // Einstellungen speichern
                    this.controller.SaveEinstellungen();

                    // UpdateBelege Event auslösen
                    this.FireUpdateBelegeEvent();
                    this.FireUpdateAntraegeEvent();

                    this.controller.WorkItem.State["MandatoryOK"] = true;
                }
            }
        }

        [EventPublication("Torderel.Ixrenex.VVpro.Events.UpdateBelege")]
        public event EventHandler updateBelege;
        public void FireUpdateBelegeEvent()
        {
            EventHandler handler = updateBelege;
            if (handler != null)
            {
                // The sender is a fixed string, not this view.
                handler("UpdateBelegeEvent", EventArgs.Empty);
            }
        }

        [EventPublication("Torderel.Ixrenex.VVpro.Events.UpdateAntraege")]
        public event EventHandler updateAntraege;
        public void FireUpdateAntraegeEvent()
        {
            EventHandler handler = updateAntraege;
            if (handler != null)
            {
                handler("UpdateAntraegeEvent", EventArgs.Empty);
            }
        }

        private void btnAbbrechen_Click(object sender, EventArgs e)
        {
            controller.WorkItem.State["CloseMode"] = "Cancel";
        }

        private void btnUebernehmen_Click(object sender, EventArgs e)
        {
            // Follows the same confirmation rule as OK, but also clears IdZertifikatToDelete after
            // saving and leaves CloseMode untouched.
            if (this.controller.BankkontoInAenderung == false && this.controller.LieferantInAenderung == false &&
                this.controller.ZustellvertreterInAenderung == false)
            {
                // Einstellungen View schließen
                controller.CloseAdditionalLoadedSmartParts();

                // Einstellungen speichern
                this.controller.SaveEinstellungen();
                // VVPRO-4893 Einstellungen werden immer übernommen. Auch wenn man zwischen durch heruasgeht und ein Zertifikat ausgewählt hat
                controller.IdZertifikatToDelete = null;

                // UpdateBelege Event auslösen
                this.FireUpdateBelegeEvent();
                this.FireUpdateAntraegeEvent();

                this.controller.WorkItem.State["MandatoryOK"] = true;
            }
            else
            {
                if (controller.ShowSomethingInChangeMessage())
                {
                    // Einstellungen View schließen
                    controller.CloseAdditionalLoadedSmartParts();

                    // Einstellungen speichern
                    this.controller.SaveEinstellungen();
                    // VVPRO-4893 Einstellungen werden immer übernommen. Auch wenn man zwischen durch heruasgeht und ein Zertifikat ausgewählt hat
                    controller.IdZertifikatToDelete = null;

                    // UpdateBelege Event auslösen
                    this.FireUpdateBelegeEvent();
                    this.FireUpdateAntraegeEvent();

                    this.controller.WorkItem.State["MandatoryOK"] = true;
                }
            }
            // Runs whether or not a save took place, including when the user declined.
            this.controller.SetEinstellungenNotDirty();
        }

        private void treeEinstellungen_KeyDown(object sender, KeyEventArgs e)
        {
            ShowSpecialConfigOptionsIfKeyCombinationIsPressed(e);
        }

        private void ShowSpecialConfigOptionsIfKeyCombinationIsPressed(KeyEventArgs e)
        {
            if (e.Alt && e.Control)
            {
                // Ctrl+Alt+F7 on the network node reveals additional options in the global
                // settings view. Any other node or key combination does nothing.
                if (e.KeyCode == Keys.F7)
                {
                    if (treeEinstellungen.SelectedNodes.Count == 0)
                        return;

                    string key = treeEinstellungen.SelectedNodes[0].Key;
                    if (String.IsNullOrEmpty(key))
                        return;
                    if (key == "Netzwerkeinstellungen")
                    {
                        ISmartPart smartPart;
                        smartPart = controller.WorkItem.SmartParts[key];
                        EinstellungenGlobalView einstellungenGlobalView = smartPart.PlatformObject as EinstellungenGlobalView;
                        if (einstellungenGlobalView != null)
                        {
                            einstellungenGlobalView.ShowSSLSiningCheckBox();
                            einstellungenGlobalView.ShowMaxNumberOfTabsSettings();
                            einstellungenGlobalView.ShowSignAlgoCheckBox();
                        }
                    }
                }
            }
        }

        protected override void Dispose(Boolean disposing)
        {
            if (disposing && components != null)
            {
                this.components.Dispose();
                // Extra smart parts are closed here only when disposing and only when the designer
                // container exists.
                this.controller.CloseAdditionalLoadedSmartParts();
            }

            base.Dispose(disposing);
        }
    }
}
