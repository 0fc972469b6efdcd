using System;

using Torderel.Framework.WorkItemModel;

namespace Torderel.Framework.ApplicationModel
{
	/// <summary>
	/// An application that builds its root work item (<see cref="ApplicationBase{TWorkItem}.Init"/>),
	/// starts and, when <see cref="Start"/> returns, terminates again.
	/// </summary>
	/// <typeparam name="TWorkItem">The type of the root work item.</typeparam>
	public abstract class Application<TWorkItem> : ApplicationBase<TWorkItem>
		where TWorkItem : WorkItem, new()
	{
		/// <summary>
		/// Runs the application: initialization, <see cref="Start"/>, termination. Termination
		/// also runs when Start throws; the exception then goes on to the caller.
		/// </summary>
		public void Run()
		{
			Init();
			try
			{
				Start();
			}
			finally
			{
				Terminate();
			}
		}

		/// <summary>
		/// The application's own work, called once the root work item runs.
		/// </summary>
		protected abstract void Start();
	}
}
