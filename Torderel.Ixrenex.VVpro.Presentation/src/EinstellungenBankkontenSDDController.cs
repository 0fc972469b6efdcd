using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;

using Torderel.Framework.EventModel;
using Torderel.Framework.PresentationModel;
using Torderel.Framework.PresentationModel.CommandBars;
using Torderel.Framework.ObjectBuilder;
using Torderel.Framework.ServiceModel;
using Torderel.Framework.ResourceDataModel;
using Torderel.Framework.StateModel;

using Torderel.Ixrenex.VVpro.Business;
using Torderel.Ixrenex.VVpro.ExternalComponents;

namespace Torderel.Ixrenex.VVpro.Presentation
{
    public sealed class EinstellungenBankkontenSDDController : Controller, IDisposable
    {
        private IMessageService messageService;

        public DataSet dsSDDBankaccounts;
        private IResourceDataManager resourceDataManager;
        IList<ISddAdressat> listBankkonten;
        DataTable table;

        #region EventDefinitionen

        [EventPublication("Torderel.Ixrenex.VVpro.Events.SDDBankkontoAnzeigenSchliessen")]
        public event EventHandler sddBankverbindungenSchliessenEvent;
        #endregion

        [InjectionConstructor]
        public EinstellungenBankkontenSDDController(
            [ServiceDependency] IResourceDataManager resourceDataManager,
            [ServiceDependency] IMessageService messageService)
        {
            this.messageService = messageService;
            this.resourceDataManager = resourceDataManager;
            this.dsSDDBankaccounts = new DataSet();

            // GridTabelle
            DataTable table = new DataTable("DataTable");
            table.Columns.Add("Id");
            table.Columns.Add("Kontoinhaber");
            table.Columns.Add("IBAN");
            table.Columns.Add("BIC");
            table.Columns.Add("Kontowährung");
            // Hauptkonto is never filled by LoadBankkonten, so this column always shows empty.
            table.Columns.Add("Hauptkonto");
            dsSDDBankaccounts.Tables.Add(table);           
        }

        public IList<ISddAdressat> ListBankkonten
        {
            get
            {
                return listBankkonten;
            }
            set
            {
                // Setting the list reloads the grid table immediately; the getter returns the same
                // list object that SendBankkonten hands on.
                listBankkonten = value;
                LoadBankkonten();
            }
        }
        #region  Lade der Bankkonten in das Grid
        private void LoadBankkonten()
        {
            // The table is looked up by the name given in the constructor, so both names must stay
            // in step.
            this.table = dsSDDBankaccounts.Tables["DataTable"];
            // Clearing first means a repeated state change replaces the rows instead of appending
            // to them.
            this.table.Clear();

            // Only the first addressee's bank connections are listed; a null or empty list leaves
            // the table empty.
            if (listBankkonten == null || listBankkonten.Count == 0) return;
            foreach (Bankverbindung sddBank in listBankkonten[0].Bankverbindungen)
            {
                DataRow newRow = this.table.NewRow();
                newRow["Id"] = sddBank.AdressatId;
                newRow["Kontoinhaber"] = sddBank.AdressatBezeichnung;
                newRow["IBAN"] = sddBank.IBAN;
                newRow["BIC"] = sddBank.BIC;
                newRow["Kontowährung"] = sddBank.Waehrung;

                this.table.Rows.Add(newRow);
            }
        }
        #endregion
        #region EventHanler
        internal void Close()
        {
            FireSddBankverbindungenSchliessenEvent();
        }
        public void FireSddBankverbindungenSchliessenEvent()
        {
            if (this.sddBankverbindungenSchliessenEvent != null)
            {
                // The event string is passed as sender, so subscribers see a string rather than
                // this controller.
                this.sddBankverbindungenSchliessenEvent("SddBankverbindungenSchliessenEvent", EventArgs.Empty);
            }
        }
        #endregion

        internal void SendBankkonten()
        {
            // The list is handed over unchanged; edits in the grid do not flow back into it
            // because the table is a separate copy.
            this.State["Torderel.Ixrenex.VVpro.StateKeys.GUIAnbindung.UebergabeBankkontoAusSDD"] = this.listBankkonten;
        }

        #region StateMethoden

        /// <summary>
        /// Runs on the UI thread because it rewrites the DataTable the grid is bound to.
        /// </summary>
        [StateChanged("Torderel.Ixrenex.VVpro.StateKeys.GUIAnbindung.UebergebeneSDDBankkontoAnzeigen", ThreadOption.UserInterface)]
        public void OnUebergebeneSDDBankkontoAnzeigen(object sender, StateChangedEventArgs e)
        {
            // A value that is not an IList<ISddAdressat> arrives as null here and leaves the
            // grid empty.
            ListBankkonten = e.NewValue as IList<ISddAdressat>;
        }
        #endregion

        #region IDisposable Members

        private bool isDisposed = false;

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing)
        {
            if (!isDisposed)
            {
                if (disposing)
                {
                    DisposeDataSets();
                }
            }

            // Marked disposed even on the finalizer path, so a later Dispose(true) no longer frees
            // the DataSet.
            this.isDisposed = true;
        }

        /// <summary>
        /// Freigabe aller verwendeten Ressourcen.
        /// </summary>
        private void DisposeDataSets()
        {
            if (dsSDDBankaccounts != null) dsSDDBankaccounts.Dispose();
        }
        #endregion
    }
}
