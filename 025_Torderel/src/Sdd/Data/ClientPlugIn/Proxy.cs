using Torderel.Sdd.Data.ClientInterfaces;

namespace Torderel.Sdd.Data.ClientPlugIn
{
    /// <summary>
    /// Process-wide access point to the SDD data service: the request helper builds requests,
    /// the request handler executes them. The host that connects to the data service sets both;
    /// until then they are null and reading lists fails (BL.LoadAdressaten reports it).
    /// </summary>
    public sealed class Proxy
    {
        private static readonly Proxy instance = new Proxy();

        private Proxy()
        {
        }

        public static Proxy Instance
        {
            get { return instance; }
        }

        public IRequestHelper RequestHelper { get; set; }

        public IRequestHandler RequestHandler { get; set; }
    }
}
