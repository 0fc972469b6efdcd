using System.CodeDom.Compiler;

namespace Torderel.Ixrenex.VVpro.Data
{
	/// <summary>
	/// Informationsprovider für Namen und Parameter von SPs.
	/// </summary>
	[GeneratedCode("SOLVERIA Cockpit", "2.2")]
	public partial class SPInfoProvider
	{
		private static SPInfoProvider _Instance = new SPInfoProvider();
	}
}
