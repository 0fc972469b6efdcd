using Torderel.Ixrenex.VVpro.Business;
using Torderel.Ixrenex.VVpro.Data;
using Torderel.Ixrenex.VVpro.Interface;
using Torderel.Ixrenex.VVpro.Interface.States;
using Torderel.Framework.PresentationModel;
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Data;
using System.IO;
using Torderel.Framework.ObjectBuilder;
using Torderel.Framework.StateModel;
using Torderel.Framework.EventModel;
using Torderel.Framework.ServiceModel;
using Torderel.Framework.WorkItemModel;
using Torderel.Framework.ResourceDataModel;

namespace Torderel.Ixrenex.VVpro.Presentation
{
    public sealed class AntragspaketNeuController : Controller, INotifyPropertyChanged, IDisposable
    {
        #region Variables
        private IActionForProgramStatistics actionForProgramStatistics;

        public DataSet dsColNames;
        public DataSet dsProtokoll;
        private IMessageService messageService;
        private IObjectCopyManager objectCopyManager;
        private IDataManager dataManager;
        private IResourceDataManager resourceDataManager;
        private ITorderelManager torderelManager;

        private IAntragspaketMaske antragPaketMaske;
        private List<int> antraegeIds;
        private bool isDisposed;
        #endregion Variables

        #region Properties

        private IActionForProgramStatistics ActionForProgramStatistics =>
            actionForProgramStatistics ?? (actionForProgramStatistics = 
                WorkItem.Services.Get<IActionForProgramStatistics>(true));

        public event PropertyChangedEventHandler PropertyChanged;

        public string Titel { get; set; }

        public string UstVMassenantrag { get; set; }
        

        public bool IsSent { get; set; }

        #endregion Properties

        [InjectionConstructor]
        public AntragspaketNeuController([ServiceDependency]IMessageService messageService, [ServiceDependency] IDataManager dataManager, [ServiceDependency] IObjectCopyManager objectCopyManager, [ServiceDependency] IResourceDataManager resourceDataManager, [ServiceDependency] ITorderelManager torderelManager)
        {
            this.torderelManager = torderelManager;
            this.resourceDataManager = resourceDataManager;
            this.dataManager = dataManager;
            this.objectCopyManager = objectCopyManager;

            this.dsColNames = new DataSet();
            DataTable tbAllg = null;

            tbAllg = new DataTable("DataTable");
            tbAllg.Columns.Add("Id");
            tbAllg.Columns.Add(" ").DataType = typeof(System.Drawing.Image);
            tbAllg.Columns.Add("Übermittelt\nam");
            tbAllg.Columns.Add("Zustellposition").DataType = typeof(int);
            tbAllg.Columns.Add("Antragsart");
            tbAllg.Columns.Add("Vergütungszeitraum");
            tbAllg.Columns.Add("Summe Vergütungsbeträge");
            tbAllg.Columns.Add("Erstattungsstaat");
            tbAllg.Columns.Add("Referenznummer");

            this.dsColNames.Tables.Add(tbAllg);

            this.dsProtokoll = new DataSet();

            tbAllg = new DataTable("DataTable");
            tbAllg.Columns.Add("Id");
            tbAllg.Columns.Add("Protokoll");

            this.dsProtokoll.Tables.Add(tbAllg);

            Titel = "Neues Antragspaket";
            this.messageService = messageService;
        }

        [State("Torderel.Ixrenex.VVpro.StateKeys.AntragPaketMaske.Antraege")]
        public List<int> ListVATRefundApplicationsInPackage
        {
            set
            {
                UpdateAntraegeInMaske(value);
            }
        }

        [StateChanged("Torderel.Ixrenex.VVpro.StateKeys.AntragPaketMaske.Antraege", Thread = ThreadOption.UserInterface)]
        public void OnStateChangedAntraege(object sender, StateChangedEventArgs e)
        {
            var ids = e.NewValue as List<int>;
            UpdateAntraegeInMaske(ids);
        }

