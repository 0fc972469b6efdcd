using System;
using System.IO;
using Torderel.Framework.ConfigurationModel;
using Torderel.Framework.Properties;

namespace Torderel.Framework.Utility
{
  /// <summary>
  /// Token provider for <see cref="IConfigurationContext"/>.
  /// </summary>
  internal sealed class ComponentContextTokenProvider: TokenProviderBase<IConfigurationContext>
  {
    /// <summary>
    /// Constructor.
    /// </summary>
    public ComponentContextTokenProvider(): base(typeof(ComponentContextTokenProvider).FullName)
    {
      // Each resolver casts the context to IConfigurationContext, so these tokens must only be
      // resolved with that context type.
      AddToken("component.current.key", ResolveKey, false);
      AddToken("component.current.location", ResolveLocation, false);
      AddToken("component.current.logPath", ResolveLogPath, false);
    }

    /// <summary>
    /// Resolver for Key
    /// </summary>
    /// <param name="token">The token.</param>
    /// <param name="parameter">The parameter.</param>
    /// <param name="context">The context.</param>
    /// <returns>Key</returns>
    private static string ResolveKey(string token, string parameter, object context)
    {
      var componentContext = (IConfigurationContext)context;

      return componentContext.Key;
    }

    /// <summary>
    /// Resolver for Location
    /// </summary>
    /// <param name="token">The token.</param>
    /// <param name="parameter">The parameter.</param>
    /// <param name="context">The context.</param>
    /// <returns>location</returns>
    private static string ResolveLocation(string token, string parameter, object context)
    {
      var componentContext = (IConfigurationContext)context;
      if(string.IsNullOrEmpty(componentContext.Location))
      {
        // A context without a location falls back to the application base directory.
        return AppDomain.CurrentDomain.BaseDirectory;
      }

      return componentContext.Location;
    }

    /// <summary>
    /// Resolver for logPath
    /// </summary>
    /// <param name="token">The token.</param>
    /// <param name="parameter">The parameter.</param>
    /// <param name="context">The context.</param>
    /// <returns>logPath</returns>
    private static string ResolveLogPath(string token, string parameter, object context)
    {
      var componentContext = (IConfigurationContext)context;

      // The path is the local application data folder, then the trace subfolder, then the
      // component key. If the key is empty, the path ends at the subfolder.
      return Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), Resources.TraceTorderelLogSubDir), componentContext.Key);
    }
  }
}
