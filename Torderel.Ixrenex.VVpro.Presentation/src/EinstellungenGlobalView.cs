using System;
using System.Windows.Forms;
using Torderel.Ixrenex.VVpro.Interface;
using Torderel.Framework;
using Torderel.Framework.ObjectBuilder;
using Torderel.Framework.PresentationModel.SmartParts;
using Torderel.Framework.Windows.Forms;

namespace Torderel.Ixrenex.VVpro.Presentation
{
    [SmartPart("Torderel.Ixrenex.VVpro.EinstellungenGlobalView")]
    public partial class EinstellungenGlobalView : UserControl, ISmartPartInfoProvider
    {
        private EinstellungenController controller;

        public EinstellungenGlobalView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// If no controller is registered, the container creates a new one.
        /// </summary>
        [Dependency(NotPresentBehavior = NotPresentBehavior.CreateNew)]
        public EinstellungenController Controller
        {
            get
            {
                return controller;
            }
            set
            {
                controller = value;
            }
        }

        public ISmartPartInfo GetSmartPartInfo(Type smartPartInfoType)
        {
            // The provider holds the window info with the title "{0}".
            return infoProvider.GetSmartPartInfo(smartPartInfoType);
        }
        public event EventHandler RefreshSmartPartInfo;
        private void FireRefreshSmartPartInfo()
        {
            if (RefreshSmartPartInfo != null)
                RefreshSmartPartInfo(this, EventArgs.Empty);
        }

        private void bindingSourceEinstellungenGlobal_CurrentItemChanged(object sender, EventArgs e)
        {

        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // The designer binds only the controller type. The injected controller instance
            // becomes available after construction, so the controls are bound to it here, at load.
            bindingSourceEinstellungenGlobal.DataSource = controller;

            // Mono's binding source passes no property change of its item on to the bindings: the proxy fields read it themselves.
            controller.PropertyChanged += (sender, args) => { if (args.PropertyName == nameof(controller.UseProxy)) foreach (Control control in new Control[] { extendedLabel1, txtProxyAdresse, extendedLabel2, txtProxyPort }) control.DataBindings["Enabled"].ReadValue(); };
        }

        private void cbProxyVerwenden_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Defaults are filled in without asking only when both the address and the port they
            // overwrite are empty. Otherwise the controller's confirmation decides.
            if ((string.IsNullOrEmpty(txtProxyAdresse.Text) && string.IsNullOrEmpty(txtProxyPort.Text)) )
            {
                txtProxyAdresse.Text = "socks.proxy-service.example";
                txtProxyPort.Text = "1080";

                controller.SetEinstellungenDirty("4");
            }
            else
            {
                if (controller.ShowOverrideMessage())
                {
                    txtProxyAdresse.Text = "socks.proxy-service.example";
                    txtProxyPort.Text = "1080";

                    controller.SetEinstellungenDirty("4");
                }
            }

            // This runs whether or not the user confirmed the overwrite. Setting Checked in code
            // does not go through the mouse or key handlers below, so it does not mark the
            // settings dirty on its own.
            cbProxyVerwenden.Checked = true;
        }

        private void txtProxyAdresse_KeyPress(object sender, KeyPressEventArgs e)
        {
            controller.SetEinstellungenDirty("4");
        }

        private void txtProxyPort_KeyPress(object sender, KeyPressEventArgs e)
        {
            controller.SetEinstellungenDirty("4");
        }

        private void txtProxyUsername_KeyPress(object sender, KeyPressEventArgs e)
        {
            controller.SetEinstellungenDirty("4");
        }

        private void txtProxyPassword_KeyPress(object sender, KeyPressEventArgs e)
        {
            controller.SetEinstellungenDirty("4");
        }

        /// <summary>
        /// The checkbox is marked dirty from user input (mouse click or Space) rather than from
        /// CheckedChanged. That keeps changes made by code or by the binding from counting as
        /// edits.
        /// </summary>
        private void cbProxyVerwenden_MouseClick(object sender, MouseEventArgs e)
        {
            controller.SetEinstellungenDirty("4");
        }

        private void cbProxyVerwenden_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Space)
                controller.SetEinstellungenDirty("4");
        }

        internal void ShowSSLSiningCheckBox()
        {
            // Checked is set while the box is still hidden. Its CheckedChanged handler then writes
            // the same value straight back to the controller.
            cbUseDeprecatedOpenSSLSigning.Checked = controller.GetUseDeprecatedSigning();
            cbUseDeprecatedOpenSSLSigning.Visible = true;
        }

        internal void ShowSignAlgoCheckBox()
        {
            cbUseDeprecatedSHA1Signing.Checked = controller.GetUseDeprecatedSha1Signing();
            cbUseDeprecatedSHA1Signing.Visible = true;
        }

        internal void ShowMaxNumberOfTabsSettings()
        {
            elMaxNumberOfTabs.Visible = true;
            txtMaxNumberOfTaps.Visible = true;
            btnSaveMaxNumberOfTaps.Visible = true;
            // After saving, the box is reloaded from the controller so it shows the stored value
            // rather than what was typed.
            txtMaxNumberOfTaps.Text = Controller.GetMaxNumberOfTabs();
        }

        private void cbUseDeprecatedOpenSSLSigning_CheckedChanged(object sender, EventArgs e)
        {
            controller.SetUseDeprecatedSigning(cbUseDeprecatedOpenSSLSigning.Checked);
        }

        private void btnSaveMaxNumberOfTaps_Click(object sender, EventArgs e)
        {
            controller.SetMaxNumberOfTabs(this.txtMaxNumberOfTaps.Text);
            this.ShowMaxNumberOfTabsSettings();
        }

        private void cbUseDeprecatedSHA1Signing_CheckedChanged(object sender, EventArgs e)
        {
            controller.SetUseDeprecatedSHA1Signing(cbUseDeprecatedSHA1Signing.Checked);
        }
    }
}
