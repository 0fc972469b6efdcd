namespace Torderel.Ixrenex.VVpro.Data
{
   using System;
   using System.Collections.Generic;
   using System.Collections.ObjectModel;
   using System.ComponentModel;
   using System.Linq;
   using System.Data;
   using System.Data.SqlClient;
   using System.IO;
   using System.Xml;

   using Torderel.Framework;
   using Torderel.Framework.Data;
   using Torderel.Framework.Data.DataObjects;
   using Torderel.Framework.Dataelements;
   using Torderel.Framework.EventModel;
   using Torderel.Framework.ObjectBuilder;
   using Torderel.Framework.PlugInModel;
   using Torderel.Framework.ServiceModel;
   using Torderel.Framework.WorkItemModel;


   using Torderel.Ixrenex.VVpro.Business;
   using Torderel.Ixrenex.VVpro.Interface;
   using Torderel.Ixrenex.VVpro.Interface.States;

   [Service(typeof(IDataManager))]
   public class DataManager :
      IDataManager,
      IDisposable
   {
      #region Member

      /// <summary>
      /// Key under which the database connection is registered in the connection manager. Used both
      /// for the direct SQL connection and for the data objects context.
      /// </summary>
      private const string DatenbankId = "Torderel.Ixrenex.VVpro.Data.TORDEREL";
      /// <summary>
      /// Trace category passed with every exception traced by this class.
      /// </summary>
      private const string TraceCategoryName = "Torderel.Ixrenex.VVpro.TraceCategory";

      private readonly IConnectionManager connectionManager;
      private ITorderelSqlConnection vvproConnection;
      private Torderel.Ixrenex.VVpro.Business.ITorderelManager torderelManager;
      private Torderel.Framework.Dataelements.IDataelementManager dataelementManager;

      // some default fields for dataobjects ...
      ContextCreator contextCreator;
      IDataObjectsContext context;
      IDataObjectsContextManager contextManager;
      DataObjectFactory dataObjectFactory;
      private readonly WorkItem workItem;
      Boolean isDataAccessInitialized;

      #endregion

      #region De-/Constructor and Dispose()

      /// <summary>
      /// clean up all unused objects
      /// </summary>
      public void Dispose()
      {
         // Cleans up
         Dispose(true);

         // disable the finalize (destructor)
         GC.SuppressFinalize(this);
      }

      /// <summary>
      /// alsways called on dispose ....
      /// </summary>
      /// <param name="disposing"></param>
      private void Dispose(bool disposing)
      {
         // Only the managed path releases the connection. Reading VVproConnection here may first
         // fetch a connection from the manager, which is then disposed right away. The field is
         // cleared so a later access fetches the connection again.
         if (disposing)
         {
            // "free" Connection-Handler (normaly would be done in Dispose())
            if (this.VVproConnection != null)
            {
               // Disposing unmanged Resources (Free Memory)
               this.VVproConnection.Dispose();

               // Prepare for Garbage Collecting
               this.vvproConnection = null;
            }
         }
      }

      /// <summary>
      /// constructor of the class
      /// </summary>
      /// <param name="connectionManager"></param>
      [InjectionConstructor]
      public DataManager(
         [ServiceDependency] IConnectionManager connectionManager,
         [ServiceDependency] WorkItem workItem,
         [ServiceDependency] ITorderelManager torderelManager,
         [ServiceDependency] IDataelementManager dataelementManager,
         [ServiceDependency] IDataObjectsContextManager contextManager
         )
      {
         this.connectionManager = connectionManager;
         this.workItem = workItem;
         this.torderelManager = torderelManager;
         this.dataelementManager = dataelementManager;
         this.contextManager = contextManager;

         // The creators are registered in the constructor, so they exist before the first
         // InitializeDataAccess builds a context and before the first CreateInstance.
         this.RegisterCreatorsForDataObjects();
      }


      #endregion

      #region Helper (Register / HaveAccess)

      private void RegisterCreatorsForDataObjects()
      {
         // Delivered from BO-Tool
         AllgemeinBlob.RegisterCreators();
         Applicant.RegisterCreators();
         BusinessDescription.RegisterCreators();
         BZStRegistrierungsprozess.RegisterCreators();
         Country.RegisterCreators();
         DetailedBankAccount.RegisterCreators();
         DigitalerBeleg.RegisterCreators();
         DigitalerBelegBlob.RegisterCreators();
         EinstellungenGlobal.RegisterCreators();
         EinstellungenMandant.RegisterCreators();
         GoodsDescription.RegisterCreators();
         GoodsDescriptionCodes.RegisterCreators();
         Log.RegisterCreators();
         Mandant.RegisterCreators();
         Representative.RegisterCreators();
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

      #region Event publishers

      [EventPublication("Torderel.Ixrenex.VVpro.Events.Refresh.RefreshLueState")]
      public event EventHandler refreshLueState;
      /// <summary>
      /// fire event refresh LUE state
      /// </summary>
      public void FireRefreshLueState()
      {
         // The handler is copied to a local first, so a subscriber removed between the null check
         // and the call cannot cause a NullReferenceException.
         EventHandler refreshLueStateCopy = this.refreshLueState;
         if (refreshLueStateCopy != null)
         {
            refreshLueStateCopy(this, System.EventArgs.Empty);
         }
      }

      #endregion

      #region eigene Helfer

      /// <summary>
      /// The connection is fetched lazily from the connection manager on first access. It stays
      /// null if the manager holds no entry for DatenbankId, and every caller that uses .Connection
      /// then throws a NullReferenceException.
      /// </summary>
      private ITorderelSqlConnection VVproConnection
      {
         get
         {
            if (this.vvproConnection == null)
               this.GetConnection();

            return this.vvproConnection;
         }
      }
      /// <summary>
      /// Takes the connection registered under DatenbankId. When the connection manager is null,
      /// the field is left unchanged.
      /// </summary>
      private void GetConnection()
      {
         if (this.connectionManager != null)
         {
            if (this.connectionManager.ContainsKey(DatenbankId))
               this.vvproConnection = this.connectionManager.Get(DatenbankId);
            else
               this.vvproConnection = null;
         }
      }

      /// <summary>
      /// Fixed table list and order of the personal data export. Each name must also appear as a
      /// case in WritePersDataToXmlFile, or its table is skipped without output.
      /// </summary>
      private string[] GetTablesToWriteToXml()
      {
         String[] tableNames = { "u_vsa_Mandant", "u_vsa_Applicant", "u_vsa_VVBeleg", "u_vsa_DigitalerBelegBlob", "u_vsa_DetailedBankAccount", "u_vsa_VATRefundApplication", "u_vsa_VATRefundApplicationPackage", "u_vsa_VATRefundApplicationPackageBlob" };
         return tableNames;
      }

      #endregion

      #region XML Output

      /// <summary>
      /// Exports one client's data for one tax year into a single XML file: a root element named
      /// after client number and year, then one section per table in GetTablesToWriteToXml order.
      /// The client is resolved by GetKeysForPersData; if none matches, only the empty root is
      /// written. The file at filepath is created or overwritten by XmlWriter.Create.
      /// </summary>
      public void WritePersDataToXmlFile(string filepath, string mdtNummer, string jahr)
      {
         XmlReader reader;
         XmlDocument xmlDocument = new XmlDocument();
         int idMandant = -1;
         List<int> listIdDigitalerBelegBlob = new List<int>();
         List<int> listIdVatRefundApplicationPackageBlob = new List<int>();
         string[] tablenames = GetTablesToWriteToXml();

         // The connection is opened once here because every FOR XML query below uses
         // VVproConnection.Connection and ExecuteXmlReader needs an open connection. It is closed
         // again only after the writer block, so all sections are read over this one open
         // connection.
         VVproConnection.Connection.Open();
         try
         {
         XmlWriterSettings xmlWriterSettings = new XmlWriterSettings();
         xmlWriterSettings.Indent = true;

         using (XmlWriter writer = XmlWriter.Create(filepath, xmlWriterSettings))
         {
            // The document has not been loaded yet, so DocumentElement is null and the root start
            // tag is written directly to the writer. For client 4711 and year "2019" the element
            // name is "Daten_des_Mandanten_4711_im_Veranlagungsjahr_2019". Both values go into an
            // XML name unchanged, so they must contain only characters valid in an XML name, or
            // WriteStartElement throws.
            if (xmlDocument.DocumentElement == null)
            {
               writer.WriteStartElement("Daten_des_Mandanten_" + mdtNummer + "_im_Veranlagungsjahr_" + jahr, "http://www.w3.org/2001/XMLSchema-instance");
               xmlDocument.Save(writer);
            }

            // Fills idMandant and both blob key lists. idMandant stays -1 when no client has this
            // number and year; then no table section is written.
            GetKeysForPersData(mdtNummer, jahr, out idMandant, out listIdDigitalerBelegBlob, out listIdVatRefundApplicationPackageBlob);
            if (idMandant != -1)
            {
               // Sections appear in the array order, so changing GetTablesToWriteToXml changes the
               // order of the sections in the file.
               foreach (String tablename in tablenames)
               {
                  switch (tablename)
                  {
                     case "u_vsa_Mandant":
                     case "u_vsa_Applicant":
                     case "u_vsa_VVBeleg":
                     case "u_vsa_DetailedBankAccount":
                     case "u_vsa_VATRefundApplication":
                     case "u_vsa_VATRefundApplicationPackage":
                        // Six tables carry an IdMandant column and are read with the generic
                        // SELECT * query filtered on that column.
                        reader = TableToXml(tablename, idMandant);
                        if (reader != null)
                        {
                           xmlDocument.LoadXml("<" + tablename + " />");
                           // Load replaces the document content with what the reader returns,
                           // whose root is the ROOT('table') element set in the query. Saving then
                           // appends that element inside the open root element of the writer.
                           xmlDocument.Load(reader);
                           xmlDocument.Save(writer);
                           reader.Close();
                        }
                        break;
                     case "u_vsa_DigitalerBelegBlob":
                        // The blob table has no IdMandant column and is reached through joins. The
                        // section is only written when at least one digital receipt of this client
                        // points to a blob.
                        if (listIdDigitalerBelegBlob.Count > 0)
                        {
                           reader = DigitalerBelegBlobToXml(idMandant);
                           if (reader != null)
                           {
                              xmlDocument.LoadXml("<" + tablename + " />");
                              xmlDocument.Load(reader);
                              xmlDocument.Save(writer);
                              reader.Close();
                           }
                        }
                        break;
                     case "u_vsa_VATRefundApplicationPackageBlob":
                        // Same rule for package blobs: the section is only written when at least
                        // one application of this client references a package that has blobs.
                        if (listIdVatRefundApplicationPackageBlob.Count > 0)
                        {
                           reader = VatRefundApplicationPackageBlobToXml(idMandant);
                           if (reader != null)
                           {
                              xmlDocument.LoadXml("<" + tablename + " />");
                              xmlDocument.Load(reader);
                              xmlDocument.Save(writer);
                              reader.Close();
                           }
                        }
                        break;
                  }

               }
            }
            // After any section was loaded DocumentElement is no longer null and this branch is
            // skipped. The root element is then still open and is closed when the writer is
            // disposed at the end of the using block. The explicit end tag is only written here
            // when no section was loaded.
            if (xmlDocument.DocumentElement == null)
            {
               writer.WriteEndElement();
               xmlDocument.Save(writer);
            }
         }
         }
         finally
         {
            VVproConnection.Connection.Close();
         }
      }

      /// <summary>
      /// Returns all rows of one table for one client as XML. FOR XML RAW makes one "row" element
      /// per record, ELEMENTS XSINIL turns each column into a child element and marks NULL values
      /// with xsi:nil, BINARY BASE64 writes binary columns as base64 text, and ROOT wraps
      /// everything in an element named after the table. The table name is put between brackets in
      /// the TORDEREL schema, so it must be one of the fixed names from GetTablesToWriteToXml.
      /// </summary>
      private XmlReader TableToXml(string table, int idMandant)
      {
         XmlReader returnValue;
         {
            using (SqlCommand command = new SqlCommand("SELECT * FROM TORDEREL.[" + table + "] WHERE IdMandant = " + idMandant + " FOR XML RAW, ROOT('" + table + "'), BINARY BASE64, ELEMENTS XSINIL", VVproConnection.Connection))
            {
               // The returned reader reads over the connection opened in WritePersDataToXmlFile,
               // so that connection must stay open until the caller has consumed the reader.
               returnValue = command.ExecuteXmlReader();
            }
            return returnValue;
         }
      }

      /// <summary>
      /// Returns the file blobs of all digital receipts of the client as XML. The client is reached
      /// through blob -&gt; DigitalerBeleg -&gt; VVBeleg.IdMandant, because the blob table holds no
      /// client id. A blob used by two digital receipts of the client appears once per join row.
      /// </summary>
      private XmlReader DigitalerBelegBlobToXml(int idMandant)
      {
         XmlReader returnValue;
         using (SqlCommand command = new SqlCommand("SELECT [TORDEREL].u_vsa_DigitalerBelegBlob.FileBinary, [TORDEREL].u_vsa_DigitalerBelegBlob.IdDigitalerBelegBlob, [TORDEREL].u_vsa_DigitalerBelegBlob.ZusatzInformation1, [TORDEREL].u_vsa_DigitalerBelegBlob.ZusatzInformation2, [TORDEREL].u_vsa_DigitalerBelegBlob.ZusatzInformation3, [TORDEREL].u_vsa_DigitalerBelegBlob.ZusatzInformation4, [TORDEREL].u_vsa_DigitalerBelegBlob.ZusatzInformation5 FROM[TORDEREL].u_vsa_DigitalerBelegBlob INNER JOIN[TORDEREL].u_vsa_DigitalerBeleg ON[TORDEREL].u_vsa_DigitalerBelegBlob.IdDigitalerBelegBlob = [TORDEREL].u_vsa_DigitalerBeleg.IdDigitalerBelegBlob INNER JOIN[TORDEREL].u_vsa_VVBeleg ON[TORDEREL].u_vsa_DigitalerBeleg.IdVVBeleg = [TORDEREL].u_vsa_VVBeleg.IdVVBeleg WHERE[TORDEREL].u_vsa_VVBeleg.IdMandant = " + idMandant + " FOR XML RAW, ROOT('u_vsa_DigitalerBelegBlob'), BINARY BASE64, ELEMENTS XSINIL", VVproConnection.Connection))
         {
            returnValue = command.ExecuteXmlReader();
         }
         return returnValue;
      }

      /// <summary>
      /// Returns the package blobs of the client as XML, reached through blob -&gt;
      /// VATRefundApplicationPackage.IdMandant. The FOR XML options match TableToXml, so the
      /// section has the same row and nil layout.
      /// </summary>
      private XmlReader VatRefundApplicationPackageBlobToXml(int idMandant)
      {
         XmlReader returnValue;
         using (SqlCommand command = new SqlCommand("SELECT TORDEREL.u_vsa_VATRefundApplicationPackageBlob.FileBinary, TORDEREL.u_vsa_VATRefundApplicationPackageBlob.FileName, TORDEREL.u_vsa_VATRefundApplicationPackageBlob.FileTyp, TORDEREL.u_vsa_VATRefundApplicationPackageBlob.IdVATRefundApplicationPackage, [TORDEREL].u_vsa_VATRefundApplicationPackageBlob.IdVATRefundApplicationPackageBlob, [TORDEREL].u_vsa_VATRefundApplicationPackageBlob.ZusatzInformation1, [TORDEREL].u_vsa_VATRefundApplicationPackageBlob.ZusatzInformation2, [TORDEREL].u_vsa_VATRefundApplicationPackageBlob.ZusatzInformation3, [TORDEREL].u_vsa_VATRefundApplicationPackageBlob.ZusatzInformation4 FROM [TORDEREL].u_vsa_VATRefundApplicationPackageBlob INNER JOIN[TORDEREL].u_vsa_VATRefundApplicationPackage ON[TORDEREL].u_vsa_VATRefundApplicationPackageBlob.IdVATRefundApplicationPackage = [TORDEREL].u_vsa_VATRefundApplicationPackage.IdVATRefundApplicationPackage WHERE[TORDEREL].u_vsa_VATRefundApplicationPackage.IdMandant = " + idMandant + " FOR XML RAW, ROOT('u_vsa_VATRefundApplicationPackageBlob'), BINARY BASE64, ELEMENTS XSINIL", VVproConnection.Connection))
         {
            returnValue = command.ExecuteXmlReader();
         }
         return returnValue;
      }

      /// <summary>
      /// Finds the internal client id for a client number and tax year and collects the distinct
      /// blob ids that decide whether the blob sections are exported. All three outputs are set at
      /// the start, so callers get -1 and empty lists when nothing matches.
      /// </summary>
      private void GetKeysForPersData(string mdtNummer, string jahr, out int idMandant, out List<int> listIdDigitalerBelegBlob, out List<int> listIdVatRefundApplicationPackageBlob)
      {
         List<IMandant> mandanten = new List<IMandant>();
         idMandant = -1;
         listIdDigitalerBelegBlob = new List<int>();
         listIdVatRefundApplicationPackageBlob = new List<int>();
         List<IVVBeleg> belege = new List<IVVBeleg>();
         List<IDigitalerBeleg> digitaleBelege = new List<IDigitalerBeleg>();
         List<IVATRefundApplication> antraege = new List<IVATRefundApplication>();
         int idMandantTemp;
         int idVATRefundApplicationPackage;

         // Reads all clients and filters in memory. If several clients share number and year, the
         // last one in the list wins.
         mandanten = ReadAllMandant().ToList<IMandant>();

         foreach (IMandant m in mandanten)
         {
            Int32? mandantennummer = m.Mandantennummer;
            {
               // Convert.ToInt32 throws a FormatException for a non-numeric client number and
               // returns 0 for null. It only runs when at least one client exists, so with an
               // empty client table a bad number does not throw.
               int mandantnr = Convert.ToInt32(mdtNummer);
               // Clients without a client number are excluded by HasValue, so GetValueOrDefault
               // returning 0 cannot match a requested number 0. The year is compared as an exact,
               // case-sensitive string.
               if (mandantennummer.GetValueOrDefault() == mandantnr && mandantennummer.HasValue && m.Veranlagungsjahr == jahr)
               {
                  idMandant = m.IdMandant;
               }
            }
         }

         // Reads all receipts of all clients and keeps only those of the found client. With
         // idMandant -1 no receipt matches and the list stays empty.
         belege = ReadAllVVBeleg().ToList<IVVBeleg>();
         foreach (IVVBeleg b in belege)
         {
            if (b.IdMandant == idMandant)
            {
               idMandantTemp = b.IdVVBeleg;

               // All digital receipts are read again for every matching receipt. For 200 receipts
               // this means 200 full reads of the digital receipt table.
               digitaleBelege = ReadAllDigitalerBeleg().ToList<IDigitalerBeleg>();
               foreach (IDigitalerBeleg db in digitaleBelege)
               {
                  if (db.IdVVBeleg == idMandantTemp)
                  {
                     // The Contains check keeps each blob id once, even when several digital
                     // receipts share a blob.
                     if (!listIdDigitalerBelegBlob.Contains(db.IdDigitalerBelegBlob))
                     {
                        listIdDigitalerBelegBlob.Add(db.IdDigitalerBelegBlob);
                     }
                  }
               }
            }
         }

         antraege = ReadAllVATRefundApplication().ToList<IVATRefundApplication>();
         foreach (IVATRefundApplication va in antraege)
         {
            if (va.IdMandant == idMandant)
            {
               // An application without a package id yields 0 from GetValueOrDefault, so the
               // package blobs of package id 0 are read for it.
               Int32? idVatRefundApplicationPackageIn = va.IdVatRefundApplicationPackage;
               {
                  idVATRefundApplicationPackage = idVatRefundApplicationPackageIn.GetValueOrDefault();
                  foreach (IVATRefundApplicationPackageBlob vpb in ReadPaketBlobFuerPaket(idVATRefundApplicationPackage))
                  {
                     // The blobs are already read by package id; this check keeps only blobs whose
                     // package id matches exactly.
                     if (vpb.IdVatRefundApplicationPackage == idVATRefundApplicationPackage)
                     {
                        // Each package blob id is added once, even when several applications of
                        // the client share one package.
                        if (!listIdVatRefundApplicationPackageBlob.Contains(vpb.IdVatRefundApplicationPackageBlob))
                        {
                           listIdVatRefundApplicationPackageBlob.Add(vpb.IdVatRefundApplicationPackageBlob);
                        }
                     }
                  }
               }
            }
         }
      }

      #endregion

      /// <summary>initializes the data access once.</summary>
      private void InitializeDataAccess()
      {
         // The data objects context is built on first use only; every public read, write and
         // delete method calls this first. The flag is set last, so if context creation throws,
         // the next call tries again.
         if (this.isDataAccessInitialized)
         {
            return;
         }

         // The context uses the same connection key as VVproConnection and maps tables with the
         // "u_vsa_" prefix, which matches the table names used in the XML export.
         this.contextCreator = new ContextCreator("VVPro");
         this.contextCreator.ConnectionKey = DatenbankId;
         this.contextCreator.InventoryKey = "Torderel.Ixrenex.VVpro.ProjectInventory";
         this.contextCreator.TypeInfoProviderType = CreatorTypeInfoProviderType.CodeGenerationTypeInfoProvider;
         this.contextCreator.Prefixes = new Collection<string>(new[] { "u_vsa_" });
         this.context = this.contextManager.GetContext(this.contextCreator);
         this.dataObjectFactory = new DataObjectFactory(this.context);

         this.isDataAccessInitialized = true;
      }

      /// <summary>Creates an instance of a data object of T.</summary>
      /// <typeparam name="T">Data object type to create.</typeparam>
      /// <returns>Instance of T.</returns>
      public T CreateInstance<T>()
      {
         // Creates a new data object and adds its row to its table, so the object belongs to the
         // context's data from the start. T must be a data object type: otherwise the cast yields
         // null, the Rows.Add line throws a NullReferenceException, and it is traced and rethrown.
         try
         {
            this.InitializeDataAccess();
            IDataObject dataObject = this.dataObjectFactory.CreateInstance<T>() as IDataObject;
            dataObject.DataContainer.Table.Rows.Add(dataObject.DataContainer);
            return (T)dataObject;
         }
         catch (Exception ex)
         {
            EuvvExceptionHandler.TraceException(ex, TraceCategoryName);
            throw;
         }
      }

      /// <summary>
      /// Ermittelt den LKZ eines Landes für den Ust-Kontext (gibt es im Länderstamm als CountryCodeForUstId)
      /// </summary>
      /// <param name="countryCode">Länderkürzel eines Landes</param>
      /// <returns>ein String im Torderel.Ixrenex.VVpro.Resources.Laenderkuerzel</returns>
      public string GetIssuedByLaenderkuerzelFromCountryCode(string countryCode)
      {
         // Returns the country code used for VAT ids from the country master data, or an empty
         // string when the code is null or empty, no country is found, or the country has no such
         // code.
         try
         {
            if (string.IsNullOrEmpty(countryCode)) return string.Empty;

            // Looks up the country with the valid-from date 1 January 1900, so the lookup depends
            // on how GetCountry matches a row to that date.
            ICountry staat = ReadSingleCountry(countryCode, new DateTime(1900, 1, 1)); 
            
            if (staat != null && staat.CountryCodeForUstId != null) return staat.CountryCodeForUstId;
            else return string.Empty;
         }
         catch (System.Exception ex)
         {
            // Unlike the other methods, this one also shows the exception to the user before
            // rethrowing it.
            EuvvExceptionHandler.TraceAndShowException(ex, TraceCategoryName, "EU-Vorsteuervergütung");
            throw;
         }
      }


      #region IDataManager

      public IMandant GetNewMandant()
      {
         return new Mandant();
      }

      public IAntragUebersicht GetNewAntragUebersicht()
      {
         return new GUIAnbindung.AntragUebersicht();
      }

      public IAntragspaketMaske GetNewAntragsPaketMaske()
      {
         return new GUIAnbindung.AntragspaketMaske();
      }

      public IMaskeProtokoll GetNewProtokollMaske()
      {
         return new GUIAnbindung.MaskeProtokoll();
      }

      public IAntragsPaketUebersicht GetNewAntragsPaketUebersicht()
      {
         return new GUIAnbindung.AntragsPaketUebersicht();
      }

      public IZertifikatUebersicht GetNewZertifikatUebersicht()
      {
         return new GUIAnbindung.ZertifikatUebersicht();
      }

      public IAntragMaske GetNewAntragMaske()
      {
         return new GUIAnbindung.AntragMaske();
      }

      public IBankAccount GetNewBankAccount()
      {
         return new GUIAnbindung.BankAccount();
      }

      public IMaskeSupplierList GetNewMaskeSupplierList()
      {
         return new GUIAnbindung.MaskeSupplierList();
      }

      public IZulaessigeSprachen GetNewZulaessigeSprache()
      {
         return new global::Torderel.Ixrenex.VVpro.Data.ZulaessigeSprachen();
      }

      public IMaskeRepresentatives GetNewMaskeRepresentativesList()
      {
         return new GUIAnbindung.MaskeRepresentatives();
      }

      public IBelegMaske GetNewBelegMaske()
      {
         return new GUIAnbindung.BelegMaske();
      }


      public IEinstellungenMaske GetNewEinstellungenMaske()
      {
         return new GUIAnbindung.EinstellungenMaske();
      }

      public IMaskeDigitalerBeleg GetNewMaskeDigitalerBeleg()
      {
         GUIAnbindung.MaskeDigitalerBeleg maskeDigitalerBeleg = new GUIAnbindung.MaskeDigitalerBeleg();

         maskeDigitalerBeleg.IdDigitalerBeleg = -1;
         maskeDigitalerBeleg.IdDigitalerBelegBlob = -1;
         return maskeDigitalerBeleg;
      }

      public IVVproDatenelemente GetNewBelegMaskeDatenelemente()
      {
         return new GUIAnbindung.VVproDatenelemente(this.dataelementManager);
      }

      public IBelegUebersicht GetNewBelegUebersicht()
      {
         return new GUIAnbindung.BelegUebersicht();
      }

      public IAuswahlBelege GetNewAuswahlBelege()
      {
         return new GUIAnbindung.AuswahlBelege();
      }

      public IImportCryBelege GetNewImportCryBelege()
      {
         return new GUIAnbindung.ImportCryBelege();
      }

      public IImportIRWBelege GetNewImportIRWBelege()
      {
         return new GUIAnbindung.ImportIRWBelege();
      }

      public IImportLBList GetNewImportLBList()
      {
         return new GUIAnbindung.ImportLBList();
      }

      public INaceCode GetNewNaceCode()
      {
         return new GUIAnbindung.NaceCode();
      }

      public ILBMaskeDatenelemente GetNewLBMaskeDatenelemente()
      {
         return new GUIAnbindung.LBMaskeDatenelemente();
      }

      #endregion

      #region IQueryData

      #region read Collection-List

      public IList<IVVBeleg> ReadBelegeFilter(String bedingung)
      {
         try
         {
            this.InitializeDataAccess();

            DataAccessVVBeleg dataAccessBelege = new DataAccessVVBeleg(this.context);

            IMappedDataObjectList<IVVBeleg> dataList = dataAccessBelege.GetBelegeFilter(bedingung);
            return dataList.Cast<IVVBeleg>().ToList();
         }
         catch (Exception ex)
         {
            EuvvExceptionHandler.TraceException(ex, TraceCategoryName);
            throw;
         }
      }

      public IList<IVATRefundApplication> ReadAntraegeFilter(String bedingung)
      {
         try
         {
            this.InitializeDataAccess();

            DataAccessVatRefundApplication dataAccessAntraege = new DataAccessVatRefundApplication(this.context);

            IMappedDataObjectList<IVATRefundApplication> dataList = dataAccessAntraege.GetAntraegeFilter(bedingung);

            return dataList.Cast<IVATRefundApplication>().ToList();
         }
         catch (Exception ex)
         {
            EuvvExceptionHandler.TraceException(ex, TraceCategoryName);
            throw;
         }
      }

      public IList<IVATRefundApplicationPackage> ReadPaketeFilter(String bedingung)
      {
         try
         {
            this.InitializeDataAccess();

            DataAccessVatRefundApplicationPackage dataAccessPakete = new DataAccessVatRefundApplicationPackage(this.context);

            IMappedDataObjectList<IVATRefundApplicationPackage> dataList = dataAccessPakete.GetPaketeFilter(bedingung);

            return dataList.Cast<IVATRefundApplicationPackage>().ToList();
         }
         catch (Exception ex)
         {
            EuvvExceptionHandler.TraceException(ex, TraceCategoryName);
            throw;
         }
      }

      /// <summary>
      /// Readmethod for all data of invoice (with OBID-Mandant)
      /// </summary>
      /// <param name="mandantId"></param>
      /// <returns></returns>
      public IList<IVVBeleg> ReadBelegeFuerMandant(Int32 mandantId)
      {
         try
         {
            this.InitializeDataAccess();

            DataAccessVVBeleg dataAccessBelege = new DataAccessVVBeleg(this.context);

            IMappedDataObjectList<IVVBeleg> dataList = dataAccessBelege.GetBelegListByOB(mandantId);

            return dataList.Cast<IVVBeleg>().ToList();
         }
         catch (Exception ex)
         {
            EuvvExceptionHandler.TraceException(ex, TraceCategoryName);
            throw;
         }
      }

      public IList<IVVBeleg> ReadBelegeFuerAntrag(Int32 antragId)
      {
         try
         {
            this.InitializeDataAccess();

            DataAccessVVBeleg dataAccessBelege = new DataAccessVVBeleg(this.context);

            IMappedDataObjectList<IVVBeleg> dataList = dataAccessBelege.GetBelegListByAntragId(antragId);

            return dataList.Cast<IVVBeleg>().ToList();
         }
         catch (Exception ex)
         {
            EuvvExceptionHandler.TraceException(ex, TraceCategoryName);
            throw;
         }
      }

      /// <summary>
      /// Readmethod for all dataof digital invoice (with VVBelegID)
      /// </summary>
      /// <param name="belegId"></param>
      /// <returns></returns>
      public IList<IDigitalerBeleg> ReadDigiBelegeFuerBeleg(Int32 belegId)
      {
         try
         {
            this.InitializeDataAccess();

            DataAccessDigitalerBeleg dataAccessDigiBelege = new DataAccessDigitalerBeleg(this.context);
            IMappedDataObjectList<IDigitalerBeleg> dataList = dataAccessDigiBelege.GetDigiBelegListByBelegId(belegId);
            return dataList.Cast<IDigitalerBeleg>().ToList();
         }
         catch (Exception ex)
         {
            EuvvExceptionHandler.TraceException(ex, TraceCategoryName);
            throw;
         }
      }

      public IList<IVATRefundApplicationPackageBlob> ReadPaketBlobFuerPaket(Int32 paketId)
      {
         try
         {
            this.InitializeDataAccess();

            DataAccessVatRefundApplicationPackageBlob dataAccessPaketBlob = new DataAccessVatRefundApplicationPackageBlob(this.context);
            IMappedDataObjectList<IVATRefundApplicationPackageBlob> dataList = dataAccessPaketBlob.GetPaketBlobListByPaketId(paketId);
            return dataList.Cast<IVATRefundApplicationPackageBlob>().ToList();
         }
         catch (Exception ex)
         {
            EuvvExceptionHandler.TraceException(ex, TraceCategoryName);
            throw;
         }
      }

      /// <summary>
      /// Readmethod for all goodsdescription (with VVBelegID)
      /// </summary>
      /// <returns></returns>
      public IList<IGoodsDescription> ReadGoodsdescriptionFuerBeleg(Int32 belegId)
      {
         try
         {
            this.InitializeDataAccess();

            DataAccessGoodsDescription dataAccessGoodsDescription = new DataAccessGoodsDescription(this.context);
            IMappedDataObjectList<IGoodsDescription> dataList = dataAccessGoodsDescription.GetGoodsDescriptionByBelegId(belegId);
            return dataList.Cast<IGoodsDescription>().ToList();
         }
         catch (Exception ex)
         {
            EuvvExceptionHandler.TraceException(ex, TraceCategoryName);
            throw;
         }
      }

      /// <summary>
      /// Readmethod for all applications (with PaketID)
      /// </summary>
      /// <param name="paketId"></param>
      /// <returns></returns>
      public IList<IVATRefundApplication> ReadAntraegeFuerPaket(Int32 paketId)
      {
         try
         {
            this.InitializeDataAccess();

            DataAccessVatRefundApplication dataAccessAntraege = new DataAccessVatRefundApplication(this.context);
            IMappedDataObjectList<IVATRefundApplication> dataList = dataAccessAntraege.GetAntraegeListByPaketId(paketId);

            return dataList.Cast<IVATRefundApplication>().ToList();
         }
         catch (Exception ex)
         {
            EuvvExceptionHandler.TraceException(ex, TraceCategoryName);
            throw;
         }
      }

      /// <summary>
      /// Readmethod for all applications (with OBID)
      /// </summary>
      /// <param name="mandantId"></param>
      /// <returns></returns>
      public IList<IVATRefundApplication> ReadAntraegeFuerMandant(Int32 mandantId)
      {
         try
         {
            this.InitializeDataAccess();

            DataAccessVatRefundApplication dataAccessAntraege = new DataAccessVatRefundApplication(this.context);

            IMappedDataObjectList<IVATRefundApplication> dataList = dataAccessAntraege.GetAntraegeListByOB(mandantId);

            return dataList.Cast<IVATRefundApplication>().ToList();
         }
         catch (Exception ex)
         {
            EuvvExceptionHandler.TraceException(ex, TraceCategoryName);
            throw;
         }
      }

      /// <summary>
      /// Readmethod for bankaccounts (with OBID)
      /// </summary>
      /// <returns></returns>
      public IList<IDetailedBankAccount> ReadBankverbindungFuerMandant(Int32 mandantId)
      {
         try
         {
            this.InitializeDataAccess();

            DataAccessDetailedBankAccount dataAccessBankaccount = new DataAccessDetailedBankAccount(this.context);
            IMappedDataObjectList<IDetailedBankAccount> dataList = dataAccessBankaccount.GeBankverbindungByOB(mandantId);
            return dataList.Cast<IDetailedBankAccount>().ToList();
         }
         catch (Exception ex)
         {
            EuvvExceptionHandler.TraceException(ex, TraceCategoryName);
            throw;
         }
      }

      /// <summary>
      /// Readmethod for packetdata of application (with OBID)
      /// </summary>
      /// <returns></returns>
      public IList<IVATRefundApplicationPackage> ReadPaketeFuerMandant(Int32 mandantId)
      {
         try
         {
            this.InitializeDataAccess();

            DataAccessVatRefundApplicationPackage dataAccessAntraege = new DataAccessVatRefundApplicationPackage(this.context);

            IMappedDataObjectList<IVATRefundApplicationPackage> dataList = dataAccessAntraege.GetPaketListByOB(mandantId);

            return dataList.Cast<IVATRefundApplicationPackage>().ToList();
         }
         catch (Exception ex)
         {
            EuvvExceptionHandler.TraceException(ex, TraceCategoryName);
            throw;
         }
      }

      /// <summary>
      /// Fehlerkorrektur, 24.04.2020
      /// Korrektur wegen griechischem Tag
      /// </summary>
      /// <param name="mandantId"></param>
      /// <returns></returns>
      public IList<ISupplier> ReadLieferantenFuerMandant(Int32 mandantId)
      {
         try
         {
            this.InitializeDataAccess();

            DataAccessSupplier dataAccessSupplier = new DataAccessSupplier(this.context);
            IMappedDataObjectList<ISupplier> dataList = dataAccessSupplier.GeLieferantByOB(mandantId);
            List<ISupplier> listSupplier = dataList.Cast<ISupplier>().ToList();

            // 26.06.2020: favorites first, then the remaining suppliers
            IList<ISupplier> favoriteListSupplier = new List<ISupplier>();
            IList<ISupplier> restListSupplier = new List<ISupplier>();
            // Splits into favorites and the rest while keeping the order from the database inside
            // each group, so favorites come first in their original order.
            foreach (ISupplier itemDataListSupplier in listSupplier)
            {
               if (itemDataListSupplier.IsFavorite)
                  favoriteListSupplier.Add(itemDataListSupplier);
               else
                  restListSupplier.Add(itemDataListSupplier);
            }
            listSupplier.Clear();
            listSupplier.AddRange(favoriteListSupplier);
            listSupplier.AddRange(restListSupplier);

            foreach (ISupplier itemSupplier in listSupplier)
            {
               if (itemSupplier.CountryCode != null)
               {
                  // Case-insensitive: "GR", "Gr" and "gr" all become "EL", the code Greece uses
                  // for VAT. This changes only the returned objects.
                  if (itemSupplier.CountryCode.ToLower() == "gr")// richtige Kürzel des EL UST-Landes
                  {
                     itemSupplier.CountryCode = "EL";
                  }
               }
            }

            return listSupplier;
         }
         catch (Exception ex)
         {
            EuvvExceptionHandler.TraceException(ex, TraceCategoryName);
            throw;
         }
      }
      #endregion

      #region write single dataset

      public IEinstellungenMandant WriteEinstellungenMandant(IEinstellungenMandant einstellungenMandant)
      {
         try
         {
            this.InitializeDataAccess();

            DataAccessEinstellungenMandant dataAccessEinstellungenMandant = new DataAccessEinstellungenMandant(this.context);
            dataAccessEinstellungenMandant.SetEinstellungenMandant(true, einstellungenMandant as DataObject);
            return einstellungenMandant;
         }
         catch (Exception ex)
         {
            EuvvExceptionHandler.TraceException(ex, TraceCategoryName);
            throw;
         }
      }

      public IEinstellungenGlobal WriteEinstellungenGlobal(IEinstellungenGlobal einstellungenMandantGlobal)
      {
         try
         {
            this.InitializeDataAccess();

            DataAccessEinstellungenGlobal dataAccessEinstellungenGlobal = new DataAccessEinstellungenGlobal(this.context);
            dataAccessEinstellungenGlobal.SetEinstellungenGlobal(true, einstellungenMandantGlobal as DataObject);
            return einstellungenMandantGlobal;
         }
         catch (Exception ex)
         {
            EuvvExceptionHandler.TraceException(ex, TraceCategoryName);
            throw;
         }
      }

      /// <summary>
      /// Writemethod for dataobject (Antragsteller)
      /// </summary>
      /// <param name="antragsteller"></param>
      /// <returns></returns>
      public IApplicant WriteApplicant(IApplicant antragsteller)
      {
         if (antragsteller == null)
            throw new ArgumentNullException("antragsteller");

         try
         {
            this.InitializeDataAccess();
            // The applicant always gets the internal client id of the current context, overwriting
            // any id the caller set.
            antragsteller.IdMandant = torderelManager.CurrentContext.InternalMandantId;

            DataAccessApplicant dataAccessAntragsteller = new DataAccessApplicant(this.context);
            // The flag true stores a new or changed object. The delete methods call Delete on the
            // object first and then pass false.
            dataAccessAntragsteller.SetApplicant(true, antragsteller as DataObject);
            return antragsteller;
         }
         catch (Exception ex)
         {
            EuvvExceptionHandler.TraceException(ex, TraceCategoryName);
            throw;
         }
      }

      public IUebersetzung WriteUebersetzung(IUebersetzung uebersetzung)
      {
         try
         {
            this.InitializeDataAccess();

            DataAccessUebersetzung dataAccessUebersetzung = new DataAccessUebersetzung(this.context);
            dataAccessUebersetzung.SetUebersetzung(true, uebersetzung as DataObject);
            return uebersetzung;
         }
         catch (Exception ex)
         {
            EuvvExceptionHandler.TraceException(ex, TraceCategoryName);
            throw;
         }
      }

      public ITransferzaehler WriteTransferzaehler(ITransferzaehler log)
      {
         try
         {
            this.InitializeDataAccess();

            DataAccessTransferzaehler dataAccessTransferzaehler = new DataAccessTransferzaehler(this.context);
            dataAccessTransferzaehler.SetTransferzaehler(true, log as DataObject);
            return log;
         }
         catch (Exception ex)
         {
            EuvvExceptionHandler.TraceException(ex, TraceCategoryName);
            throw;
         }
      }

      public ILog WriteLog(ILog log)
      {
         try
         {
            this.InitializeDataAccess();

            DataAccessLog dataAccessLog = new DataAccessLog(this.context);
            dataAccessLog.SetLog(true, log as DataObject);
            return log;
         }
         catch (Exception ex)
         {
            EuvvExceptionHandler.TraceException(ex, TraceCategoryName);
            throw;
         }
      }

      public IVATRefundApplicationPackageBlob WriteVATRefundApplicationPackageBlob(IVATRefundApplicationPackageBlob vatrefundapplicationpackageblob)
      {
         try
         {
            this.InitializeDataAccess();

            DataAccessVatRefundApplicationPackageBlob dataAccessVatRefundApplicationPackageBlob = new DataAccessVatRefundApplicationPackageBlob(this.context);
            dataAccessVatRefundApplicationPackageBlob.SetVATRefundApplicationPackageBlob(true, vatrefundapplicationpackageblob as DataObject);
            return vatrefundapplicationpackageblob;
         }
         catch (Exception ex)
         {
            EuvvExceptionHandler.TraceException(ex, TraceCategoryName);
            throw;
         }
      }

      public IBusinessDescription WriteBusinessDescription(IBusinessDescription unternehmensaktivitaet)
      {
         try
         {
            this.InitializeDataAccess();

            DataAccessBusinessDescription dataAccessBusinessDescription = new DataAccessBusinessDescription(this.context);
            dataAccessBusinessDescription.SetBusinessDescription(true, unternehmensaktivitaet as DataObject);
            return unternehmensaktivitaet;
         }
         catch (Exception ex)
         {
            EuvvExceptionHandler.TraceException(ex, TraceCategoryName);
            throw;
         }
      }

      /// <summary>
      /// Writemethod for dataobject (Bankverbindung)
      /// </summary>
      /// <param name="bankverbindung"></param>
      /// <returns></returns>
      public IDetailedBankAccount WriteDetailedBankAccount(IDetailedBankAccount bankverbindung)
      {
         if (bankverbindung == null)
            throw new ArgumentNullException("bankverbindung");

         try
         {
            this.InitializeDataAccess();
            // Before saving, a bank account is always bound to the current client, marked as owned
            // by an applicant and set active, whatever the caller set.
            bankverbindung.IdMandant = torderelManager.CurrentContext.InternalMandantId;
            bankverbindung.OwnerType = "applicant";
            bankverbindung.IsActive = true;

            DataAccessDetailedBankAccount dataAccessDetailedBankAccount = new DataAccessDetailedBankAccount(this.context);
            dataAccessDetailedBankAccount.SetDetailedBankAccount(true, bankverbindung as DataObject);
            return bankverbindung;
         }
         catch (Exception ex)
         {
            EuvvExceptionHandler.TraceException(ex, TraceCategoryName);
            throw;
         }
      }

      public IDigitalerBeleg WriteDigitalerBeleg(IDigitalerBeleg digitalerbeleg)
      {
         try
         {
            this.InitializeDataAccess();

            DataAccessDigitalerBeleg dataAccessDigitalerBeleg = new DataAccessDigitalerBeleg(this.context);
            dataAccessDigitalerBeleg.SetDigitalerBeleg(true, digitalerbeleg as DataObject);
            return digitalerbeleg;
         }
         catch (Exception ex)
         {
            EuvvExceptionHandler.TraceException(ex, TraceCategoryName);
            throw;
         }
      }

      public IZertifikatBlob WriteZertifikatBlob(IZertifikatBlob zertifikat)
      {
         try
         {
            this.InitializeDataAccess();

            DataAccessZertifikatBlob dataAccessZertifikatBlob = new DataAccessZertifikatBlob(this.context);
            dataAccessZertifikatBlob.SetZertifikatBlob(true, zertifikat as DataObject);
            return zertifikat;
         }
         catch (Exception ex)
         {
            EuvvExceptionHandler.TraceException(ex, TraceCategoryName);
            throw;
         }
      }

      public IZulaessigeSprachen WriteZulaessigeSprachen(IZulaessigeSprachen zulaessigesprachen)
      {
         try
         {
            this.InitializeDataAccess();

            DataAccessZulaessigeSprachen dataAccessZulaessigeSprachen = new DataAccessZulaessigeSprachen(this.context);
            dataAccessZulaessigeSprachen.SetZulaessigeSprachen(true, zulaessigesprachen as DataObject);
            return zulaessigesprachen;
         }
         catch (Exception ex)
         {
            EuvvExceptionHandler.TraceException(ex, TraceCategoryName);
            throw;
         }
      }

      /// <summary>
      /// Writemethod for goodsdiscription
      /// </summary>
      /// <param name="leistungsbeschreibung"></param>
      /// <returns></returns>
      public IGoodsDescription WriteGoodsDescription(IGoodsDescription leistungsbeschreibung)
      {
         try
         {
            this.InitializeDataAccess();

            DataAccessGoodsDescription dataAccessGoodsDescription = new DataAccessGoodsDescription(this.context);
            dataAccessGoodsDescription.SetGoodsDescription(true, leistungsbeschreibung as DataObject);

            return leistungsbeschreibung;
         }
         catch (Exception ex)
         {
            EuvvExceptionHandler.TraceException(ex, TraceCategoryName);
            throw;
         }
      }

      public IGoodsDescriptionCodes WriteGoodsDescriptionCodes(IGoodsDescriptionCodes kategorie)
      {
         try
         {
            this.InitializeDataAccess();

            DataAccessGoodsDescriptionCodes dataAccessGoodsDescriptionCodes = new DataAccessGoodsDescriptionCodes(this.context);
            dataAccessGoodsDescriptionCodes.SetGoodsDescriptionCodes(true, kategorie as DataObject);

            return kategorie;
         }
         catch (Exception ex)
         {
            EuvvExceptionHandler.TraceException(ex, TraceCategoryName);
            throw;
         }
      }

      public IBZStRegistrierungsprozess WriteBZStRegistrierungsprozess(IBZStRegistrierungsprozess prozess)
      {
         try
         {
            this.InitializeDataAccess();

            DataAccessBZStRegistrierungsprozess dataAccessBZStRegistrierungsprozess = new DataAccessBZStRegistrierungsprozess(this.context);
            dataAccessBZStRegistrierungsprozess.SetBZStRegistrierungsprozess(true, prozess as DataObject);
            return prozess;
         }
         catch (Exception ex)
         {
            EuvvExceptionHandler.TraceException(ex, TraceCategoryName);
            throw;
         }
      }

      /// <summary>
      /// Writemethod for company data and setting (mandantdata)
      /// </summary>
      /// <param name="mandant"></param>
      /// <returns></returns>
      public IMandant WriteMandant(IMandant mandant)
      {
         try
         {
            this.InitializeDataAccess();

            DataAccessMandant dataAccessMandant = new DataAccessMandant(this.context);
            dataAccessMandant.SetMandant(true, mandant as DataObject);
            return mandant;
         }
         catch (Exception ex)
         {
            EuvvExceptionHandler.TraceException(ex, TraceCategoryName);
            throw;
         }
      }

      /// <summary>
      /// Writemethod for application data
      /// </summary>
      /// <param name="antrag"></param>
      /// <returns></returns>
      public IVATRefundApplication WriteVATRefundApplication(IVATRefundApplication antrag,DateTime? sentDateTime)
      {
         if (antrag == null)
         {
            throw new ArgumentNullException("antrag");
         }

         try
         {
            // sentDateTime always replaces the stored send time; passing null clears it.
            antrag.SentDateTime = sentDateTime;
            antrag.IdMandant = torderelManager.CurrentContext.InternalMandantId;
            
            this.InitializeDataAccess();

            DataAccessVatRefundApplication dataAccessVatRefundApplication = new DataAccessVatRefundApplication(this.context);
            dataAccessVatRefundApplication.SetVATRefundApplication(true, antrag as DataObject);

            // The refresh event is only fired after the save returns. If SetVATRefundApplication
            // throws, no event is fired.
            FireRefreshLueState();

            return antrag;
         }
         catch (Exception ex)
         {
            EuvvExceptionHandler.TraceException(ex, TraceCategoryName);
            throw;
         }
      }

      /// <summary>
      /// Writemethod for applicationpakate data
      /// </summary>
      /// <param name="massendatenantrag"></param>
      /// <returns></returns>
      public IVATRefundApplicationPackage WriteVATRefundApplicationPackage(IVATRefundApplicationPackage massendatenantrag, DateTime? sentDateTime)
      {
         if (massendatenantrag == null)
            throw new ArgumentNullException("massendatenantrag");

         try
         {
            this.InitializeDataAccess();

            // Same rule as for applications: send time from the argument, client from the current
            // context. No refresh event is fired here.
            massendatenantrag.SentDateTime = sentDateTime;
            massendatenantrag.IdMandant = torderelManager.CurrentContext.InternalMandantId;
            
            DataAccessVatRefundApplicationPackage dataAccessVatRefundApplicationPackage = new DataAccessVatRefundApplicationPackage(this.context);
            dataAccessVatRefundApplicationPackage.SetVATRefundApplicationPackage(true, massendatenantrag as DataObject);
            return massendatenantrag;
         }
         catch (Exception ex)
         {
            EuvvExceptionHandler.TraceException(ex, TraceCategoryName);
            throw;
         }
      }

      public IFixedRepresentativeForMandant WriteFixedRepresentativeForMandant(IFixedRepresentativeForMandant fixedRepresentative)
      {
         try
         {
            this.InitializeDataAccess();

            DataAccessFixedRepresentativeForMandant dataAccessFixedRepresentativeForMandant = new DataAccessFixedRepresentativeForMandant(this.context);
            dataAccessFixedRepresentativeForMandant.SetFixedRepresentativeForMandant(true, fixedRepresentative as DataObject);
            return fixedRepresentative;
         }
         catch (Exception ex)
         {
            EuvvExceptionHandler.TraceException(ex, TraceCategoryName);
            throw;
         }
      }

      /// <summary>
      /// Writemethod for representative data
      /// </summary>
      /// <param name="vertreter"></param>
      /// <returns></returns>
      public IRepresentative WriteRepresentative(IRepresentative vertreter)
      {
         try
         {
            this.InitializeDataAccess();

            // Saving always reactivates the representative. There is no null check, so a null
            // argument throws a NullReferenceException, which is traced and rethrown.
            vertreter.IsActive = true;

            DataAccessRepresentative dataAccessRepresentative = new DataAccessRepresentative(this.context);
            dataAccessRepresentative.SetRepresentative(true, vertreter as DataObject);
            return vertreter;
         }
         catch (Exception ex)
         {
            EuvvExceptionHandler.TraceException(ex, TraceCategoryName);
            throw;
         }
      }

      /// <summary>
      /// Writemethod for country data
      /// </summary>
      /// <param name="staat"></param>
      /// <returns></returns>
      public ICountry WriteCountry(ICountry staat)
      {
         try
         {
            this.InitializeDataAccess();

            DataAccessCountry dataAccessCountry = new DataAccessCountry(this.context);
            dataAccessCountry.SetCountry(true, staat as DataObject);
            return staat;
         }
         catch (Exception ex)
         {
            EuvvExceptionHandler.TraceException(ex, TraceCategoryName);
            throw;
         }
      }

      /// <summary>
      /// Writemethod for suppliers data
      /// </summary>
      /// <param name="lieferant"></param>
      /// <returns></returns>
      public ISupplier WriteSupplier(ISupplier lieferant)
      {
         if (lieferant == null)
            throw new ArgumentNullException("lieferant");

         try
         {
            this.InitializeDataAccess();

            lieferant.IdMandant = torderelManager.CurrentContext.InternalMandantId;
            lieferant.IsActive = true;
            // A null country code is stored as an empty string. A "gr" code is saved unchanged;
            // only the read methods turn it into "EL".
            if (lieferant.CountryCode == null) lieferant.CountryCode = string.Empty;

            DataAccessSupplier dataAccessLieferant = new DataAccessSupplier(this.context);
            dataAccessLieferant.SetSupplier(true, lieferant as DataObject);
            return lieferant;
         }
         catch (Exception ex)
         {
            EuvvExceptionHandler.TraceException(ex, TraceCategoryName);
            throw;
         }
      }

      /// <summary>
      /// Writemethod for invoice
      /// </summary>
      /// <param name="beleg"></param>
      /// <returns></returns>
      public IVVBeleg WriteVVBeleg(IVVBeleg beleg,DateTime? sentDateTime)
      {
         if (beleg == null)
            throw new ArgumentNullException("beleg");

         try
         {
            this.InitializeDataAccess();

            // Same rule as for applications: send time from the argument, client from the current
            // context.
            beleg.SentDateTime = sentDateTime;
            beleg.IdMandant = torderelManager.CurrentContext.InternalMandantId;
            
            DataAccessVVBeleg dataAccessVVBeleg = new DataAccessVVBeleg(this.context);
            dataAccessVVBeleg.SetVVBeleg(true, beleg as DataObject);
            return beleg;
         }
         catch (Exception ex)
         {
            EuvvExceptionHandler.TraceException(ex, TraceCategoryName);
            throw;
         }
      }

      /// <summary>
      /// Writemethod for blobdata of digitale digt invoice
      /// </summary>
      /// <param name="digitalerbelegblob"></param>
      /// <returns></returns>
      public IDigitalerBelegBlob WriteDigitalerBelegBlob(IDigitalerBelegBlob digitalerbelegblob)
      {
         try
         {
            this.InitializeDataAccess();

            DataAccessDigitalerBelegBlob dataAccessDigitalerBelegBlob = new DataAccessDigitalerBelegBlob(this.context);
            dataAccessDigitalerBelegBlob.SetDigitalerBelegBlob(true, digitalerbelegblob as DataObject);
            return digitalerbelegblob;
         }
         catch (Exception ex)
         {
            EuvvExceptionHandler.TraceException(ex, TraceCategoryName);
            throw;
         }
      }

      #endregion

      #region read multiple datasets

      public IList<IEinstellungenMandant> ReadAllEinstellungenMandant()
      {
         try
         {
            this.InitializeDataAccess();

            DataAccessEinstellungenMandant dataAccessEinstellungenMandant = new DataAccessEinstellungenMandant(this.context);
            IMappedDataObjectList<IEinstellungenMandant> mappedDataObjectList = dataAccessEinstellungenMandant.GetMappedEinstellungenMandantList();

            return mappedDataObjectList.Cast<IEinstellungenMandant>().ToList();
         }
         catch (Exception ex)
         {
            EuvvExceptionHandler.TraceException(ex, TraceCategoryName);
            throw;
         }
      }

      public IList<IEinstellungenGlobal> ReadAllEinstellungenGlobal()
      {
         try
         {
            this.InitializeDataAccess();

            DataAccessEinstellungenGlobal dataAccessEinstellungenGlobal = new DataAccessEinstellungenGlobal(this.context);
            IMappedDataObjectList<IEinstellungenGlobal> mappedDataObjectList = dataAccessEinstellungenGlobal.GetMappedEinstellungenGlobalList();

            return mappedDataObjectList.Cast<IEinstellungenGlobal>().ToList();
         }
         catch (Exception ex)
         {
            EuvvExceptionHandler.TraceException(ex, TraceCategoryName);
            throw;
         }
      }

      public IList<IFixedRepresentativeForMandant> ReadAllFixedRepresentativeForMandant()
      {
         try
         {
            this.InitializeDataAccess();

            DataAccessFixedRepresentativeForMandant dataAccessFixedRepresentativeForMandant = new DataAccessFixedRepresentativeForMandant(this.context);
            IMappedDataObjectList<IFixedRepresentativeForMandant> mappedDataObjectList = dataAccessFixedRepresentativeForMandant.GetMappedFixedRepresentativeForMandantList();
            return mappedDataObjectList.Cast<IFixedRepresentativeForMandant>().ToList();
         }
         catch (Exception ex)
         {
            EuvvExceptionHandler.TraceException(ex, TraceCategoryName);
            throw;
         }
      }

      /// <summary>
      /// Readmethod for listof all applicantdata
      /// </summary>
      /// <returns></returns>
      public IList<IApplicant> ReadAllApplicant()
      {
         try
         {
            this.InitializeDataAccess();

            DataAccessApplicant dataAccessAntragsteller = new DataAccessApplicant(this.context);
            IMappedDataObjectList<IApplicant> dataList = dataAccessAntragsteller.GetMappedApplicantList();
            List<IApplicant> listAntragsteller = dataList.Cast<IApplicant>().ToList();

            // Every applicant read here gets country code "DE", whatever is stored. The change is
            // only on the returned objects until one of them is written back.
            foreach (IApplicant anbieter in listAntragsteller)
               anbieter.CountryCode = "DE";

            return listAntragsteller;
         }
         catch (Exception ex)
         {
            EuvvExceptionHandler.TraceException(ex, TraceCategoryName);
            throw;
         }
      }

      public IList<IUebersetzung> ReadAllUebersetzung()
      {
         try
         {
            this.InitializeDataAccess();

            DataAccessUebersetzung dataAccessUebersetzung = new DataAccessUebersetzung(this.context);
            IMappedDataObjectList<IUebersetzung> mappedDataObjectList = dataAccessUebersetzung.GetMappedUebersetzungList();

            return mappedDataObjectList.Cast<IUebersetzung>().ToList();
         }
         catch (Exception ex)
         {
            EuvvExceptionHandler.TraceException(ex, TraceCategoryName);
            throw;
         }
      }

      public IList<IVATRefundApplicationPackageBlob> ReadAllVATRefundApplicationPackageBlob()
      {
         try
         {
            this.InitializeDataAccess();

            DataAccessVatRefundApplicationPackageBlob dataAccessVatRefundApplicationPackageBlob = new DataAccessVatRefundApplicationPackageBlob(this.context);
            IMappedDataObjectList<IVATRefundApplicationPackageBlob> mappedDataObjectList = dataAccessVatRefundApplicationPackageBlob.GetMappedVATRefundApplicationPackageBlobList();

            return mappedDataObjectList.Cast<IVATRefundApplicationPackageBlob>().ToList();
         }
         catch (Exception ex)
         {
            EuvvExceptionHandler.TraceException(ex, TraceCategoryName);
            throw;
         }
      }

      public IList<ITransferzaehler> ReadAllTransferzaehler()
      {
         try
         {
            this.InitializeDataAccess();

            DataAccessTransferzaehler dataAccessTransferzaehler = new DataAccessTransferzaehler(this.context);
            IDataObjectList dataList = dataAccessTransferzaehler.GetTransferzaehlerList();

            return dataList.Cast<ITransferzaehler>().ToList();
         }
         catch (Exception ex)
         {
            EuvvExceptionHandler.TraceException(ex, TraceCategoryName);
            throw;
         }
      }

      /// <summary>
      /// Readmethod for listof all zertifikatbysiness
      /// </summary>
      /// <returns></returns>
      public IList<IZertifikatBlob> ReadAllZertifikatBlob()
      {
         try
         {
            this.InitializeDataAccess();

            DataAccessZertifikatBlob dataAccessZertifikatBlob = new DataAccessZertifikatBlob(this.context);
            IMappedDataObjectList<IZertifikatBlob> mappedDataObjectList = dataAccessZertifikatBlob.GetMappedZertifikatBlobList();

            return mappedDataObjectList.Cast<IZertifikatBlob>().ToList();
         }
         catch (Exception ex)
         {
            EuvvExceptionHandler.TraceException(ex, TraceCategoryName);
            throw;
         }
      }

      public IList<IVonIRWReferenzierteArchivierteBelege> ReadAllVonIRWReferenzierteArchivierteBelege()
      {
         try
         {
            this.InitializeDataAccess();

            DataAccessVonIrwReferenzierteArchivierteBelege dataAccessVonIrwReferenzierteArchivierteBelege = new DataAccessVonIrwReferenzierteArchivierteBelege(this.context);
            IMappedDataObjectList<IVonIRWReferenzierteArchivierteBelege> mappedDataObjectList = dataAccessVonIrwReferenzierteArchivierteBelege.GetMappedVonIRWReferenzierteArchivierteBelegeList();

            return mappedDataObjectList.Cast<IVonIRWReferenzierteArchivierteBelege>().ToList();
         }
         catch (Exception ex)
         {
            EuvvExceptionHandler.TraceException(ex, TraceCategoryName);
            throw;
         }
      }

      /// <summary>
      /// Readmethod for all dataevailibility
      /// </summary>
      /// <returns></returns>
      public IList<IAllgemeinBlob> ReadAllAllgemeinBlob()
      {
         try
         {
            this.InitializeDataAccess();

            DataAccessAllgemeinBlob dataAccessAllgemein = new DataAccessAllgemeinBlob(this.context);
            IMappedDataObjectList<IAllgemeinBlob> dataList = dataAccessAllgemein.GetMappedAllgemeinBlobList();
            return dataList.Cast<IAllgemeinBlob>().ToList();
         }
         catch (Exception ex)
         {
            EuvvExceptionHandler.TraceException(ex, TraceCategoryName);
            throw;
         }
      }

      /// <summary>
      /// Readmethod for all businesses
      /// </summary>
      /// <returns></returns>
      public IList<IBusinessDescription> ReadAllBusinessDescription()
      {
         try
         {
            this.InitializeDataAccess();

            DataAccessBusinessDescription dataAccessUnternehmensaktivitaet = new DataAccessBusinessDescription(this.context);
            IMappedDataObjectList<IBusinessDescription> dataList = dataAccessUnternehmensaktivitaet.GetMappedBusinessDescriptionList();
            return dataList.Cast<IBusinessDescription>().ToList();
         }
         catch (Exception ex)
         {
            EuvvExceptionHandler.TraceException(ex, TraceCategoryName);
            throw;
         }
      }

      /// <summary>
      /// Readmethod for listof all bankverbindungen
      /// </summary>
      /// <returns></returns>
      public IList<IDetailedBankAccount> ReadAllDetailedBankAccount()
      {
         try
         {
            this.InitializeDataAccess();

            DataAccessDetailedBankAccount dataAccessBankverbindung = new DataAccessDetailedBankAccount(this.context);
            IMappedDataObjectList<IDetailedBankAccount> dataList = dataAccessBankverbindung.GetMappedDetailedBankAccountList();

            return dataList.Cast<IDetailedBankAccount>().ToList();
         }
         catch (Exception ex)
         {
            EuvvExceptionHandler.TraceException(ex, TraceCategoryName);
            throw;
         }
      }

      /// <summary>
      /// Readmethod for listof all digitale bills
      /// </summary>
      /// <returns></returns>
      public IList<IDigitalerBeleg> ReadAllDigitalerBeleg()
      {
         try
         {
            this.InitializeDataAccess();

            DataAccessDigitalerBeleg dataAccessDigitalerBeleg = new DataAccessDigitalerBeleg(this.context);
            IMappedDataObjectList<IDigitalerBeleg> dataList = dataAccessDigitalerBeleg.GetMappedDigitalerBelegList();
            return dataList.Cast<IDigitalerBeleg>().ToList();
         }
         catch (Exception ex)
         {
            EuvvExceptionHandler.TraceException(ex, TraceCategoryName);
            throw;
         }
      }

      /// <summary>
      /// Readmethod for listof all logdata
      /// </summary>
      /// <returns></returns>
      public IList<ILog> ReadAllLogs()
      {
         try
         {
            this.InitializeDataAccess();

            DataAccessLog dataAccessLog = new DataAccessLog(this.context);
            IMappedDataObjectList<ILog> dataList = dataAccessLog.GetMappedLogList();
            return dataList.Cast<ILog>().ToList();
         }
         catch (Exception ex)
         {
            EuvvExceptionHandler.TraceException(ex, TraceCategoryName);
            throw;
         }
      }

      public IList<IZulaessigeSprachen> ReadAllZulaessigeSprachen()
      {
         try
         {
            this.InitializeDataAccess();

            DataAccessZulaessigeSprachen dataAccessZulaessigeSprachen = new DataAccessZulaessigeSprachen(this.context);
            IMappedDataObjectList<IZulaessigeSprachen> mappedDataObjectList = dataAccessZulaessigeSprachen.GetMappedZulaessigeSprachenList();

            return mappedDataObjectList.Cast<IZulaessigeSprachen>().ToList();
         }
         catch (Exception ex)
         {
            EuvvExceptionHandler.TraceException(ex, TraceCategoryName);
            throw;
         }
      }

      /// <summary>
      /// Readmethod for listof all goodsdescription
      /// </summary>
      /// <returns></returns>
      public IList<IGoodsDescription> ReadAllGoodsDescription()
      {
         try
         {
            this.InitializeDataAccess();

            DataAccessGoodsDescription dataAccessGoodsDescription = new DataAccessGoodsDescription(this.context);
            IMappedDataObjectList<IGoodsDescription> dataList = dataAccessGoodsDescription.GetMappedGoodsDescriptionList();

            return dataList.Cast<IGoodsDescription>().ToList();
         }
         catch (Exception ex)
         {
            EuvvExceptionHandler.TraceException(ex, TraceCategoryName);
            throw;
         }
      }

      public IList<IGoodsDescriptionCodes> ReadAllGoodsDescriptionCodes()
      {
         try
         {
            this.InitializeDataAccess();

            DataAccessGoodsDescriptionCodes dataAccessGoodsDescriptionCodes = new DataAccessGoodsDescriptionCodes(this.context);
            IMappedDataObjectList<IGoodsDescriptionCodes> dataList = dataAccessGoodsDescriptionCodes.GetMappedGoodsDescriptionCodesList();

            return dataList.Cast<IGoodsDescriptionCodes>().ToList();
         }
         catch (Exception ex)
         {
            EuvvExceptionHandler.TraceException(ex, TraceCategoryName);
            throw;
         }
      }

      /// <summary>
      /// Readmethod for listof all mandantdata
      /// </summary>
      /// <returns></returns>
      public IList<IMandant> ReadAllMandant()
      {
         try
         {
            this.InitializeDataAccess();

            DataAccessMandant dataAccessMandant = new DataAccessMandant(this.context);
            IMappedDataObjectList<IMandant> dataList = dataAccessMandant.GetMappedMandantList();
            return dataList.Cast<IMandant>().ToList();
         }
         catch (Exception ex)
         {
            EuvvExceptionHandler.TraceException(ex, TraceCategoryName);
            throw;
         }
      }

      public IList<IBZStRegistrierungsprozess> ReadAllBZStRegistrierungsprozess()
      {
         try
         {
            this.InitializeDataAccess();

            DataAccessBZStRegistrierungsprozess dataAccessBZStRegistrierungsprozess = new DataAccessBZStRegistrierungsprozess(this.context);
            IMappedDataObjectList<IBZStRegistrierungsprozess> mappedDataObjectList = dataAccessBZStRegistrierungsprozess.GetMappedBZStRegistrierungsprozessList();

            return mappedDataObjectList.Cast<IBZStRegistrierungsprozess>().ToList();
         }
         catch (Exception ex)
         {
            EuvvExceptionHandler.TraceException(ex, TraceCategoryName);
            throw;
         }
      }

      /// <summary>
      /// Readmethod for listof all vatrefundapplication
      /// </summary>
      /// <returns></returns>
      public IList<IVATRefundApplication> ReadAllVATRefundApplication()
      {
         try
         {
            this.InitializeDataAccess();

            DataAccessVatRefundApplication dataAccessVatRefundApplication = new DataAccessVatRefundApplication(this.context);
            IMappedDataObjectList<IVATRefundApplication> dataList = dataAccessVatRefundApplication.GetMappedVATRefundApplicationList();

            return dataList.Cast<IVATRefundApplication>().ToList();
         }
         catch (Exception ex)
         {
            EuvvExceptionHandler.TraceException(ex, TraceCategoryName);
            throw;
         }
      }

      /// <summary>
      /// Readmethod for listof all applicationpakets
      /// </summary>
      /// <returns></returns>
      public IList<IVATRefundApplicationPackage> ReadAllVATRefundApplicationPackage()
      {
         try
         {
            this.InitializeDataAccess();

            DataAccessVatRefundApplicationPackage dataAccessVatRefundApplicationPackage = new DataAccessVatRefundApplicationPackage(this.context);
            IMappedDataObjectList<IVATRefundApplicationPackage> dataList = dataAccessVatRefundApplicationPackage.GetMappedVATRefundApplicationPackageList();

            return dataList.Cast<IVATRefundApplicationPackage>().ToList();
         }
         catch (Exception ex)
         {
            EuvvExceptionHandler.TraceException(ex, TraceCategoryName);
            throw;
         }
      }


      /// <summary>
      /// Readmethod for listof all representatives
      /// </summary>
      /// <returns></returns>
      public IList<IRepresentative> ReadAllRepresentative()
      {
         try
         {
            this.InitializeDataAccess();

            DataAccessRepresentative dataAccessRepresentative = new DataAccessRepresentative(this.context);
            IMappedDataObjectList<IRepresentative> dataList = dataAccessRepresentative.GetMappedRepresentativeList();
            List<IRepresentative> listRepresentatives = dataList.Cast<IRepresentative>().ToList();

            // A BZStNr that is not blank is lowercased on read, so a value stored in upper case is
            // returned in lower case. Blank values are left unchanged.
            foreach (IRepresentative helferRepresentative in listRepresentatives)
            {
               if (helferRepresentative != null)
               {
                  // Fehlerkorrektur 26.06.2020: BZStNr wird manchmal zu Grossbuchstaben umgewandelt
                  // Wenn das aber passiert, wir unter Umstaenden die BZStNr, z.B. imlexport, bei der Validierung als nicht existent interpretiert
                  if (!String.IsNullOrWhiteSpace(helferRepresentative.BZStNr))
                     helferRepresentative.BZStNr = helferRepresentative.BZStNr.ToLower();  
               }
            }
            return listRepresentatives;
         }
         catch (Exception ex)
         {
            EuvvExceptionHandler.TraceException(ex, TraceCategoryName);
            throw;
         }
      }

      /// <summary>
      /// Readmethod for listof all country
      /// </summary>
      /// <returns></returns>
      public IList<ICountry> ReadAllCountry()
      {
         try
         {
            this.InitializeDataAccess();

            DataAccessCountry dataAccessCountry = new DataAccessCountry(this.context);
            IMappedDataObjectList<ICountry> dataList = dataAccessCountry.GetMappedCountryList();
            return dataList.Cast<ICountry>().ToList();

         }
         catch (Exception ex)
         {
            EuvvExceptionHandler.TraceException(ex, TraceCategoryName);
            throw;
         }
      }

      /// <summary>
      /// Readmethod for listof all suppliers
      /// </summary>
      /// <returns></returns>
      public IList<ISupplier> ReadAllSupplier()
      {
         try
         {
            this.InitializeDataAccess();

            DataAccessSupplier dataAccessSupplier = new DataAccessSupplier(this.context);
            IMappedDataObjectList<ISupplier> dataList = dataAccessSupplier.GetMappedSupplierList();
            List<ISupplier> supplierList = dataList.Cast<ISupplier>().ToList();

            foreach (ISupplier itemSupplier in supplierList)
            {
               if (itemSupplier.CountryCode != null)
               {
                  // Same "gr" to "EL" mapping as in ReadLieferantenFuerMandant, so all supplier
                  // reads return the same code for Greece.
                  if (itemSupplier.CountryCode.ToLower() == "gr")// richtige Kürzel des EL UST-Landes
                  {
                     itemSupplier.CountryCode = "EL";
                  }
               }
            }

            return supplierList;
         }
         catch (Exception ex)
         {
            EuvvExceptionHandler.TraceException(ex, TraceCategoryName);
            throw;
         }
      }

      /// <summary>
      /// Readmethod for all invoices
      /// </summary>
      /// <returns></returns>
      public IList<IVVBeleg> ReadAllVVBeleg()
      {
         try
         {
            this.InitializeDataAccess();

            DataAccessVVBeleg dataAccessVVBeleg = new DataAccessVVBeleg(this.context);
            IMappedDataObjectList<IVVBeleg> dataList = dataAccessVVBeleg.GetMappedVVBelegList();

            return dataList.Cast<IVVBeleg>().ToList();
         }
         catch (Exception ex)
         {
            EuvvExceptionHandler.TraceException(ex, TraceCategoryName);
            throw;
         }
      }

      /// <summary>
      /// Readmethod for all data of digit invoice
      /// </summary>
      /// <returns></returns>
      public IList<IDigitalerBelegBlob> ReadAllDigitalerBelegBlob()
      {
         try
         {
            this.InitializeDataAccess();

            DataAccessDigitalerBelegBlob dataAccessDigitalerBelegBlob = new DataAccessDigitalerBelegBlob(this.context);
            IMappedDataObjectList<IDigitalerBelegBlob> dataList = dataAccessDigitalerBelegBlob.GetMappedDigitalerBelegBlobList();
            return dataList.Cast<IDigitalerBelegBlob>().ToList();
         }
         catch (Exception ex)
         {
            EuvvExceptionHandler.TraceException(ex, TraceCategoryName);
            throw;
         }
      }
      #endregion

      #region read single dataset

      /// <summary>
      /// ReadMethod for read log data
      /// </summary>
      /// <param name="idLog"></param>
      /// <returns></returns>
      public ILog ReadSingleLog(Int32 idLog)
      {
         try
         {
            this.InitializeDataAccess();

            DataAccessLog dataAccessLog = new DataAccessLog(this.context);
            return dataAccessLog.GetLog(idLog);

         }
         catch (Exception ex)
         {
            EuvvExceptionHandler.TraceException(ex, TraceCategoryName);
            throw;
         }
      }

      public ITransferzaehler ReadSingleTransferzaehler(String BZStAccountId)
      {
         try
         {
            this.InitializeDataAccess();

            DataAccessTransferzaehler dataAccessTransferzaehler = new DataAccessTransferzaehler(this.context);
            return dataAccessTransferzaehler.GetTransferzaehler(BZStAccountId);

         }
         catch (Exception ex)
         {
            EuvvExceptionHandler.TraceException(ex, TraceCategoryName);
            throw;
         }
      }

      /// <summary>
      /// Readmethod for dataset of applicant
      /// </summary>
      /// <param name="IdAntragsteller"></param>
      /// <returns></returns>
      public IApplicant ReadSingleApplicant(Int32 IdAntragsteller)
      {
         try
         {
            this.InitializeDataAccess();

            DataAccessApplicant dataAccessAntragsteller = new DataAccessApplicant(this.context);
            IApplicant applicant = dataAccessAntragsteller.GetApplicant(IdAntragsteller);

            // Only a non-null country code is replaced by "DE"; null stays null, unlike
            // ReadAllApplicant. If no applicant is found and GetApplicant returns null, this line
            // throws.
            if(applicant.CountryCode != null)
               applicant.CountryCode = "DE";
            return applicant;
         }
         catch (Exception ex)
         {
            EuvvExceptionHandler.TraceException(ex, TraceCategoryName);
            throw;
         }
      }

      /// <summary>
      /// Readmethod for dataset of certificate
      /// </summary>
      /// <param name="IdZertifikatBlob"></param>
      /// <returns></returns>
      public IZertifikatBlob ReadSingleZertifikatBlob(Int32 IdZertifikatBlob)
      {
         try
         {
            this.InitializeDataAccess();

            DataAccessZertifikatBlob dataAccessZertifikatBlob = new DataAccessZertifikatBlob(this.context);
            return dataAccessZertifikatBlob.GetZertifikatBlob(IdZertifikatBlob);

         }
         catch (Exception ex)
         {
            EuvvExceptionHandler.TraceException(ex, TraceCategoryName);
            throw;
         }
      }

      public IUebersetzung ReadSingleUebersetzung(Int32 Id, String IdCountryISOCode)
      {
         try
         {
            this.InitializeDataAccess();

            DataAccessUebersetzung dataAccessUebersetzung = new DataAccessUebersetzung(this.context);
            return dataAccessUebersetzung.GetUebersetzung(Id, IdCountryISOCode);

         }
         catch (Exception ex)
         {
            EuvvExceptionHandler.TraceException(ex, TraceCategoryName);
            throw;
         }
      }

      public IVATRefundApplicationPackageBlob ReadSingleVATRefundApplicationPackageBlob(Int32 Id)
      {
         try
         {
            this.InitializeDataAccess();

            DataAccessVatRefundApplicationPackageBlob dataAccessVatRefundApplicationPackageBlob = new DataAccessVatRefundApplicationPackageBlob(this.context);
            return dataAccessVatRefundApplicationPackageBlob.GetVATRefundApplicationPackageBlob(Id);

         }
         catch (Exception ex)
         {
            EuvvExceptionHandler.TraceException(ex, TraceCategoryName);
            throw;
         }
      }

      /// <summary>
      /// Readmethod for dataset of business
      /// </summary>
      /// <param name="NACECode"></param>
      /// <returns></returns>
      public IBusinessDescription ReadSingleBusinessDescription(String NACECode)
      {
         try
         {
            this.InitializeDataAccess();

            DataAccessBusinessDescription dataAccessUnternehmensaktivitaet = new DataAccessBusinessDescription(this.context);
            return dataAccessUnternehmensaktivitaet.GetBusinessDescription(NACECode);

         }
         catch (Exception ex)
         {
            EuvvExceptionHandler.TraceException(ex, TraceCategoryName);
            throw;
         }
      }

      /// <summary>
      /// Readmethod for dataset of bankverbindung
      /// </summary>
      /// <param name="IdBankverbindung"></param>
      /// <returns></returns>
      public IDetailedBankAccount ReadSingleDetailedBankAccount(Int32 IdBankverbindung)
      {
         try
         {
            this.InitializeDataAccess();

            DataAccessDetailedBankAccount dataAccessBankverbindung = new DataAccessDetailedBankAccount(this.context);
            return dataAccessBankverbindung.GetDetailedBankAccount(IdBankverbindung);
         }
         catch (Exception ex)
         {
            EuvvExceptionHandler.TraceException(ex, TraceCategoryName);
            throw;
         }
      }

      /// <summary>
      /// Readmethod for dataset of digit invoice
      /// </summary>
      /// <param name="IdDigiBeleg"></param>
      /// <returns></returns>
      public IDigitalerBeleg ReadSingleDigitalerBeleg(Int32 IdDigiBeleg)
      {
         try
         {
            this.InitializeDataAccess();

            DataAccessDigitalerBeleg dataAccessDigitalerBeleg = new DataAccessDigitalerBeleg(this.context);
            return dataAccessDigitalerBeleg.GetDigitalerBeleg(IdDigiBeleg);

         }
         catch (Exception ex)
         {
            EuvvExceptionHandler.TraceException(ex, TraceCategoryName);
            throw;
         }
      }

      /// <summary>
      /// Readmethod for dataset of accessible languages
      /// </summary>
      /// <param name="Sprache"></param>
      /// <param name="IdCountryISOCode"></param>
      /// <param name="Gueltig_ab"></param>
      /// <returns></returns>
      public IZulaessigeSprachen ReadSingleZulaessigeSprachen(String Sprache, String IdCountryISOCode, DateTime Gueltig_ab)
      {
         try
         {
            this.InitializeDataAccess();

            DataAccessZulaessigeSprachen dataAccessZulaessigeSprachen = new DataAccessZulaessigeSprachen(this.context);
            return dataAccessZulaessigeSprachen.GetZulaessigeSprachen(Sprache, IdCountryISOCode, Gueltig_ab);

         }
         catch (Exception ex)
         {
            EuvvExceptionHandler.TraceException(ex, TraceCategoryName);
            throw;
         }
      }

      /// <summary>
      /// Readmethod for dataset of  goodsdescription
      /// </summary>
      /// <param name="IdLeistungsbeschreibung"></param>
      /// <returns></returns>
      public IGoodsDescription ReadSingleGoodsDescription(Int32 IdLeistungsbeschreibung)
      {
         try
         {
            this.InitializeDataAccess();

            DataAccessGoodsDescription dataAccessGoodsDescription = new DataAccessGoodsDescription(this.context);
            return dataAccessGoodsDescription.GetGoodsDescription(IdLeistungsbeschreibung);

         }
         catch (Exception ex)
         {
            EuvvExceptionHandler.TraceException(ex, TraceCategoryName);
            throw;
         }
      }

      public IGoodsDescriptionCodes ReadSingleGoodsDescriptionCodes(String code)
      {
         try
         {
            this.InitializeDataAccess();

            DataAccessGoodsDescriptionCodes dataAccessGoodsDescriptionCodes = new DataAccessGoodsDescriptionCodes(this.context);
            return dataAccessGoodsDescriptionCodes.GetGoodsDescriptionCodes(code);

         }
         catch (Exception ex)
         {
            EuvvExceptionHandler.TraceException(ex, TraceCategoryName);
            throw;
         }
      }

      /// <summary>
      /// Readmethod for dataset of companydata
      /// </summary>
      /// <param name="MandantId"></param>
      /// <returns></returns>
      public IMandant ReadSingleMandant(Int32 MandantId)
      {
         try
         {
            this.InitializeDataAccess();

            DataAccessMandant dataAccessMandant = new DataAccessMandant(this.context);
            return dataAccessMandant.GetMandant(MandantId);

         }
         catch (Exception ex)
         {
            EuvvExceptionHandler.TraceException(ex, TraceCategoryName);
            throw;
         }
      }

      /// <summary>
      /// Readmethod for dataset of application (with IdAntrag)
      /// </summary>
      /// <param name="IdAntrag"></param>
      /// <returns></returns>
      public IVATRefundApplication ReadSingleVATRefundApplication(Int32 IdAntrag)
      {
         try
         {
            this.InitializeDataAccess();

            DataAccessVatRefundApplication dataAccessVatRefundApplication = new DataAccessVatRefundApplication(this.context);
            return dataAccessVatRefundApplication.GetVATRefundApplication(IdAntrag);
         }
         catch (Exception ex)
         {
            EuvvExceptionHandler.TraceException(ex, TraceCategoryName);
            throw;
         }
      }

      /// <summary>
      /// Readmethod for datasetof applicationpakages
      /// </summary>
      /// <param name="IdMassenAntrag"></param>
      /// <returns></returns>
      public IVATRefundApplicationPackage ReadSingleVATRefundApplicationPackage(Int32 IdMassenAntrag)
      {
         try
         {
            this.InitializeDataAccess();

            DataAccessVatRefundApplicationPackage dataAccessVatRefundApplicationPackage = new DataAccessVatRefundApplicationPackage(this.context);
            return dataAccessVatRefundApplicationPackage.GetVATRefundApplicationPackage(IdMassenAntrag);
         }
         catch (Exception ex)
         {
            EuvvExceptionHandler.TraceException(ex, TraceCategoryName);
            throw;
         }
      }

      /// <summary>
      /// Readmethod for dataset of representative
      /// </summary>
      /// <param name="IdVertreter"></param>
      /// <returns></returns>
      public IRepresentative ReadSingleRepresentative(Int32 IdVertreter)
      {
         try
         {
            this.InitializeDataAccess();

            DataAccessRepresentative dataAccessRepresentative = new DataAccessRepresentative(this.context);
            IRepresentative vertreter = dataAccessRepresentative.GetRepresentative(IdVertreter);

            // Fehlerkorrektur 26.06.2020: BZStNr wird manchmal zu Grossbuchstaben umgewandelt
            // Wenn das aber passiert, wir unter Umstaenden die BZStNr, z.B. im lexport, bei der Validierung als nicht existent interpretiert
            if(vertreter != null) 
               if (!String.IsNullOrWhiteSpace(vertreter.BZStNr))
                  vertreter.BZStNr = vertreter.BZStNr.ToLower(); 
            return vertreter;
         }
         catch (Exception ex)
         {
            EuvvExceptionHandler.TraceException(ex, TraceCategoryName);
            throw;
         }
      }

      /// <summary>
      /// Readmethod for dataset of country
      /// </summary>
      /// <param name="countryIsoCode"></param>
      /// <param name="gueltig_ab"></param>
      /// <returns></returns>
      public ICountry ReadSingleCountry(String countryIsoCode, DateTime gueltig_ab)
      {
         try
         {
            this.InitializeDataAccess();

            DataAccessCountry dataAccessCountry = new DataAccessCountry(this.context);
            return dataAccessCountry.GetCountry(gueltig_ab, countryIsoCode);
         }
         catch (Exception ex)
         {
            EuvvExceptionHandler.TraceException(ex, TraceCategoryName);
            throw;
         }
      }

      /// <summary>
      /// Readmethod for dataset of supplier
      /// </summary>
      /// <param name="IdLieferant"></param>
      /// <returns></returns>
      public ISupplier ReadSingleSupplier(Int32 IdLieferant)
      {
         try
         {
            this.InitializeDataAccess();

            DataAccessSupplier dataAccessSupplier = new DataAccessSupplier(this.context);
            ISupplier supplier = dataAccessSupplier.GetSupplier(IdLieferant);
            // If no supplier is found and GetSupplier returns null, this line throws.
            if (supplier.CountryCode != null)
            {
               if (supplier.CountryCode.ToLower() == "gr")    // richtige Kürzel des EL UST-Landes
               {
                  supplier.CountryCode = "EL";
               }
            }

            return supplier;
         }
         catch (Exception ex)
         {
            EuvvExceptionHandler.TraceException(ex, TraceCategoryName);
            throw;
         }
      }

      /// <summary>
      /// Readmethod for dataset of invoice
      /// </summary>
      /// <param name="IdVVBeleg"></param>
      /// <returns></returns>
      public IVVBeleg ReadSingleVVBeleg(Int32 IdVVBeleg)
      {
         try
         {
            this.InitializeDataAccess();

            DataAccessVVBeleg dataAccessVVBeleg = new DataAccessVVBeleg(this.context);
            return dataAccessVVBeleg.GetVVBeleg(IdVVBeleg);
         }
         catch (Exception ex)
         {
            EuvvExceptionHandler.TraceException(ex, TraceCategoryName);
            throw;
         }
      }

      /// <summary>
      /// Readmethod for dataset og blobdata of digital invoice
      /// </summary>
      /// <param name="IdDigitalerBelegBlob"></param>
      /// <returns></returns>
      public IDigitalerBelegBlob ReadSingleDigitalerBelegBlob(Int32 IdDigitalerBelegBlob)
      {
         try
         {
            this.InitializeDataAccess();

            DataAccessDigitalerBelegBlob dataAccessDigitalerBelegBlob = new DataAccessDigitalerBelegBlob(this.context);
            return dataAccessDigitalerBelegBlob.GetDigitalerBelegBlob(IdDigitalerBelegBlob);

         }
         catch (Exception ex)
         {
            EuvvExceptionHandler.TraceException(ex, TraceCategoryName);
            throw;
         }
      }

      #endregion

      #region delete single dataset
      /// <summary>
      /// Deletemethod for data of invoice
      /// </summary>
      /// <param name="beleg"></param>
      /// <returns></returns>
      public void DeleteSingleVVBeleg(IVVBeleg beleg)
      {
         if (beleg == null)
            throw new ArgumentNullException("beleg");

         try
         {
            this.InitializeDataAccess();

            DataAccessVVBeleg dataAccessVVBeleg = new DataAccessVVBeleg(this.context);
            // Delete marks the object deleted; the following call with false then removes it
            // through the data access class. The order matters: passing false without the mark
            // first would not remove the record.
            beleg.Delete();
            dataAccessVVBeleg.SetVVBeleg(false, beleg as DataObject);
         }
         catch (Exception ex)
         {
            EuvvExceptionHandler.TraceException(ex, TraceCategoryName);
            throw;
         }
      }

      /// <summary>
      /// Deletemethod for data of certificate
      /// </summary>
      /// <param name="zblob"></param>
      /// <returns></returns>
      public void DeleteSingleZertifikatBlob(IZertifikatBlob zblob)
      {
         if (zblob == null)
            throw new ArgumentNullException("zblob");

         try
         {
            this.InitializeDataAccess();

            DataAccessZertifikatBlob dataAccessZertifikatBlob = new DataAccessZertifikatBlob(this.context);
            zblob.Delete();
            dataAccessZertifikatBlob.SetZertifikatBlob(false, zblob as DataObject);
         }
         catch (Exception ex)
         {
            EuvvExceptionHandler.TraceException(ex, TraceCategoryName);
            throw;
         }
      }

      /// <summary>
      /// Deletemethod for data of translation
      /// </summary>
      /// <param name="uebersetzung"></param>
      /// <returns></returns>
      public void DeleteSingleUebersetzung(IUebersetzung uebersetzung)
      {
         if (uebersetzung == null)
            throw new ArgumentNullException("uebersetzung");

         try
         {
            this.InitializeDataAccess();

            DataAccessUebersetzung dataAccessUebersetzung = new DataAccessUebersetzung(this.context);
            uebersetzung.Delete();
            dataAccessUebersetzung.SetUebersetzung(false, uebersetzung as DataObject);
         }
         catch (Exception ex)
         {
            EuvvExceptionHandler.TraceException(ex, TraceCategoryName);
            throw;
         }
      }

      /// <summary>
      /// Deletemethod for dataset of application
      /// </summary>
      /// <param name="antrag"></param>
      /// <returns></returns>
      public void DeleteSingleVATRefundApplication(IVATRefundApplication antrag)
      {
         if (antrag == null)
            throw new ArgumentNullException("antrag");

         try
         {
            this.InitializeDataAccess();
            DataAccessVatRefundApplication dataAccessVatRefundApplication = new DataAccessVatRefundApplication(this.context);
            // The application is marked deleted, then removed; the refresh event follows only when
            // both steps succeed.
            antrag.Delete();
            dataAccessVatRefundApplication.SetVATRefundApplication(false, antrag as DataObject);

            FireRefreshLueState();

         }
         catch (Exception ex)
         {
            EuvvExceptionHandler.TraceException(ex, TraceCategoryName);
            throw;
         }
      }

      /// <summary>
      /// Deletemethod for data of applicationpakates
      /// </summary>
      /// <param name="antragspaket"></param>
      /// <returns></returns>
      public void DeleteSingleVATRefundApplicationPackage(IVATRefundApplicationPackage antragspaket)
      {
         if (antragspaket == null)
            throw new ArgumentNullException("antragspaket");

         try
         {
            this.InitializeDataAccess();
            DataAccessVatRefundApplicationPackage dataAccessVatRefundApplicationPackage = new DataAccessVatRefundApplicationPackage(this.context);
            antragspaket.Delete();
            dataAccessVatRefundApplicationPackage.SetVATRefundApplicationPackage(false, antragspaket as DataObject);
         }
         catch (Exception ex)
         {
            EuvvExceptionHandler.TraceException(ex, TraceCategoryName);
            throw;
         }
      }

      public void DeleteSingleVATRefundApplicationPackageBlob(IVATRefundApplicationPackageBlob antragspaketblob)
      {
         if (antragspaketblob == null)
            throw new ArgumentNullException("antragspaketblob");

         try
         {
            this.InitializeDataAccess();
            DataAccessVatRefundApplicationPackageBlob dataAccessVatRefundApplicationPackageBlob = new DataAccessVatRefundApplicationPackageBlob(this.context);
            antragspaketblob.Delete();
            dataAccessVatRefundApplicationPackageBlob.SetVATRefundApplicationPackageBlob(false, antragspaketblob as DataObject);
         }
         catch (Exception ex)
         {
            EuvvExceptionHandler.TraceException(ex, TraceCategoryName);
            throw;
         }
      }

      public void DeleteBZStRegistrierungsprozess(IBZStRegistrierungsprozess registrierungsprozess)
      {
         if (registrierungsprozess == null)
            throw new ArgumentNullException("registrierungsprozess");

         try
         {
            this.InitializeDataAccess();

            DataAccessBZStRegistrierungsprozess dataAccessBZStRegistrierungsprozess = new DataAccessBZStRegistrierungsprozess(this.context);
            registrierungsprozess.Delete();
            dataAccessBZStRegistrierungsprozess.SetBZStRegistrierungsprozess(false, registrierungsprozess as DataObject);
         }
         catch (Exception ex)
         {
            EuvvExceptionHandler.TraceException(ex, TraceCategoryName);
            throw;
         }
      }

      public void DeleteSingleLog(ILog log)
      {
         if (log == null)
            throw new ArgumentNullException("log");

         try
         {
            this.InitializeDataAccess();

            DataAccessLog dataAccessLog = new DataAccessLog(this.context);
            log.Delete();
            dataAccessLog.SetLog(false, log as DataObject);
         }
         catch (Exception ex)
         {
            EuvvExceptionHandler.TraceException(ex, TraceCategoryName);
            throw;
         }
      }


      public void DeleteSingleFixedRepresentativeForMandan(IFixedRepresentativeForMandant fixedRepresentativeForMandant)
      {
         if (fixedRepresentativeForMandant == null)
            throw new ArgumentNullException("fixedRepresentativeForMandant");

         try
         {
            this.InitializeDataAccess();

            DataAccessFixedRepresentativeForMandant dataAccessFixedRepresentativeForMandant = new DataAccessFixedRepresentativeForMandant(this.context);
            fixedRepresentativeForMandant.Delete();
            dataAccessFixedRepresentativeForMandant.SetFixedRepresentativeForMandant(false, fixedRepresentativeForMandant as DataObject);
         }
         catch (Exception ex)
         {
            EuvvExceptionHandler.TraceException(ex, TraceCategoryName);
            throw;
         }
      }

      /// <summary>
      /// Deletemethod for dataset of applicant
      /// </summary>
      /// <param name="antragsteller"></param>
      /// <returns></returns>
      public void DeleteSingleApplicant(IApplicant antragsteller)
      {
         if (antragsteller == null)
            throw new ArgumentNullException("antragsteller");

         try
         {
            this.InitializeDataAccess();

            DataAccessApplicant dataAccessAntragsteller = new DataAccessApplicant(this.context);
            antragsteller.Delete();
            dataAccessAntragsteller.SetApplicant(false, antragsteller as DataObject);
         }
         catch (Exception ex)
         {
            EuvvExceptionHandler.TraceException(ex, TraceCategoryName);
            throw;
         }
      }

      /// <summary>
      /// methode to delete business dataset
      /// </summary>
      /// <param name="unternehmensaktivitaet"></param>
      /// <returns></returns>
      public void DeleteSingleBusinessDescription(IBusinessDescription unternehmensaktivitaet)
      {
         if (unternehmensaktivitaet == null)
            throw new ArgumentNullException("unternehmensaktivitaet");

         try
         {
            this.InitializeDataAccess();

            DataAccessBusinessDescription dataAccessUnternehmensaktivitaet = new DataAccessBusinessDescription(this.context);
            unternehmensaktivitaet.Delete();
            dataAccessUnternehmensaktivitaet.SetBusinessDescription(false, unternehmensaktivitaet as DataObject);
         }
         catch (Exception ex)
         {
            EuvvExceptionHandler.TraceException(ex, TraceCategoryName);
            throw;
         }
      }

      /// <summary>
      /// Deletemethod for dataset of bankverbindung
      /// </summary>
      /// <param name="bankverbindung"></param>
      /// <returns></returns>
      public void DeleteSingleDetailedBankAccount(IDetailedBankAccount bankverbindung)
      {
         if (bankverbindung == null)
            throw new ArgumentNullException("bankverbindung");

         try
         {
            this.InitializeDataAccess();

            DataAccessDetailedBankAccount dataAccessBankverbindung = new DataAccessDetailedBankAccount(this.context);
            bankverbindung.Delete();
            dataAccessBankverbindung.SetDetailedBankAccount(false, bankverbindung as DataObject);     
         }
         catch (Exception ex)
         {
            EuvvExceptionHandler.TraceException(ex, TraceCategoryName);
            throw;
         }
      }

      /// <summary>
      /// Deletemethod for dataset of digit invoice
      /// </summary>
      /// <param name="digitalerbeleg"></param>
      /// <returns></returns>
      public void DeleteSingleDigitalerBeleg(IDigitalerBeleg digitalerbeleg)
      {
         if (digitalerbeleg == null)
            throw new ArgumentNullException("digitalerbeleg");

         try
         {
            this.InitializeDataAccess();
            // The blob id is read before the digital receipt is deleted, because it is needed to
            // find the blob afterwards.
            Int32 idDigitalerBelegBlob = digitalerbeleg.IdDigitalerBelegBlob;
            DataAccessDigitalerBeleg dataAccessDigitalerBeleg = new DataAccessDigitalerBeleg(this.context);
            digitalerbeleg.Delete();
            dataAccessDigitalerBeleg.SetDigitalerBeleg(false, digitalerbeleg as DataObject);

            // reomve also blobdata...
            IDigitalerBelegBlob digitalerbelegblob = this.ReadSingleDigitalerBelegBlob(idDigitalerBelegBlob);
            this.DeleteSingleDigitalerBelegBlob(digitalerbelegblob);
         }
         catch (Exception ex)
         {
            EuvvExceptionHandler.TraceException(ex, TraceCategoryName);
            throw;
         }
      }

      /// <summary>
      /// Deletemethod for dataset of goodsdescription
      /// </summary>
      /// <param name="leistungsbeschreibung"></param>
      /// <returns></returns>
      public void DeleteSingleGoodsDescription(IGoodsDescription leistungsbeschreibung)
      {
         if (leistungsbeschreibung == null)
            throw new ArgumentNullException("leistungsbeschreibung");

         try
         {
            this.InitializeDataAccess();

            DataAccessGoodsDescription dataAccessGoodsDescription = new DataAccessGoodsDescription(this.context);
            leistungsbeschreibung.Delete();
            dataAccessGoodsDescription.SetGoodsDescription(false, leistungsbeschreibung as DataObject);
         }
         catch (Exception ex)
         {
            EuvvExceptionHandler.TraceException(ex, TraceCategoryName);
            throw;
         }
      }

      public void DeleteSingleGoodsDescriptionCodes(IGoodsDescriptionCodes kategorie)
      {
         if (kategorie == null)
            throw new ArgumentNullException("kategorie");

         try
         {
            this.InitializeDataAccess();

            DataAccessGoodsDescriptionCodes dataAccessGoodsDescriptionCodes = new DataAccessGoodsDescriptionCodes(this.context);
            kategorie.Delete();
            dataAccessGoodsDescriptionCodes.SetGoodsDescriptionCodes(false, kategorie as DataObject);
         }
         catch (Exception ex)
         {
            EuvvExceptionHandler.TraceException(ex, TraceCategoryName);
            throw;
         }
      }

      /// <summary>
      /// Deletemethod for dataset of accessible languages
      /// </summary>
      /// <param name="landessprache"></param>
      /// <returns></returns>
      public void DeleteSingleLandessprache(IZulaessigeSprachen landessprache)
      {
         if (landessprache == null)
            throw new ArgumentNullException("landessprache");

         try
         {
            this.InitializeDataAccess();

            DataAccessZulaessigeSprachen dataAccessZulaessigeSprachen = new DataAccessZulaessigeSprachen(this.context);
            landessprache.Delete();
            dataAccessZulaessigeSprachen.SetZulaessigeSprachen(false, landessprache as DataObject);
         }
         catch (Exception ex)
         {
            EuvvExceptionHandler.TraceException(ex, TraceCategoryName);
            throw;
         }
      }

      /// <summary>
      /// Deletemethod for dataset of companydate
      /// </summary>
      /// <param name="mandant"></param>
      /// <returns></returns>
      public void DeleteSingleMandant(IMandant mandant)
      {
         if (mandant == null)
            throw new ArgumentNullException("mandant");

         try
         {
            this.InitializeDataAccess();

            DataAccessMandant dataAccessMandant = new DataAccessMandant(this.context);
            mandant.Delete();
            dataAccessMandant.SetMandant(false, mandant as DataObject);
         }
         catch (Exception ex)
         {
            EuvvExceptionHandler.TraceException(ex, TraceCategoryName);
            throw;
         }
      }

      /// <summary>
      /// Deletemethod for dataset of representative
      /// </summary>
      /// <param name="vertreter"></param>
      /// <returns></returns>
      public void DeleteSingleRepresentative(IRepresentative vertreter)
      {
         if (vertreter == null)
            throw new ArgumentNullException("vertreter");

         try
         {
            this.InitializeDataAccess();

            DataAccessRepresentative dataAccessRepresentative = new DataAccessRepresentative(this.context);
            vertreter.Delete();
            dataAccessRepresentative.SetRepresentative(false, vertreter as DataObject);
         }
         catch (Exception ex)
         {
            EuvvExceptionHandler.TraceException(ex, TraceCategoryName);
            throw;
         }
      }

      /// <summary>
      /// Deletemethod for dataset of country
      /// </summary>
      /// <param name="staat"></param>
      /// <returns></returns>
      public void DeleteSingleCountry(ICountry staat)
      {
         if (staat == null)
            throw new ArgumentNullException("staat");

         try
         {
            this.InitializeDataAccess();

            DataAccessCountry dataAccessCountry = new DataAccessCountry(this.context);
            staat.Delete();
            dataAccessCountry.SetCountry(false, staat as DataObject);
         }
         catch (Exception ex)
         {
            EuvvExceptionHandler.TraceException(ex, TraceCategoryName);
            throw;
         }
      }

      /// <summary>
      /// Deletemethod for dataset of supplier
      /// </summary>
      /// <param name="lieferant"></param>
      /// <returns></returns>
      public void DeleteSingleSupplier(ISupplier lieferant)
      {
         if (lieferant == null)
            throw new ArgumentNullException("lieferant");

         try
         {
            this.InitializeDataAccess();

            DataAccessSupplier dataAccessLieferant = new DataAccessSupplier(this.context);
            lieferant.Delete();
            dataAccessLieferant.SetSupplier(false, lieferant as DataObject);
         }
         catch (Exception ex)
         {
            EuvvExceptionHandler.TraceException(ex, TraceCategoryName);
            throw;
         }
      }

      /// <summary>
      /// Deletemethod for dataset of blobdata of digital invoice
      /// </summary>
      /// <param name="digitalerbelegblob">blob object of the digital invoice</param>
      public void DeleteSingleDigitalerBelegBlob(IDigitalerBelegBlob digitalerbelegblob)
      {
         if (digitalerbelegblob == null)
            throw new ArgumentNullException("digitalerbelegblob");

         try
         {
            this.InitializeDataAccess();

            DataAccessDigitalerBelegBlob dataAccessDigitalerBelegBlob = new DataAccessDigitalerBelegBlob(this.context);
            digitalerbelegblob.Delete();
            dataAccessDigitalerBelegBlob.SetDigitalerBelegBlob(false, digitalerbelegblob as DataObject);

         }
         catch (Exception ex)
         {
            EuvvExceptionHandler.TraceException(ex, TraceCategoryName);
            throw;
         }
      }
      #endregion

      #endregion

      #region Sonstige Methoden

      /// <summary>
      /// Returns the file name of the first blob of the package whose file type is exactly "XML"
      /// (case-sensitive), or an empty string when there is none. Exceptions from
      /// ReadPaketBlobFuerPaket are already traced there.
      /// </summary>
      public String GetVATRefundApplicationFileName(Int32 idVatRefundApplicationPackage) 
      {
         IList<IVATRefundApplicationPackageBlob> listOfBlobsToPaket = ReadPaketBlobFuerPaket(idVatRefundApplicationPackage);
         foreach (IVATRefundApplicationPackageBlob itemBlob in listOfBlobsToPaket)
         {
            if (itemBlob.FileTyp == "XML")
            {
               return itemBlob.FileName;
            }
         }
         return String.Empty;
      }

      /// <summary>
      /// Same as GetVATRefundApplicationFileName for file type "PTK".
      /// </summary>
      public String GetVATRefundApplicationProtokollFileName(Int32 idVatRefundApplicationPackage)
      {
         IList<IVATRefundApplicationPackageBlob> listOfBlobsToPaket = ReadPaketBlobFuerPaket(idVatRefundApplicationPackage);
         foreach (IVATRefundApplicationPackageBlob itemBlob in listOfBlobsToPaket)
         {
            if (itemBlob.FileTyp == "PTK")
            {
               return itemBlob.FileName;
            }
         }
         return String.Empty;
      }

      public String GetPaketName(Int32 id)
      {
         try
         {
            // If no package is found and ReadSingleVATRefundApplicationPackage returns null, the
            // next line throws.
            IVATRefundApplicationPackage paket = ReadSingleVATRefundApplicationPackage(id);
            return paket.PaketName;
         }
         catch (Exception ex)
         {
            EuvvExceptionHandler.TraceException(ex, TraceCategoryName);
            throw;
         }
      }
      /// <summary>
      /// Liefert den Mitgliedsstaat (IdCountryIsoCode) + " | " + Erstattungszeitraum, Beispiel: "AT | Aug 2018 bis Dez 2018"
      /// </summary>
      /// <param name="id"></param>
      /// <returns></returns>
      public String GetAntragName(Int32 id)
      {
         try
         {
            IVATRefundApplication antrag = ReadSingleVATRefundApplication(id);
            String land = antrag.IdCountryIsoCode;
            // "MMM yyyy" uses the current culture, so month names follow the UI language. A start
            // of 1 August 2018 and an end of 31 December 2018 give "AT | Aug 2018 bis Dez 2018"
            // under German culture. A null period date is formatted as an empty string.
            String von = String.Format("{0:MMM yyyy}", antrag.RefundPeriodStart);
            String bis = String.Format("{0:MMM yyyy}", antrag.RefundPeriodEnd);
            return (land + " | " + von + " bis " + bis);
         }
         catch (Exception ex)
         {
            EuvvExceptionHandler.TraceException(ex, TraceCategoryName);
            throw;
         }
      }

      /// <summary>
      /// Liefert den Namen des Beleges vom Lieferant, XSD-Datum und ReferenceNumber des Physikalischen Dokumentes: "01.08.2018 | Alias | 12-01.08"
      /// </summary>
      /// <param name="id"></param>
      /// <returns></returns>
      public String GetBelegName(Int32 id)
      {
         try
         {
            String lieferant = "";

            IVVBeleg beleg = ReadSingleVVBeleg(id);


            // Without a supplier the middle part is just " | ". A receipt with date 01.08.2018,
            // supplier "Alias" and reference "12-01.08" gives "01.08.2018 | Alias | 12-01.08".
            if (beleg.IdSupplier.HasValue)
            {
               ISupplier supplier = ReadSingleSupplier(beleg.IdSupplier.Value);
               lieferant = supplier.NameFree + " | ";
            }
            else
            {
               lieferant = " | ";
            }

            // Without an issuing date the text starts with "| ". The date uses the short date
            // format of the current culture.
            String datum = beleg.IssuingDate.HasValue ? beleg.IssuingDate.Value.ToShortDateString() + " | " : "| ";

            return (datum + lieferant + beleg.ReferenceNumber);
         }
         catch (Exception ex)
         {
            EuvvExceptionHandler.TraceException(ex, TraceCategoryName);
            throw;
         }
      }

      /// <summary>
      /// Returns the currency of a country that was valid on fromDate: the entry with the latest
      /// valid-from date not after fromDate. Example: entries from 2001-01-01 and 2015-01-01 and
      /// fromDate 2016-03-01 give the 2015 currency; fromDate 2010-05-01 gives the 2001 one.
      /// Returns an empty string when the country is null or empty, when fromDate is null, or when
      /// every entry starts after fromDate.
      /// </summary>
      public String GetCountryCurrency(String refundCountry, DateTime? fromDate)
      {
         String currencyKey = String.Empty;

         DataTable dataTableCountryCurrency = null;

         try
         {
            if (String.IsNullOrEmpty(refundCountry))
               return String.Empty;

            dataTableCountryCurrency = new DataTable("CountryCurrency");
            dataTableCountryCurrency.Columns.Add("Country", Type.GetType("System.String"));
            dataTableCountryCurrency.Columns.Add("Currency", Type.GetType("System.String"));
            dataTableCountryCurrency.Columns.Add("GueltigAb", Type.GetType("System.DateTime"));

            // Reads all countries and filters in memory; the DataTable is only used to query and
            // sort them.
            IList<ICountry> mylistOfCountries = ReadAllCountry();

            foreach (ICountry item in mylistOfCountries)
            {
               DataRow dataRow = dataTableCountryCurrency.NewRow();
               dataRow[0] = item.IdCountryIsoCode;
               dataRow[1] = item.Landeswaehrung;
               dataRow[2] = item.GueltigAB;
               dataTableCountryCurrency.Rows.Add(dataRow);
            }

            // Matches the country code exactly and case-sensitively against IdCountryIsoCode.
            IEnumerable<DataRow> query = from myRow in dataTableCountryCurrency.AsEnumerable()
                                         where myRow.Field<string>("Country") == refundCountry
                                         select myRow;

            // descending order
            query = from order in query
                    orderby order[2] descending
                    select order;

            foreach (DataRow item in query)
            {
               // Rows without a valid-from date give null here and are skipped, so they are never
               // returned.
               DateTime? currentFromDate = item[2] as DateTime?;

               if (currentFromDate.HasValue && fromDate.HasValue)
               {
                  // A valid-from date equal to fromDate counts as valid on that day.
                  if (currentFromDate.Value.CompareTo(fromDate.Value) <= 0)
                  {
                     return item[1].ToString();
                  }
               }
            }
            return String.Empty;
         }
         catch (Exception ex)
         {
            EuvvExceptionHandler.TraceException(ex, TraceCategoryName);
            throw;
         }
         finally
         {
            // The temporary table is disposed on every path, including early returns and rethrown
            // exceptions.
            if (dataTableCountryCurrency != null)
               dataTableCountryCurrency.Dispose();
         }
      }

      #endregion

   }
}
