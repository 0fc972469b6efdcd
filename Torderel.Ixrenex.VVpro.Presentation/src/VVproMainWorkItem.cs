using System;
using System.Collections.Generic;
using System.Linq;
using Torderel.Framework.EventModel;
using Torderel.Framework.PresentationModel;
using Torderel.Framework.PresentationModel.ShellExtensions;
using Torderel.Framework.PresentationModel.SmartParts;
using Torderel.Framework.PresentationModel.Workspaces;
using Torderel.Framework.SettingsModel;
using Torderel.Framework.StateModel;
using Torderel.Framework.WorkItemModel;
using Torderel.Ixrenex.VVpro.Business;
using Torderel.Ixrenex.VVpro.Data;
using Torderel.Ixrenex.VVpro.Interface;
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

                // The navigation to the overviews beside it, the tool window's messages below it.
                this.WorkItems.AddNew<NavigationWorkItem>(Globals.InstanceKeys.NavigationWorkItem).Run();
                this.WorkItems.AddNew<MeldungenWorkItem>(Globals.InstanceKeys.MeldungenWorkItem).Run();
            }

            shell.Show(this.MainView);
        }

        /// <summary>The navigation's application entries ("Antraege.*", which the overview filters by): the overview shown again.</summary>
        [EventSubscription("Torderel.Ixrenex.VVpro.Events.Filter.FilterAntraegeEvent", ThreadOption.UserInterface)]
        public void OnAntraegeAnzeigen(object sender, DataEventArgs<string> e)
        {
            this.ShowMainScreen(this.Services.Get<IShellWorkspace>(true));
        }

        /// <summary>The overview's "new application": an empty application in its own work item.</summary>
        [EventSubscription("Torderel.Ixrenex.VVpro.Events.Antrag.Neu", ThreadOption.UserInterface)]
        public void OnAntragNeu(object sender, EventArgs e)
        {
            var dataManager = this.Services.Get<IDataManager>(true);

            // The mask of an application not yet stored, with its choices (representatives, bank accounts).
            var maske = this.Services.Get<IObjectCopyManager>(true).CopyVATRefundApplicationToIAntragsMaske(dataManager.CreateInstance<IVATRefundApplication>());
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

            // The mask of the stored application with its choices (representatives, bank accounts).
            var copy = this.Services.Get<IObjectCopyManager>(true);
            var maske = copy.CopyVATRefundApplicationToIAntragsMaske(antrag);
            var titel = "Antrag " + (antrag.IdCountryIsoCode ?? string.Empty);
            this.OpenScreen(typeof(AntragNeuView), titel, new Dictionary<string, object>
            {
                { "Torderel.Ixrenex.VVpro.StateKeys.AntragMaske.Titel", titel },
                { "Torderel.Ixrenex.VVpro.StateKeys.GUIAnbindung.AntragMaske", maske },
                { VVproBusinessLogic.BelegUebersichtKey, dataManager.ReadBelegeFuerAntrag(antrag.IdVatRefundApplication).Select(copy.CopyVVBelegToIBelegUebersicht).ToList() }
            });
        }

        /// <summary>
        /// The navigation's receipts entries (node keys "Belege.Alle", "Belege.Uebermittelt",
        /// "Belege.NichtUebermittelt", which the overview filters by): the receipts overview of the client.
        /// </summary>
        [EventSubscription("Torderel.Ixrenex.VVpro.Events.Filter.FilterBelegeEvent", ThreadOption.UserInterface)]
        public void OnBelegeAnzeigen(object sender, DataEventArgs<string> e)
        {
            bool open = this.IsOpen(typeof(BelegDarstellungView));
            this.OpenOverview(typeof(BelegDarstellungView), "Belege", new Dictionary<string, object>
            {
                { "Torderel.Ixrenex.VVpro.StateKeys.BelegDarstellung.Titel", "Belege" }
            }, (screen, logic) => logic.RefreshBelege(), (screen, logic) => logic.RefreshBelege());
            this.FilterNewOverview(open, "Torderel.Ixrenex.VVpro.Events.Filter.FilterBelegeEvent", e);
        }

        /// <summary>The navigation's package entries ("Antragspaket.*"): the packages overview of the client.</summary>
        [EventSubscription("Torderel.Ixrenex.VVpro.Events.Filter.FilterPaketeEvent", ThreadOption.UserInterface)]
        public void OnPaketeAnzeigen(object sender, DataEventArgs<string> e)
        {
            bool open = this.IsOpen(typeof(AntragspaketDarstellungView));
            this.OpenOverview(typeof(AntragspaketDarstellungView), "Antragspakete", new Dictionary<string, object>
            {
                { "Torderel.Ixrenex.VVpro.StateKeys.AntragspaketDarstellung.Titel", "Antragspakete" }
            }, (screen, logic) =>
            {
                logic.RefreshPakete();
                // The overview takes the controller of its work item (it creates none).
                screen.Items.RegisterDependency(screen.Items.AddNew<AntragspaketDarstellungController>());
            }, (screen, logic) => logic.RefreshPakete());
            this.FilterNewOverview(open, "Torderel.Ixrenex.VVpro.Events.Filter.FilterPaketeEvent", e);
        }

        /// <summary>The navigation's protocol entries ("Protokolle.*"): the overview of the BZSt transmission protocols.</summary>
        [EventSubscription("Torderel.Ixrenex.VVpro.Events.Filter.FilterProtokolleButtonAusfuehren", ThreadOption.UserInterface)]
        public void OnProtokolleAnzeigen(object sender, DataEventArgs<string> e)
        {
            var verwaltung = this.Services.Get<IUebermittlungsProtokollVerwaltung>(true);
            bool open = this.IsOpen(typeof(BzstProtocolViewView));
            this.OpenOverview(typeof(BzstProtocolViewView), "Übermittlungsprotokolle", new Dictionary<string, object>
            {
                { "Torderel.Ixrenex.VVpro.StateKeys.BzstProtocolView.Titel", "Übermittlungsprotokolle" },
                { "Torderel.Ixrenex.VVpro.StateKeys.BzstProtocolView.UebermittlungsProtokolle", verwaltung.GetProtocol(ProtokollFilter.All).ToList() }
            }, (screen, logic) => screen.Items.RegisterDependency(screen.Items.AddNew<BzstProtocolViewController>()),
            (screen, logic) => screen.Items.FindByType<BzstProtocolViewController>().First().UebermittlungsProtokolle = verwaltung.GetProtocol(ProtokollFilter.All).ToList());
            this.FilterNewOverview(open, "Torderel.Ixrenex.VVpro.Events.Filter.FilterProtokolleButtonAusfuehren", e);
        }

        private bool IsOpen(Type viewType) => this.overviews.TryGetValue(viewType, out var open) && open.Key.Status != WorkItemStatus.Terminated;

        /// <summary>
        /// An overview that a navigation entry's topic opened subscribed to the topic only then: the topic is published
        /// again, so that the new overview shows the entry's filter.
        /// </summary>
        private void FilterNewOverview(bool wasOpen, string topic, DataEventArgs<string> e)
        {
            if (!wasOpen)
            {
                this.EventTopics[topic].Fire(this, e, this, PublicationScope.Global);
            }
        }

        /// <summary>The overviews' "new package": an empty application package in its own work item.</summary>
        [EventSubscription("Torderel.Ixrenex.VVpro.Events.Antragspaket.Neu", ThreadOption.UserInterface)]
        public void OnAntragspaketNeu(object sender, EventArgs e)
        {
            this.OpenPaket("Neues Antragspaket", this.Services.Get<IDataManager>(true).GetNewAntragsPaketMaske(), new List<int>());
        }

        /// <summary>The packages overview's "open package": the package of the id with its applications in its own work item.</summary>
        [EventSubscription("Torderel.Ixrenex.VVpro.Events.Antragspaket.Anzeigen", ThreadOption.UserInterface)]
        public void OnAntragspaketAnzeigen(object sender, DataEventArgs<int> e)
        {
            var dataManager = this.Services.Get<IDataManager>(true);
            var paket = dataManager.ReadSingleVATRefundApplicationPackage(e.Data);
            if (paket == null)
            {
                return;
            }

            var antraege = dataManager.ReadAntraegeFuerMandant(this.Services.Get<ITorderelManager>(true).CurrentContext.InternalMandantId)
                .Where(a => a.IdVatRefundApplicationPackage == e.Data).Select(a => a.IdVatRefundApplication).ToList();
            this.OpenPaket("Antragspaket " + paket.PaketName, this.Services.Get<IObjectCopyManager>(true).CopyVATRefundApplicationPackageToIAntragspaketMaske(paket), antraege);
        }

        /// <summary>The package screen with the mask and its applications; the screen takes the controller of its work item (it creates none).</summary>
        private void OpenPaket(string titel, IAntragspaketMaske maske, List<int> antraege)
        {
            this.OpenScreen(typeof(AntragspaketNeuView), titel + " " + Guid.NewGuid().ToString("N"), new Dictionary<string, object>
            {
                { VVproBusinessLogic.PaketMaskeKey, maske },
                { VVproBusinessLogic.PaketAntraegeKey, antraege }
            }, (screen, logic) => screen.Items.RegisterDependency(screen.Items.AddNew<AntragspaketNeuController>()));
        }

        /// <summary>The receipts overview's "new receipt": an empty receipt in its own work item.</summary>
        [EventSubscription("Torderel.Ixrenex.VVpro.Events.Beleg.Neu", ThreadOption.UserInterface)]
        public void OnBelegNeu(object sender, EventArgs e)
        {
            // The mask of a receipt not yet stored: the client's suppliers to choose from.
            this.OpenBeleg("Neuer Beleg", this.Services.Get<IObjectCopyManager>(true).CopyVVBelegToIBelegMaske(this.Services.Get<IDataManager>(true).CreateInstance<IVVBeleg>()));
        }

        /// <summary>The receipt screen's "save and new (keep values)": a receipt not yet stored, with the values of the saved one (its digital receipt stays with it).</summary>
        private void OnBelegNeuMitWerten(IBelegMaske gespeichert)
        {
            var maske = this.Services.Get<IObjectCopyManager>(true).CopyVVBelegToIBelegMaske(this.Services.Get<IDataManager>(true).ReadSingleVVBeleg(gespeichert.IdBeleg));
            maske.IdBeleg = 0;
            maske.SentDateTime = null;
            maske.MaskeDigitalerBeleg = null;
            this.OpenBeleg("Neuer Beleg", maske);
        }

        /// <summary>The receipts overview's and application's "open receipt": the receipt of the id (-1: a new one) in its own work item.</summary>
        [EventSubscription("Torderel.Ixrenex.VVpro.Events.Beleg.Anzeigen", ThreadOption.UserInterface)]
        public void OnBelegAnzeigen(object sender, DataEventArgs<int> e)
        {
            if (e.Data < 0)
            {
                this.OnBelegNeu(sender, e);
                return;
            }

            var beleg = this.Services.Get<IDataManager>(true).ReadSingleVVBeleg(e.Data);
            if (beleg != null)
            {
                this.OpenBeleg("Beleg " + beleg.ReferenceNumber, this.Services.Get<IObjectCopyManager>(true).CopyVVBelegToIBelegMaske(beleg));
            }
        }

        /// <summary>The receipt screen with the mask, the choice lists of the data element inventory and the countries' currencies.</summary>
        private void OpenBeleg(string titel, IBelegMaske maske)
        {
            var countryCurrency = new System.Data.DataTable("CountryCurrency");
            countryCurrency.Columns.Add("Country", typeof(string));
            countryCurrency.Columns.Add("Currency", typeof(string));
            countryCurrency.Columns.Add("GueltigAb", typeof(DateTime));
            this.OpenScreen(typeof(BelegNeuView), titel + " " + Guid.NewGuid().ToString("N"), new Dictionary<string, object>
            {
                { "Torderel.Ixrenex.VVpro.StateKeys.GUIAnbindung.BelegMaskeDatenelemente", this.Services.Get<IDataManager>(true).GetNewBelegMaskeDatenelemente() },
                { "Torderel.Ixrenex.VVpro.StateKeys.GUIAnbindung.BelegMaskeListCountryCurrency", countryCurrency },
                { VVproBusinessLogic.BelegMaskeKey, maske }
            });
        }

        /// <summary>
        /// The receipts overview's "receipts from accounting": the import of postings of an IRW
        /// account sheet as receipts, for the client's IRW fiscal years.
        /// </summary>
        [EventSubscription("Torderel.Ixrenex.VVpro.Events.Beleg.BelegImportIRW", ThreadOption.UserInterface)]
        public void OnBelegImportIRW(object sender, EventArgs e)
        {
            this.OpenScreen(typeof(ImportIRWView), "Import IRW", new Dictionary<string, object>(), (screen, logic) => logic.LoadWirtschaftsjahre(), true);

            // Closed, the import leaves the receipts overview read anew.
            this.OnBelegeAnzeigen(sender, null);
        }

        /// <summary>The bank accounts page's "import from master data": the client's SDD bank accounts to take over.</summary>
        [EventSubscription("Torderel.Ixrenex.VVpro.Events.BankkontoImportieren", ThreadOption.UserInterface)]
        public void OnBankkontoImportieren(object sender, EventArgs e)
        {
            VVproBusinessLogic logic = null;
            this.OpenScreen(typeof(EinstellungenBankkontenSDDView), "Bankkonten SDD " + Guid.NewGuid().ToString("N"), new Dictionary<string, object>(), (screen, l) =>
            {
                logic = l;
                this.sddBankkonten = screen;
            });
            logic.LoadSddBankkonten();
        }

        private WorkItem sddBankkonten;

        /// <summary>The SDD bank accounts screen's close (after taking the accounts over).</summary>
        [EventSubscription("Torderel.Ixrenex.VVpro.Events.SDDBankkontoAnzeigenSchliessen", ThreadOption.UserInterface)]
        public void OnSddBankkontoAnzeigenSchliessen(object sender, EventArgs e)
        {
            this.sddBankkonten?.Terminate();
        }

        /// <summary>The settings pages' "certificate wizard": the wizard for the representative's certificate mask.</summary>
        [EventSubscription("Torderel.Ixrenex.VVpro.Events.ZertifikateZertifikatWizard", ThreadOption.UserInterface)]
        public void OnZertifikatWizard(object sender, DataEventArgs<structZertifikatWizardMaske> e)
        {
            this.OpenScreen(typeof(ZertifikatWizardView), "Zertifikat", new Dictionary<string, object>
            {
                { "Torderel.Ixrenex.VVpro.StateKeys.GUIAnbindung.ZertifikatMaske", e.Data }
            }, null, true);
        }

        private readonly Dictionary<Type, KeyValuePair<WorkItem, ISmartPart>> overviews = new Dictionary<Type, KeyValuePair<WorkItem, ISmartPart>>();

        /// <summary>An overview is opened once; a later navigation to it shows it again, its data read anew (<paramref name="reload"/>).</summary>
        private void OpenOverview(Type viewType, string key, IDictionary<string, object> state, Action<WorkItem, VVproBusinessLogic> load, Action<WorkItem, VVproBusinessLogic> reload)
        {
            if (this.overviews.TryGetValue(viewType, out var open) && open.Key.Status != WorkItemStatus.Terminated)
            {
                reload(open.Key, open.Key.Items.FindByType<VVproBusinessLogic>().First());
                this.Services.Get<IShellWorkspace>(true).Show(open.Value);
                return;
            }

            WorkItem screenWorkItem = null;
            var view = this.OpenScreen(viewType, key, state, (screen, logic) =>
            {
                screenWorkItem = screen;
                load?.Invoke(screen, logic);
            });
            this.overviews[viewType] = new KeyValuePair<WorkItem, ISmartPart>(screenWorkItem, view);
        }

        /// <summary>
        /// Opens a screen in a child work item of its own (its state given, the business logic of
        /// its requests added, then <paramref name="load"/> run on it) and shows it in the shell;
        /// a <paramref name="dialog"/> in the program's dialog workspace, its work item ended when it is closed.
        /// </summary>
        public ISmartPart OpenScreen(Type viewType, string key, IDictionary<string, object> state, Action<WorkItem, VVproBusinessLogic> load = null, bool dialog = false)
        {
            var child = this.WorkItems.AddNew<VVproScreenWorkItem>();
            child.Title = key;
            VVproPresentations.Register(this.Services.Get<IPresentationManager>(true), child);
            foreach (var entry in state)
            {
                child.State[entry.Key] = entry.Value;
            }

            child.Run();

            // The transmission data a package's "send" publishes (its package file made) opens the transmission dialog.
            child.State.StateChanged += (sender, e) =>
            {
                if (e.Key == VVproBusinessLogic.UebertragungsInfosKey && viewType != typeof(UebertragungView))
                    this.OpenScreen(typeof(UebertragungView), "Übertragung " + Guid.NewGuid().ToString("N"), new Dictionary<string, object> { { e.Key, e.NewValue } }, (screen, l) => screen.Items.RegisterDependency(screen.Items.AddNew<UebertragungController>()), true);
                else if (e.Key == VVproBusinessLogic.AntragUebersichtKey)
                    this.State[e.Key] = e.NewValue;
                else if ((e.Key == VVproBusinessLogic.BelegUebersichtKey && viewType == typeof(BelegNeuView)) || (e.Key == VVproBusinessLogic.PaketUebersichtKey && viewType == typeof(AntragspaketNeuView)))
                    this.overviews.Values.Where(o => o.Key.Status != WorkItemStatus.Terminated && o.Key.State.Contains(e.Key)).ToList().ForEach(o => o.Key.State[e.Key] = e.NewValue);
                else if (e.Key == "Torderel.Ixrenex.VVpro.StateKeys.GUIAnbindung.AntragNeu" && Equals(e.NewValue, false))
                    this.OnAntragNeu(sender, e);
                else if (e.Key == "CreateVVBeleg" && Equals(e.NewValue, enumCreateNew.newBeleg))
                    this.OnBelegNeu(sender, e);
                else if (e.Key == "CreateVVBeleg")
                    this.OnBelegNeuMitWerten((IBelegMaske)child.State[VVproBusinessLogic.BelegMaskeKey]);
                else
                    this.OpenAuswahl(child, e);
            };
            var logic = child.Items.AddNew<VVproBusinessLogic>();
            load?.Invoke(child, logic);

            // Services of the view's constructor and dependency properties that are registered on
            // demand (plug-in services) are created first, so that the builder hands the view the
            // service itself.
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

            foreach (var property in viewType.GetProperties())
            {
                if (property.PropertyType.IsInterface && property.GetCustomAttributes(true).Any(a => a.GetType().Name.EndsWith("DependencyAttribute", StringComparison.Ordinal)))
                {
                    this.Services.Get(property.PropertyType, false);
                }
            }

            child.SmartPartKey = viewType.FullName + "." + key;
            var view = this.Services.Get<ISmartPartManager>(true).AddNewSmartPart(child.SmartPartKey, viewType, child);
            if (dialog)
            {
                // A failed check of the dialog (the goods description's, the business activities' or the certificate
                // wizard's state for it, taken back here) keeps it open.
                var dialogs = ((UIWorkItem)this.RootWorkItem).Workspaces.Get(PresentationModelConstants.DefaultDialogWorkspace);
                EventHandler<WorkspaceCancelEventArgs> keepOpen = (sender, e) =>
                {
                    foreach (string key in new[] { Globals.StateKeys.CancelCloseLB, Globals.StateKeys.CancelCloseNACE, Globals.StateKeys.WizardMandatoryFailed }.Where(k => e.SmartPart == view && Equals(child.State[k], true)))
                    {
                        child.State[key] = false;
                        e.Cancel = true;
                    }
                };
                dialogs.SmartPartClosing += keepOpen;
                dialogs.Show(view);
                dialogs.SmartPartClosing -= keepOpen;
                child.Terminate();
            }
            else
            {
                this.Services.Get<IShellWorkspace>(true).Show(view);
            }

            return view;
        }

        /// <summary>
        /// The screens' "add" links (their state of the refund country, of the package, of the number
        /// of activities): the choice of the client's unlinked receipts of the country, of its
        /// applications outside packages, of the business activities (also the settings' applicant pages', also a listed
        /// one to change), of a goods description (the receipt's and the IRW import's, also a listed one to edit) and its
        /// translation list, as a dialog;
        /// what is chosen goes to the screen.
        /// </summary>
        internal void OpenAuswahl(WorkItem screen, StateChangedEventArgs e)
        {
            if (e.Key != Globals.StateKeys.ShowBelegAuswaehlen && e.Key != Globals.StateKeys.ShowAntragAuswaehlen && e.Key != Globals.StateKeys.ShowNACEAuswaehlen
                && e.Key != Globals.StateKeys.ShowNACEfromVATRefundApp && e.Key != Globals.StateKeys.RunLeistungsbeschreibung && e.Key != Globals.StateKeys.SelectedLBfromIRWImport && e.Key != Globals.StateKeys.RunUebersetzungsliste)
            {
                return;
            }

            var data = this.Services.Get<IDataManager>(true);
            var copy = this.Services.Get<IObjectCopyManager>(true);
            int mandant = this.Services.Get<ITorderelManager>(true).CurrentContext.InternalMandantId;
            Type viewType;
            string choiceKey;
            string screenKey = null;
            var state = new Dictionary<string, object>();
            if (e.Key == Globals.StateKeys.ShowBelegAuswaehlen)
            {
                viewType = typeof(AuswahlBelegeView);
                choiceKey = Globals.StateKeys.AddThisVVBelegeToApplication;
                state[Globals.StateKeys.AuswahlBelege] = data.ReadBelegeFuerMandant(mandant).Where(b => !b.SentDateTime.HasValue && !b.IdVatRefundApplication.HasValue && b.IdCountryIsoCode == e.NewValue as string).Select(b =>
                {
                    var row = copy.CopyVVBelegToIBelegUebersicht(b);
                    var auswahl = data.GetNewAuswahlBelege();
                    auswahl.Id = row.Id;
                    auswahl.IssuingDate = row.IssuingDate;
                    auswahl.ReferenceNumber = row.ReferenceNumber;
                    auswahl.EUSupplier = row.EUSupplier;
                    auswahl.TaxableAmount = row.TaxableAmount;
                    auswahl.VATAmount = row.VATAmount;
                    auswahl.DeductibleVATAmount = row.DeductibleVATAmount;
                    auswahl.DeductibleVATAmountAfterProRata = row.DeductibleVATAmountAfterProRata;
                    auswahl.Country = row.Country;
                    auswahl.DigiBeleg = row.DigiBeleg;
                    auswahl.BelegValidierungErfolgreich = row.BelegValidierungErfolgreich;
                    auswahl.AmountCurrency = row.AmountCurrency;
                    return auswahl;
                }).ToList();
            }
            else if (e.Key == Globals.StateKeys.ShowAntragAuswaehlen)
            {
                viewType = typeof(AuswahlAntraegeView);
                choiceKey = Globals.StateKeys.AddThisApplicationsToPackage;
                var imPaket = screen.State[VVproBusinessLogic.PaketAntraegeKey] as List<int> ?? new List<int>();
                state[Globals.StateKeys.AuswahlAntraege] = data.ReadAntraegeFuerMandant(mandant).Where(a => !a.SentDateTime.HasValue && !a.IdVatRefundApplicationPackage.HasValue && !imPaket.Contains(a.IdVatRefundApplication))
                    .Select(copy.CopyApplicationToIAntragUebersicht).ToList();
            }
            else if (e.Key == Globals.StateKeys.RunLeistungsbeschreibung || e.Key == Globals.StateKeys.SelectedLBfromIRWImport || e.Key == Globals.StateKeys.RunUebersetzungsliste)
            {
                // The goods description dialog, or its translation list (the languages of the stored translations, the dialog's language first).
                bool liste = e.Key == Globals.StateKeys.RunUebersetzungsliste;
                viewType = liste ? typeof(UebersetzungslisteView) : typeof(LeistungsbeschreibungView);
                choiceKey = liste ? Globals.StateKeys.SetErgaenzungAusUebersetzungslisteFromControllerToWorkitem : Globals.StateKeys.AddLBToIRWImport;
                screenKey = liste ? Globals.StateKeys.SetErgaenzungAusUebersetzungslisteFromWorktitemToController : Globals.StateKeys.ShowLeistungsbeschreibung;
                state[Globals.StateKeys.StateLeistungsbeschreibungTreeData] = new System.Collections.Hashtable(data.ReadAllGoodsDescriptionCodes().ToDictionary(c => c.Code, c => c.Beschreibung));
                state[Globals.StateKeys.StateSprachenVorhandeneUebersetzungen] = string.Join(";", data.ReadAllUebersetzung().Select(u => u.IdCountryIsoCode).Distinct());
                state[Globals.StateKeys.DefaultUebersetzungsliste] = e.NewValue as string;
                var datenelemente = data.GetNewLBMaskeDatenelemente();
                datenelemente.deSprachen = data.GetNewBelegMaskeDatenelemente().deLanguagesISO639;
                state[Globals.StateKeys.StateLeistungsbeschreibungDatenelemente] = datenelemente;
            }
            else
            {
                viewType = typeof(AuswahlUnternehmensaktivitätView);
                choiceKey = Globals.StateKeys.AddNACEToVATRefundApp;
                state[Globals.StateKeys.CurNaceCount] = e.NewValue is structNACE listed ? listed.CurCountNace : e.NewValue;
                state[Globals.StateKeys.ShowNACEfromVATRefundApp] = e.NewValue as structNACE?;
                state[Globals.StateKeys.StateUnternehmensaktivitaetTreeData] = new System.Collections.Hashtable(data.ReadAllBusinessDescription().ToDictionary(n => n.NaceCode, n => n.Bezeichnung));
            }

            this.OpenScreen(viewType, Guid.NewGuid().ToString("N"), state, (auswahl, logic) =>
            {
                if (viewType == typeof(UebersetzungslisteView))
                {
                    auswahl.Items.RegisterDependency(auswahl.Items.AddNew<UebersetzungslisteController>());
                }
                else if (screenKey != null)
                {
                    // The dialog takes the controller of its work item, so that a listed description to edit reaches it.
                    auswahl.Items.RegisterDependency(auswahl.Items.AddNew<LeistungsbeschreibungController>());
                    if (e.Key == Globals.StateKeys.SelectedLBfromIRWImport)
                        auswahl.State[Globals.StateKeys.ShowLBfromIRWImport] = e.NewValue;
                }
                else if (e.Key == Globals.StateKeys.ShowNACEfromVATRefundApp)
                {
                    // The choice takes the controller of its work item, which reads the listed activity to change from its state.
                    var choice = auswahl.Items.AddNew<AuswahlUnternehmensaktivitätController>();
                    auswahl.Items.RegisterDependency(choice);
                    choice.LoadNACEfromVATRefundApp(auswahl, null);
                }

                auswahl.State.StateChanged += (sender, chosen) =>
                {
                    if (chosen.Key == choiceKey)
                        screen.State[screenKey ?? choiceKey] = chosen.NewValue;
                };
            }, true);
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