        private void UpdateAntraegeInMaske(List<int> newIds)
        {
            if (newIds == null) return;

            // The grid table is cleared before the rows are rebuilt, so every state change
            // replaces the whole list instead of appending to it. A null list returns earlier and
            // keeps the current rows.
            dsColNames.Tables[0].Clear();
            this.AntraegeIds = newIds;

            System.Drawing.Image nokImg = resourceDataManager.Get<System.Drawing.Image>("warning");

            foreach (int id in this.AntraegeIds)
            {
                // Each application is read one at a time by id and copied into an overview object,
                // so a package of n applications costs n single reads.
                IVATRefundApplication reCopy = dataManager.ReadSingleVATRefundApplication(id);
                IAntragUebersicht re = objectCopyManager.CopyApplicationToIAntragUebersicht(reCopy);

                DataRow rwAntrag = dsColNames.Tables[0].NewRow();
                rwAntrag["Id"] = re.Id;
                // A warning image marks only applications whose validation result is false. Every
                // other row gets null, so its icon cell stays empty.
                if (re.AntragValidierungErfolgreich == false)
                    rwAntrag[" "] = nokImg;
                else
                    rwAntrag[" "] = null;
        
                string perStart;
                string perEnd;
                // A missing start or end date shows as "<nicht ausgewählt>" on its own side, for
                // example "01.01.2020 bis <nicht ausgewählt>".
                perStart = re.RefundPeriodStart.HasValue ? re.RefundPeriodStart.Value.ToShortDateString() : "<nicht ausgewählt>";
                perEnd = re.RefundPeriodEnd.HasValue ? re.RefundPeriodEnd.Value.ToShortDateString() : "<nicht ausgewählt>";
                rwAntrag["Vergütungszeitraum"] = perStart + " bis " + perEnd;
                if (re.SentDate != null)
                {
                    rwAntrag["Übermittelt\nam"] = re.SentDate.Value.ToShortDateString() + " " + re.SentDate.Value.ToShortTimeString();   
                } else
                    rwAntrag["Übermittelt\nam"] = "<offen>";
                // A row without a delivery position leaves the int column unset, so it stays
                // DBNull rather than 0.
                if (re.SentPosition != null)
                    rwAntrag["Zustellposition"] = re.SentPosition;
                if (re.SummeVerguetung != null)
                    rwAntrag["Summe Vergütungsbeträge"] = String.Format("{0:n}", re.SummeVerguetung.Value) + " " + re.RefundCountryCurrency;
                else
                {
                    rwAntrag["Summe Vergütungsbeträge"] = "- " + re.RefundCountryCurrency;
                }
                rwAntrag["Erstattungsstaat"] = re.RefundCountry;
                rwAntrag["Referenznummer"] = re.Referencenumber;
                rwAntrag["Antragsart"] = re.Type;

                dsColNames.Tables[0].Rows.Add(rwAntrag);
            }
        }


        public bool HatProtokoll
        {
            // A log only counts as attached when the file name holds more than whitespace. A log
            // object with an empty name does not count.
            get { return AntragPaketMaske.MaskeProtokoll != null &&
                    !string.IsNullOrWhiteSpace(AntragPaketMaske.MaskeProtokoll.Dateiname); }
        }

        private void LoadAntragPaket()
        {
            // Id -1 marks a package that has no stored data yet; name, title, sent flag, log row
            // and mass-application number are then left untouched.
            if (antragPaketMaske.Id != -1)
            {
                this.Name = this.AntragPaketMaske.Name;
                this.Titel = this.Name;
                this.IsSent = this.AntragPaketMaske.SentDateTime != null;
                if (AntragPaketMaske.MaskeProtokoll != null)
                {
                    dsProtokoll.Clear();
                    DataRow rw = dsProtokoll.Tables[0].NewRow();
                    rw["Id"] = "0";
                    rw["Protokoll"] = AntragPaketMaske.MaskeProtokoll.Dateiname;

                    dsProtokoll.Tables[0].Rows.Add(rw);
                }
                // The mass-application number is shown only for a package that was sent. Otherwise
                // the placeholder text is shown.
                if (this.IsSent)
                    UstVMassenantrag = this.AntragPaketMaske.UStVMassenantrag;
                else
                    UstVMassenantrag = "<nicht übermittelt>";

                this.UpdateDataBindings();
            }
        }

