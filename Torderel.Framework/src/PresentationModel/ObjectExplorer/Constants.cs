using System;

namespace Torderel.Framework.PresentationModel.ObjectExplorer
{
  /// <summary>
  /// Constants for use with the ObjectExplorer framework extension.
  /// </summary>
  public static class Constants
  {
    /// <summary>
    /// String ID for a single ObjectExplorer instance. Only one
    /// standard-ObjectExplorer should be available in a given system.
    /// </summary>
    public static readonly string StandardObjectExplorerHostId = Guid.NewGuid().ToString();
  }
}
