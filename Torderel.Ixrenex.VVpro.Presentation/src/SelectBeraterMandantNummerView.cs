using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Torderel.Framework.ObjectBuilder;
using Torderel.Framework.PresentationModel;
using Torderel.Framework.PresentationModel.SmartParts;
using Torderel.Ixrenex.VVpro.Presentation;
using Torderel.Framework.Validation;
using Torderel.Ixrenex.VVpro.Business;
using Torderel.Ixrenex.VVpro.Interface;

namespace Torderel.Ixrenex.VVpro.Presentation
{
    [global::Torderel.Framework.PresentationModel.SmartParts.SmartPartAttribute("Torderel.Ixrenex.VVpro.SelectBeraterMandantNummerView")]
    public partial class SelectBeraterMandantNummerView : UserControl, Torderel.Framework.PresentationModel.SmartParts.ISmartPartInfoProvider
    {
        private SelectBeraterMandantNummerController controller;

        public SelectBeraterMandantNummerView()
        {
            InitializeComponent();
        }

        [Torderel.Framework.ObjectBuilder.Dependency(NotPresentBehavior = Torderel.Framework.ObjectBuilder.NotPresentBehavior.CreateNew)]
        public SelectBeraterMandantNummerController Controller
        {
            get { return this.controller; }
            set
            {
                this.controller = value;
                // The setter reads State "MandantenText" right away, so that key must be set
                // before the controller is injected or ToString throws on null.
                this.windowSmartPartInfo1.Title = controller.State["MandantenText"].ToString();
                // Replace only swaps the first-time label text; setting the controller twice finds
                // no placeholder left and keeps the first client's text.
                this.extendedLabel1.Text = this.extendedLabel1.Text.Replace("%MANDANT%", controller.State["MandantenText"].ToString());
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Rebinding to the live controller instance here replaces the design-time type set in
            // the designer, so the text boxes write into this controller.
            this.bindingSourceSelectBeraterMandantNummer.DataSource = controller;
            this.txtBeraternummer.OwnerWorkItem = this.controller.WorkItem;
            this.txtBeraternummer.DEProjectInventoryKey = "Torderel.Ixrenex.VVpro.ProjectInventory";
            // Data element 37 must match the "projectDeId" used in IsBeraterNummerValid, or the
            // box's own checks and the save check disagree.
            this.txtBeraternummer.DataElementId = 37;
            this.txtMandantNummer.OwnerWorkItem = this.controller.WorkItem;
            this.txtMandantNummer.DEProjectInventoryKey = "Torderel.Ixrenex.VVpro.ProjectInventory";
            // Data element 39 must match the "projectDeId" used in IsMandantNummerValid.
            this.txtMandantNummer.DataElementId = 39;
        }


        #region ISmartPartInfoProvider Members

        public Torderel.Framework.PresentationModel.SmartParts.ISmartPartInfo GetSmartPartInfo(Type smartPartInfoType)
        {
            return this.infoProvider.GetSmartPartInfo(smartPartInfoType);
        }

        public event EventHandler RefreshSmartPartInfo;
        private void FireRefreshSmartPartInfo()
        {
            if (RefreshSmartPartInfo != null)
                RefreshSmartPartInfo(this, EventArgs.Empty);
        }

        #endregion

        private void btnAbort_Click(object sender, EventArgs e)
        {
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // The order matters: each emptiness test guards the validator call after it, and a
            // client number of "0" is refused even if the validator accepts it.
            if (!string.IsNullOrWhiteSpace(this.txtBeraternummer.Text)
                && this.IsBeraterNummerValid(this.txtBeraternummer.Text)
                && !string.IsNullOrWhiteSpace(this.txtMandantNummer.Text)
                && this.IsMandantNummerValid(this.txtMandantNummer.Text)
                && this.txtMandantNummer.Text != "0")
            {
                Hashtable ht = new Hashtable();
                // Convert.ToInt32 relies on the checks above and the six-digit input mask to keep
                // the text numeric and within Int32.
                ht.Add("berater", Convert.ToInt32(this.txtBeraternummer.Text));
                ht.Add("mandant", Convert.ToInt32(this.txtMandantNummer.Text));
                this.controller.SaveBeraterMandant(ht);
            }
            else
            {
                // The same message is shown whichever field failed; focus then goes to the adviser
                // box if it is valid, otherwise to the client box.
                IMessageService ms = this.controller.WorkItem.Services.Get<IMessageService>();
                ITorderelManager torderelManager = this.controller.WorkItem.Services.Get<ITorderelManager>();
                ms.ShowModal(torderelManager.IRWPlugInModeEnabled, "EVV00088");
                if (!string.IsNullOrWhiteSpace(this.txtBeraternummer.Text) && this.IsBeraterNummerValid(this.txtBeraternummer.Text))
                    this.txtBeraternummer.Focus();
                else
                    this.txtMandantNummer.Focus();
            }
        }

        private void txtBeraternummer_Validating(object sender, CancelEventArgs e)
        {
            // An empty field passes here so the user can leave it; btnOk_Click still rejects it on
            // save.
            if (string.IsNullOrWhiteSpace(this.txtBeraternummer.Text))
                return;
            if (this.IsBeraterNummerValid(this.txtBeraternummer.Text))
                return;
            // Cancelling keeps focus in the box until the number is valid or cleared.
            e.Cancel = true;
        }

        /// <summary>
        /// Returns true only when the validator reports no results at all for data element 39.
        /// </summary>
        private bool IsMandantNummerValid(string p)
        {
            IValidationManager service = this.controller.WorkItem.Services.Get<IValidationManager>();
            IValidatorInformation val = service.CreateValidatorInformation();
            val.TypeName = "Torderel.Framework.Validation.DataElementsValidator";
            val.AddParameter("projectDeId", "39");
            val.AddParameter("projectInventory", "Torderel.Ixrenex.VVpro.ProjectInventory");
            IValidationResultCollection result = service.Validate(p, val);
            if (result.Count > 0)
                return false;
            return true;
        }

        private bool IsBeraterNummerValid(string p)
        {
            IValidationManager service = this.controller.WorkItem.Services.Get<IValidationManager>();
            IValidatorInformation val = service.CreateValidatorInformation();
            val.TypeName = "Torderel.Framework.Validation.DataElementsValidator";
            val.AddParameter("projectDeId", "37");
            val.AddParameter("projectInventory", "Torderel.Ixrenex.VVpro.ProjectInventory");
            IValidationResultCollection result = service.Validate(p, val);
            if (result.Count > 0)
                return false;
            return true;
        }

        private void txtMandantNummer_Validating(object sender, CancelEventArgs e)
        {
            if (string.IsNullOrWhiteSpace(this.txtMandantNummer.Text))
                return;
            // "0" is cancelled without asking the validator, matching the rule in btnOk_Click.
            if (this.txtMandantNummer.Text != "0")
            {
                if (this.IsMandantNummerValid(this.txtMandantNummer.Text))
                    return;
            }
            e.Cancel = true;
        }
    }
}
