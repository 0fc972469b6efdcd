using System;
using System.Collections.Generic;
using System.Data;

using Torderel.Ixrenex.VVpro.Business;
using Torderel.Ixrenex.VVpro.Data;
using Torderel.Ixrenex.VVpro.Interface;
using Torderel.Ixrenex.VVpro.Interface.States;

using Torderel.Framework.EventModel;
using Torderel.Framework.ObjectBuilder;
using Torderel.Framework.PresentationModel;
using Torderel.Framework.ServiceModel;
using Torderel.Framework.StateModel;

namespace Torderel.Ixrenex.VVpro.Presentation
{
    public sealed class ImportLieferantIRWController : Controller, IDisposable
    {
        private IDataManager             dataManager;
        private IMessageService          messageService;
        private ITorderelManager            torderelManager;

        private DataSet dswirtschaftsjahre;
        private DataSet dslieferanten;


        public DataSet dsLieferantenAnzeige;

        private bool isDisposed = false;

        [InjectionConstructor]
        public ImportLieferantIRWController([ServiceDependency] IDataManager dataManager,
                                      [ServiceDependency] IMessageService messageService,
                                      [ServiceDependency] ITorderelManager torderelManager)
        {
            this.torderelManager    = torderelManager;
            this.dataManager      = dataManager;
            this.messageService = messageService;
            // Gives the view an empty table with the display columns before any suppliers are
            // loaded.
            dsLieferantenAnzeige = new DataSet();
            DataTable dttemp = new DataTable("DataTable");
            dttemp.Columns.Add("KontoNr");
            dttemp.Columns.Add("Straße");
            dttemp.Columns.Add("Name");
            dttemp.Columns.Add("PLZ");
            dttemp.Columns.Add("Ort");
            dttemp.Columns.Add("Staat");
            dttemp.Columns.Add("USt-IdNr.");
            dsLieferantenAnzeige.Tables.Add(dttemp);
        }

        [State("Torderel.Ixrenex.VVpro.StateKeys.Wirtschaftsjahre")]
        public DataSet dsWirtschaftsjahre
        {
            get
            {
                return this.dswirtschaftsjahre;
            }
            set
            {
                this.dswirtschaftsjahre = value;
            }
        }

        public DataSet dsLieferanten
        {
            get
            {
                return this.dslieferanten;
            }
            set
            {
                this.dslieferanten = value;
            }
        }


        internal void GetLieferanten(string wj, string dataPath)
        {
            structAuslesenIRW structAusIrw = new structAuslesenIRW();
            structAusIrw.Wj = wj;
            structAusIrw.DataPath = dataPath;

            // Setting this state key starts the load. The result arrives through the
            // ShowImportLieferantIRW state and ShowLieferanten.
            State["Torderel.Ixrenex.VVpro.StateKeys.ImportIRW.LoadImportLieferantIRW"] = structAusIrw;
        }


        [StateChanged("Torderel.Ixrenex.VVpro.StateKeys.ImportIRW.ShowImportLieferantIRW", ThreadOption.UserInterface)]
        public void ShowLieferanten(object sender, StateChangedEventArgs e)
        {
            try
            {
                // Rebuilt on every load so rows from an earlier fiscal year don't remain. The
                // column order differs from the constructor's, and the grid follows whichever
                // table was built last.
                dsLieferantenAnzeige = new DataSet();
                DataTable dttemp = new DataTable("DataTable");
                dttemp.Columns.Add("KontoNr");
                dttemp.Columns.Add("Name");
                dttemp.Columns.Add("Straße");
                dttemp.Columns.Add("PLZ");
                dttemp.Columns.Add("Ort");
                dttemp.Columns.Add("Staat");
                dttemp.Columns.Add("USt-IdNr.");
                dsLieferantenAnzeige.Tables.Add(dttemp);

                structLoadImportLieferantIRW structLieferant = (structLoadImportLieferantIRW)e.NewValue;
                dsLieferanten = structLieferant.Lieferanten;

                // Trims every string column in place before the display rows are copied, so
                // account numbers, names and IDs carry no padding into the grid or into the suffix
                // cut below.
                foreach (DataColumn dcitem in dsLieferanten.Tables[0].Columns)
                {
                    if (dcitem.DataType == typeof(string))
                    {
                        foreach (DataRow drLief in dsLieferanten.Tables[0].Rows)
                        {
                            drLief[dcitem] = drLief[dcitem].ToString().Trim();
                        }
                    }
                }


                IImportIRWManager importIRWManager = ((Torderel.Framework.WorkItemModel.WorkItem)WorkItem).Services.Get<IImportIRWManager>(true);

                foreach (DataRow drLief in dsLieferanten.Tables[0].Rows)
                {
                    DataRow drAnzeige = dsLieferantenAnzeige.Tables[0].NewRow();
                    // Strips the extended-length suffix from each account number, using the length
                    // for this fiscal year and data path. Example: "7000100" with a length of 2
                    // shows as "70001". A value shorter than that length throws here. The length
                    // is fetched once per row.
                    drAnzeige["KontoNr"] = drLief["KontoNr"].ToString().Substring(0, drLief["KontoNr"].ToString().Length - importIRWManager.GetSachkontenExtendedLaengeFromSP(structLieferant.Wj, structLieferant.DataPath));
                    drAnzeige["Straße"] = drLief["Strasse"];
                    drAnzeige["Name"] = drLief["KontoBezeichnungKurz"];
                    drAnzeige["PLZ"] = drLief["PLZ"];
                    drAnzeige["Ort"] = drLief["Ort"];
                    drAnzeige["Staat"] = drLief["Nation"];
                    // Goes through GetValidUstIdNr, which drops the first three characters of the
                    // stored VAT ID.
                    drAnzeige["USt-IdNr."] = GetValidUstIdNr(drLief["UStIdNr"]);
                    dsLieferantenAnzeige.Tables[0].Rows.Add(drAnzeige);
                }

                // Only the rows are cleared. The display copy in dsLieferantenAnzeige is what
                // ImportLieferanten reads afterwards.
                dsLieferanten.Clear();
            }
            catch (Exception ex)
            {
                EuvvExceptionHandler.TraceAndShowException(ex, "Torderel.Ixrenex.VVpro.TraceCategory", "EU-Vorsteuervergütung");
                // Rethrows after the message is shown, so the caller still sees the failure.
                throw;
            }
        }

