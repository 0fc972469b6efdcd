namespace Torderel.Framework.ConfigurationModel
{
  /// <summary>
  /// Defines the different scoles (e.g. registry path) for configuration sections
  /// </summary>
  public static class SectionScope
  {

    /// <summary>
    /// The common section scope (saves the settings machine and user global)
    /// </summary>
    public const string Enterprise = "Net";

    /// <summary>
    /// The section scope local to the current machine (saves the settings on the local machine)
    /// </summary>
    public const string Machine = "";

    /// <summary>
    /// The section scope local to the current user (saves the settings inside the user profile)
    /// </summary>
    public const string User = "User";
  }
}
