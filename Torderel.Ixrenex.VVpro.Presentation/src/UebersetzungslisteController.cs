using System;
using Torderel.Framework;
using Torderel.Framework.Windows;
using Torderel.Framework.Data;
using Torderel.Framework.ApplicationModel;
using Torderel.Framework.WorkItemModel;
using Torderel.Framework.PresentationModel;
using Torderel.Framework.ServiceModel;
using Torderel.Framework.StateModel;
using Torderel.Framework.Dataelements;
using Torderel.Framework.EventModel;
using Torderel.Framework.SettingsModel;
using Torderel.Ixrenex.VVpro.Business;
using Torderel.Ixrenex.VVpro.Interface;
using System.Data;
using System.Linq;

namespace Torderel.Ixrenex.VVpro.Presentation
{
    public sealed class UebersetzungslisteController : Torderel.Framework.PresentationModel.Controller, IDisposable
    {
        #region Variablen
        public DataSet dsUebersetzungsliste;
        public DataSet dsSprachenVon;
        public DataSet dsSprachenNach;


        private string vorhandeneSprachen;
        private string defaultSprache;
        private Torderel.Ixrenex.VVpro.Interface.States.ILBMaskeDatenelemente datenelemente;
        #endregion

        #region Construktor
        public UebersetzungslisteController([ServiceDependency] ISettingsManager settingsManager)
        {
            dsUebersetzungsliste = new DataSet();
            DataTable table = new DataTable(@"DataTable");

            table.Columns.Add("Id");
            table.Columns.Add("Deutsch");
            table.Columns.Add("Keine Auswahl");
            dsUebersetzungsliste.Tables.Add(table);


            dsSprachenVon = new DataSet();
            table = new DataTable(@"DataTable");
            table.Columns.Add("Kürzel");
            table.Columns.Add("Sprache");
            dsSprachenVon.Tables.Add(table);


            dsSprachenNach = new DataSet();
            table = new DataTable(@"DataTable");
            table.Columns.Add("Kürzel");
            table.Columns.Add("Sprache");
            dsSprachenNach.Tables.Add(table);
        }
        #endregion

        #region Properties
        [State(StateKeys.Uebersetzungsliste.SprachenVorhandeneUebersetzungen)]
        public string VorhandeneSprachen
        {
            get
            {
                return vorhandeneSprachen;
            }
            set
            {
                vorhandeneSprachen = value;
            }
        }

        [State(StateKeys.Leistungsbeschreibung.DefaultUebersetzungsliste)]
        public string DefaultSprache
        {
            get
            {
                return defaultSprache;
            }
            set
            {
                defaultSprache = value;
            }
        }

        [State(StateKeys.Leistungsbeschreibung.Datenelemente)]
        public Torderel.Ixrenex.VVpro.Interface.States.ILBMaskeDatenelemente Datenelemente
        {
            get
            {
                return datenelemente;
            }
            set
            {
                datenelemente = value;
                // Each assignment appends rows to both language tables without clearing them
                // first, so assigning twice adds the languages a second time.
                LoadDatenelemente();
            }
        }
        #endregion
        #region Methoden

        private void LoadDatenelemente()
        {
            // Every language code found in the existing translations becomes a source language,
            // with the code in the Kürzel column and the display text in the Sprache column.
            foreach (ISingleValue sv in datenelemente.deSprachen.SingleValues)
            {
                // The check is a substring test on the text in VorhandeneSprachen, so that state
                // must be set before Datenelemente, or the call throws on null. A code counts as
                // present wherever it occurs inside that text.
                if (vorhandeneSprachen.Contains(sv.InternalValue.ToString()))
                {
                    DataRow dr = dsSprachenVon.Tables[0].NewRow();
                    dr[0] = sv.InternalValue;
                    dr[1] = sv.DisplayString;
                    dsSprachenVon.Tables[0].Rows.Add(dr);
                }
            }

            // Target languages are filtered from the same present languages, so dsSprachenNach is
            // always a subset of dsSprachenVon.
            foreach (ISingleValue sv in datenelemente.deSprachen.SingleValues)
            {
                if (vorhandeneSprachen.Contains(sv.InternalValue.ToString()))
                {
                    // German and the codes bg, pl, ro, sk, cs and el are never offered as targets,
                    // even when translations for them exist.
                    if (sv.InternalValue.ToString() != "de" && sv.InternalValue.ToString() != "bg" && sv.InternalValue.ToString() != "pl"
                        && sv.InternalValue.ToString() != "ro" && sv.InternalValue.ToString() != "sk"
                        && sv.InternalValue.ToString() != "cs" && sv.InternalValue.ToString() != "el")
                    {
                        DataRow dr = dsSprachenNach.Tables[0].NewRow();
                        dr[0] = sv.InternalValue;
                        dr[1] = sv.DisplayString;
                        dsSprachenNach.Tables[0].Rows.Add(dr);
                    }
                }
            }

        }

        public void GetUebersetzungsliste(string sprachen)
        {
            // The request goes out only as a state value carrying the language selection text. The
            // result comes back through SetUebersetzungsliste.
            this.State[StateKeys.Uebersetzungsliste.GetUebersetzungsliste] = sprachen;
        }

        /// <summary>
        /// Runs on the UI thread because the received DataSet replaces the one the screen is bound
        /// to.
        /// </summary>
        [StateChanged(Torderel.Ixrenex.VVpro.StateKeys.Uebersetzungsliste.SetUebersetzungsliste, ThreadOption.UserInterface)]
        public void SetUebersetzungsliste(object sender, StateChangedEventArgs e)
        {
            // The reference is replaced outright. Rows loaded earlier are not merged, and the
            // three columns built in the constructor are not kept.
            dsUebersetzungsliste = (DataSet)e.NewValue;
        }

        internal void SetErgaenzung(structUebersetzungsliste ergaenzung)
        {
            // The chosen addition is handed to the work item through shared state, not returned to
            // the caller.
            this.State[StateKeys.Uebersetzungsliste.SetErgaenzungAusUebersetzungslisteFromControllerToWorkitem] = ergaenzung;
        }

        internal bool IsInPlugInMode()
        {
            // Passing true makes the lookup require the service to be registered in the work item.
            return this.WorkItem.Services.Get<ITorderelManager>(true).IRWPlugInModeEnabled;
        }

        #endregion

        #region IDisposable
        bool isDisposed = false;

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing)
        {
            // A second call to Dispose skips the release, so each DataSet is disposed at most
            // once.
            if (!this.isDisposed)
            {
                if (disposing)
                {
                    // Verwaltete Ressourcen freigeben

                    DisposeDataSets();
                }

                // Um zwischenzeitliche Aufrufe von Dispose() auch abzufangen, darf isDisposed erst am Schluss in true aendern
                // ( http://msdn.microsoft.com/de-de/library/system.idisposable.aspx )
            }

            this.isDisposed = true;
        }

        private void DisposeDataSets()
        {
            // Null checks allow disposal even when a state change has set a table to null.
            if (dsUebersetzungsliste != null) { dsUebersetzungsliste.Dispose(); }
            if (dsSprachenVon != null) { dsSprachenVon.Dispose(); }
            if (dsSprachenNach != null) { dsSprachenNach.Dispose(); }
        }
        #endregion
    }
}
