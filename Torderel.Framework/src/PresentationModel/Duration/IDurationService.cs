using System.ComponentModel;
using Torderel.Framework.PresentationModel.SmartParts;
using Torderel.Framework.PresentationModel.Workspaces;

namespace Torderel.Framework.PresentationModel.Duration
{
	/// <summary>
	/// This interface is used to set the application in busy/wait state.
	/// </summary>
	public interface IDurationService
	{
		#region ---- Methods ----

		/// <summary>
		/// This method sets the behavior.
		/// </summary>
		/// <param name="behavior">The behavior.</param>
		void SetBehavior( Behavior behavior );

		/// <summary>
		/// This method sets the behavior for a smart part.
		/// </summary>
		/// <param name="behavior">The behavior.</param>
		/// <param name="smartPart">The smart part to set behavior for.</param>
		void SetBehavior( Behavior behavior, ISmartPart smartPart );

		/// <summary>
		/// This method sets the behavior for a shell workspace.
		/// </summary>
		/// <param name="behavior">The behavior.</param>
		/// <param name="shellWorkspace">The shell workspace to set behavior for.</param>
		void SetBehavior( Behavior behavior, IShellWorkspace shellWorkspace );

		/// <summary>
		/// This method resets the behavior.
		/// </summary>
		/// <param name="behavior">The behavior.</param>
		void ResetBehavior( Behavior behavior );

		/// <summary>
		/// This method resets the behavior for a smart part.
		/// </summary>
		/// <param name="behavior">The behavior.</param>
		/// <param name="smartPart">The smart part to reset behavior for.</param>
		void ResetBehavior( Behavior behavior, ISmartPart smartPart );

		/// <summary>
		/// This method resets the behavior for a shell workspace.
		/// </summary>
		/// <param name="behavior">The behavior.</param>
		/// <param name="shellWorkspace">The shell workspace to set behavior for.</param>
		void ResetBehavior( Behavior behavior, IShellWorkspace shellWorkspace );

		/// <summary>
		/// This method sets the duration behavior for a BackgroundWorker.
		/// </summary>
		/// <param name="behavior">The behavior.</param>
		/// <param name="doWork">The DoWork event handler</param>
		/// <param name="progressChanged">The ProgressChange event handler</param>
		/// <param name="runWorkerCompleted">The RunWorkerCompleted event handler</param>
		void SetAsyncBehavior( Behavior behavior, DoWorkEventHandler doWork, ProgressChangedEventHandler progressChanged, RunWorkerCompletedEventHandler runWorkerCompleted );

		/// <summary>
		/// This method sets the duration behavior for a BackgroundWorker regarding a smart part.
		/// </summary>
		/// <param name="behavior">The behavior.</param>
		/// <param name="smartPart">The smart part to set behavior for.</param>
		/// <param name="doWork">The DoWork event handler</param>
		/// <param name="progressChanged">The ProgressChange event handler</param>
		/// <param name="runWorkerCompleted">The RunWorkerCompleted event handler</param>
		void SetAsyncBehavior( Behavior behavior, ISmartPart smartPart, DoWorkEventHandler doWork, ProgressChangedEventHandler progressChanged, RunWorkerCompletedEventHandler runWorkerCompleted );

		/// <summary>
		/// This method sets the duration behavior for a BackgroundWorker regarding a shell workspace.
		/// </summary>
		/// <param name="behavior">The behavior.</param>
		/// <param name="shellWorkspace">The shell workspace to set behavior for.</param>
		/// <param name="doWork">The DoWork event handler</param>
		/// <param name="progressChanged">The ProgressChange event handler</param>
		/// <param name="runWorkerCompleted">The RunWorkerCompleted event handler</param>
		void SetAsyncBehavior( Behavior behavior, IShellWorkspace shellWorkspace, DoWorkEventHandler doWork, ProgressChangedEventHandler progressChanged, RunWorkerCompletedEventHandler runWorkerCompleted );

		/// <summary>
		/// This method resets the behavior.
		/// </summary>
		/// <param name="behavior">The behavior.</param>
		void ResetAsyncBehavior( Behavior behavior );

		/// <summary>
		/// This method resets the behavior for a smart part.
		/// </summary>
		/// <param name="behavior">The behavior.</param>
		/// <param name="smartPart">The smart part to set behavior for.</param>
		void ResetAsyncBehavior( Behavior behavior, ISmartPart smartPart );

		/// <summary>
		/// This method resets the behavior for a shell workspace.
		/// </summary>
		/// <param name="behavior">The behavior.</param>
		/// <param name="shellWorkspace">The shell workspace to set behavior for.</param>
		void ResetAsyncBehavior( Behavior behavior, IShellWorkspace shellWorkspace );

		#endregion
	}
}
