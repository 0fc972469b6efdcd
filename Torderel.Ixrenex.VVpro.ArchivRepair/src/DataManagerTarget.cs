/*
 * Reads, writes and deletes the VVpro records held under the archive connection key, as the
 * IDataManagerArchivTarget service. The constructor registers the creators of the data object
 * types. Every Read, Write, Delete and CreateInstance member then calls InitializeDataAccess,
 * which builds one shared context and DataObjectFactory on first use, and passes that context to a
 * new per-type DataAccess class. Writes call the data service's Set method with true. Deletes
 * first mark the object deleted and then call Set with false. Most members trace a failure and
 * rethrow it, some reads adjust country codes or BZStNr before returning, and a few helpers build
 * display names or look up a currency.
 */
using System;
using System.Collections;
using System.Data;
using System.Collections.Generic;
using System.Linq;
using Torderel.Framework.Data.DataObjects;
using Torderel.Framework.Data;
using Torderel.Framework.MicroKernel;
using Torderel.Framework.ServiceModel;

using Torderel.Framework.PlugInModel;
using Torderel.Framework;
using Torderel.Framework.ObjectBuilder;
using Torderel.Framework.EventModel;
using Torderel.Ixrenex.VVpro.Data;
using Torderel.Ixrenex.VVpro.Interface;
using Torderel.Ixrenex.VVpro.ArchivRepair.Interface;

namespace Torderel.Ixrenex.VVpro.ArchivRepair
{
    /// <summary>
    /// DataManager
    /// </summary>
    [Service(typeof(IDataManagerArchivTarget))]
    public class DataManagerTarget : IDataManagerArchivTarget, IDisposable
    {
        #region private Fields
        /// <summary>
        /// Set once in the constructor from the container's service dependency and, being readonly,
        /// it cannot be replaced afterwards.
        /// </summary>
        private readonly IConnectionManager connectionManager;

        /// <summary>
        /// Set once InitializeDataAccess has built the context, so the context is created only once
        /// for this instance.
        /// </summary>
        private bool isDataAccessInitialized;
        /// <summary>
        /// Holds the creator built on the first data call. The context name, connection key,
        /// inventory key, type info provider and table prefix are filled in before it goes to the
        /// context manager; it is null until then.
        /// </summary>
        private ContextCreator contextCreator;
        /// <summary>
        /// The context is shared by every read, write and delete of this instance, from the first
        /// call that needs it onward.
        /// </summary>
        private IDataObjectsContext context;
        /// <summary>
        /// Injected through the constructor. InitializeDataAccess asks it for the context that
        /// matches the configured creator, so it must be usable by the time of the first Read,
        /// Write, Delete or CreateInstance call.
        /// </summary>
        private IDataObjectsContextManager contextManager;
        /// <summary>
        /// Bound to the shared context when that context is first built. Only CreateInstance uses
        /// it to make new data objects, and it stays null until some data member has run
        /// InitializeDataAccess.
        /// </summary>
        private DataObjectFactory dataObjectFactory;
        #endregion


