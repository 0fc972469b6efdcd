using System.Globalization;
using System.Resources;
using Torderel.Framework.PlugInModel;
using Torderel.Framework.ResourceDataModel;
using Torderel.Framework.ServiceModel;
using Torderel.Raltevan.ApplicationComponents.GlobalShares;

namespace Torderel.Raltevan.ApplicationComponents.Anse
{
    /// <summary>
    /// ResourceDataHandler, der den ResXManager aufnimmt, der die Resource-Datei der Anse-ApplicationComponents bedient
    /// (ResourceData.resx, eingebettet unter dem Namen des Handler-Keys).
    /// </summary>
    public sealed class AnseResourceDataHandler : ResourceDataHandlerBase
    {
        private readonly ResourceManager resXManager;

        public AnseResourceDataHandler(IResourceDataManager resourceDataManager, string key)
            : base(resourceDataManager, key)
        {
            this.resXManager = new ResourceManager(ResourceDataHandlerKeys.Anse, typeof(AnseResourceDataHandler).Assembly);
        }

        protected override object ReadResource<TType>(string id)
        {
            return this.resXManager.GetObject(id, CultureInfo.CurrentUICulture);
        }
    }

    /// <summary>
    /// Meldet beim Laden des Plug-Ins den ResourceDataHandler der Anse-ApplicationComponents unter
    /// <see cref="ResourceDataHandlerKeys.Anse"/> an und beim Entladen wieder ab.
    /// </summary>
    public sealed class AnseResourceDataPlugIn : IPlugIn
    {
        private readonly IResourceDataManager resourceDataManager;

        public AnseResourceDataPlugIn([ServiceDependency] IResourceDataManager resourceDataManager)
        {
            this.resourceDataManager = resourceDataManager;
        }

        public void Connect()
        {
            this.resourceDataManager.AddNewResourceDataHandler(ResourceDataHandlerKeys.Anse, typeof(AnseResourceDataHandler), null, null, null);
        }

        public void Disconnect()
        {
            this.resourceDataManager.RemoveResourceDataHandler(ResourceDataHandlerKeys.Anse);
        }
    }
}
