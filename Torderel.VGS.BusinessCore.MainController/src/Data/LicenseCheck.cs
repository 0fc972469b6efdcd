namespace Torderel.VGS.BusinessCore.MainController.Data
{
    using Torderel.Framework.Licensing;
    using Torderel.Framework.WorkItemModel;

    /// <summary>
    /// Allocates and frees the run licence of a feature through the framework's licence provider.
    /// Without a provider no licence is granted.
    /// </summary>
    public class LicenseCheck
    {
        private readonly WorkItem workItem;
        private IRunLicense runLicense;

        public LicenseCheck(WorkItem workItem)
        {
            this.workItem = workItem;
        }

        private IRunLicenseProvider Provider => this.workItem?.RootWorkItem?.Services?.Get<IRunLicenseProvider>();

        /// <summary>
        /// True when the licence of the feature (component id, e.g. K0008032) was granted; an
        /// already held licence counts.
        /// </summary>
        public bool AllocateLicense(string featureId)
        {
            if (this.runLicense != null && this.runLicense.OperationState?.Succeeded == true)
            {
                return true;
            }

            var provider = this.Provider;
            if (provider == null)
            {
                return false;
            }

            var license = provider.Allocate(new FeatureKey(featureId, string.Empty));
            if (license?.OperationState?.Succeeded != true)
            {
                return false;
            }

            this.runLicense = license;
            return true;
        }

        public void FreeLicense()
        {
            if (this.runLicense != null)
            {
                this.Provider?.Free(this.runLicense);
                this.runLicense = null;
            }
        }
    }
}
