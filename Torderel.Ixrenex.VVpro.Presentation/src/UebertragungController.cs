using System.Linq;
using System.Windows.Forms;


namespace Torderel.Ixrenex.VVpro.Presentation
{
    using Torderel.Framework.PresentationModel;
    using Torderel.Framework.ServiceModel;
    using Torderel.Framework.StateModel;
    using Torderel.Ixrenex.VVpro.Data;
    using Torderel.Ixrenex.VVpro.Interface;
    using Torderel.Framework.MicroKernel;
    using System;
    using Torderel.Ixrenex.VVpro.Business;

    public sealed class UebertragungController : Controller
    {
        #region Services
        IMessageService messageService;
        private IDataManager dataManager;
        private ITorderelManager torderelManager;
        #endregion

        public String Uebertragungsvolumen;
        public String Uebertragungstext;

        private structUebertragungsInfos uebertragungsInfos;

        #region Constructors and Destructors

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="dataManager">DataManager Service (per Attribut initialisiert)</param>
        public UebertragungController([ServiceDependency]IDataManager dataManager, [ServiceDependency] IMessageService messageService, [ServiceDependency] ITorderelManager torderelManager)
        {
            this.messageService = messageService;
            this.dataManager = dataManager;
            this.torderelManager = torderelManager;
        }
        #endregion Constructors and Destructors

        /// <summary>
        /// Gets the UebertragungsInfos.
        /// </summary>
        /// <value>The Uebertragungsinfos.</value>
        [State(StateKeys.Uebertragung.UebertragungsInfos)]
        public structUebertragungsInfos UebertragungsInfos
        {
            get { return this.uebertragungsInfos; }
            set 
            { 
                this.uebertragungsInfos = value; 
                LoadUebertragungsinfos();
            }
        }


        /// <summary>
        /// Recomputes the package size from the stored file blobs and overwrites the volume held in
        /// the infos, so an incoming value is only shown until the blobs have been summed.
        /// </summary>
        public void LoadUebertragungsinfos()
        {
            this.Uebertragungsvolumen = this.uebertragungsInfos.Uebertragungsvolumen.ToString();
            decimal sum = new decimal();
            // Blobs are filtered again by package id, so a blob returned for another package adds
            // nothing to the sum.
            foreach (var binary in dataManager.ReadPaketBlobFuerPaket(uebertragungsInfos.IdVATRefundApplicationPackage))
            {
                if (binary.IdVatRefundApplicationPackage == uebertragungsInfos.IdVATRefundApplicationPackage)
                {
                    byte[] dummyByte = binary.FileBinary as byte[];
                    decimal dummy = dummyByte.Length;
                    // Bytes become megabytes by dividing twice by 1024 in decimal, so the fraction
                    // is kept: 2,621,440 bytes gives 2.5.
                    sum += (dummy / 1024) / 1024;
                }

            }
            this.uebertragungsInfos.Uebertragungsvolumen = sum;
            this.Uebertragungsvolumen = this.uebertragungsInfos.Uebertragungsvolumen.ToString();
            // This comparison and the comma split below depend on decimal.ToString() using the
            // current culture, which puts a comma before the fraction in German settings.
            if (this.Uebertragungsvolumen != "0")
            {
                string[] hilf;
                if (this.Uebertragungsvolumen.Contains(","))
                {
                    hilf = this.Uebertragungsvolumen.Split(',');
                    // Cuts the fraction to its first two digits without rounding: "2,5000" becomes
                    // "2,50 MB".
                    this.Uebertragungsvolumen = hilf[0] + "," + hilf[1].PadRight(2, '0').Substring(0, 2) + " MB";
                    // Minutes at a 384 kbit/s upload: MB × 1024 × 8 gives kbit, divided by 384
                    // gives seconds and by 60 gives minutes. For 2.5 MB that is 20480 / 384 / 60 ≈
                    // 0.89 min.
                    hilf = (this.uebertragungsInfos.Uebertragungsvolumen * 1024 * 8 / 384 / 60).ToString().Split(',', '.');
                    this.Uebertragungstext = "Die Übertragungsdauer hängt von Ihrer Internetverbindung und der verfügbaren Bandbreite zum BZSt-Server ab. Bei 384kbit Upload (DSL 6000) dauert die Übertragung voraussichtlich " + hilf[0] + "," + (hilf.Length > 1 ? hilf[1] : "").PadRight(2, '0').Substring(0, 2) + "min.";
                }
                else
                {
                    // Reached when the volume text has no comma, so no fraction digits are added
                    // to the size.
                    this.Uebertragungsvolumen = this.Uebertragungsvolumen + " MB";
                    hilf = (this.uebertragungsInfos.Uebertragungsvolumen * 1024 * 8 / 384 / 60).ToString().Split(',', '.');
                    this.Uebertragungstext = "Die Übertragungsdauer hängt von Ihrer Internetverbindung und der verfügbaren Bandbreite zum BZSt-Server ab. Bei 384kbit Upload (DSL 6000) dauert die Übertragung voraussichtlich " + hilf[0] + "," + (hilf.Length > 1 ? hilf[1] : "").PadRight(2, '0').Substring(0, 2) + "min.";

                }
                
            }
            else
            {
                // A total of zero, including a package with no blobs, gets a fixed text, so no
                // arithmetic or splitting is done.
                this.Uebertragungsvolumen = "0 MB";
                this.Uebertragungstext = "Die Übertragungsdauer hängt von Ihrer Internetverbindung und der verfügbaren Bandbreite zum BZSt-Server ab. Bei 384kbit Upload (DSL 6000) dauert die Übertragung voraussichtlich 0min.";
            }
            
        }