        public void UpdateDataBindings()
        {
            // Only the single property name "Text" is raised, so listeners refresh from that one
            // notification and not per property.
            if (this.PropertyChanged != null)
                this.PropertyChanged(this, new PropertyChangedEventArgs("Text"));
        }

        [StateChanged("Torderel.Ixrenex.VVpro.StateKeys.AntragPaketMaske.Daten", Thread = ThreadOption.UserInterface)]
        public void OnStateChanged(object sender, StateChangedEventArgs e)
        {
            AntragPaketMaske = e.NewValue as IAntragspaketMaske;
        }

        public IAntragspaketMaske AntragPaketMaske
        {
            get
            {
                // On first access the package is taken from the WorkItem state. Assigning it
                // through the setter also runs LoadAntragPaket.
                if (antragPaketMaske == null)
                {
                    AntragPaketMaske = WorkItem.State["Torderel.Ixrenex.VVpro.StateKeys.AntragPaketMaske.Daten"] as IAntragspaketMaske;
                }

                return antragPaketMaske;
            }
            set
            {
                antragPaketMaske = value;

                // A null value clears the field without loading, and the next getter call reads
                // the state again.
                if (antragPaketMaske != null)
                {
                    LoadAntragPaket();
                }
            }
        }

        public string Name
        {
            get
            {
                return AntragPaketMaske.Name;
            }
            set
            {
                AntragPaketMaske.Name = value;
            }
        }

        public string Notiz
        {
            get
            {
                return AntragPaketMaske.Notiz;
            }
            set
            {
                AntragPaketMaske.Notiz = value;
            }
        }

        public string SentDate
        {
            get
            {
                // This returns the placeholder both when there is no package and when it has no
                // send date. SaveVATRefundApplicationPackage compares against this exact text.
                return AntragPaketMaske == null || AntragPaketMaske.SentDateTime == null
                    ? "<nicht übermittelt>" : this.antragPaketMaske.SentDateTime.Value.ToShortDateString();
            }
        }

        internal void DeleteApplication(List<int> idsToDelete)
        {
            // Removing applications is not seen by the change service, so the extra dirty flag
            // keeps the package marked unsaved.
            AdditionalChangedDirtyFlag = true;

            State["Torderel.Ixrenex.VVpro.StateKeys.AntragPaketMaske.VerknuepfteAntraegeLoeschen"] = idsToDelete;
        }

        public List<int> AntraegeIds
        {
            get
            {
                return antraegeIds;
            }
            set
            {
                antraegeIds = value;
            }
        }

        internal void Close()
        {
            var wi = WorkItem as ITrackChangesWorkItem;
            // This cast assumes the WorkItem implements ITrackChangesWorkItem. Otherwise wi is
            // null and the call throws.
            wi.ForceClose();
        }

        public bool bMandatoryOk { get; set; }

        [EventSubscription("Torderel.Ixrenex.VVpro.Events.AntragspaketRequestUnsavedChanges", Thread = ThreadOption.UserInterface)]
        public void OnUnsavedChangesRequest(object sender, System.ComponentModel.CancelEventArgs cancelEventArgs)
        {
            // Cancel = true tells the sender that unsaved changes exist. It starts as false and is
            // set only by the dirty flag or the change service.
            cancelEventArgs.Cancel = false;

            try
            {
                if (AdditionalChangedDirtyFlag)
                {
                    cancelEventArgs.Cancel = true;
                    return;
                }
                //Check if there are changes
                var service = WorkItem.Services.Get<IConfigChangedManager>(true);
                if (service.HasVATRefundApplicationPackageChanged(AntragPaketMaske))
                    cancelEventArgs.Cancel = true;
            }
            catch (Exception ex)
            {
                EuvvExceptionHandler.TraceAndShowException(ex);
                throw;
            }
        }

