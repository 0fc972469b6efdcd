using System;
using System.Collections.Generic;
using System.Linq;
using Torderel.Framework.EventModel;
using Torderel.Framework.PresentationModel;
using Torderel.Framework.PresentationModel.ShellExtensions;
using Torderel.Framework.PresentationModel.SmartParts;
using Torderel.Framework.PresentationModel.Workspaces;
using Torderel.Framework.SettingsModel;
using Torderel.Framework.WorkItemModel;
using Torderel.Ixrenex.VVpro.Business;
using Torderel.Ixrenex.VVpro.Data;
using Torderel.Ixrenex.VVpro.Interface.States;

namespace Torderel.Ixrenex.VVpro.Presentation
{
    /// <summary>
    /// The work item of the program's main screen: the applications overview of the client of the
    /// program context. The program manager starts it when the context is set; it puts the
    /// client's applications (from the database) into its state and shows the overview in the
    /// shell as soon as the shell is built.
    /// </summary>
    [WorkItem(TorderelManager.MainWorkItemKey)]
    public class VVproMainWorkItem : UIWorkItem
    {
        public const string MainViewKey = "Torderel.Ixrenex.VVpro.Presentation.AntragDarstellungView";

        /// <summary>The overview shown (null until the shell shows it).</summary>
        public ISmartPart MainView { get; private set; }

        protected override void OnRunStarted()
        {
            base.OnRunStarted();
            // The business side of the screens of this work item (their save, delete, validation,
            // transmission and import requests).
            this.Items.AddNew<VVproBusinessLogic>();
            this.EnsureSettingsContext();
            VVproPresentations.Register(this.Services.Get<IPresentationManager>(true), this);
            this.LoadApplications();

            var shell = this.Services.Get<IShellWorkspace>();
            if (shell != null)
            {
                this.ShowMainScreen(shell);
            }
            else
            {
                // The program manager sets the context before the shell is built; the shell asks
                // its extensions when it is built.
                this.RootWorkItem.Items.Add(new MainScreenShellExtension(this));
            }
        }

        /// <summary>The screens keep their grid layouts in the settings manager's active context.</summary>
        private void EnsureSettingsContext()
        {
            const string Key = "Torderel.Ixrenex.VVpro";
            var settingsManager = this.Services.Get<ISettingsManager>();
            if (settingsManager != null && string.IsNullOrEmpty(settingsManager.ActiveSettingsContextKey))
            {
                settingsManager.AddSettingsContext(new VVproSettingsContext(Key) { Name = "EU-Vorsteuervergütung" });
                settingsManager.ActiveSettingsContextKey = Key;
            }
        }

        /// <summary>Reads the client's applications into the state the overview shows.</summary>
        public void LoadApplications()
        {
            var torderelManager = this.Services.Get<ITorderelManager>(true);
            var dataManager = this.Services.Get<IDataManager>(true);
            var list = new List<IAntragUebersicht>();
            foreach (var antrag in dataManager.ReadAntraegeFuerMandant(torderelManager.CurrentContext.InternalMandantId))
            {
                var item = dataManager.GetNewAntragUebersicht();
                item.Id = antrag.IdVatRefundApplication;
                item.IdVATRefundApplicationPackage = antrag.IdVatRefundApplicationPackage;
                item.RefundPeriodStart = antrag.RefundPeriodStart;
                item.RefundPeriodEnd = antrag.RefundPeriodEnd;
                item.RefundCountry = antrag.IdCountryIsoCode;
                item.Referencenumber = antrag.ReferenceNumber;
                item.Type = antrag.Typ;
                item.Verknuepft = antrag.IdVatRefundApplicationPackage.HasValue;
                item.SentDate = antrag.SentDateTime;
                item.SentPosition = antrag.SentPosition;
                item.AntragValidierungErfolgreich = antrag.AntragValidierungErfolgreichMitVersion.HasValue ? true : (bool?)null;
                list.Add(item);
            }

            this.State["Torderel.Ixrenex.VVpro.StateKeys.AntragDarstellung.Titel"] = "Anträge";
            this.State["Torderel.Ixrenex.VVpro.StateKeys.GUIAnbindung.AntragUebersicht"] = list;
        }

        /// <summary>Shows the overview in the shell, titled with the program context.</summary>
        public void ShowMainScreen(IShellWorkspace shell)
        {
            var torderelManager = this.Services.Get<ITorderelManager>(true);
            shell.Title = torderelManager.CurrentProgrammTitle;
            if (this.MainView == null)
            {
                this.MainView = this.Services.Get<ISmartPartManager>(true).AddNewSmartPart(MainViewKey, typeof(AntragDarstellungView), this);
            }

            shell.Show(this.MainView);
        }

