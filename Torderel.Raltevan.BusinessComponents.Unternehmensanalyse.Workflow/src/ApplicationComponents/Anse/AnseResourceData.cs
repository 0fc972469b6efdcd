using System.Globalization;
using System.Resources;
using Torderel.Framework.PlugInModel;
using Torderel.Framework.ResourceDataModel;
using Torderel.Framework.ServiceModel;
using Torderel.Framework.WorkItemModel;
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
        private readonly WorkItem workItem;

        public AnseResourceDataPlugIn([ServiceDependency] WorkItem workItem)
        {
            this.workItem = workItem;
        }

        public void Connect()
        {
            // the plug-in object is made before the services; they are there when it connects
            this.workItem.Services.Get<IResourceDataManager>(true).AddNewResourceDataHandler(ResourceDataHandlerKeys.Anse, typeof(AnseResourceDataHandler), null, null, null);
        }

        public void Disconnect()
        {
            this.workItem.Services.Get<IResourceDataManager>()?.RemoveResourceDataHandler(ResourceDataHandlerKeys.Anse);
        }
    }
}