        internal void SaveVATRefundApplicationPackage(bool calledThroughValidation)
        {
            // The dirty flag is reset before the save is written to state, because the state write
            // is what starts the save.
            AdditionalChangedDirtyFlag = false;
            WorkItem.State["Torderel.Ixrenex.VVpro.StateKeys.AntragPaket.SaveAntragPaket"] = this.AntragPaketMaske;

            if (this.AntraegeIds != null)
            {
                // A separate copy of the id list is published, so later edits to AntraegeIds do
                // not change what was handed over for saving.
                List<int> ids = new List<int>();
                foreach (int id in this.AntraegeIds)
                {
                    ids.Add(id);
                }
                WorkItem.State["Torderel.Ixrenex.VVpro.StateKeys.AntragPaket.SaveAntragPaketAntraege"] = ids;
            }
            // When validation itself calls a save, validation is not run again, which avoids a
            // save/validate loop. A sent package is never validated here.
            if (!calledThroughValidation)
            {
                //check if the package was submitted. If so, we don't execute the validation. If not execute it
               if (string.IsNullOrEmpty(SentDate) || SentDate == "<nicht übermittelt>")
                    ValidatePackage();
            }
        }

        public bool AdditionalChangedDirtyFlag { get; set; }

        internal void ShowMandatoryErrorMessage()
        {
            messageService.ShowModal(torderelManager.IRWPlugInModeEnabled, "EVV00002");
        }

        [StateChanged("Torderel.Ixrenex.VVpro.StateKeys.Protokoll.ShowProtokoll", Thread = ThreadOption.UserInterface)]
        public void UebernehmeProtokoll(object sender, StateChangedEventArgs e)
        {
            if (e.NewValue == null) return;

            // The value is cast directly to BZStProtokollAbruf, so any other non-null type throws.
            // An empty file name or missing content is ignored.
            var fD = (BZStProtokollAbruf)e.NewValue;

            if (String.IsNullOrEmpty(fD.fileName) || fD.Inhalt == null)
                return;

            // These lines write into the existing MaskeProtokoll without a null check, so the
            // package must already hold a log object.
            antragPaketMaske.MaskeProtokoll.Dateiname = fD.fileName;
            antragPaketMaske.MaskeProtokoll.Dateityp = "PTK";
            antragPaketMaske.MaskeProtokoll.SetProtokollBlob(fD.Inhalt);

            dsProtokoll.Clear();
            DataRow rw = dsProtokoll.Tables[0].NewRow();
            rw["Id"] = "0";
            rw["Protokoll"] = antragPaketMaske.MaskeProtokoll.Dateiname;

            dsProtokoll.Tables[0].Rows.Add(rw);
            UpdateDataBindings();
        }

        internal void DeleteProtokoll(List<int> idsToDelete)
        {
            // Clearing name, type and content together leaves HatProtokoll false and OpenProtokoll
            // with no blob. The idsToDelete argument is not used.
            antragPaketMaske.MaskeProtokoll.Dateiname = null;
            antragPaketMaske.MaskeProtokoll.Dateityp = null;
            antragPaketMaske.MaskeProtokoll.SetProtokollBlob(null);
            dsProtokoll.Clear();
            UpdateDataBindings();
        }

        [EventSubscription("Torderel.Ixrenex.VVpro.AntragspaketNeu.OpenProtokoll")]
        public void OpenProtokoll(object sender, EventArgs e)
        {
            try
            {
                OpenProtokoll(true);
            }
            catch (Exception ex)
            {
                EuvvExceptionHandler.TraceAndShowException(ex);
                throw;
            }
        }

        [ServiceDependency(Required = true, Type = typeof(IEuvvStartProcess))]
        public IEuvvStartProcess startProcess { get; set; }

        internal void OpenProtokoll(bool calledByEvent)
        {
            try
            {
                // The statistics key records whether the log was opened from the main page (event)
                // or from within an application.
                if (calledByEvent)
                    ActionForProgramStatistics.Execute("Torderel.EUVV.Protokoll.Oeffnen_UeberHauptseite");
                else
                    ActionForProgramStatistics.Execute("Torderel.EUVV.Protokoll.Oeffnen_UeberAntrag");
                var torderelManager = WorkItem.Services.Get<ITorderelManager>(true);

                var protokollBlob = antragPaketMaske.MaskeProtokoll.GetProtokollBlob();

                if (protokollBlob != null)
                {
                    // A new GUID file name keeps each opening of the log from overwriting a file
                    // that is still open in the viewer.
                    var fileName = torderelManager.TempPathMdtSpezific.WriteFileToTempFolder(Guid.NewGuid() + ".txt", protokollBlob, true);

                    startProcess.StartProcess(Path.GetDirectoryName(fileName), Path.GetFileName(fileName));
                }
                else
                {
                    EuvvExceptionHandler.TraceMessageVerbose("ProtokollBlob nicht gefüllt. Kann Protokoll nicht in den TempOrdner ablegen.");
                }
            }
            catch (Exception ex)
            {
                EuvvExceptionHandler.TraceAndShowException(ex);
                throw;
            }
        }

