using Torderel.Framework.Diagnostics;
namespace Torderel.Framework.ConfigurationModel
{
  public interface IConfigurationManagerProfile
  {
    /// <summary>
    /// Fills the given setup with sections, handlers and providers. The setup must not be null.
    /// </summary>
    void PopulateSetup([NotNull]IConfigurationManagerSetup setup);
  }
}
