using Torderel.Ixrenex.VVpro.Interface;
using Torderel.Framework.MicroKernel;
using System.CodeDom.Compiler;

namespace Torderel.Ixrenex.VVpro.Data
{
    public partial class SPInfoProvider
    {
        /// <summary>
        /// Created once by the static initializer and shared by every caller of this partial class.
        /// </summary>
        private static SPInfoProvider _Instance = new SPInfoProvider();
    }
}
