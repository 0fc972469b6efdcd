#region Using...
using Torderel.VGM.Interface;
using Torderel.Framework.PlugInModel;
#endregion

namespace Torderel.VGM.Data
{
    /// <summary>
    /// Microkernel service provider to access Datenzugriff
    /// </summary>
    [Service(typeof(IDatenzugriffProvider))]
    public class DatenzugriffProvider : IDatenzugriffProvider
    {
        private IDatenzugriff datenzugriff = null;
        public IDatenzugriff InstanceDatenzugriff(string dataPath)
        {
            // Created on the first call and returned unchanged afterwards; the same path is passed
            // for both constructor arguments.
            return datenzugriff ?? (datenzugriff = new Datenzugriff(dataPath, dataPath));
        }
    }
}
