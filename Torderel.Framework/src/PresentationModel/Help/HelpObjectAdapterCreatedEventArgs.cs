using System;
using Torderel.Framework.MicroKernel;

namespace Torderel.Framework.PresentationModel.Help
{
  /// <summary>
  /// Event arguments which are fired when a help object adapter
  /// has been created
  /// </summary>
  public class HelpObjectAdapterCreatedEventArgs : EventArgs
  {
    #region Variables

    readonly private IHelpObjectAdapter objectAdapter;

    #endregion

    #region Properties

    /// <summary>
    /// The created help object adapter
    /// </summary>
    public IHelpObjectAdapter HelpObjectAdapter
    {
      get
      {
        return objectAdapter;
      }
    }

    #endregion

    #region Constructors

    /// <summary>
    /// Creates a new instance of the HelpObjectAdapterCreatedEventArgs class with the specified arguments.
    /// </summary>
    /// <param name="objectAdapter">the created object adapter to pass around</param>
    public HelpObjectAdapterCreatedEventArgs(IHelpObjectAdapter objectAdapter)
    {
      this.objectAdapter = objectAdapter;
    }

    #endregion
  }
}