        /// <summary>The overview's "new application": an empty application in its own work item.</summary>
        [EventSubscription("Torderel.Ixrenex.VVpro.Events.Antrag.Neu", ThreadOption.UserInterface)]
        public void OnAntragNeu(object sender, EventArgs e)
        {
            var dataManager = this.Services.Get<IDataManager>(true);
            var maske = dataManager.GetNewAntragMaske();
            maske.Antragsart = "Erstantrag";
            this.OpenScreen(typeof(AntragNeuView), "Neuer Antrag", new Dictionary<string, object>
            {
                { "Torderel.Ixrenex.VVpro.StateKeys.AntragMaske.Titel", "Neuer Antrag" },
                { "Torderel.Ixrenex.VVpro.StateKeys.GUIAnbindung.AntragMaske", maske }
            });
        }

        /// <summary>The overview's "open application": the application of the id in its own work item.</summary>
        [EventSubscription("Torderel.Ixrenex.VVpro.Events.Antrag.Anzeigen", ThreadOption.UserInterface)]
        public void OnAntragAnzeigen(object sender, DataEventArgs<int> e)
        {
            var dataManager = this.Services.Get<IDataManager>(true);
            var torderelManager = this.Services.Get<ITorderelManager>(true);
            var antrag = dataManager.ReadAntraegeFuerMandant(torderelManager.CurrentContext.InternalMandantId).FirstOrDefault(a => a.IdVatRefundApplication == e.Data);
            if (antrag == null)
            {
                return;
            }

            var maske = dataManager.GetNewAntragMaske();
            maske.idVatRefundApplication = antrag.IdVatRefundApplication;
            maske.RefundCountry = antrag.IdCountryIsoCode;
            maske.RefundPeriodStart = antrag.RefundPeriodStart;
            maske.RefundPeriodEnd = antrag.RefundPeriodEnd;
            maske.SentDateTime = antrag.SentDateTime;
            maske.Antragsart = antrag.Typ;
            maske.ReferenceNumber = antrag.ReferenceNumber;
            maske.Notiz = antrag.Notiz;
            maske.IdDetailedBankAccount = antrag.IdDetailedBankAccount;
            maske.IdRepresentative = antrag.IdRepresentative;
            var titel = "Antrag " + (antrag.IdCountryIsoCode ?? string.Empty);
            this.OpenScreen(typeof(AntragNeuView), titel, new Dictionary<string, object>
            {
                { "Torderel.Ixrenex.VVpro.StateKeys.AntragMaske.Titel", titel },
                { "Torderel.Ixrenex.VVpro.StateKeys.GUIAnbindung.AntragMaske", maske }
            });
        }

        /// <summary>
        /// Opens a screen in a child work item of its own (its state given) and shows it in the shell.
        /// </summary>
        public ISmartPart OpenScreen(Type viewType, string key, IDictionary<string, object> state)
        {
            var child = this.WorkItems.AddNew<UIWorkItem>();
            VVproPresentations.Register(this.Services.Get<IPresentationManager>(true), child);
            foreach (var entry in state)
            {
                child.State[entry.Key] = entry.Value;
            }

            child.Run();

            // Services of the view's constructor that are registered on demand (plug-in services)
            // are created first, so that the builder hands the view the service itself.
            foreach (var constructor in viewType.GetConstructors())
            {
                foreach (var parameter in constructor.GetParameters())
                {
                    if (parameter.ParameterType.IsInterface)
                    {
                        this.Services.Get(parameter.ParameterType, false);
                    }
                }
            }

            var view = this.Services.Get<ISmartPartManager>(true).AddNewSmartPart(viewType.FullName + "." + key, viewType, child);
            this.Services.Get<IShellWorkspace>(true).Show(view);
            return view;
        }

        /// <summary>Shows the main screen when the shell is built.</summary>
        private sealed class MainScreenShellExtension : IShellExtension
        {
            private readonly VVproMainWorkItem workItem;

            public MainScreenShellExtension(VVproMainWorkItem workItem)
            {
                this.workItem = workItem;
            }

            public void ExtendShell(IShellWorkspace shellWorkspace)
            {
                this.workItem.ShowMainScreen(shellWorkspace);
            }
        }
    }
}
