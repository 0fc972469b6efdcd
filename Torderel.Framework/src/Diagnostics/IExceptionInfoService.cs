#region   Using Directives

using Torderel.Framework.PresentationModel;
using Torderel.Framework.PresentationModel.Workspaces;

using System;


#endregion

namespace Torderel.Framework.Diagnostics {
  /// <summary>
  /// Interface for a service to report exceptions screen.
  /// </summary>
  public interface IExceptionInfoService {
    #region Methods

    /// <summary>
    /// Displays a problem report suggestion to the user.
    /// </summary>
    /// <param name="caption">The caption.</param>
    /// <param name="exception">The exception.</param>
    void ShowException(string caption, [NotNull] Exception exception);

    /// <summary>
    /// Displays a problem report suggestion to the user.
    /// </summary>
    /// <param name="parent">The parent shell workspace.</param>
    /// <param name="caption">The caption.</param>
    /// <param name="exception">The exception.</param>
    void ShowException(IShellWorkspace parent, string caption, [NotNull] Exception exception);

    /// <summary>
    /// Displays a problem report suggestion to the user.
    /// </summary>
    /// <param name="uiWorkItem">The associated UIWorkItem of the parent shell workspace.</param>
    /// <param name="caption">The caption.</param>
    /// <param name="exception">The exception.</param>
    void ShowException(UIWorkItem uiWorkItem, string caption, [NotNull] Exception exception);




    /// <summary>
    /// Displays a problem report suggestion to the user.
    /// </summary>
    /// <param name="caption">The caption.</param>
    /// <param name="reportAppendix">A string containing additional information for the report.</param>
    /// <param name="exception">The exception.</param>
    void ShowException(string caption, string reportAppendix, [NotNull] Exception exception);

    /// <summary>
    /// Displays a problem report suggestion to the user.
    /// </summary>
    /// <param name="parent">The parent shell workspace.</param>
    /// <param name="caption">The caption.</param>
    /// <param name="reportAppendix">A string containing additional information for the report.</param>
    /// <param name="exception">The exception.</param>
    void ShowException(IShellWorkspace parent, string caption, string reportAppendix, [NotNull] Exception exception);

    /// <summary>
    /// Displays a problem report suggestion to the user.
    /// </summary>
    /// <param name="uiWorkItem">The associated UIWorkItem of the parent shell workspace.</param>
    /// <param name="caption">The caption.</param>
    /// <param name="reportAppendix">A string containing additional information for the report.</param>
    /// <param name="exception">The exception.</param>
    void ShowException(UIWorkItem uiWorkItem, string caption, string reportAppendix, [NotNull] Exception exception);
    #endregion
  }
}
