using System;
using System.Diagnostics;
using Torderel.Framework.Diagnostics;

namespace Torderel.Framework.AppLauncher.Services
{
    /// <summary>
    /// Service for interrupted process creation, in contrary to <see cref="System.Diagnostics.Process"/>'s start functionality, 
    /// for triggering observable launch steps.
    /// </summary>
    public interface ILaunchExecutionService
	{
        /// <summary>
        /// In contrary to <see cref="System.Diagnostics.Process"/> functionality, the <seealso cref="Process"/> won't be started by this method.This gives 
        /// subscribed <seealso cref="IObserver{LaunchState}"/>'s a chance for eventualy call to prepare the <seealso cref="Process"/>,
        /// but not start it.
        /// </summary>
        /// <param name="executable">Full path and executable to execute.</param>
        /// <param name="appInfoGuid"><see cref="System.Environment.SpecialFolder.ApplicationData"/>-folder of
        /// installation should be redirected to the given <paramref name="appInfoGuid"/>-folder.</param>
        /// <returns>This method returns not-yet-started <seealso cref="Process"/> - to give opportunity to register the 
        /// <see cref="Process.Exited"/>-event, if needed. Returns null if executable is not found.</returns>
        [NotNull]
		Process ExecuteInAppLauncherMode(string executable, string appInfoGuid);
	}
}
