#region   Using Directives



#endregion

namespace Torderel.Framework.DirectStart {
  /// <summary>
  /// Contains constants for the direct start candidate creation.
  /// </summary>
  public static class DirectStartCandidateConstants {
    /// <summary>
    /// Catalog key of the catalog containing the type key of ComDirectStartCandidate.
    /// </summary>
    public const string ComDirectStartCandidateTypeCatalogKey = "Torderel.Framework.DirectStart.ComDirectStartCandidate";

    /// <summary>
    /// Name of creation parameter holding the direct start candidate's key.
    /// </summary>
    public const string DirectStartCandidateCreationKey = "key";

    /// <summary>
    /// Name of creation parameter holding the custom parameters for the dsc.
    /// </summary>
    public const string DirectStartCandidateCreationParameters = "parameters";
  }
}
