using System;
using System.Windows.Forms;
using Torderel.Framework.MicroKernel;
using Torderel.Framework.ObjectBuilder;
using Torderel.Framework.PresentationModel.SmartParts;
using Torderel.Framework.Windows.Forms;
using Torderel.Framework.Windows.Controls.ExtenderProviders;

namespace Torderel.Ixrenex.VVpro.Presentation
{
    [SmartPart("Torderel.Ixrenex.VVpro.StepNameErstellenView")]
    public partial class StepNameErstellenView : UserControl, ISmartPartInfoProvider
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

        public StepNameErstellenView()
        {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // The designer binds only to the controller type. The real instance is attached here,
            // after injection, so the name box reads and writes this controller's
            // ZertifikatNameFree.
            bindingSourceStepNameErstellen.DataSource = controller;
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

        private void bindingSourceStepNameErstellen_CurrentItemChanged(object sender, EventArgs e)
        {
        }

        private void txtBezeichnung_Leave(object sender, EventArgs e)
        {
            // Writes the final text to the controller when focus leaves the box, in addition to
            // the binding's update on each change.
            controller.ZertifikatNameFree = this.txtBezeichnung.Text;
        }
    }
}
