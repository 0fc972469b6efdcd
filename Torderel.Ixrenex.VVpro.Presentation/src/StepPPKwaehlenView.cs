using System;
using System.Windows.Forms;
using Torderel.Framework.MicroKernel;
using Torderel.Framework.ObjectBuilder;
using Torderel.Framework.PresentationModel.SmartParts;
using Torderel.Framework.Windows.Forms;
using Torderel.Framework.Windows.Controls.ExtenderProviders;

namespace Torderel.Ixrenex.VVpro.Presentation
{
    [SmartPart("Torderel.Ixrenex.VVpro.StepPPKwaehlenView")]
    public partial class StepPPKwaehlenView : UserControl, ISmartPartInfoProvider
    {
        private ZertifikatWizardController controller;

        /// <summary>
        /// The controller passes entries between wizard steps, so each step must receive the same
        /// injected instance.
        /// </summary>
        [Dependency(NotPresentBehavior = NotPresentBehavior.CreateNew)]
        public ZertifikatWizardController Controller
        {
            get { return controller; }
            set { controller = value; }
        }

        public StepPPKwaehlenView()
        {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // The designer binds only to the controller type. The real instance is attached here,
            // after injection, so the path box shows and updates this controller's PPKDateiname.
            bindingSourceStepPPKwaehlen.DataSource = controller;
        }

        public ISmartPartInfo GetSmartPartInfo(Type smartPartInfoType)
        {
            return infoProvider.GetSmartPartInfo(smartPartInfoType);
        }

        public event EventHandler RefreshSmartPartInfo;
        private void FireRefreshSmartPartInfo()
        {
            if (RefreshSmartPartInfo != null)
            {
                RefreshSmartPartInfo(this, EventArgs.Empty);
            }
        }

        private void bindingSourceStepPPKwaehlen_CurrentItemChanged(object sender, EventArgs e)
        {
        }

        private void button1_Click(object sender, EventArgs e)
        {
            this.openFileDialog1.ShowDialog();
            // Only a non-empty file name counts as a choice. Because the path box is read-only,
            // this handler is the only way a path reaches PPKDateiname through the binding.
            if (!string.IsNullOrEmpty(this.openFileDialog1.FileName))
            {
                this.txtPPKDatei.Text = this.openFileDialog1.FileName;
                // Flags for the controller that a key file was picked in this step.
                controller.PPKChanged = true;
            }


        }
    }
}
