using Torderel.Raltevan.LegacyInterfaces.Gene;
using Torderel.Raltevan.SystemComponents.Gene.Interface;

namespace Torderel.Raltevan.BusinessComponents.Steuerplanung.Interface
{
    /// <summary>
    /// The variable store (and, where present, the legacy application) a mapper call works on.
    /// </summary>
    public class TesterwMapperServiceParams
    {
        public TesterwMapperServiceParams(ITesterwProvider testerwProvider, IRaltevanLegacyAnwendung raltevanLegacyAnwendung)
        {
            TesterwProvider = testerwProvider;
            RaltevanLegacyAnwendung = raltevanLegacyAnwendung;
        }

        public ITesterwProvider TesterwProvider { get; }

        public IRaltevanLegacyAnwendung RaltevanLegacyAnwendung { get; }
    }
}
