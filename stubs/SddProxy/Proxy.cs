// Stand-in for the SDD data service's client plug-in (assembly Torderel.Sdd.Data.ClientPlugIn, not part
// of this source tree): the process-wide Proxy that hands out the request helper and request handler.
// Here the handler answers from master data stored as XML files in a local folder (see
// XmlFileRequestHandler), which the appSetting "Torderel.Sdd.Data.ClientPlugIn.DataDirectory" names.
namespace Torderel.Sdd.Data.ClientPlugIn
{
    using System.Configuration;
    using Torderel.Sdd.Data.ClientInterfaces;

    /// <summary>
    /// Process-wide access point to the SDD data service: the request helper builds requests,
    /// the request handler executes them. The host that connects to the data service sets both;
    /// where the setting "Torderel.Sdd.Data.ClientPlugIn.DataDirectory" names a data folder, the
    /// proxy connects to it itself on first use, else both stay null.
    /// </summary>
    public sealed class Proxy
    {
        /// <summary>The appSetting naming the folder of the stored master data.</summary>
        public const string DataDirectorySetting = "Torderel.Sdd.Data.ClientPlugIn.DataDirectory";

        private static readonly Proxy instance = new Proxy();

        private readonly object sync = new object();
        private IRequestHelper requestHelper;
        private IRequestHandler requestHandler;

        private Proxy()
        {
        }

        public static Proxy Instance
        {
            get { return instance; }
        }

        public IRequestHelper RequestHelper
        {
            get
            {
                this.ConnectFromSettings();
                return this.requestHelper;
            }

            set
            {
                this.requestHelper = value;
            }
        }

        public IRequestHandler RequestHandler
        {
            get
            {
                this.ConnectFromSettings();
                return this.requestHandler;
            }

            set
            {
                this.requestHandler = value;
            }
        }

        private void ConnectFromSettings()
        {
            lock (this.sync)
            {
                if (this.requestHelper != null && this.requestHandler != null)
                {
                    return;
                }

                string dataDirectory = ConfigurationManager.AppSettings[DataDirectorySetting];
                if (string.IsNullOrEmpty(dataDirectory))
                {
                    return;
                }

                if (this.requestHelper == null)
                {
                    this.requestHelper = new RequestHelper();
                }

                if (this.requestHandler == null)
                {
                    this.requestHandler = new XmlFileRequestHandler(dataDirectory);
                }
            }
        }
    }
}
