using System;
using Torderel.Framework.MicroKernel;

namespace Torderel.Framework.PresentationModel.Help
{
  /// <summary>
  /// Event arguments which are fired by HelpInfos of the UILibraries 
  /// when the HelpInfo is changed
  /// </summary>
  public class HelpInfoChangeEventArgs : EventArgs
  {
    #region Variables

    /// <summary>
    /// Both snapshots come from GetDeepCopy in HelpInfo, so they share ref objects with the live
    /// instance but not its list.
    /// </summary>
    HelpInfo oldHelpInfo;

    HelpInfo newHelpInfo;

    #endregion

    #region Properties

    /// <summary>
    /// Reference to the deep copy of the old HelpInfo,
    /// before the help info was changed.
    /// This information is often used for unregistering old help objects.
    /// </summary>
    public HelpInfo OldHelpInfo
    {
      get
      {
        return oldHelpInfo;
      }
    }

    /// <summary>
    /// Reference to the deep copy of the changed HelpInfo.
    /// This class is often used for registering new help objects.
    /// </summary>
    public HelpInfo NewHelpInfo
    {
      get
      {
        return newHelpInfo;
      }
    }

    #endregion

    #region Constructors

    /// <summary>
    /// Creates a new instance of the HelpInfoChangeEventArgs class with the specified arguments.
    /// </summary>
    /// <param name="oldHelpInfo">Reference to the deep copy of the old HelpInfo 
    /// before the help info was changed.</param>
    /// <param name="newHelpInfo">Reference to the deep copy of the changed HelpInfo.</param>
    public HelpInfoChangeEventArgs(HelpInfo oldHelpInfo, HelpInfo newHelpInfo)
    {
      // The old snapshot is null if there were no subscribers when the change began; only HelpInfo
      // sets it and it checks for subscribers at both points.
      this.oldHelpInfo = oldHelpInfo;
      this.newHelpInfo = newHelpInfo;
    }

    #endregion
  }
}
