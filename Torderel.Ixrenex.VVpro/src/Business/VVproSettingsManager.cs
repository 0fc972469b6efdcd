namespace Torderel.Ixrenex.VVpro.Business
{
    using System;
    using System.Windows.Forms;
    using Torderel.Framework.ObjectBuilder;
    using Torderel.Framework.PlugInModel;
    using Torderel.Framework.PresentationModel;
    using Torderel.Framework.PresentationModel.SmartParts;
    using Torderel.Framework.PresentationModel.Workspaces;
    using Torderel.Framework.ServiceModel;
    using Torderel.Framework.WorkItemModel;
    using Torderel.Ixrenex.VVpro.Interface;

    /// <summary>
    /// Opens the settings: a settings work item (with the business logic) under the root work
    /// item holds the client's settings mask, marked with the page to open directly (a
    /// representative, a bank account - -1 for a new one - or a representative's registration),
    /// and the settings screen of the presentation plug-in is shown in the shell.
    /// </summary>
    [Service(typeof(IVVproSettingsManager))]
    public class VVproSettingsManager : IVVproSettingsManager
    {
        public const string SettingsWorkItemKey = "Torderel.Ixrenex.VVpro.WorkItemKeys.Einstellungen";
        public const string SettingsViewTypeName = "Torderel.Ixrenex.VVpro.Presentation.EinstellungenView, Torderel.Ixrenex.VVpro.Presentation";
        public const string SettingsControllerTypeName = "Torderel.Ixrenex.VVpro.Presentation.EinstellungenController, Torderel.Ixrenex.VVpro.Presentation";
        public const string ChecklistViewTypeName = "Torderel.Ixrenex.VVpro.Presentation.RegistrierungsprozessView, Torderel.Ixrenex.VVpro.Presentation";
        public const string ChecklistControllerTypeName = "Torderel.Ixrenex.VVpro.Presentation.RegistrierungsprozessController, Torderel.Ixrenex.VVpro.Presentation";

        /// <summary>The keys of the settings tree's nodes of the start pages (in the order of <see cref="settingsStartPage"/>).</summary>
        private static readonly string[] StartPageNodeKeys = { "Antragsteller", "Zustellvertreter", "Dokumentenmanagement", "Bankkonten (Antragsteller)", "Zustellvertreter" };

        private readonly WorkItem workItem;

        [InjectionConstructor]
        public VVproSettingsManager([ServiceDependency] WorkItem workItem)
        {
            this.workItem = workItem;
        }

        /// <summary>The settings work item of the last opening.</summary>
        public UIWorkItem SettingsWorkItem { get; private set; }

        public void ShowSettingsManager(settingsStartPage startPage, bool erstbestückungsModus, int? idLoadedZV)
        {
            var root = this.workItem.RootWorkItem ?? this.workItem;
            var existing = root.WorkItems.Get<UIWorkItem>(SettingsWorkItemKey);
            existing?.Terminate();

            var settings = root.WorkItems.AddNew<UIWorkItem>(SettingsWorkItemKey);
            var logic = settings.Items.AddNew<VVproBusinessLogic>();
            var maske = logic.LoadEinstellungen();
            maske.Parameter = erstbestückungsModus ? "Erstbestueckung" : StartPageNodeKeys[(int)startPage];
            switch (startPage)
            {
                case settingsStartPage.Zustellvertreter:
                    maske.LoadZustellvertreterDirect = idLoadedZV;
                    break;
                case settingsStartPage.Bankverbindung:
                    maske.LoadBankverbindungDirect = idLoadedZV;
                    break;
                case settingsStartPage.ZustellvertreterRegistrierungsprozess:
                    maske.LoadZustellvertreterRegistrierungsprozessDirect = idLoadedZV;
                    break;
            }

            settings.State[VVproBusinessLogic.EinstellungenMaskeKey] = maske;
            this.SettingsWorkItem = settings;

            // The representatives page's checklist: the representative's registration steps, once published, are shown.
            // OK (once the settings are saved) and Abbrechen end the settings, after their click: the shell shows again
            // the screen they were opened from.
            ISmartPart view = null;
            settings.State.StateChanged += (sender, e) =>
            {
                if (e.Key == VVproBusinessLogic.RegistrierungsSchritteKey)
                    this.ShowCheckliste(settings, e.NewValue);
                else if ((e.Key == "CloseMode" && "Cancel".Equals(e.NewValue)) || (e.Key == "MandatoryOK" && true.Equals(e.NewValue) && "OK".Equals(settings.State["CloseMode"])))
                    ((Control)view.PlatformObject).BeginInvoke(new Action(settings.Terminate));
            };

            var smartParts = settings.Services.Get<ISmartPartManager>();
            var shell = settings.Services.Get<IShellWorkspace>();
            var viewType = Type.GetType(SettingsViewTypeName, false);
            if (smartParts != null && shell != null && viewType != null)
            {
                // The screen takes the controller of its work item (it creates none) and plug-in
                // services registered on demand, created first so that the builder hands them over.
                var controllerType = Type.GetType(SettingsControllerTypeName, true);
                settings.Items.RegisterDependency(controllerType, null, settings.Items.AddNew(controllerType));
                foreach (var constructor in viewType.GetConstructors())
                {
                    foreach (var parameter in constructor.GetParameters())
                    {
                        if (parameter.ParameterType.IsInterface)
                        {
                            settings.Services.Get(parameter.ParameterType, false);
                        }
                    }
                }

                view = smartParts.AddNewSmartPart(SettingsWorkItemKey, viewType, settings);
                shell.Show(view);
            }
        }

        /// <summary>The registration checklist of the representative as a dialog in a work item of its own, whose business logic stores the steps taken over.</summary>
        private void ShowCheckliste(UIWorkItem settings, object schritte)
        {
            var checklist = settings.WorkItems.AddNew<UIWorkItem>();
            checklist.State[VVproBusinessLogic.RegistrierungsSchritteKey] = schritte;
            checklist.State[VVproBusinessLogic.ChecklistRepresentativeKey] = settings.State[VVproBusinessLogic.ChecklistRepresentativeKey];
            checklist.Items.AddNew<VVproBusinessLogic>();
            var controllerType = Type.GetType(ChecklistControllerTypeName, true);
            checklist.Items.RegisterDependency(controllerType, null, checklist.Items.AddNew(controllerType));
            ((UIWorkItem)settings.RootWorkItem).Workspaces.Get(PresentationModelConstants.DefaultDialogWorkspace).Show(checklist.Services.Get<ISmartPartManager>(true).AddNewSmartPart(ChecklistViewTypeName + "." + Guid.NewGuid().ToString("N"), Type.GetType(ChecklistViewTypeName, true), checklist));
            checklist.Terminate();
        }
    }
}
