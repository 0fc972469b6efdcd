namespace Torderel.VGS.Core.Diagnostics
{
    /// <summary>
    /// Trace category names. Client categories share the "Torderel.VGS.Client." prefix and server
    /// categories "Torderel.VGS.Server.".
    /// </summary>
    public class TraceCategories
    {
        public const string Error             = "Torderel.VGS.Client.Error";
        public const string SideBar           = "Torderel.VGS.Client.SideBar";
        public const string Services          = "Torderel.VGS.Client.Services";
        public const string Components        = "Torderel.VGS.Client.Components";
        public const string ExecutionEnvironment = "Torderel.VGS.Client.ExecutionEnvironment";
        public const string ClientPlugIn      = "Torderel.VGS.Client.ClientPlugIn";
        public const string DapEntryPlugIn    = "Torderel.VGS.Client.DapEntryPlugIn";

        /// <summary>
        /// The server categories differ from the client ones only in their prefix, so listeners can
        /// filter each side separately.
        /// </summary>
        public const string ErrorServer    = "Torderel.VGS.Server.Error";
        public const string Server         = "Torderel.VGS.Server.RemoteService";
        public const string ServerData     = "Torderel.VGS.Server.Data";
        /// <summary>
        /// BusinessCore sits directly under Torderel.VGS, with neither the client nor the server
        /// prefix.
        /// </summary>
        public const string BusinessCore   = "Torderel.VGS.BusinessCore";
    }
}