        #region Disposing Pattern
        /// <summary>
        /// IDisposable implementation
        /// </summary>
        public void Dispose()
        {
            // Finalization is suppressed after disposing, following the standard IDisposable
            // pattern.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Actual dispose method 
        /// </summary>
        private void Dispose(bool disposing)
        {
        }
        #endregion


        #region Construction/Initialization
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="connectionManager">connection manager</param>
        /// <param name="contextManager">contextManager</param>
        [InjectionConstructor]
        public DataManagerTarget([ServiceDependency] IConnectionManager connectionManager, [ServiceDependency] IDataObjectsContextManager contextManager)
        {
            // The constructor only stores the injected services and registers creators. No
            // connection is opened and no context is built until the first Read, Write, Delete or
            // CreateInstance call.
            this.connectionManager = connectionManager;
            this.contextManager = contextManager;
            // The data object creators are registered before any context is built, because the
            // factory depends on them.
            RegisterCreatorsForDataObjects();
        }

        /// <summary>
        /// Registers the creator of every data object type used by this service. A type left out
        /// here cannot be built by the factory or read from the context.
        /// </summary>
        private void RegisterCreatorsForDataObjects()
        {
            // These are static calls that do not refer to this instance, so each new
            // DataManagerTarget runs every registration again.
            AllgemeinBlob.RegisterCreators();
            Applicant.RegisterCreators();
            BusinessDescription.RegisterCreators();
            BZStRegistrierungsprozess.RegisterCreators();
            // Country and Representative are written with the full Data namespace, so the Data
            // types are the ones registered even if another type with the same simple name is in
            // scope.
            Torderel.Ixrenex.VVpro.Data.Country.RegisterCreators();
            DetailedBankAccount.RegisterCreators();
            DigitalerBeleg.RegisterCreators();
            DigitalerBelegBlob.RegisterCreators();
            EinstellungenGlobal.RegisterCreators();
            EinstellungenMandant.RegisterCreators();
            GoodsDescription.RegisterCreators();
            GoodsDescriptionCodes.RegisterCreators();
            Log.RegisterCreators();
            Mandant.RegisterCreators();
            Torderel.Ixrenex.VVpro.Data.Representative.RegisterCreators();
            Sperren.RegisterCreators();
            Supplier.RegisterCreators();
            Transferzaehler.RegisterCreators();
            Uebersetzung.RegisterCreators();
            VATRefundApplication.RegisterCreators();
            VATRefundApplicationPackage.RegisterCreators();
            VATRefundApplicationPackageBlob.RegisterCreators();
            VonIRWReferenzierteArchivierteBelege.RegisterCreators();
            VVBeleg.RegisterCreators();
            ZertifikatBlob.RegisterCreators();
            ZulaessigeSprachen.RegisterCreators();
            FixedRepresentativeForMandant.RegisterCreators();
        }

        #endregion


        #region Events
        /// <summary>
        /// Ein Event um eine Neuversorgung des Toolbars/Menus/Pulldown auszulösen.
        /// </summary>
        [EventPublication("Torderel.Ixrenex.VVpro.Events.Refresh.RefreshLueState")]
        public event EventHandler refreshLueState;

        /// <summary>
        /// Wirft das Event um eine Neuversorgung des Toolbars/Menus/Pulldown auszulösen.
        /// </summary>
        public void FireRefreshLueState()
        {
            // The handler is copied to a local first, so a subscriber removed between the check
            // and the call cannot cause a null call.
            EventHandler handler = this.refreshLueState;

            // The sender is this data manager and the arguments are always EventArgs.Empty, so
            // subscribers learn nothing about which record changed and must read the state again
            // themselves.
            if (handler != null)
                handler(this, EventArgs.Empty);

        }
        #endregion Events
        #region Odas Stuff

        /// <summary>
        /// Creates the data context once on first use. Every public data member calls this first,
        /// so the context is never used before it exists.
        /// </summary>
        private void InitializeDataAccess()
        {
            // The flag is set only after the context and factory are built, so a failure here
            // leaves it false and the next call tries again.
            if (isDataAccessInitialized == false)
            {

                // The creator is configured by the assignments that follow and only then handed to
                // GetContext, so every setting must be made before that call.
                this.contextCreator = new ContextCreator("VVPro");
                // The context reads from the archive connection key, not from the live program's
                // key.
                contextCreator.ConnectionKey = "Torderel.Ixrenex.VVproArchiv";
                // Names the project entry in the inventory that the creator uses, as the note on
                // this line says. Like the connection key above, it is a fixed string.
                contextCreator.InventoryKey = "Torderel.Ixrenex.VVpro.ProjectInventory";   // Key des Projektes in der Inventory -> [Plugin_Information]
                this.contextCreator.TypeInfoProviderType = CreatorTypeInfoProviderType.Schema;    // reines Schema mapping
                // Only tables with the "u_vsa_" prefix are mapped into the context.
                this.contextCreator.Prefixes = new System.Collections.ObjectModel.Collection<string>(new string[] { "u_vsa_" });
                // Every DataAccess class created by the members below gets this same context
                // instance, so objects read by one member and written or deleted by another share
                // one context.
                this.context = this.contextManager.GetContext(this.contextCreator);
                // The factory is bound to this one context, so every object it creates belongs to
                // the same context as the reads and writes.
                this.dataObjectFactory = new DataObjectFactory(this.context);

                // Once this is true, later calls skip the whole block and reuse the stored context
                // and factory for the life of this instance. Nothing in this class resets the
                // flag, and Dispose does not either.
                isDataAccessInitialized = true;
            }
        }


        #region Create Instance


        /// <summary>
        /// Erzeugt eine neue Instanz des gefragten Objektes. Wichtige Unterscheidung, welches Objekt erzeugt werden soll.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <returns></returns>
        public T CreateInstance<T>()
        {
            // Creates a new data object of type T and adds its row to its table straight away, so
            // a later Set call in the store sees it as an existing row.
            try
            {
                // InitializeDataAccess must run first, because the factory used on the next line
                // is null until it is built there.
                this.InitializeDataAccess();
                // T must be a type the factory can build that also implements IDataObject;
                // otherwise the cast throws and the error is traced and rethrown.
                IDataObject obj = (IDataObject)this.dataObjectFactory.CreateInstance<T>();
                // Rows.Add is called with the object's own DataContainer, so the row joins the
                // table it was created for. It is part of the shared context before the caller
                // fills in any field.
                obj.DataContainer.Table.Rows.Add(obj.DataContainer);
                // The same object is cast back to T. It came from the factory as a T, so this cast
                // matches the type that was created.
                return (T)obj;
            }
            catch (Exception exc)
            {
                // The exception is traced under the VVpro trace category and rethrown with a bare
                // throw, which keeps the original stack trace. Every member below that calls
                // TraceException follows this same trace-then-rethrow pattern.
                EuvvExceptionHandler.TraceException(exc, "Torderel.Ixrenex.VVpro.TraceCategory");
                throw;
            }
        }
        #endregion Create Instance


        #region Liste von Objekten aufbauen/lesen


        /// <summary>
        /// Ermittelt alle Belege - im System
        /// </summary>
        /// <returns>Liste mit Objekten vom Interface IVVBeleg </returns>
        public IList<IVVBeleg> ReadBelegeFilter(string bedingung)
        {
            try
            {
                this.InitializeDataAccess();

                // A new DataAccessVVBeleg is created over the shared context on every call. The
                // other Read members below build their data services the same way, one per call.
                var dataService = new DataAccessVVBeleg(context);
                // bedingung goes unchanged to GetBelegeFilter, so the data service decides what an
                // empty or null condition selects. ToList builds a new list, but its items are the
                // same objects the service returned. A null result from the service makes Cast
                // throw ArgumentNullException, which is traced.
                return dataService.GetBelegeFilter(bedingung).Cast<IVVBeleg>().ToList()
                ;
            }
            catch (Exception exc)
            {
                EuvvExceptionHandler.TraceException(exc, "Torderel.Ixrenex.VVpro.TraceCategory");
                throw;
            }
        }

        /// <summary>
        /// Ermittelt alle Anträge - im System
        /// </summary>
        /// <returns>Liste mit Objekten vom Interface IVATRefundApplication </returns>
        public IList<IVATRefundApplication> ReadAntraegeFilter(string bedingung)
        {
            try
            {
                this.InitializeDataAccess();

                var dataService = new DataAccessVatRefundApplication(context);
                // As in ReadBelegeFilter, bedingung is passed unchanged to GetAntraegeFilter, and
                // the result is copied into a new list of IVATRefundApplication.
                return dataService.GetAntraegeFilter(bedingung).Cast<IVATRefundApplication>().ToList()
                ;
            }
            catch (Exception exc)
            {
                EuvvExceptionHandler.TraceException(exc, "Torderel.Ixrenex.VVpro.TraceCategory");
                throw;
            }
        }
        /// <summary>
        /// Ermittelt Massenantraege - im System
        /// </summary>
        /// <returns>Liste mit Objekten vom Interface IVATRefundApplicationPackage </returns>
        public IList<IVATRefundApplicationPackage> ReadPaketeFilter(string bedingung)
        {
            try
            {
                this.InitializeDataAccess();

                var dataService = new DataAccessVatRefundApplicationPackage(context);
                // Cast throws InvalidCastException if any returned item does not implement
                // IVATRefundApplicationPackage. That error is traced and rethrown like any other.
                return dataService.GetPaketeFilter(bedingung).Cast<IVATRefundApplicationPackage>().ToList()
                ;
            }
            catch (Exception exc)
            {
                EuvvExceptionHandler.TraceException(exc, "Torderel.Ixrenex.VVpro.TraceCategory");
                throw;
            }
        }


        /// <summary>
        /// Ermittelt alle Belege eines Mandanten
        /// </summary>
        /// <returns>Liste mit Objekten vom Interface IVVBeleg </returns>
        public IList<IVVBeleg> ReadBelegeFuerMandant(int mandantId)
        {
            try
            {
                this.InitializeDataAccess();

                var dataService = new DataAccessVVBeleg(context);
                // The Mandant id goes to GetBelegListByOB as it is. No check for zero or negative
                // ids is made here, so the data service decides the result for such ids.
                return dataService.GetBelegListByOB(mandantId).Cast<IVVBeleg>().ToList();
            }
            catch (Exception exc)
            {
                EuvvExceptionHandler.TraceException(exc, "Torderel.Ixrenex.VVpro.TraceCategory");
                throw;
            }
        }

        /// <summary>
        /// Ermittelt alle Belege zu einem Antrag
        /// </summary>
        /// <returns>Liste mit Objekten vom Interface IVVBeleg </returns>
        public IList<IVVBeleg> ReadBelegeFuerAntrag(int antragId)
        {
            try
            {
                this.InitializeDataAccess();

                var dataService = new DataAccessVVBeleg(context);
                // Selects the VVBeleg records by application id through GetBelegListByAntragId and
                // copies them into a new list of IVVBeleg.
                return dataService.GetBelegListByAntragId(antragId).Cast<IVVBeleg>().ToList();
            }
            catch (Exception exc)
            {
                EuvvExceptionHandler.TraceException(exc, "Torderel.Ixrenex.VVpro.TraceCategory");
                throw;
            }
        }
        /// <summary>
        /// Ermittelt alle digitalen Belege eines Belegs
        /// </summary>
        /// <returns>Liste mit Objekten vom Interface IDigitalerBeleg </returns>
        public IList<IDigitalerBeleg> ReadDigiBelegeFuerBeleg(int belegId)
        {
            try
            {
                this.InitializeDataAccess();

                var dataService = new DataAccessDigitalerBeleg(context);
                // Reads the DigitalerBeleg records that belong to one VVBeleg id. Each one can
                // later be passed to DeleteSingleDigitalerBeleg, which also removes its linked
                // blob.
                return dataService.GetDigiBelegListByBelegId(belegId).Cast<IDigitalerBeleg>().ToList();
            }
            catch (Exception exc)
            {
                EuvvExceptionHandler.TraceException(exc, "Torderel.Ixrenex.VVpro.TraceCategory");
                throw;
            }
        }
        /// <summary>
        /// Ermittelt alle Massenantragsblobs eines Massendatenantrags
        /// </summary>
        /// <returns>Liste mit Objekten vom Interface IVATRefundApplicationPackageBlob </returns>
        public IList<IVATRefundApplicationPackageBlob> ReadPaketBlobFuerPaket(int paketId)
        {
            try
            {
                this.InitializeDataAccess();

                var dataService = new DataAccessVatRefundApplicationPackageBlob(context);
                // Reads only the blobs of one package id. GetVATRefundApplicationProtokollFileName
                // below does not use this filtered read; it scans all blobs instead.
                return dataService.GetPaketBlobListByPaketId(paketId).Cast<IVATRefundApplicationPackageBlob>().ToList();
            }
            catch (Exception exc)
            {
                EuvvExceptionHandler.TraceException(exc, "Torderel.Ixrenex.VVpro.TraceCategory");
                throw;
            }
        }
        /// <summary>
        /// Ermittelt alle Leistungsbeschreibungen eines Belegs
        /// </summary>
        /// <returns>Liste mit Objekten vom Interface IGoodsDescription </returns>
        public IList<IGoodsDescription> ReadGoodsdescriptionFuerBeleg(int belegId)
        {
            try
            {
                this.InitializeDataAccess();

                var dataService = new DataAccessGoodsDescription(context);
                // Reads the GoodsDescription records of one VVBeleg through
                // GetGoodsDescriptionByBelegId and returns them as a new list.
                return dataService.GetGoodsDescriptionByBelegId(belegId).Cast<IGoodsDescription>().ToList();
            }
            catch (Exception exc)
            {
                EuvvExceptionHandler.TraceException(exc, "Torderel.Ixrenex.VVpro.TraceCategory");
                throw;
            }
        }
        /// <summary>
        /// Ermittelt alle Antraege eines Massenantrags
        /// </summary>
        /// <returns>Liste mit Objekten vom Interface IVATRefundApplication </returns>
        public IList<IVATRefundApplication> ReadAntraegeFuerPaket(int paketId)
        {
            try
            {
                this.InitializeDataAccess();

                var dataService = new DataAccessVatRefundApplication(context);
                // Reads the applications that belong to one package id through
                // GetAntraegeListByPaketId. Nothing else is filtered or changed here.
                return dataService.GetAntraegeListByPaketId(paketId).Cast<IVATRefundApplication>().ToList();
            }
            catch (Exception exc)
            {
                EuvvExceptionHandler.TraceException(exc, "Torderel.Ixrenex.VVpro.TraceCategory");
                throw;
            }
        }


        /// <summary>
        /// Ermittelt alle Anträge eines Mandanten
        /// </summary>
        /// <returns>Liste mit Objekten vom Interface IVATRefundApplication </returns>
        public IList<IVATRefundApplication> ReadAntraegeFuerMandant(int mandantId)
        {
            try
            {
                this.InitializeDataAccess();

                var dataService = new DataAccessVatRefundApplication(context);
                // Reads the applications of one Mandant through GetAntraegeListByOB. Unlike
                // ReadAntraegeFilter, no free-form condition is involved.
                return dataService.GetAntraegeListByOB(mandantId).Cast<IVATRefundApplication>().ToList();
            }
            catch (Exception exc)
            {
                EuvvExceptionHandler.TraceException(exc, "Torderel.Ixrenex.VVpro.TraceCategory");
                throw;
            }
        }
        /// <summary>
        /// Ermittelt alle Bankverbindungen eines Mandanten
        /// </summary>
        /// <returns>Liste mit Objekten vom Interface IDetailedBankAccount </returns>
        public IList<IDetailedBankAccount> ReadBankverbindungFuerMandant(int mandantId)
        {
            try
            {
                this.InitializeDataAccess();

                var dataService = new DataAccessDetailedBankAccount(context);
                // GeBankverbindungByOB is called with the Mandant id, and its rows are returned
                // without any owner type or active filter applied here.
                return dataService.GeBankverbindungByOB(mandantId).Cast<IDetailedBankAccount>().ToList();
            }
            catch (Exception exc)
            {
                EuvvExceptionHandler.TraceException(exc, "Torderel.Ixrenex.VVpro.TraceCategory");
                throw;
            }
        }
        /// <summary>
        /// Ermittelt alle Massenantraege eines Mandanten
        /// </summary>
        /// <returns>Liste mit Objekten vom Interface IVATRefundApplicationPackage </returns>
        public IList<IVATRefundApplicationPackage> ReadPaketeFuerMandant(int mandantId)
        {
            try
            {
                this.InitializeDataAccess();

                var dataService = new DataAccessVatRefundApplicationPackage(context);
                // Reads the packages of one Mandant. No sent time or other field is changed on the
                // way out.
                return dataService.GetPaketListByOB(mandantId).Cast<IVATRefundApplicationPackage>().ToList();
            }
            catch (Exception exc)
            {
                EuvvExceptionHandler.TraceException(exc, "Torderel.Ixrenex.VVpro.TraceCategory");
                throw;
            }
        }


        /// <summary>
        /// Ermittelt alle Lieferanten eines Mandanten
        /// </summary>
        /// <returns>Liste mit Objekten vom Interface ISupplier </returns>
        public IList<ISupplier> ReadLieferantenFuerMandant(int mandantId)
        {
            try
            {
                this.InitializeDataAccess();

                var dataService = new DataAccessSupplier(context);
                // The list from the data service is built first, because it is reordered and then
                // adjusted in place before it is returned.
                var list = dataService.GeLieferantByOB(mandantId).Cast<ISupplier>().ToList();

                // Favourites and the other suppliers go into two lists that each keep the read
                // order. Example: read order A (favourite), B, C (favourite) ends as A, C, B.
                IList<ISupplier> favoriten = new List<ISupplier>();
                IList<ISupplier> andere = new List<ISupplier>();
                foreach (var p in list) 
                {                  
                    if (p.IsFavorite)
                    {
                        favoriten.Add(p);
                        // continue keeps a favourite out of andere, so each supplier ends up in
                        // exactly one of the two lists and none is lost or duplicated.
                        continue;
                    }
                    andere.Add(p);
                }
                // The same list is emptied and refilled, so the returned object is the one that
                // was read, now in favourite-first order.
                list.Clear();
                list.AddRange(favoriten);
                list.AddRange(andere);

                // A country code of "gr" in any casing is returned as "EL"; other codes and null
                // are left as they are.
                foreach (var supplier in list)
                {
                    // Suppliers read in ReadAllSupplier and ReadSingleSupplier get the same "gr"
                    // to "EL" mapping, so the three read paths stay consistent.
                    if (supplier.CountryCode != null && supplier.CountryCode.ToLower() == "gr")
                    {
                        // Only the returned object changes; this read writes nothing back to the
                        // store.
                        supplier.CountryCode = "EL";
                    }
                }

                return list;
            }
            catch (Exception exc)
            {
                EuvvExceptionHandler.TraceException(exc, "Torderel.Ixrenex.VVpro.TraceCategory");
                throw;
            }
        }

        #endregion Liste von Objekten lesen
        #region einzelnes Objekt schreiben

        #region Insert/Update

        /// <summary>
        /// Writes the client settings with true, which inserts or updates the record, and returns
        /// the same object. The same pattern holds for all Write methods below.
        /// </summary>
        public IEinstellungenMandant WriteEinstellungenMandant(IEinstellungenMandant einstellungenMandant)
        {
            try
            {
                // The context must exist before the data service is built on the next line, so
                // InitializeDataAccess comes first in each write.
                this.InitializeDataAccess();
                DataAccessEinstellungenMandant dataService = new DataAccessEinstellungenMandant(context);
                // If the object is not a DataObject, the as cast passes null to the data service.
                dataService.SetEinstellungenMandant(true, einstellungenMandant as Torderel.Framework.Data.DataObjects.DataObject);
                // The argument itself is returned, not a fresh read from the store.
                return einstellungenMandant;

            }
            catch (Exception exc)
            {
                EuvvExceptionHandler.TraceException(exc, "Torderel.Ixrenex.VVpro.TraceCategory");
                throw;
            }
        }

        /// <summary>
        /// Writes the global settings with true and returns the same object. There is no null
        /// check, so a null argument reaches SetEinstellungenGlobal as null and the data service
        /// decides what happens.
        /// </summary>
        public IEinstellungenGlobal WriteEinstellungenGlobal(IEinstellungenGlobal einstellungenMandantGlobal)
        {
            try
            {
                this.InitializeDataAccess();
                DataAccessEinstellungenGlobal dataService = new DataAccessEinstellungenGlobal(context);
                dataService.SetEinstellungenGlobal(true, einstellungenMandantGlobal as Torderel.Framework.Data.DataObjects.DataObject);
                return einstellungenMandantGlobal;

            }
            catch (Exception exc)
            {
                EuvvExceptionHandler.TraceException(exc, "Torderel.Ixrenex.VVpro.TraceCategory");
                throw;
            }
        }

        /// <summary>
        /// A null applicant throws ArgumentNullException before the try block, so that case is not
        /// traced. Otherwise the Mandant id is set on the object and the write is made with true.
        /// </summary>
        public IApplicant WriteApplicant(IApplicant antragsteller, int internalMandantId)
        {
            if (antragsteller == null)
            {
                throw new ArgumentNullException("antragsteller");
            }
            try
            {
                this.InitializeDataAccess();
                // The client id is set on the object before it is written, so the stored applicant
                // always belongs to internalMandantId and the caller's object is changed too.
                antragsteller.IdMandant = internalMandantId;
                DataAccessApplicant dataService = new DataAccessApplicant(context);
                dataService.SetApplicant(true, antragsteller as Torderel.Framework.Data.DataObjects.DataObject);
                return antragsteller;

            }
            catch (Exception exc)
            {
                EuvvExceptionHandler.TraceException(exc, "Torderel.Ixrenex.VVpro.TraceCategory");
                throw;
            }
        }

        /// <summary>
        /// Writes an Uebersetzung record as passed, sets none of its fields, and returns the same
        /// object.
        /// </summary>
        public IUebersetzung WriteUebersetzung(IUebersetzung uebersetzung)
        {
            try
            {
                this.InitializeDataAccess();
                DataAccessUebersetzung dataService = new DataAccessUebersetzung(context);
                dataService.SetUebersetzung(true, uebersetzung as Torderel.Framework.Data.DataObjects.DataObject);
                return uebersetzung;

            }
            catch (Exception exc)
            {
                EuvvExceptionHandler.TraceException(exc, "Torderel.Ixrenex.VVpro.TraceCategory");
                throw;
            }
        }

        /// <summary>
        /// The parameter is named log but holds an ITransferzaehler. It is written through
        /// SetTransferzaehler with true and returned unchanged.
        /// </summary>
        public ITransferzaehler WriteTransferzaehler(ITransferzaehler log)
        {
            try
            {
                this.InitializeDataAccess();
                DataAccessTransferzaehler dataService = new DataAccessTransferzaehler(context);
                dataService.SetTransferzaehler(true, log as Torderel.Framework.Data.DataObjects.DataObject);
                return log;

            }
            catch (Exception exc)
            {
                EuvvExceptionHandler.TraceException(exc, "Torderel.Ixrenex.VVpro.TraceCategory");
                throw;
            }
        }

        /// <summary>
        /// Writes an ILog entry as passed. No timestamp or Mandant id is set here, so the stored
        /// fields are those the caller filled in.
        /// </summary>
        public ILog WriteLog(ILog log)
        {
            try
            {
                this.InitializeDataAccess();
                DataAccessLog dataService = new DataAccessLog(context);
                dataService.SetLog(true, log as Torderel.Framework.Data.DataObjects.DataObject);
                return log;

            }
            catch (Exception exc)
            {
                EuvvExceptionHandler.TraceException(exc, "Torderel.Ixrenex.VVpro.TraceCategory");
                throw;
            }
        }

        /// <summary>
        /// Writes a package blob record as passed and returns it. The package id on the blob is not
        /// checked against any package here.
        /// </summary>
        public IVATRefundApplicationPackageBlob WriteVATRefundApplicationPackageBlob(IVATRefundApplicationPackageBlob vatrefundapplicationpackageblob)
        {
            try
            {
                this.InitializeDataAccess();
                DataAccessVatRefundApplicationPackageBlob dataService = new DataAccessVatRefundApplicationPackageBlob(context);
                dataService.SetVATRefundApplicationPackageBlob(true, vatrefundapplicationpackageblob as Torderel.Framework.Data.DataObjects.DataObject);
                return vatrefundapplicationpackageblob;

            }
            catch (Exception exc)
            {
                EuvvExceptionHandler.TraceException(exc, "Torderel.Ixrenex.VVpro.TraceCategory");
                throw;
            }
        }

        /// <summary>
        /// Writes a BusinessDescription record as passed, with the same insert-or-update call using
        /// true as the other writes.
        /// </summary>
        public IBusinessDescription WriteBusinessDescription(IBusinessDescription unternehmensaktivitaet)
        {
            try
            {
                this.InitializeDataAccess();
                DataAccessBusinessDescription dataService = new DataAccessBusinessDescription(context);
                dataService.SetBusinessDescription(true, unternehmensaktivitaet as Torderel.Framework.Data.DataObjects.DataObject);
                return unternehmensaktivitaet;

            }
            catch (Exception exc)
            {
                EuvvExceptionHandler.TraceException(exc, "Torderel.Ixrenex.VVpro.TraceCategory");
                throw;
            }
        }

        /// <summary>
        /// Owner type, Mandant id and active flag are set on the caller's object before the write,
        /// so those values stay on it even if the write then fails.
        /// </summary>
        public IDetailedBankAccount WriteDetailedBankAccount(IDetailedBankAccount bankverbindung, int internalMandantId)
        {

            if (bankverbindung == null)
            {
                throw new ArgumentNullException("bankverbindung");
            }

            try
            {
                this.InitializeDataAccess();
                // Every bank account written here is stored as owned by an applicant and marked
                // active, whatever the caller set.
                bankverbindung.IdMandant = internalMandantId;
                bankverbindung.OwnerType = "applicant";
                bankverbindung.IsActive = true;
                DataAccessDetailedBankAccount dataService = new DataAccessDetailedBankAccount(context);
                dataService.SetDetailedBankAccount(true, bankverbindung as Torderel.Framework.Data.DataObjects.DataObject);
                return bankverbindung;

            }
            catch (Exception exc)
            {
                // This catch rethrows without tracing, and throw exc resets the stack trace to
                // this line.
                throw exc;
            }

        }

        /// <summary>
        /// Writes a DigitalerBeleg record as passed. Its linked DigitalerBelegBlob is not written
        /// here and needs its own WriteDigitalerBelegBlob call.
        /// </summary>
        public IDigitalerBeleg WriteDigitalerBeleg(IDigitalerBeleg digitalerbeleg)
        {
            try
            {
                this.InitializeDataAccess();
                DataAccessDigitalerBeleg dataService = new DataAccessDigitalerBeleg(context);
                dataService.SetDigitalerBeleg(true, digitalerbeleg as Torderel.Framework.Data.DataObjects.DataObject);
                return digitalerbeleg;

            }
            catch (Exception exc)
            {
                EuvvExceptionHandler.TraceException(exc, "Torderel.Ixrenex.VVpro.TraceCategory");
                throw;
            }
        }

        /// <summary>
        /// Writes a ZertifikatBlob record as passed and returns the same reference.
        /// </summary>
        public IZertifikatBlob WriteZertifikatBlob(IZertifikatBlob zertifikat)
        {
            try
            {
                this.InitializeDataAccess();
                DataAccessZertifikatBlob dataService = new DataAccessZertifikatBlob(context);
                dataService.SetZertifikatBlob(true, zertifikat as Torderel.Framework.Data.DataObjects.DataObject);
                return zertifikat;

            }
            catch (Exception exc)
            {
                EuvvExceptionHandler.TraceException(exc, "Torderel.Ixrenex.VVpro.TraceCategory");
                throw;
            }
        }

        /// <summary>
        /// Writes a ZulaessigeSprachen record as passed and returns it. No field is set here.
        /// </summary>
        public IZulaessigeSprachen WriteZulaessigeSprachen(IZulaessigeSprachen zulaessigesprachen)
        {
            try
            {
                this.InitializeDataAccess();
                DataAccessZulaessigeSprachen dataService = new DataAccessZulaessigeSprachen(context);
                dataService.SetZulaessigeSprachen(true, zulaessigesprachen as Torderel.Framework.Data.DataObjects.DataObject);
                return zulaessigesprachen;

            }
            catch (Exception exc)
            {
                EuvvExceptionHandler.TraceException(exc, "Torderel.Ixrenex.VVpro.TraceCategory");
                throw;
            }
        }

        /// <summary>
        /// Writes a GoodsDescription record as passed. Nothing here sets or checks which VVBeleg it
        /// belongs to.
        /// </summary>
        public IGoodsDescription WriteGoodsDescription(IGoodsDescription leistungsbeschreibung)
        {
            try
            {
                this.InitializeDataAccess();
                DataAccessGoodsDescription dataService = new DataAccessGoodsDescription(context);
                dataService.SetGoodsDescription(true, leistungsbeschreibung as Torderel.Framework.Data.DataObjects.DataObject);
                return leistungsbeschreibung;

            }
            catch (Exception exc)
            {
                EuvvExceptionHandler.TraceException(exc, "Torderel.Ixrenex.VVpro.TraceCategory");
                throw;
            }
        }

        /// <summary>
        /// Writes a GoodsDescriptionCodes record as passed and returns it unchanged.
        /// </summary>
        public IGoodsDescriptionCodes WriteGoodsDescriptionCodes(IGoodsDescriptionCodes kategorie)
        {
            try
            {
                this.InitializeDataAccess();
                DataAccessGoodsDescriptionCodes dataService = new DataAccessGoodsDescriptionCodes(context);
                dataService.SetGoodsDescriptionCodes(true, kategorie as Torderel.Framework.Data.DataObjects.DataObject);
                return kategorie;

            }
            catch (Exception exc)
            {
                EuvvExceptionHandler.TraceException(exc, "Torderel.Ixrenex.VVpro.TraceCategory");
                throw;
            }
        }

        /// <summary>
        /// Writes a Mandant record as passed. Unlike the writes that take internalMandantId, no
        /// IdMandant is assigned here.
        /// </summary>
        public IMandant WriteMandant(IMandant mandant)
        {
            try
            {
                this.InitializeDataAccess();
                DataAccessMandant dataService = new DataAccessMandant(context);
                dataService.SetMandant(true, mandant as Torderel.Framework.Data.DataObjects.DataObject);
                return mandant;

            }
            catch (Exception exc)
            {
                EuvvExceptionHandler.TraceException(exc, "Torderel.Ixrenex.VVpro.TraceCategory");
                throw;
            }
        }

        /// <summary>
        /// The fields are set before InitializeDataAccess here. If building the context fails, the
        /// caller's object already carries the new sent time and Mandant id.
        /// </summary>
        public IVATRefundApplication WriteVATRefundApplication(IVATRefundApplication antrag, DateTime? sentDateTime, int internalMandantId)
        {
            if (antrag == null)
            {
                throw new ArgumentNullException("antrag");
            }
            try
            {
                // The sent time is always overwritten, so passing null clears any sent time the
                // application had.
                antrag.SentDateTime = sentDateTime;
                antrag.IdMandant = internalMandantId;

                this.InitializeDataAccess();
                DataAccessVatRefundApplication dataService = new DataAccessVatRefundApplication(context);
                dataService.SetVATRefundApplication(true, antrag as Torderel.Framework.Data.DataObjects.DataObject);
                // The LUE refresh event is raised only after a successful write; writes of
                // packages and receipts raise no event.
                FireRefreshLueState();

                return antrag;
            }
            catch (Exception exc)
            {
                EuvvExceptionHandler.TraceException(exc, "Torderel.Ixrenex.VVpro.TraceCategory");
                throw;
            }
        }

        /// <summary>
        /// A null package throws ArgumentNullException before the try, so that case is not traced.
        /// Otherwise the sent time and Mandant id are set and the package is written with true.
        /// </summary>
        public IVATRefundApplicationPackage WriteVATRefundApplicationPackage(IVATRefundApplicationPackage massendatenantrag, DateTime? sentDateTime, int internalMandantId)
        {
            if (massendatenantrag == null)
            {
                throw new ArgumentNullException("massendatenantrag");
            }
            try
            {
                this.InitializeDataAccess();
                // The package takes the given sent time and client id before it is written; a null
                // sentDateTime clears the stored sent time.
                massendatenantrag.SentDateTime = sentDateTime;
                massendatenantrag.IdMandant = internalMandantId;

                DataAccessVatRefundApplicationPackage dataService = new DataAccessVatRefundApplicationPackage(context);
                dataService.SetVATRefundApplicationPackage(true, massendatenantrag as Torderel.Framework.Data.DataObjects.DataObject);

                return massendatenantrag;
            }
            catch (Exception exc)
            {
                EuvvExceptionHandler.TraceException(exc, "Torderel.Ixrenex.VVpro.TraceCategory");
                throw;
            }
        }

        /// <summary>
        /// The BZStNr is stored in whatever case the caller set, while ReadAllRepresentative and
        /// ReadSingleRepresentative both return it lowercased.
        /// </summary>
        public IRepresentative WriteRepresentative(IRepresentative vertreter)
        {
            try
            {
                this.InitializeDataAccess();
                // Every representative is stored as active. Unlike most other writes there is no
                // null check, so a null argument fails here inside the try block.
                vertreter.IsActive = true;
                DataAccessRepresentative dataService = new DataAccessRepresentative(context);
                dataService.SetRepresentative(true, vertreter as Torderel.Framework.Data.DataObjects.DataObject);
                return vertreter;

            }
            catch (Exception exc)
            {
                EuvvExceptionHandler.TraceException(exc, "Torderel.Ixrenex.VVpro.TraceCategory");
                throw;
            }
        }

        /// <summary>
        /// Writes a Country record as passed. The Landeswaehrung and GueltigAB values on it are the
        /// ones GetCountryCurrency later reads through ReadAllCountry.
        /// </summary>
        public ICountry WriteCountry(ICountry staat)
        {
            try
            {
                this.InitializeDataAccess();
                DataAccessCountry dataService = new DataAccessCountry(context);
                dataService.SetCountry(true, staat as Torderel.Framework.Data.DataObjects.DataObject);
                return staat;

            }
            catch (Exception exc)
            {
                EuvvExceptionHandler.TraceException(exc, "Torderel.Ixrenex.VVpro.TraceCategory");
                throw;
            }
        }

        /// <summary>
        /// No "gr" to "EL" mapping is applied on write, so apart from null the code is stored as
        /// the caller left it. A supplier read back as "EL" is written as "EL".
        /// </summary>
        public ISupplier WriteSupplier(ISupplier lieferant, int internalMandantId)
        {
            if (lieferant == null)
            {
                throw new ArgumentNullException("lieferant");
            }
            try
            {
                this.InitializeDataAccess();
                lieferant.IdMandant = internalMandantId;
                // Every supplier written here is marked active and given internalMandantId as its
                // client.
                lieferant.IsActive = true;

                // A null country code is stored as an empty string rather than as null.
                if (lieferant.CountryCode == null)
                    lieferant.CountryCode = string.Empty;

                DataAccessSupplier dataService = new DataAccessSupplier(context);
                dataService.SetSupplier(true, lieferant as Torderel.Framework.Data.DataObjects.DataObject);
                return lieferant;

            }
            catch (Exception exc)
            {
                // This catch rethrows without tracing, and throw exc resets the stack trace to
                // this line.
                throw exc;
            }

        }

        /// <summary>
        /// A null VVBeleg throws before the try and is not traced. Otherwise the sent time and
        /// Mandant id are set on the caller's object before the write with true.
        /// </summary>
        public IVVBeleg WriteVVBeleg(IVVBeleg beleg, DateTime? sentDateTime, int internalMandantId)
        {
            if (beleg == null)
            {
                throw new ArgumentNullException("beleg");
            }
            try
            {
                this.InitializeDataAccess();
                // The sent time and client id are overwritten before the receipt is written; a
                // null sentDateTime clears the stored sent time.
                beleg.SentDateTime = sentDateTime;
                beleg.IdMandant = internalMandantId;

                DataAccessVVBeleg dataService = new DataAccessVVBeleg(context);
                dataService.SetVVBeleg(true, beleg as Torderel.Framework.Data.DataObjects.DataObject);
                return beleg;
            }
            catch (Exception exc)
            {
                EuvvExceptionHandler.TraceException(exc, "Torderel.Ixrenex.VVpro.TraceCategory");
                throw;
            }
        }

        /// <summary>
        /// Writes a DigitalerBelegBlob record as passed. The DigitalerBeleg that refers to it is
        /// written separately.
        /// </summary>
        public IDigitalerBelegBlob WriteDigitalerBelegBlob(IDigitalerBelegBlob digitalerbelegblob)
        {
            try
            {
                this.InitializeDataAccess();
                DataAccessDigitalerBelegBlob dataService = new DataAccessDigitalerBelegBlob(context);
                dataService.SetDigitalerBelegBlob(true, digitalerbelegblob as Torderel.Framework.Data.DataObjects.DataObject);
                return digitalerbelegblob;

            }
            catch (Exception exc)
            {
                EuvvExceptionHandler.TraceException(exc, "Torderel.Ixrenex.VVpro.TraceCategory");
                throw;
            }
        }

        #endregion Insert/Update
        #region Select

        /// <summary>
        /// Returns every EinstellungenMandant record from GetMappedEinstellungenMandantList as a
        /// new list, with no filter by Mandant.
        /// </summary>
        public IList<IEinstellungenMandant> ReadAllEinstellungenMandant()
        {
            try
            {
                this.InitializeDataAccess();

                DataAccessEinstellungenMandant dataService = new DataAccessEinstellungenMandant(context);

                return dataService.GetMappedEinstellungenMandantList().Cast<IEinstellungenMandant>().ToList();
            }
            catch (Exception exc)
            {
                EuvvExceptionHandler.TraceException(exc, "Torderel.Ixrenex.VVpro.TraceCategory");
                throw;
            }
        }

        /// <summary>
        /// Returns every EinstellungenGlobal record as a new, unfiltered list.
        /// </summary>
        public IList<IEinstellungenGlobal> ReadAllEinstellungenGlobal()
        {
            try
            {
                this.InitializeDataAccess();

                DataAccessEinstellungenGlobal dataService = new DataAccessEinstellungenGlobal(context);

                return dataService.GetMappedEinstellungenGlobalList().Cast<IEinstellungenGlobal>().ToList();
            }
            catch (Exception exc)
            {
                EuvvExceptionHandler.TraceException(exc, "Torderel.Ixrenex.VVpro.TraceCategory");
                throw;
            }
        }

        /// <summary>
        /// Reads all applicants. The CountryCode override in the loop below changes only these
        /// returned objects in memory.
        /// </summary>
        public IList<IApplicant> ReadAllApplicant()
        {
            try
            {
                this.InitializeDataAccess();

                DataAccessApplicant dataService = new DataAccessApplicant(context);

                List<IApplicant> applicantList = dataService.GetMappedApplicantList().Cast<IApplicant>().ToList();

                foreach (var applicant in applicantList)
                {
                    // Every applicant is returned with country code "DE", whatever is stored.
                    applicant.CountryCode = "DE";
                }

                return applicantList;
            }
            catch (Exception exc)
            {
                EuvvExceptionHandler.TraceException(exc, "Torderel.Ixrenex.VVpro.TraceCategory");
                throw;
            }
        }

        /// <summary>
        /// Returns all Uebersetzung records for every country code, unfiltered.
        /// </summary>
        public IList<IUebersetzung> ReadAllUebersetzung()
        {
            try
            {
                this.InitializeDataAccess();

                DataAccessUebersetzung dataService = new DataAccessUebersetzung(context);

                return dataService.GetMappedUebersetzungList().Cast<IUebersetzung>().ToList();
            }
            catch (Exception exc)
            {
                EuvvExceptionHandler.TraceException(exc, "Torderel.Ixrenex.VVpro.TraceCategory");
                throw;
            }
        }

        /// <summary>
        /// Returns the blobs of every package. GetVATRefundApplicationProtokollFileName scans this
        /// full list to find one package's PTK entry.
        /// </summary>
        public IList<IVATRefundApplicationPackageBlob> ReadAllVATRefundApplicationPackageBlob()
        {
            try
            {
                this.InitializeDataAccess();

                DataAccessVatRefundApplicationPackageBlob dataService = new DataAccessVatRefundApplicationPackageBlob(context);

                return dataService.GetMappedVATRefundApplicationPackageBlobList().Cast<IVATRefundApplicationPackageBlob>().ToList();
            }
            catch (Exception exc)
            {
                EuvvExceptionHandler.TraceException(exc, "Torderel.Ixrenex.VVpro.TraceCategory");
                throw;
            }
        }

        /// <summary>
        /// Uses GetTransferzaehlerList, not a GetMapped method as the other ReadAll members do, and
        /// returns its items as a new list.
        /// </summary>
        public IList<ITransferzaehler> ReadAllTransferzaehler()
        {
            try
            {
                this.InitializeDataAccess();

                DataAccessTransferzaehler dataService = new DataAccessTransferzaehler(context);

                return dataService.GetTransferzaehlerList().Cast<ITransferzaehler>().ToList();
            }
            catch (Exception exc)
            {
                EuvvExceptionHandler.TraceException(exc, "Torderel.Ixrenex.VVpro.TraceCategory");
                throw;
            }
        }

        /// <summary>
        /// Returns all ZertifikatBlob records as a new list, with no filter.
        /// </summary>
        public IList<IZertifikatBlob> ReadAllZertifikatBlob()
        {
            try
            {
                this.InitializeDataAccess();

                DataAccessZertifikatBlob dataService = new DataAccessZertifikatBlob(context);

                return dataService.GetMappedZertifikatBlobList().Cast<IZertifikatBlob>().ToList();
            }
            catch (Exception exc)
            {
                EuvvExceptionHandler.TraceException(exc, "Torderel.Ixrenex.VVpro.TraceCategory");
                throw;
            }
        }

        /// <summary>
        /// AllgemeinBlob is only read here. This class has no write or delete member for it.
        /// </summary>
        public IList<IAllgemeinBlob> ReadAllAllgemeinBlob()
        {
            try
            {
                this.InitializeDataAccess();

                DataAccessAllgemeinBlob dataService = new DataAccessAllgemeinBlob(context);

                return dataService.GetMappedAllgemeinBlobList().Cast<IAllgemeinBlob>().ToList();
            }
            catch (Exception exc)
            {
                EuvvExceptionHandler.TraceException(exc, "Torderel.Ixrenex.VVpro.TraceCategory");
                throw;
            }
        }

        /// <summary>
        /// Returns all BusinessDescription records. ReadSingleBusinessDescription finds one of them
        /// by NACECode.
        /// </summary>
        public IList<IBusinessDescription> ReadAllBusinessDescription()
        {
            try
            {
                this.InitializeDataAccess();

                DataAccessBusinessDescription dataService = new DataAccessBusinessDescription(context);

                return dataService.GetMappedBusinessDescriptionList().Cast<IBusinessDescription>().ToList();
            }
            catch (Exception exc)
            {
                EuvvExceptionHandler.TraceException(exc, "Torderel.Ixrenex.VVpro.TraceCategory");
                throw;
            }
        }

        /// <summary>
        /// Returns every bank account of every Mandant, with no owner type or active filter applied
        /// here.
        /// </summary>
        public IList<IDetailedBankAccount> ReadAllDetailedBankAccount()
        {
            try
            {
                this.InitializeDataAccess();

                DataAccessDetailedBankAccount dataService = new DataAccessDetailedBankAccount(context);

                return dataService.GetMappedDetailedBankAccountList().Cast<IDetailedBankAccount>().ToList();
            }
            catch (Exception exc)
            {
                EuvvExceptionHandler.TraceException(exc, "Torderel.Ixrenex.VVpro.TraceCategory");
                throw;
            }
        }

        /// <summary>
        /// Returns all DigitalerBeleg records, whatever VVBeleg they belong to.
        /// </summary>
        public IList<IDigitalerBeleg> ReadAllDigitalerBeleg()
        {
            try
            {
                this.InitializeDataAccess();

                DataAccessDigitalerBeleg dataService = new DataAccessDigitalerBeleg(context);

                return dataService.GetMappedDigitalerBelegList().Cast<IDigitalerBeleg>().ToList();
            }
            catch (Exception exc)
            {
                EuvvExceptionHandler.TraceException(exc, "Torderel.Ixrenex.VVpro.TraceCategory");
                throw;
            }
        }

        /// <summary>
        /// Returns all ZulaessigeSprachen records, across every country and Gueltig_ab date.
        /// </summary>
        public IList<IZulaessigeSprachen> ReadAllZulaessigeSprachen()
        {
            try
            {
                this.InitializeDataAccess();

                DataAccessZulaessigeSprachen dataService = new DataAccessZulaessigeSprachen(context);

                return dataService.GetMappedZulaessigeSprachenList().Cast<IZulaessigeSprachen>().ToList();
            }
            catch (Exception exc)
            {
                EuvvExceptionHandler.TraceException(exc, "Torderel.Ixrenex.VVpro.TraceCategory");
                throw;
            }
        }

        /// <summary>
        /// Returns all GoodsDescription records, whatever VVBeleg they belong to.
        /// </summary>
        public IList<IGoodsDescription> ReadAllGoodsDescription()
        {
            try
            {
                this.InitializeDataAccess();

                DataAccessGoodsDescription dataService = new DataAccessGoodsDescription(context);

                return dataService.GetMappedGoodsDescriptionList().Cast<IGoodsDescription>().ToList();
            }
            catch (Exception exc)
            {
                EuvvExceptionHandler.TraceException(exc, "Torderel.Ixrenex.VVpro.TraceCategory");
                throw;
            }
        }

        /// <summary>
        /// Returns all GoodsDescriptionCodes records as a new list.
        /// </summary>
        public IList<IGoodsDescriptionCodes> ReadAllGoodsDescriptionCodes()
        {
            try
            {
                this.InitializeDataAccess();

                DataAccessGoodsDescriptionCodes dataService = new DataAccessGoodsDescriptionCodes(context);

                return dataService.GetMappedGoodsDescriptionCodesList().Cast<IGoodsDescriptionCodes>().ToList();
            }
            catch (Exception exc)
            {
                EuvvExceptionHandler.TraceException(exc, "Torderel.Ixrenex.VVpro.TraceCategory");
                throw;
            }
        }

        /// <summary>
        /// Returns every Mandant record as a new list.
        /// </summary>
        public IList<IMandant> ReadAllMandant()
        {
            try
            {
                this.InitializeDataAccess();

                DataAccessMandant dataService = new DataAccessMandant(context);

                return dataService.GetMappedMandantList().Cast<IMandant>().ToList();
            }
            catch (Exception exc)
            {
                EuvvExceptionHandler.TraceException(exc, "Torderel.Ixrenex.VVpro.TraceCategory");
                throw;
            }
        }

        /// <summary>
        /// Returns the applications of every Mandant and package, with no sent-time filter.
        /// </summary>
        public IList<IVATRefundApplication> ReadAllVATRefundApplication()
        {
            try
            {
                this.InitializeDataAccess();

                DataAccessVatRefundApplication dataService = new DataAccessVatRefundApplication(context);

                return dataService.GetMappedVATRefundApplicationList().Cast<IVATRefundApplication>().ToList();
            }
            catch (Exception exc)
            {
                EuvvExceptionHandler.TraceException(exc, "Torderel.Ixrenex.VVpro.TraceCategory");
                throw;
            }
        }

        public IList<IVATRefundApplicationPackage> ReadAllVATRefundApplicationPackage()
        {
            try
            {
                this.InitializeDataAccess();

                DataAccessVatRefundApplicationPackage dataService = new DataAccessVatRefundApplicationPackage(context);

                // The list is held in a local before the cast. The result is the same as with the
                // one-line form the other ReadAll members use.
                var myList = dataService.GetMappedVATRefundApplicationPackageList();
                return myList.Cast<IVATRefundApplicationPackage>().ToList();
            }
            catch (Exception exc)
            {
                EuvvExceptionHandler.TraceException(exc, "Torderel.Ixrenex.VVpro.TraceCategory");
                throw;
            }
        }

        /// <summary>
        /// Reads all representatives and lowercases their BZStNr in place before returning them.
        /// </summary>
        public IList<IRepresentative> ReadAllRepresentative()
        {
            try
            {
                this.InitializeDataAccess();

                DataAccessRepresentative dataService = new DataAccessRepresentative(context);

                List<IRepresentative>  representativeList = dataService.GetMappedRepresentativeList().Cast<IRepresentative>().ToList();

                // Each non-blank BZStNr is lowercased on read. ReadSingleRepresentative does the
                // same, so both read paths give the same form.
                foreach(var rep in representativeList)
                {
                   // A null entry is skipped instead of throwing, and a blank or whitespace BZStNr
                   // is left as it is.
                   if((rep != null) && (!string.IsNullOrWhiteSpace(rep.BZStNr)))
                   {
                       rep.BZStNr = rep.BZStNr.ToLower();
                   }
                }

                return representativeList;
            }
            catch (Exception exc)
            {
                EuvvExceptionHandler.TraceException(exc, "Torderel.Ixrenex.VVpro.TraceCategory");
                throw;
            }
        }

        /// <summary>
        /// GetCountryCurrency reads this full list on every call and then picks a row by code and
        /// GueltigAB.
        /// </summary>
        public IList<ICountry> ReadAllCountry()
        {
            try
            {
                this.InitializeDataAccess();

                DataAccessCountry dataService = new DataAccessCountry(context);

                return dataService.GetMappedCountryList().Cast<ICountry>().ToList();
            }
            catch (Exception exc)
            {
                EuvvExceptionHandler.TraceException(exc, "Torderel.Ixrenex.VVpro.TraceCategory");
                throw;
            }
        }

        /// <summary>
        /// Reads all suppliers in the service's order. Unlike ReadLieferantenFuerMandant,
        /// favourites are not moved to the front.
        /// </summary>
        public IList<ISupplier> ReadAllSupplier()
        {
            try
            {
                this.InitializeDataAccess();

                DataAccessSupplier dataService = new DataAccessSupplier(context);

                List<ISupplier> supplierList = dataService.GetMappedSupplierList().Cast<ISupplier>().ToList();

                foreach (var supplier in supplierList)
                {
                    // ToLower uses the current culture before the comparison, so "GR", "Gr" and
                    // "gr" all become "EL". A null code is skipped by the first test.
                    if (supplier.CountryCode != null && supplier.CountryCode.ToLower() == "gr")
                    {
                        supplier.CountryCode = "EL";
                    }
                }

                return supplierList;
            }
            catch (Exception exc)
            {
                EuvvExceptionHandler.TraceException(exc, "Torderel.Ixrenex.VVpro.TraceCategory");
                throw;
            }
        }

        /// <summary>
        /// Returns the VVBeleg records of every Mandant as a new list.
        /// </summary>
        public IList<IVVBeleg> ReadAllVVBeleg()
        {
            try
            {
                this.InitializeDataAccess();

                DataAccessVVBeleg dataService = new DataAccessVVBeleg(context);

                return dataService.GetMappedVVBelegList().Cast<IVVBeleg>().ToList();
            }
            catch (Exception exc)
            {
                EuvvExceptionHandler.TraceException(exc, "Torderel.Ixrenex.VVpro.TraceCategory");
                throw;
            }
        }

        /// <summary>
        /// Returns all DigitalerBelegBlob records as a new list.
        /// </summary>
        public IList<IDigitalerBelegBlob> ReadAllDigitalerBelegBlob()
        {
            try
            {
                this.InitializeDataAccess();

                DataAccessDigitalerBelegBlob dataService = new DataAccessDigitalerBelegBlob(context);

                return dataService.GetMappedDigitalerBelegBlobList().Cast<IDigitalerBelegBlob>().ToList();
            }
            catch (Exception exc)
            {
                EuvvExceptionHandler.TraceException(exc, "Torderel.Ixrenex.VVpro.TraceCategory");
                throw;
            }
        }

        /// <summary>
        /// BZStAccountId goes unchanged to GetTransferzaehler, and the result is returned without a
        /// null check, so for an unknown id the caller gets whatever the service returns.
        /// </summary>
        public ITransferzaehler ReadSingleTransferzaehler(string BZStAccountId)
        {
            try
            {
                this.InitializeDataAccess();

                DataAccessTransferzaehler dataService = new DataAccessTransferzaehler(context);

                return dataService.GetTransferzaehler(BZStAccountId);
            }
            catch (Exception exc)
            {
                EuvvExceptionHandler.TraceException(exc, "Torderel.Ixrenex.VVpro.TraceCategory");
                throw;
            }
        }

        public IApplicant ReadSingleApplicant(int IdAntragsteller)
        {
            try
            {
                this.InitializeDataAccess();

                DataAccessApplicant dataService = new DataAccessApplicant(context);

                // The result is used without a null check, so an unknown id fails on the next
                // line.
                IApplicant applicnt =  dataService.GetApplicant(IdAntragsteller);

                // Any non-null country code is replaced by "DE"; a null code stays null.
                // ReadAllApplicant sets "DE" on every applicant without this check.
                if (applicnt.CountryCode != null)
                {
                    // A stored empty string also becomes "DE", because only null is excluded.
                    applicnt.CountryCode = "DE";
                }

                return applicnt;
            }
            catch (Exception exc)
            {
                EuvvExceptionHandler.TraceException(exc, "Torderel.Ixrenex.VVpro.TraceCategory");
                throw;
            }
        }

        /// <summary>
        /// Returns the ZertifikatBlob with this id as the data service gives it, without a null
        /// check.
        /// </summary>
        public IZertifikatBlob ReadSingleZertifikatBlob(int IdZertifikatBlob)
        {
            try
            {
                this.InitializeDataAccess();

                DataAccessZertifikatBlob dataService = new DataAccessZertifikatBlob(context);

                return dataService.GetZertifikatBlob(IdZertifikatBlob);
            }
            catch (Exception exc)
            {
                EuvvExceptionHandler.TraceException(exc, "Torderel.Ixrenex.VVpro.TraceCategory");
                throw;
            }
        }

        /// <summary>
        /// Looks up an Uebersetzung by the pair of id and country ISO code. Both go unchanged to
        /// GetUebersetzung.
        /// </summary>
        public IUebersetzung ReadSingleUebersetzung(int Id, string IdCountryISOCode)
        {
            try
            {
                this.InitializeDataAccess();

                DataAccessUebersetzung dataService = new DataAccessUebersetzung(context);

                return dataService.GetUebersetzung(Id, IdCountryISOCode);
            }
            catch (Exception exc)
            {
                EuvvExceptionHandler.TraceException(exc, "Torderel.Ixrenex.VVpro.TraceCategory");
                throw;
            }
        }

        /// <summary>
        /// Returns one package blob by its id, passed through unchanged.
        /// </summary>
        public IVATRefundApplicationPackageBlob ReadSingleVATRefundApplicationPackageBlob(int Id)
        {
            try
            {
                this.InitializeDataAccess();

                DataAccessVatRefundApplicationPackageBlob dataService = new DataAccessVatRefundApplicationPackageBlob(context);

                return dataService.GetVATRefundApplicationPackageBlob(Id);
            }
            catch (Exception exc)
            {
                EuvvExceptionHandler.TraceException(exc, "Torderel.Ixrenex.VVpro.TraceCategory");
                throw;
            }
        }

        /// <summary>
        /// Looks up a business description by its NACECode string rather than by a numeric id.
        /// </summary>
        public IBusinessDescription ReadSingleBusinessDescription(string NACECode)
        {
            try
            {
                this.InitializeDataAccess();

                DataAccessBusinessDescription dataService = new DataAccessBusinessDescription(context);

                return dataService.GetBusinessDescription(NACECode);
            }
            catch (Exception exc)
            {
                EuvvExceptionHandler.TraceException(exc, "Torderel.Ixrenex.VVpro.TraceCategory");
                throw;
            }
        }

        /// <summary>
        /// Returns one bank account by id. Unlike WriteDetailedBankAccount, its owner type and
        /// active flag are not touched.
        /// </summary>
        public IDetailedBankAccount ReadSingleDetailedBankAccount(int IdBankverbindung)
        {
            try
            {
                this.InitializeDataAccess();

                DataAccessDetailedBankAccount dataService = new DataAccessDetailedBankAccount(context);

                return dataService.GetDetailedBankAccount(IdBankverbindung);
            }
            catch (Exception exc)
            {
                EuvvExceptionHandler.TraceException(exc, "Torderel.Ixrenex.VVpro.TraceCategory");
                throw;
            }
        }

        /// <summary>
        /// Returns one DigitalerBeleg by id. DeleteSingleDigitalerBeleg calls the matching blob
        /// read, not this one.
        /// </summary>
        public IDigitalerBeleg ReadSingleDigitalerBeleg(int IdDigiBeleg)
        {
            try
            {
                this.InitializeDataAccess();

                DataAccessDigitalerBeleg dataService = new DataAccessDigitalerBeleg(context);

                return dataService.GetDigitalerBeleg(IdDigiBeleg);
            }
            catch (Exception exc)
            {
                EuvvExceptionHandler.TraceException(exc, "Torderel.Ixrenex.VVpro.TraceCategory");
                throw;
            }
        }

        /// <summary>
        /// Three values pick the record: language, country code and Gueltig_ab date. All go
        /// unchanged to GetZulaessigeSprachen.
        /// </summary>
        public IZulaessigeSprachen ReadSingleZulaessigeSprachen(string Sprache, string IdCountryISOCode, DateTime Gueltig_ab)
        {
            try
            {
                this.InitializeDataAccess();

                DataAccessZulaessigeSprachen dataService = new DataAccessZulaessigeSprachen(context);

                return dataService.GetZulaessigeSprachen(Sprache, IdCountryISOCode, Gueltig_ab);
            }
            catch (Exception exc)
            {
                EuvvExceptionHandler.TraceException(exc, "Torderel.Ixrenex.VVpro.TraceCategory");
                throw;
            }
        }

        /// <summary>
        /// Returns one GoodsDescription by id, passed through unchanged.
        /// </summary>
        public IGoodsDescription ReadSingleGoodsDescription(int IdLeistungsbeschreibung)
        {
            try
            {
                this.InitializeDataAccess();

                DataAccessGoodsDescription dataService = new DataAccessGoodsDescription(context);

                return dataService.GetGoodsDescription(IdLeistungsbeschreibung);
            }
            catch (Exception exc)
            {
                EuvvExceptionHandler.TraceException(exc, "Torderel.Ixrenex.VVpro.TraceCategory");
                throw;
            }
        }

        /// <summary>
        /// Returns one GoodsDescriptionCodes record by its code string.
        /// </summary>
        public IGoodsDescriptionCodes ReadSingleGoodsDescriptionCodes(string code)
        {
            try
            {
                this.InitializeDataAccess();

                DataAccessGoodsDescriptionCodes dataService = new DataAccessGoodsDescriptionCodes(context);

                return dataService.GetGoodsDescriptionCodes(code);
            }
            catch (Exception exc)
            {
                EuvvExceptionHandler.TraceException(exc, "Torderel.Ixrenex.VVpro.TraceCategory");
                throw;
            }
        }

        /// <summary>
        /// Returns one Mandant by id, without a null check.
        /// </summary>
        public IMandant ReadSingleMandant(int MandantId)
        {
            try
            {
                this.InitializeDataAccess();

                DataAccessMandant dataService = new DataAccessMandant(context);

                return dataService.GetMandant(MandantId);
            }
            catch (Exception exc)
            {
                EuvvExceptionHandler.TraceException(exc, "Torderel.Ixrenex.VVpro.TraceCategory");
                throw;
            }
        }

        /// <summary>
        /// Returns one application by id. GetAntragName builds its display name from this read.
        /// </summary>
        public IVATRefundApplication ReadSingleVATRefundApplication(int IdAntrag)
        {
            try
            {
                this.InitializeDataAccess();

                DataAccessVatRefundApplication dataService = new DataAccessVatRefundApplication(context);

                return dataService.GetVATRefundApplication(IdAntrag);
            }
            catch (Exception exc)
            {
                EuvvExceptionHandler.TraceException(exc, "Torderel.Ixrenex.VVpro.TraceCategory");
                throw;
            }
        }

        /// <summary>
        /// Returns one package by id. GetPaketName reads PaketName from this result.
        /// </summary>
        public IVATRefundApplicationPackage ReadSingleVATRefundApplicationPackage(int IdMassenAntrag)
        {
            try
            {
                this.InitializeDataAccess();

                DataAccessVatRefundApplicationPackage dataService = new DataAccessVatRefundApplicationPackage(context);

                return dataService.GetVATRefundApplicationPackage(IdMassenAntrag);
            }
            catch (Exception exc)
            {
                EuvvExceptionHandler.TraceException(exc, "Torderel.Ixrenex.VVpro.TraceCategory");
                throw;
            }
        }

        /// <summary>
        /// Unlike ReadSingleApplicant and ReadSingleSupplier, a null result is checked below, so an
        /// unknown id returns null instead of throwing.
        /// </summary>
        public IRepresentative ReadSingleRepresentative(int IdVertreter)
        {
            try
            {
                this.InitializeDataAccess();

                DataAccessRepresentative dataService = new DataAccessRepresentative(context);

                IRepresentative rep = dataService.GetRepresentative(IdVertreter);

                if ((rep != null) && (!string.IsNullOrWhiteSpace(rep.BZStNr)))
                {
                    rep.BZStNr = rep.BZStNr.ToLower();
                }

                return rep;
            }
            catch (Exception exc)
            {
                EuvvExceptionHandler.TraceException(exc, "Torderel.Ixrenex.VVpro.TraceCategory");
                throw;
            }
        }

        public ICountry ReadSingleCountry(string countryIsoCode, DateTime gueltig_ab)
        {
            try
            {
                this.InitializeDataAccess();

                DataAccessCountry dataService = new DataAccessCountry(context);

                // The data service takes its arguments in the order date, code, which is the
                // reverse of this method's parameters.
                return dataService.GetCountry(gueltig_ab, countryIsoCode);
            }
            catch (Exception exc)
            {
                EuvvExceptionHandler.TraceException(exc, "Torderel.Ixrenex.VVpro.TraceCategory");
                throw;
            }
        }
        public ISupplier ReadSingleSupplier(int IdLieferant)
        {
            try
            {
                this.InitializeDataAccess();

                DataAccessSupplier dataService = new DataAccessSupplier(context);

                ISupplier supplier = dataService.GetSupplier(IdLieferant);

                // Unlike the list reads, there is no null check on the supplier itself; an unknown
                // id makes this line throw.
                if (supplier.CountryCode != null && supplier.CountryCode.ToLower() == "gr")
                {
                    supplier.CountryCode = "EL";
                }

                return supplier;
            }
            catch (Exception exc)
            {
                // This catch rethrows without tracing, and throw exc resets the stack trace to
                // this line.
                throw exc;
            }

        }

        /// <summary>
        /// Returns one VVBeleg by id. GetBelegName builds its display name from this read.
        /// </summary>
        public IVVBeleg ReadSingleVVBeleg(int IdVVBeleg)
        {
            try
            {
                this.InitializeDataAccess();

                DataAccessVVBeleg dataService = new DataAccessVVBeleg(context);

                return dataService.GetVVBeleg(IdVVBeleg);
            }
            catch (Exception exc)
            {
                EuvvExceptionHandler.TraceException(exc, "Torderel.Ixrenex.VVpro.TraceCategory");
                throw;
            }
        }

        /// <summary>
        /// Returns one DigitalerBelegBlob by id. DeleteSingleDigitalerBeleg uses it to find the
        /// blob to remove.
        /// </summary>
        public IDigitalerBelegBlob ReadSingleDigitalerBelegBlob(int IdDigitalerBelegBlob)
        {
            try
            {
                this.InitializeDataAccess();

                DataAccessDigitalerBelegBlob dataService = new DataAccessDigitalerBelegBlob(context);

                return dataService.GetDigitalerBelegBlob(IdDigitalerBelegBlob);
            }
            catch (Exception exc)
            {
                EuvvExceptionHandler.TraceException(exc, "Torderel.Ixrenex.VVpro.TraceCategory");
                throw;
            }
        }

        #endregion Select
        #region Delete
        /// <summary>
        /// Marks the receipt as deleted and writes that removal to the store; the argument must not
        /// be null.
        /// </summary>
        public void DeleteSingleVVBeleg(IVVBeleg beleg)
        {
            // The null check is outside the try, so ArgumentNullException reaches the caller
            // without being traced. Every Delete member below checks its argument this way before
            // touching the context.
            if (beleg == null)
            {
                throw new ArgumentNullException("beleg");
            }
            try
            {
                this.InitializeDataAccess();

                // The argument must also implement IDataObject for the Delete call that follows.
                // Otherwise the cast throws InvalidCastException, which is traced and rethrown.
                DataAccessVVBeleg dataService = new DataAccessVVBeleg(context);
                ((IDataObject)beleg).Delete();
                // The object is first marked deleted and then passed with false, so the store
                // removes the row rather than inserting or updating it. Every Delete method below
                // follows this same two-step order.
                dataService.SetVVBeleg(false, beleg as Torderel.Framework.Data.DataObjects.DataObject);

            }
            catch (Exception exc)
            {
                EuvvExceptionHandler.TraceException(exc, "Torderel.Ixrenex.VVpro.TraceCategory");
                throw;
            }
        }

        /// <summary>
        /// Deletes a ZertifikatBlob with the same mark-then-write steps as DeleteSingleVVBeleg.
        /// </summary>
        public void DeleteSingleZertifikatBlob(IZertifikatBlob zblob)
        {
            if (zblob == null)
            {
                throw new ArgumentNullException("zblob");
            }
            try
            {
                this.InitializeDataAccess();

                DataAccessZertifikatBlob dataService = new DataAccessZertifikatBlob(context);
                ((IDataObject)zblob).Delete();
                dataService.SetZertifikatBlob(false, zblob as Torderel.Framework.Data.DataObjects.DataObject);
            }
            catch (Exception exc)
            {
                EuvvExceptionHandler.TraceException(exc, "Torderel.Ixrenex.VVpro.TraceCategory");
                throw;
            }
        }

        /// <summary>
        /// Deletes only this one Uebersetzung object. Records with the same id and another country
        /// code are not touched.
        /// </summary>
        public void DeleteSingleUebersetzung(IUebersetzung uebersetzung)
        {
            if (uebersetzung == null)
            {
                throw new ArgumentNullException("uebersetzung");
            }
            try
            {
                this.InitializeDataAccess();

                DataAccessUebersetzung dataService = new DataAccessUebersetzung(context);
                ((IDataObject)uebersetzung).Delete();
                dataService.SetUebersetzung(false, uebersetzung as Torderel.Framework.Data.DataObjects.DataObject);
            }
            catch (Exception exc)
            {
                EuvvExceptionHandler.TraceException(exc, "Torderel.Ixrenex.VVpro.TraceCategory");
                throw;
            }
        }

        /// <summary>
        /// Only this application is deleted. The VVBeleg records that ReadBelegeFuerAntrag returns
        /// for it are not touched here.
        /// </summary>
        public void DeleteSingleVATRefundApplication(IVATRefundApplication antrag)
        {
            if (antrag == null)
            {
                throw new ArgumentNullException("antrag");
            }
            try
            {
                this.InitializeDataAccess();

                // This id is read but not used afterwards.
                int id = antrag.IdVatRefundApplication;

                DataAccessVatRefundApplication dataService = new DataAccessVatRefundApplication(context);
                ((IDataObject)antrag).Delete();
                dataService.SetVATRefundApplication(false, antrag as Torderel.Framework.Data.DataObjects.DataObject);

                // The LUE refresh event is raised only after the removal has been written, so
                // subscribers see the changed state.
                FireRefreshLueState();
            }
            catch (Exception exc)
            {
                EuvvExceptionHandler.TraceException(exc, "Torderel.Ixrenex.VVpro.TraceCategory");
                throw;
            }
        }

        /// <summary>
        /// Deletes only the package row. Its applications and package blobs are not removed here,
        /// and no refresh event is raised.
        /// </summary>
        public void DeleteSingleVATRefundApplicationPackage(IVATRefundApplicationPackage antragspaket)
        {
            if (antragspaket == null)
            {
                throw new ArgumentNullException("antragspaket");
            }
            try
            {
                this.InitializeDataAccess();

                int id = antragspaket.IdVatRefundApplicationPackage;

                DataAccessVatRefundApplicationPackage dataService = new DataAccessVatRefundApplicationPackage(context);
                ((IDataObject)antragspaket).Delete();
                dataService.SetVATRefundApplicationPackage(false, antragspaket as Torderel.Framework.Data.DataObjects.DataObject);
            }
            catch (Exception exc)
            {
                EuvvExceptionHandler.TraceException(exc, "Torderel.Ixrenex.VVpro.TraceCategory");
                throw;
            }
        }

        /// <summary>
        /// Deletes one package blob record with the mark-then-write steps.
        /// </summary>
        public void DeleteSingleVATRefundApplicationPackageBlob(IVATRefundApplicationPackageBlob antragspaketblob)
        {
            if (antragspaketblob == null)
            {
                throw new ArgumentNullException("antragspaketblob");
            }
            try
            {
                this.InitializeDataAccess();

                int id = antragspaketblob.IdVatRefundApplicationPackageBlob;

                DataAccessVatRefundApplicationPackageBlob dataService = new DataAccessVatRefundApplicationPackageBlob(context);
                ((IDataObject)antragspaketblob).Delete();
                dataService.SetVATRefundApplicationPackageBlob(false, antragspaketblob as Torderel.Framework.Data.DataObjects.DataObject);
            }
            catch (Exception exc)
            {
                EuvvExceptionHandler.TraceException(exc, "Torderel.Ixrenex.VVpro.TraceCategory");
                throw;
            }
        }

        /// <summary>
        /// Deletes an applicant without looking for bank accounts or other records that refer to
        /// it.
        /// </summary>
        public void DeleteSingleApplicant(IApplicant antragsteller)
        {
            if (antragsteller == null)
            {
                throw new ArgumentNullException("antragsteller");
            }
            try
            {
                this.InitializeDataAccess();

                DataAccessApplicant dataService = new DataAccessApplicant(context);
                ((IDataObject)antragsteller).Delete();
                dataService.SetApplicant(false, antragsteller as Torderel.Framework.Data.DataObjects.DataObject);
            }
            catch (Exception exc)
            {
                EuvvExceptionHandler.TraceException(exc, "Torderel.Ixrenex.VVpro.TraceCategory");
                throw;
            }
        }

        /// <summary>
        /// Deletes one BusinessDescription record.
        /// </summary>
        public void DeleteSingleBusinessDescription(IBusinessDescription unternehmensaktivitaet)
        {
            if (unternehmensaktivitaet == null)
            {
                throw new ArgumentNullException("unternehmensaktivitaet");
            }
            try
            {
                this.InitializeDataAccess();

                DataAccessBusinessDescription dataService = new DataAccessBusinessDescription(context);
                ((IDataObject)unternehmensaktivitaet).Delete();
                dataService.SetBusinessDescription(false, unternehmensaktivitaet as Torderel.Framework.Data.DataObjects.DataObject);
            }
            catch (Exception exc)
            {
                EuvvExceptionHandler.TraceException(exc, "Torderel.Ixrenex.VVpro.TraceCategory");
                throw;
            }
        }

        /// <summary>
        /// Deletes one bank account record. Other accounts of the same Mandant are not touched.
        /// </summary>
        public void DeleteSingleDetailedBankAccount(IDetailedBankAccount bankverbindung)
        {
            if (bankverbindung == null)
            {
                throw new ArgumentNullException("bankverbindung");
            }
            try
            {
                this.InitializeDataAccess();

                DataAccessDetailedBankAccount dataService = new DataAccessDetailedBankAccount(context);
                ((IDataObject)bankverbindung).Delete();
                dataService.SetDetailedBankAccount(false, bankverbindung as Torderel.Framework.Data.DataObjects.DataObject);
            }
            catch (Exception exc)
            {
                EuvvExceptionHandler.TraceException(exc, "Torderel.Ixrenex.VVpro.TraceCategory");
                throw;
            }
        }

        public void DeleteSingleDigitalerBeleg(IDigitalerBeleg digitalerbeleg)
        {
            // Deletes a digital receipt and then its linked DigitalerBelegBlob, in that order.
            if (digitalerbeleg == null)
            {
                throw new ArgumentNullException("digitalerbeleg");
            }
            try
            {
                this.InitializeDataAccess();

                // The blob id is read before the receipt is deleted, so the linked blob can still
                // be found afterwards.
                int idDigiBelegBlob = digitalerbeleg.IdDigitalerBelegBlob;

                // The DigitalerBeleg is deleted before its blob. If the blob step then fails, the
                // DigitalerBeleg stays deleted.
                DataAccessDigitalerBeleg dataService = new DataAccessDigitalerBeleg(context);
                ((IDataObject)digitalerbeleg).Delete();
                dataService.SetDigitalerBeleg(false, digitalerbeleg as Torderel.Framework.Data.DataObjects.DataObject);
                IDigitalerBelegBlob objDigitalerBelegBlob;
                // The linked DigitalerBelegBlob is removed after the receipt itself. If no blob
                // exists for that id and the read returns null, DeleteSingleDigitalerBelegBlob
                // throws ArgumentNullException after the receipt is already gone.
                objDigitalerBelegBlob = ReadSingleDigitalerBelegBlob(idDigiBelegBlob);
                // This nested call runs InitializeDataAccess again, which returns at once. A
                // failure inside its try block is traced there and then traced again by this
                // catch.
                DeleteSingleDigitalerBelegBlob(objDigitalerBelegBlob);
            }
            catch (Exception exc)
            {
                EuvvExceptionHandler.TraceException(exc, "Torderel.Ixrenex.VVpro.TraceCategory");
                throw;
            }
        }

        /// <summary>
        /// Deletes one GoodsDescription record. Its VVBeleg is not touched.
        /// </summary>
        public void DeleteSingleGoodsDescription(IGoodsDescription leistungsbeschreibung)
        {
            if (leistungsbeschreibung == null)
            {
                throw new ArgumentNullException("leistungsbeschreibung");
            }
            try
            {
                this.InitializeDataAccess();

                DataAccessGoodsDescription dataService = new DataAccessGoodsDescription(context);
                ((IDataObject)leistungsbeschreibung).Delete();
                dataService.SetGoodsDescription(false, leistungsbeschreibung as Torderel.Framework.Data.DataObjects.DataObject);
            }
            catch (Exception exc)
            {
                EuvvExceptionHandler.TraceException(exc, "Torderel.Ixrenex.VVpro.TraceCategory");
                throw;
            }
        }

        /// <summary>
        /// Deletes one GoodsDescriptionCodes record. GoodsDescription records that use the code are
        /// not checked.
        /// </summary>
        public void DeleteSingleGoodsDescriptionCodes(IGoodsDescriptionCodes kategorie)
        {
            if (kategorie == null)
            {
                throw new ArgumentNullException("kategorie");
            }
            try
            {
                this.InitializeDataAccess();

                DataAccessGoodsDescriptionCodes dataService = new DataAccessGoodsDescriptionCodes(context);
                ((IDataObject)kategorie).Delete();
                dataService.SetGoodsDescriptionCodes(false, kategorie as Torderel.Framework.Data.DataObjects.DataObject);
            }
            catch (Exception exc)
            {
                EuvvExceptionHandler.TraceException(exc, "Torderel.Ixrenex.VVpro.TraceCategory");
                throw;
            }
        }

        /// <summary>
        /// The name says Landessprache, but the record deleted is an IZulaessigeSprachen, written
        /// through SetZulaessigeSprachen.
        /// </summary>
        public void DeleteSingleLandessprache(IZulaessigeSprachen landessprache)
        {
            if (landessprache == null)
            {
                throw new ArgumentNullException("landessprache");
            }
            try
            {
                this.InitializeDataAccess();

                DataAccessZulaessigeSprachen dataService = new DataAccessZulaessigeSprachen(context);
                ((IDataObject)landessprache).Delete();
                dataService.SetZulaessigeSprachen(false, landessprache as Torderel.Framework.Data.DataObjects.DataObject);
            }
            catch (Exception exc)
            {
                EuvvExceptionHandler.TraceException(exc, "Torderel.Ixrenex.VVpro.TraceCategory");
                throw;
            }
        }

        /// <summary>
        /// Deletes the Mandant record alone. Its applications, VVBeleg records, suppliers and bank
        /// accounts stay as they are.
        /// </summary>
        public void DeleteSingleMandant(IMandant mandant)
        {
            if (mandant == null)
            {
                throw new ArgumentNullException("mandant");
            }
            try
            {
                this.InitializeDataAccess();

                DataAccessMandant dataService = new DataAccessMandant(context);
                ((IDataObject)mandant).Delete();
                dataService.SetMandant(false, mandant as Torderel.Framework.Data.DataObjects.DataObject);
            }
            catch (Exception exc)
            {
                EuvvExceptionHandler.TraceException(exc, "Torderel.Ixrenex.VVpro.TraceCategory");
                throw;
            }
        }

        /// <summary>
        /// Deleting one Country row removes that currency period from what GetCountryCurrency can
        /// find for the code.
        /// </summary>
        public void DeleteSingleCountry(ICountry staat)
        {
            if (staat == null)
            {
                throw new ArgumentNullException("staat");
            }
            try
            {
                this.InitializeDataAccess();

                DataAccessCountry dataService = new DataAccessCountry(context);
                ((IDataObject)staat).Delete();
                dataService.SetCountry(false, staat as Torderel.Framework.Data.DataObjects.DataObject);
            }
            catch (Exception exc)
            {
                EuvvExceptionHandler.TraceException(exc, "Torderel.Ixrenex.VVpro.TraceCategory");
                throw;
            }
        }

        /// <summary>
        /// Deletes one supplier. VVBeleg records whose IdSupplier points to it stay, and
        /// GetBelegName then fails for them.
        /// </summary>
        public void DeleteSingleSupplier(ISupplier lieferant)
        {
            if (lieferant == null)
            {
                throw new ArgumentNullException("lieferant");
            }
            try
            {
                this.InitializeDataAccess();

                DataAccessSupplier dataService = new DataAccessSupplier(context);
                ((IDataObject)lieferant).Delete();
                dataService.SetSupplier(false, lieferant as Torderel.Framework.Data.DataObjects.DataObject);
            }
            catch (Exception exc)
            {
                EuvvExceptionHandler.TraceException(exc, "Torderel.Ixrenex.VVpro.TraceCategory");
                throw;
            }
        }

        /// <summary>
        /// Also called from DeleteSingleDigitalerBeleg with the blob it read. If that read returned
        /// null, the call ends in this method's ArgumentNullException.
        /// </summary>
        public void DeleteSingleDigitalerBelegBlob(IDigitalerBelegBlob digitalerbelegblob)
        {
            if (digitalerbelegblob == null)
            {
                throw new ArgumentNullException("digitalerbelegblob");
            }
            try
            {
                this.InitializeDataAccess();

                DataAccessDigitalerBelegBlob dataService = new DataAccessDigitalerBelegBlob(context);
                ((IDataObject)digitalerbelegblob).Delete();
                dataService.SetDigitalerBelegBlob(false, digitalerbelegblob as Torderel.Framework.Data.DataObjects.DataObject);
            }
            catch (Exception exc)
            {
                EuvvExceptionHandler.TraceException(exc, "Torderel.Ixrenex.VVpro.TraceCategory");
                throw;
            }
        }

        /// <summary>
        /// Deletes one EinstellungenMandant record with the mark-then-write steps.
        /// </summary>
        public void DeleteSingleEinstellungenMandant(IEinstellungenMandant einstellungenmandant)
        {
            if (einstellungenmandant == null)
            {
                throw new ArgumentNullException("einstellungenmandant");
            }
            try
            {
                this.InitializeDataAccess();

                DataAccessEinstellungenMandant dataService = new DataAccessEinstellungenMandant(context);
                ((IDataObject)einstellungenmandant).Delete();
                dataService.SetEinstellungenMandant(false, einstellungenmandant as Torderel.Framework.Data.DataObjects.DataObject);
            }
            catch (Exception exc)
            {
                EuvvExceptionHandler.TraceException(exc, "Torderel.Ixrenex.VVpro.TraceCategory");
                throw;
            }
        }

        /// <summary>
        /// Deletes one EinstellungenGlobal record with the mark-then-write steps.
        /// </summary>
        public void DeleteSingleEinstellungenGlobal(IEinstellungenGlobal einstellungenglobal)
        {
            if (einstellungenglobal == null)
            {
                throw new ArgumentNullException("einstellungenglobal");
            }
            try
            {
                this.InitializeDataAccess();

                DataAccessEinstellungenGlobal dataService = new DataAccessEinstellungenGlobal(context);
                ((IDataObject)einstellungenglobal).Delete();
                dataService.SetEinstellungenGlobal(false, einstellungenglobal as Torderel.Framework.Data.DataObjects.DataObject);
            }
            catch (Exception exc)
            {
                EuvvExceptionHandler.TraceException(exc, "Torderel.Ixrenex.VVpro.TraceCategory");
                throw;
            }
        }

        #endregion Delete

        /// <summary>
        /// Returns the file name of the package's PTK blob, or an empty string if there is none.
        /// </summary>
        public string GetVATRefundApplicationProtokollFileName(int idVatRefundApplicationPackage)
        {
            // Reads every package blob and scans them in memory; the first blob of the package
            // with FileTyp "PTK" wins.
            foreach (IVATRefundApplicationPackageBlob item in ReadAllVATRefundApplicationPackageBlob())
            {
                // There is no try block here, so a read failure is traced inside
                // ReadAllVATRefundApplicationPackageBlob and then passed on. FileTyp is compared
                // with ==, which is exact and case-sensitive, so "ptk" does not match.
                if (item.IdVatRefundApplicationPackage == idVatRefundApplicationPackage && item.FileTyp == "PTK")
                {
                    // FileName is returned as stored, which may itself be null or empty.
                    return item.FileName;
                }
            }

            // An empty string, not null, means the package has no PTK blob.
            return string.Empty;
        }


        /// <summary>
        /// Returns the PaketName of the package with this id; the call fails if the package cannot
        /// be read.
        /// </summary>
        public string GetPaketName(int id)
        {
            try
            {
                // Any read failure is traced inside ReadSingleVATRefundApplicationPackage and then
                // traced a second time by this catch.
                IVATRefundApplicationPackage pack = this.ReadSingleVATRefundApplicationPackage(id);
                // A null package from the read makes this line throw NullReferenceException, which
                // the catch traces and rethrows.
                return pack.PaketName;
            }
            catch (Exception exc)
            {
                EuvvExceptionHandler.TraceException(exc, "Torderel.Ixrenex.VVpro.TraceCategory");
                throw;
            }

        }

        /// <summary>
        /// Builds a display name of the form country | start month | "bis" | end month, for example
        /// "DE | Jan 2020 bis Dez 2020". Month names follow the current culture.
        /// </summary>
        public string GetAntragName(int id)
        {
            try
            {
                // As in GetPaketName, a null application makes the next line throw, and read
                // failures are traced twice.
                IVATRefundApplication antrag = this.ReadSingleVATRefundApplication(id);
                string land = antrag.IdCountryIsoCode;
                // A null period date formats as an empty string, so the name can read "DE |  bis
                // ".
                string from = string.Format("{0:MMM yyyy}", antrag.RefundPeriodStart);
                // The MMM yyyy format gives the abbreviated month name and the four-digit year and
                // drops the day. A start of 15 March 2020 becomes the culture's March abbreviation
                // followed by 2020.
                string to = string.Format("{0:MMM yyyy}", antrag.RefundPeriodEnd);
                
                // A null IdCountryIsoCode adds nothing in the string concatenation, so the name
                // then starts with the first separator.
                return land + " | " + from + " bis " + to;
            }
            catch (Exception exc)
            {
                EuvvExceptionHandler.TraceException(exc, "Torderel.Ixrenex.VVpro.TraceCategory");
                throw;
            }

        }

        /// <summary>
        /// Builds a display name of the form issuing date | supplier name | reference number. A
        /// missing date or supplier leaves an empty slot between separators.
        /// </summary>
        public string GetBelegName(int id)
        {
            try
            {
                // Starts empty and is always replaced below, either by the supplier name with a
                // separator or by the separator alone.
                string supplierName = "";
                IVVBeleg beleg = this.ReadSingleVVBeleg(id);
                // IdSupplier is nullable. Only when it has a value is a second read made for the
                // supplier.
                if (beleg.IdSupplier.HasValue)
                {
                    // The supplier is loaded by id, so a receipt whose supplier id points to no
                    // record fails here.
                    supplierName = this.ReadSingleSupplier(beleg.IdSupplier.Value).NameFree + " | ";
                }
                else
                {
                    // With no supplier the name part is a bare separator. Example: issuing date
                    // 01.02.2020, no supplier and reference R1 give "01.02.2020 |  | R1" under a
                    // dd.MM.yyyy short date culture.
                    supplierName = " | ";
                }

                // With no issuing date the name starts with "| ". The date uses the current
                // culture's short date format.
                return (!beleg.IssuingDate.HasValue ? "| " : beleg.IssuingDate.Value.ToShortDateString() + " | ") + supplierName + beleg.ReferenceNumber;
            }
            catch (Exception exc)
            {
                EuvvExceptionHandler.TraceException(exc, "Torderel.Ixrenex.VVpro.TraceCategory");
                throw;
            }

        }

        /// <summary>
        /// Returns the Landeswaehrung of refundCountry that was valid on fromDate, or an empty
        /// string when none applies. Unlike the other members, exceptions here are not traced.
        /// </summary>
        public string GetCountryCurrency(string refundCountry, DateTime? fromDate)
        {
            // Declared outside the try so the finally block can dispose it.
            DataTable dt = null;
            try
            {
                // A null or empty country returns at once, before the table is built and before
                // any read from the store.
                if (string.IsNullOrEmpty(refundCountry))
                {
                    return string.Empty;
                }

                // The country list is copied into a DataTable so the lookup can filter and sort
                // rows by column; the table is disposed in the finally block whatever happens.
                dt = new DataTable("CountryCurrency");
                // Column order matters. The code below reads row[1] as the currency and row[2] as
                // GueltigAb by index, while the filter reads Country by name.
                dt.Columns.Add("Country", Type.GetType("System.String"));
                dt.Columns.Add("Currency", Type.GetType("System.String"));
                dt.Columns.Add("GueltigAb", Type.GetType("System.DateTime"));

                // All countries are read for each call; there is no cache across calls.
                foreach (ICountry country in this.ReadAllCountry())
                {
                    DataRow row = dt.NewRow();

                    row[0] = country.IdCountryIsoCode;
                    row[1] = country.Landeswaehrung;
                    row[2] = country.GueltigAB;

                    dt.Rows.Add(row);
                }

                // Only rows whose country code matches refundCountry exactly (case-sensitive) are
                // kept, newest GueltigAb first, so the first row not later than fromDate is the
                // currency valid on that date. Example: rows dated 2001-01-01 and 2015-01-01 with
                // fromDate 2010-06-01 give the 2001 row's currency.
                var conutries = dt.Rows.Cast<DataRow>().Where(myRow => myRow.Field<string>("Country") == refundCountry).OrderByDescending(myRow => myRow[2]);

                foreach (DataRow row in conutries)
                {
                    // The as cast gives null for a DBNull cell, so a missing date counts as no
                    // value instead of throwing.
                    DateTime? gueltigAb = row[2] as DateTime?;

                    // If fromDate is null no row can match, so the result is always an empty
                    // string; rows with a null GueltigAb are skipped the same way.
                    if (gueltigAb.HasValue && fromDate.HasValue)
                    {
                        // A currency whose GueltigAb equals fromDate counts as valid on that date,
                        // because the comparison is less than or equal.
                        if (gueltigAb.Value.CompareTo(fromDate.Value) <= 0)
                        {
                            // ToString turns a DBNull currency cell into an empty string, so a
                            // matching row with no currency also returns an empty string.
                            return row[1].ToString();
                        }
                    }
                }

                // Reached when no country row matches or every matching row starts after fromDate;
                // callers get an empty string, never null.
                return string.Empty;
            }
            finally
            {
                // dt stays null when the method returns early, so the check keeps Dispose from
                // being called on nothing.
                if (dt != null)
                {
                    dt.Dispose();
                }
            }
        }

        #endregion
        #endregion
    }
}
