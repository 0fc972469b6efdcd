namespace Torderel.VGS.Core.Diagnostics.OPCodes
{
    using Framework.Diagnostics.RealTimeTracing;

    //--------------------------------------------------
    // Defines EO domain constants
    //--------------------------------------------------
    public abstract class EODomain : IOPCodeDefinition
    {
        /// <summary>
        /// Root domain shared by all operation codes derived from this class.
        /// </summary>
        protected const OPDomain DOMAIN = OMDomains.EO;

        /// <summary>
        /// Application numbers form the first subdomain level of an operation code. Existing
        /// numbers must not be renumbered, because traces are identified by them.
        /// </summary>
        protected enum Application
        {
            Dap = 1, Sdd = 2, Tasks = 3, Pfb = 4, Muv = 5, Trm = 6, Ai = 7, Kan = 8, Dms = 9,
            Dok = 10, Tom = 11, Phantasy = 12, Rsp = 13, IV = 14, Synchronization = 15, Bop = 16,
            Comfort = 17, IndTab = 18, Mid = 19, StdPosD = 20, Zkm = 21, LUEClient = 22, Vgs = 23,
            LaunchStep = 24, Cs = 25, Mobility = 26, SteB = 27, Crm = 28, Kuv = 29, Rea = 30
        }
    }
}