        /// <summary>
        /// Only writes the login data, password included, under the start key in the shared state;
        /// whatever handles that key performs the transfer.
        /// </summary>
        public void StarteUebertragung(String Passwort)
        {
            structLoginInfos UebertragungsInfos = new structLoginInfos();
            UebertragungsInfos.IdVATRefundApplicationPackage = this.uebertragungsInfos.IdVATRefundApplicationPackage;
            UebertragungsInfos.IdZertifikat = this.uebertragungsInfos.IdZertifikat;
            UebertragungsInfos.IdZustellvertreter = this.uebertragungsInfos.IdZustellvertreter;
            UebertragungsInfos.Uebertragungsvolumen = this.uebertragungsInfos.Uebertragungsvolumen;
            UebertragungsInfos.Passwort = Passwort;

            State["Torderel.Ixrenex.VVpro.StateKeys.Uebertragung.StarteUebertragung"] = UebertragungsInfos;
        }

        public void UebertragungAbbrechen(String Passwort)
        {
            // Only sets the cancel flag in the shared state; the password argument is not used.
            State["Torderel.Ixrenex.VVpro.StateKeys.Uebertragung.UebertragungAbbrechen"] = true;
        }



        public void Rollback()
        {
            // Carries the same ids and volume as the start request but never a password.
            structLoginInfos UebertragungsInfos = new structLoginInfos();
            UebertragungsInfos.IdVATRefundApplicationPackage = this.uebertragungsInfos.IdVATRefundApplicationPackage;
            UebertragungsInfos.IdZertifikat = this.uebertragungsInfos.IdZertifikat;
            UebertragungsInfos.IdZustellvertreter = this.uebertragungsInfos.IdZustellvertreter;
            UebertragungsInfos.Uebertragungsvolumen = this.uebertragungsInfos.Uebertragungsvolumen;

            State["Torderel.Ixrenex.VVpro.StateKeys.Uebertragung.UebertragungRollback"] = UebertragungsInfos;
        }

        public void SentMessage()
        {
            messageService.ShowModal(torderelManager.IRWPlugInModeEnabled, "EVV00050");
            // The work item is ended right after the modal message closes, so nothing should use
            // this controller after this call.
            WorkItem.Terminate();
        }

        public void PwdMessage()
         {
             messageService.ShowModal(torderelManager.IRWPlugInModeEnabled, "EVV00051");
         }

        internal void SentUnknownMessage()
        {
            messageService.ShowModal(torderelManager.IRWPlugInModeEnabled, "EVV00089");
        }

        public void RollbackAccountID()
        {
            // The result of the read is never used; only the call itself happens.
            dataManager.ReadSingleRepresentative(this.uebertragungsInfos.IdZustellvertreter);
        }

        internal void CreateDBLog(string statusinfo)
        {
            try
            {
                var svc = WorkItem.Services.Get<ITorderelManager>(true);
                ILog lgd = dataManager.CreateInstance<ILog>();
                // The local clock is used for both timestamps.
                lgd.Timestamp = System.DateTime.Now;
                lgd.SddMandantGuId = svc.CurrentContext.SddMandantGuid;
                lgd.User = System.Security.Principal.WindowsIdentity.GetCurrent().Name;
                lgd.Workstation = System.Environment.MachineName;
                lgd.SddTimestamp = System.DateTime.Now;
                lgd.TransaktionNr = 1;
                lgd.Ordnungsbegriff1 = "Übermittlung";
                lgd.Beschreibung = "Paketübermittlung Status: " + statusinfo;
                this.dataManager.WriteLog(lgd);
            }
            catch (Exception e)
            {
                EuvvExceptionHandler.TraceException(e, "Torderel.Ixrenex.VVpro.TraceCategory");
                // The exception is traced and then rethrown unchanged, so a failed log write still
                // reaches the caller.
                throw;
            }
        }
    }
}
