using System;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.PlugInModel;
using Torderel.Framework.ServiceModel;
using Torderel.Framework.WorkItemModel;
using Torderel.Sdd.UI.ClientInterfaces;

namespace Torderel.Ixrenex.VVpro.ExternalComponents
{
  [Service(typeof (ISddFacade))]
  public class SddFacade : ISddFacade
  {
    private readonly WorkItem workItem;
    private SddAccess sddAccess;
    private IWindowPresentationService windowPresentationService;
    private readonly Guid dictionaryKey = Guid.NewGuid();

    public IWindowPresentationService WindowPresentationService
    {
      get
      {
        // Fetched from the work item on first use and cached afterwards, so the empty handler is
        // attached only once.
        if (this.windowPresentationService == null)
        {
          this.windowPresentationService = this.workItem.Services.Get<IWindowPresentationService>();
          this.windowPresentationService.EditorDataActionOccurred += (EventHandler<EditorDataActionEventArgs>) ((sender1, e1) => { });
        }
        return this.windowPresentationService;
      }
    }

    public SddAccess SddAccess
    {
      get
      {
        // Created in the work item's item collection on first access and reused afterwards.
        if (this.sddAccess == null)
          this.sddAccess = this.workItem.Items.AddNew<SddAccess>();
        return this.sddAccess;
      }
    }

    public SddFacade([ServiceDependency] WorkItem workItem) => this.workItem = workItem;

    /// <summary>
    /// Opens the client browsing dialog and returns the first selected identifier. Returns
    /// Guid.Empty when nothing is selected.
    /// </summary>
    public Guid Browse()
    {
      Guard.ArgumentNotNull(this.WindowPresentationService, "WindowPresentationService");
      Guid empty = Guid.Empty;
      BrowsingInfo parameters = new BrowsingInfo()
      {
        BrowsingType = "BrowsingType://Torderel.Sdd.Ui.Browsing/Clients"
      };
      // The filter flag is passed as the string "1", not a bool.
      parameters.CustomParameters["Torderel.Sdd.Ui.ClientInterfaces.Browsing.UseCases.MdtBrowsing.FilterIstEOMandant"] = "1";
      // The selected identifiers are read back from the same parameters object after the call.
      this.windowPresentationService.ShowBrowsing(parameters, this.workItem);
      if (parameters.Ids != null && parameters.Ids.Length != 0)
        empty = new Guid(parameters.Ids[0].ToString());
      return empty;
    }

    private delegate void CloseInvoke();
  }
}