        private string GetValidUstIdNr(object ustId)
        {
            try
            {
                if (ustId == null) return null;
                string convId = ustId.ToString();
                // Drops the first three characters: "DE 123456789" becomes "123456789". Values of
                // three characters or fewer give an empty string, not null. DBNull is not null, so
                // it reaches this check and comes back empty.
                if (convId.Length > 3)
                    return convId.Remove(0, 3);
                return string.Empty;
            }
            catch (Exception ex)
            {
                EuvvExceptionHandler.TraceException(ex, "Torderel.Ixrenex.VVpro.TraceCategory");
                throw;
            }
        }

        internal void ShowImportDoneMessage()
        {
            messageService.ShowModal(torderelManager.IRWPlugInModeEnabled, "EVV00003");
        }

        internal void ImportLieferanten(List<string> selectedIds)
        {

            List<IMaskeSupplierList> maskenListeLieferanten = new List<IMaskeSupplierList>();

            // Matches the selected IDs against the shortened account numbers shown in the grid. An
            // ID that appears twice, or a shown number that occurs on two rows, adds the supplier
            // more than once.
            foreach (DataRow drSelectedLieferant in dsLieferantenAnzeige.Tables[0].Rows)
            {
                foreach (string supplierid in selectedIds)
                {
                    if (drSelectedLieferant["KontoNr"].ToString() == supplierid)
                    {

                        IMaskeSupplierList maskenListeLieferant = dataManager.GetNewMaskeSupplierList();
                        maskenListeLieferant.isFavorite = false;
                        maskenListeLieferant.NameFree = drSelectedLieferant["Name"].ToString();
                        maskenListeLieferant.PostCode = drSelectedLieferant["PLZ"].ToString();
                        maskenListeLieferant.Street = drSelectedLieferant["Straße"].ToString();
                        maskenListeLieferant.UstID = drSelectedLieferant["USt-IdNr."].ToString();
                        maskenListeLieferant.City = drSelectedLieferant["Ort"].ToString();
                        maskenListeLieferant.CountryCode = drSelectedLieferant["Staat"].ToString();

                        // Suffix von der Straße abtrennen
                        int iLastIndex = maskenListeLieferant.Street.LastIndexOf(' ');
                        // Splits at the last space, so "Hauptstr. 12" gives Street "Hauptstr." and
                        // BuildingIdentifier "12". A street with no space, or whose only space is
                        // at index 0 or 1, stays whole. A trailing space gives an empty
                        // BuildingIdentifier.
                        if (iLastIndex > 1)
                        {
                            maskenListeLieferant.BuildingIdentifier = maskenListeLieferant.Street.Substring(iLastIndex + 1, maskenListeLieferant.Street.Length - iLastIndex - 1);
                            maskenListeLieferant.Street = maskenListeLieferant.Street.Substring(0, iLastIndex);
                        }

                        maskenListeLieferanten.Add(maskenListeLieferant);

                    }
                }
            }

            // Hands the whole list over through state, even when it is empty.
            State["Torderel.Ixrenex.VVpro.StateKeys.ImportIRW.AddLieferant"] = maskenListeLieferanten;
        }
        
        #region IDisposable Members

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion

        private void Dispose(bool disposing)
        {
            if (!isDisposed)
            {
                if (disposing)
                {
                    DisposeDataSets();
                }
            }
            // Set outside the check, so a second call does nothing further.
            isDisposed = true;
        }


        private void DisposeDataSets()
        {
            if (dsLieferanten != null) dsLieferanten.Dispose();
            if (dsLieferantenAnzeige != null) dsLieferantenAnzeige.Dispose();
        }

    }
}
