using Torderel.Framework.Licensing;

namespace Torderel.Ixrenex.VVpro.Workflow
{
    /// <summary>
    /// On success the given runtime licence may be replaced, hence ref; errorInfo explains a failed
    /// check.
    /// </summary>
    public interface IUlmiLicenseManager
    {
        /// <summary>
        /// Prüft Lizenz und überschreibt ggf. eine Laufzeitlizenz
        /// </summary>
        bool LicenseCheckOk(string sComponentId, ref IRunLicense runLicense, out string errorInfo);
    }

}
