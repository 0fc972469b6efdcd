using Torderel.Framework.Diagnostics;
using Torderel.Raltevan.BusinessComponents.Steuerplanung.Interface;
using Torderel.Raltevan.LegacyInterfaces.Gene;
using Torderel.Raltevan.SystemComponents.Gene.Interface;

namespace Torderel.Raltevan.BusinessComponents.Steuerplanung.Business
{
	/// <summary>
	/// Base class for mappers w/Testerw.
	/// </summary>
	/// <version>SFP_DEV</version>
	public class TesterwMapperBase
	{
		/// <summary>
		/// Gets/sets the test system data framework service instance for all mappers.
		/// </summary>
		protected ITesterwProvider TesterwProvider { get; set; }
		/// <summary>
		/// Gets/sets the legacy application instance for all mappers.
		/// </summary>
		protected IRaltevanLegacyAnwendung RaltevanLegacyAnwendung { get; set; }
		/// <summary>
		/// The constructor.
		/// </summary>
		/// <param name="testerwProvider">Test system data framework service instance.</param>
		/// <param name="raltevanLegacyAnwendung">To load the legacy application.</param>
		public TesterwMapperBase(ITesterwProvider testerwProvider, IRaltevanLegacyAnwendung raltevanLegacyAnwendung)
		{
			// Only the provider is guarded; the legacy application may arrive as null and is
			// stored as it is, so mappers that use it must cope with null.
			Guard.ArgumentNotNull(testerwProvider, nameof(testerwProvider));

			// Both instances are set once here and shared by every derived mapper through the
			// protected properties.
			TesterwProvider = testerwProvider;
			RaltevanLegacyAnwendung = raltevanLegacyAnwendung;
		}
	}
}
