using Torderel.Framework.PlugInModel;
using Torderel.VGM.DataModel;

namespace Torderel.VGM.Data {
    /// <summary>
    /// Registered under IAblageManager so consumers resolve it by that contract.
    /// </summary>
    [Service(typeof(IAblageManager))]
    public sealed class AblageManager : IAblageManager
    {
        public AblageManager()
        {
        }
    }
}
