using System;
using System.Windows.Forms;
using Torderel.Ixrenex.VVpro.Interface;
using Torderel.Framework.EventModel;
using Torderel.Framework.Messages;
using Torderel.Framework.ObjectBuilder;
using Torderel.Framework.PresentationModel.Help;
using Torderel.Framework.PresentationModel.SmartParts;
using Torderel.Framework.Windows.Forms;

namespace Torderel.Ixrenex.VVpro.Presentation
{
    /// <summary>
    /// Summary description for RegistrierungsprozessView.
    /// </summary>
    [SmartPart("Torderel.Ixrenex.VVpro.RegistrierungsprozessView")]
    public partial class RegistrierungsprozessView : UserControl, ISmartPartInfoProvider
    {
        private RegistrierungsprozessController controller;

        /// <summary>
        /// Initializes a new instance of <see cref="RegistrierungsprozessView"/>.
        /// </summary>
        public RegistrierungsprozessView()
            : base()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }



        /// <summary>
        /// Gets or sets the <see cref="Controller"/>.
        /// </summary>
        [Dependency(NotPresentBehavior = NotPresentBehavior.Ignore)]
        public RegistrierungsprozessController Controller
        {
            // May be null when no controller is registered, because the dependency is marked
            // NotPresentBehavior.Ignore.
            get { return this.controller; }
            set { this.controller = value; }
        }


        #region OnLoad / ISmartPartInfoProvider
        /// <summary>
        /// On load
        /// </summary>
        /// <param name="e">EventArgs</param>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
          
            // Replaces the designer-time type placeholder with the injected controller instance,
            // so the checkbox bindings (Checked for each step, Enabled from the previous step)
            // read and write the controller's properties from now on. If Controller was not
            // injected, the source stays null and no step values are shown.
            this.bindingSourceRegistrierungsprozess.DataSource = this.controller;

        }

        /// <summary>
        /// Gets the smartpart info for the specified type.
        /// </summary>
        /// <param name="smartPartInfoType">The type of the smartpartinfo.</param>
        /// <returns>The <see cref="ISmartPartInfo"/>.</returns>
        public ISmartPartInfo GetSmartPartInfo(Type smartPartInfoType)
        {
            // Returns the modal dialog settings (title, fixed size 751x445, OK as accept button)
            // registered with the info provider in the designer.
            return this.infoProvider.GetSmartPartInfo(smartPartInfoType);
        }


        /// <summary>
        /// Calls the <see cref="RefreshSmartPartInfo"/> event.
        /// </summary>
        private void FireRefreshSmartPartInfo()
        {
            // Raised only by this helper; nothing in this view calls it.
            if (RefreshSmartPartInfo != null)
            {
                RefreshSmartPartInfo(this, EventArgs.Empty);
            }
        }


        /// <summary>
        /// Occurs when SmartpartInfo should be updated.
        /// </summary>
        public event EventHandler RefreshSmartPartInfo;




        #endregion   //ISmartPartInfoProvider


        #region Event Handler Methoden



        /// <summary>
        /// Click-Event btnOK
        /// Übernimmt die aktuellen Prozessschritte
        /// </summary>  
        private void btnOK_Click(object sender, EventArgs e)
        {
            // btnOK also carries DialogResult.OK, so the dialog closes after this handler; the
            // ticked steps are taken over only on OK and never on Abbrechen.
            this.controller.SetAktuelleProzessSchritte();

        }


        #endregion EventHandler Methoden

        /// <summary>
        /// Load-Event: initialisiert den Rückgabewert
        /// </summary>
        private void RegistrierungsprozessView_Load(object sender, EventArgs e)
        {
            // Runs on the Load event, which is a separate handler from the OnLoad override; the
            // controller must already be injected, otherwise this call throws.
            this.controller.InitializeReturnValue();
        }


        /// <summary>
        /// Fire event: call info db Dokument über die DokumentNr
        /// </summary>
        [EventPublication("Torderel.Ixrenex.VVpro.CallLexinform.InfoDb.DokumentNr")]
        public event System.EventHandler<DataEventArgs<string>> CallDokumentNummer;

        /// <summary>
        /// Fire event: call info db Dokument über die DokumentNr
        /// </summary>
        /// <param name="dokumentNr">dokumentNr</param>
        public void FireCallDokumentNummer(string dokumentNr)
        {
            // Without any subscriber the click does nothing and no document opens.
            if (null != this.CallDokumentNummer)
            {
                DataEventArgs<string> args = new DataEventArgs<string>(dokumentNr);
                // The string "CallDokumentNummer" is passed as the sender instead of this view;
                // subscribers must not expect the view as sender.
                CallDokumentNummer("CallDokumentNummer", args);
            }
        }

        /// <summary>
        /// Linkspalte -> klicken auf Lexinform-Link
        /// </summary>
        private void ext_LinkClicked(object sender, EventArgs e)
        {
            // The document number must stay in step with the link text and tooltip set in the
            // designer, which name the same number.
            this.FireCallDokumentNummer("1050234");
        }
    }
}
