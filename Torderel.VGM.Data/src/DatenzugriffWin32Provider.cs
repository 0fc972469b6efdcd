using Torderel.Framework.PlugInModel;

namespace Torderel.VGM.Data
{
	[Service(typeof(IDatenzugriffWin32Provider))]
	public class DatenzugriffWin32Provider : IDatenzugriffWin32Provider
	{
		private IDatenzugriffWin32 datenzugriffWin32;

		public IDatenzugriffWin32 InstanceDatenzugriffWin32(string dataPath, string configPath, string productName)
		{
			// The first call creates and caches the instance; later calls return it and ignore
			// their arguments, so paths passed afterwards have no effect.
			return datenzugriffWin32 ?? (datenzugriffWin32 = new DatenzugriffWin32(dataPath, configPath, productName));
		}
	}
}
