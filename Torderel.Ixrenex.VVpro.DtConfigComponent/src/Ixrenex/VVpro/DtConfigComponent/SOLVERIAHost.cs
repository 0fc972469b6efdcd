using System.IO;
using System.Reflection;

using Torderel.Framework.ApplicationModel;
using Torderel.Framework.ConfigurationModel;
using Torderel.Framework.WorkItemModel;

namespace Torderel.Ixrenex.VVpro.DtConfigComponent
{
    /// <summary>
    /// Hosts the application framework needed for service lookup, configured from an XML resource
    /// embedded in this assembly.
    /// </summary>
    sealed class SOLVERIAHost : ApplicationBase<WorkItem>
    {
        public SOLVERIAHost()
        {
            // The resource name must match the assembly's default namespace plus file name, or the
            // profile cannot be loaded.
            base.ConfigurationProfile =
                new ResourceStreamXmlConfigProfile("Torderel.Ixrenex.VVpro.DtConfigComponent.SOLVERIAHostConfig.xml",                        
                        Assembly.GetExecutingAssembly().FullName,
                        Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location));           
        }

        /// <summary>
        /// Must run before RootWorkItem services are queried.
        /// </summary>
        public void Start()
        {
            base.Init();            
        }

        public void Stop()
        {
            base.Terminate();
        }
    }
}
