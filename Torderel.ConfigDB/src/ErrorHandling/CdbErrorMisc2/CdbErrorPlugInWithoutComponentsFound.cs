using System.Diagnostics.CodeAnalysis;

namespace Torderel.ConfigDB.ErrorHandling.CdbErrorMisc2
{
    /// <summary>A plug-in is listed in the view, but no component owns it (code "3203").</summary>
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeSpelledCorrectly")]
    internal class CdbErrorPlugInWithoutComponentsFound : ConfigDBErrorBase
    {
        public CdbErrorPlugInWithoutComponentsFound(object sender, string plugInName)
            : base(sender, "3203", 0, plugInName)
        {
        }
    }
}
