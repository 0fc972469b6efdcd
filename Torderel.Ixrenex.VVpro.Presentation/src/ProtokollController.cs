using System;
using System.ComponentModel;
using Torderel.Framework.ObjectBuilder;
using Torderel.Framework.PresentationModel;
using Torderel.Framework.WorkItemModel;
using Torderel.Framework.StateModel;
using Torderel.Framework.PresentationModel.SmartParts;
using Torderel.Framework.ServiceModel;
using System.IO;
using Torderel.Ixrenex.VVpro.Business;
using Torderel.Ixrenex.VVpro.Data;
using Torderel.Ixrenex.VVpro.Interface;
using System.Data;
using Torderel.Framework.EventModel;

namespace Torderel.Ixrenex.VVpro.Presentation
{
    public sealed class ProtokollController : Controller, IDisposable, INotifyPropertyChanged
    {
        public DataSet dsColNames;
        private bool deleteProtocolEnabled;
        private IMessageService messageService;
        private IDataManager dataManager;
        private ITorderelManager torderelManager;
        public string zustellvertreter;


        /// <summary>
        /// While a protocol operation runs, deleting is disabled; a NewValue that is not a bool
        /// leaves the flag unchanged.
        /// </summary>
        [StateChanged("Torderel.Ixrenex.VVpro.StateKeys.Uebertragung.ProtocolOperationInProgress", Framework.EventModel.ThreadOption.UserInterface)]
        public void UebertragungBeendet(object sender, StateChangedEventArgs e)
        {
            bool? operationInProgress = e.NewValue as bool?;
            if(operationInProgress.HasValue)
            {
                DeleteProtocolEnabled = !operationInProgress.Value;
            }
        }

        public string Titel { get; set; }

        public bool IsSent { get; set; }

        /// <summary>
        /// Property für die Erreichbarkeit des DeleteProtocollButtons
        /// </summary>
        public bool DeleteProtocolEnabled
        {
            get { return this.deleteProtocolEnabled; }
            set
            {
                this.deleteProtocolEnabled = value;
                OnPropertyChanged("DeleteProtocolEnabled");
            }
        }

        public string ProtokollStreamUTF8 = "";

        [InjectionConstructor]
        public ProtokollController([ServiceDependency] IMessageService messageService, [ServiceDependency] IDataManager dataManager, [ServiceDependency] ITorderelManager torderelManager)
        {
            this.dataManager = dataManager;
            this.messageService = messageService;
            this.torderelManager = torderelManager;
            this.dsColNames = new DataSet();
            DataTable dataTableProtokolle = new DataTable("DataTable");
            // The "Inhalt" column holds the protocol object itself, so grid cells and
            // ImportProtokoll work with BZStProtokollAbruf, not text.
            dataTableProtokolle.Columns.Add("Inhalt").DataType = typeof(BZStProtokollAbruf);
            dataTableProtokolle.Columns.Add("Protokolldatei");
            dsColNames.Tables.Add(dataTableProtokolle);
            // Uses the property so listeners get a change notification from the start.
            this.DeleteProtocolEnabled = true;
        }

        [State("Torderel.Ixrenex.VVpro.StateKeys.Uebertragung.UebertragungsInfos")]
        public string Zustellvertreter
        {
            get { return zustellvertreter; }
            set { zustellvertreter = value; }
        }

        internal void LoadProtokolle(string Passwort)
        {
            // Writing the password into State is what triggers the load; a handler listening on
            // that key does the work.
            State["Torderel.Ixrenex.VVpro.StateKeys.Uebertragung.StarteUebertragung"] = Passwort;
        }

        [Torderel.Framework.ServiceModel.ServiceDependency(Required = true, Type = typeof(IEuvvStartProcess))]
        public IEuvvStartProcess startProcess { get; set; }

        internal void OpenProtokoll(BZStProtokollAbruf prot)
        {
            // A new GUID name per call keeps opened protocols from overwriting each other in the
            // temp folder.
            string FileName = torderelManager.TempPathMdtSpezific.WriteFileToTempFolder(Guid.NewGuid() + ".txt", prot.Inhalt, true);
            this.startProcess.StartProcess(Path.GetDirectoryName(FileName), Path.GetFileName(FileName));
        }

        public void UebertragungAbbrechen(string Passwort)
        {
            // The password argument is not used; only the cancel flag is written to State.
            State["Torderel.Ixrenex.VVpro.StateKeys.Uebertragung.UebertragungAbbrechen"] = true;
        }

        public void PwdMessage()
        {
            messageService.ShowModal(torderelManager.IRWPlugInModeEnabled, "EVV00051");
        }


        /// <summary>
        /// Löschen einer bestimmten Menge von Protokollen
        /// </summary>
        internal void DeleteProtokolle(string Passwort)
        {
            // Like LoadProtokolle, deletion is started by writing the password into State for the
            // listening handler.
            State["Torderel.Ixrenex.VVpro.StateKeys.Uebertragung.ProtokollLoeschen"] = Passwort;
        }

        #region IDisposable Members
        private bool isDisposed = false;

        /// <summary>
        /// Main-Methode für das Disposing.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Dispose-Methode, in der das Disposing der internen DataSets ausgelöst wird.
        /// </summary>
        /// <param name="disposing">Gibt an, ob Ressourcen frei gegeben werden sollen</param>
        private void Dispose(bool disposing)
        {
            // The flag makes repeated Dispose calls harmless; there is no finalizer, so disposing
            // is true on every path shown.
            if (!isDisposed)
            {
                if (disposing)
                {
                    this.DisposeDataSets();
                }
            }

            isDisposed = true;
        }

        /// <summary>
        /// Alle Datasets dieses Controllers werden disposed.
        /// </summary>
        private void DisposeDataSets()
        {
            if (this.dsColNames != null) { this.dsColNames.Dispose(); }
        }

        #endregion

        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Löst das Ereignis PropertyChanged aus
        /// </summary>
        /// <param name="name">Name der geänderten Eigenschaft</param>
        private void OnPropertyChanged(string name)
        {
            // Copying the handler first avoids a null call if the last subscriber leaves between
            // the check and the call.
            PropertyChangedEventHandler handler = this.PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(name));
            }
        }
        #endregion

        /// <summary>
        /// übernimmt das Protokoll in die Protokolltabelle
        /// </summary>
        /// <param name="prot">das Protokoll</param>
        internal void ImportProtokoll(BZStProtokollAbruf prot)
        {
            // Rows go into table 0, the one built in the constructor; the column names must match
            // those added there.
            DataRow dr = this.dsColNames.Tables[0].NewRow();
            dr["Inhalt"] = prot;
            dr["Protokolldatei"] = prot.fileName;
            dsColNames.Tables[0].Rows.Add(dr);
        }
    }
}