        [EventSubscription("Torderel.Ixrenex.VVpro.Events.CloseDeletedPakete")]
        public void OnAntragLaden(object sender, DataEventArgs<int> idPaket)
        {
            try
            {
                var id = idPaket.Data;
                // Only the controller whose package id matches the deleted id ends its WorkItem.
                // Others ignore the event.
                if (id == this.antragPaketMaske.Id)
                    WorkItem.Terminate();
            }
            catch (Exception ex)
            {
                EuvvExceptionHandler.TraceAndShowException(ex);
                throw;
            }
        }

        public bool CheckDirty()
        {
            if (AdditionalChangedDirtyFlag == false)
            {
                // This uses the non-required Get. If the service is absent, the package counts as
                // dirty.
                var service = WorkItem.Services.Get<IConfigChangedManager>();
                if (service != null)
                {
                    if (service.HasVATRefundApplicationPackageChanged(AntragPaketMaske) == false)
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        internal void UpdateReferenceNumbers()
        {
            // The package is saved first with validation suppressed, so the reference numbers are
            // assigned to the stored state of the package.
            this.SaveVATRefundApplicationPackage(true);

            torderelManager.ActionForProgramStatistics.Execute("Torderel.EUVV.Paket.ReferenznummerZuweisen");

            // Writing the package id to this state key is what starts the reference-number
            // assignment. No work is done directly here.
            WorkItem.State["Torderel.Ixrenex.VVpro.StateKeys.Protokoll.RunUpdateReferenceNumbers"] = this.AntragPaketMaske.Id;

        }

        internal void ValidatePackage()
        {
            // Validation is started by publishing the package id. The result is handled by whoever
            // observes this key.
            WorkItem.State["Torderel.Ixrenex.VVpro.StateKeys.Antragspaket.DoPacketValidation"] = this.AntragPaketMaske.Id;
        }

        internal bool PaketNameUnique()
        {
            // This always returns true, so name uniqueness is never enforced here.
            return true;
        }

        internal void ShowValidationDoneMessage()
        {
            this.messageService.ShowModal(torderelManager.IRWPlugInModeEnabled, "EVV00102");
        }

        internal void ErzeugeAuswertung(string filepath)
        {
            torderelManager.ActionForProgramStatistics.Execute("Torderel.EUVV.Auswertung.FuerPaket");

            var svc = WorkItem.Services.Get<IAuswertungen>();
            // The report is built from the stored package by id, so unsaved edits are not included
            // in it.
            svc.ErzeugeAuswertungFuerPaket(filepath, this.AntragPaketMaske.Id);
        }

        /// <summary>
        /// Makes sure Dispose is only called once and correctly GC handles the instance.
        /// </summary>
        public void Dispose()
        {
            // The managed code call, so dispose the DataSets.
            Dispose(true);

            // Tell the GC to handle cleanup.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Releases the resources of the controller.
        /// </summary>
        /// <param name="disposing">
        /// Determines if the managed resources should be disposed, when set to true.
        /// </param>
        private void Dispose(bool disposing)
        {
            // The guard makes repeated Dispose calls do nothing after the first.
            if (!isDisposed)
            {
                // Free all managed code ressources.
                if (disposing)
                {
                    DisposeDataSets();
                }
            }

            // The controller has been disposed.
            this.isDisposed = true;
        }

        /// <summary>
        /// Call the Dispose method of the managed DataSet members.
        /// </summary>
        private void DisposeDataSets()
        {
            // Each DataSet is null-checked on its own, so a half-built controller can still be
            // disposed.
            if (this.dsProtokoll != null)
                this.dsProtokoll.Dispose();

            if (this.dsColNames != null)
                this.dsColNames.Dispose();
        }
    }
}
