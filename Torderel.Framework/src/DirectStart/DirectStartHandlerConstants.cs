#region   Using Directives

using Torderel.Framework.Collections;
using Torderel.Framework.PresentationModel;


#endregion

namespace Torderel.Framework.DirectStart {
  /// <summary>
  /// Contains constants for the direct start handler creation.
  /// </summary>
  public static class DirectStartHandlerConstants {
    /// <summary>
    /// Catalog key of the catalog containing the type key of ComDirectStartHandler.
    /// </summary>
    public const string ComDirectStartHandlerTypeCatalogKey = "Torderel.Framework.DirectStart.ComDirectStartHandler";

    /// <summary>
    /// Name of creation parameter holding the DSM reference.
    /// </summary>
    public const string DirectStartHandlerCreationManager = "directStartServerManager";

    /// <summary>
    /// Name of creation parameter holding the DSH's key.
    /// </summary>
    public const string DirectStartHandlerCreationKey = "key";

    /// <summary>
    /// Name of creation parameter holding the custom parameters for the dsh.
    /// </summary>
    public const string DirectStartHandlerCreationParameters = "parameters";

    /// <summary>
    /// Name of creation parameter holding the workitem on which the dsh service was requested.
    /// </summary>
    public const string DirectStartHandlerCreationWorkItem = "workItem";
  }
}
