using System;
using System.Threading;

using Torderel.Framework.Collections;
using Torderel.Framework.ConfigurationModel;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.Diagnostics.RealTimeTracing;
using Torderel.Framework.PresentationModel;
using Torderel.Framework.PresentationModel.Skinning;
using Torderel.Framework.PresentationModel.Workspaces;


namespace Torderel.Framework.ApplicationModel
{
	/// <summary>
	/// Implementation of a Windows Forms based Shell Application along with its root work item.
	/// </summary>
	/// <typeparam name="TWorkItem">Type of the root work item.</typeparam>
	public class ShellApplication<TWorkItem> : Application<TWorkItem>
		where TWorkItem : UIWorkItem, new()
	{
		private ThreadExceptionEventHandler unhandledThreadExceptionHandler;


		/// <summary>
		/// Initializes a new instance of the <see cref="ShellApplication&lt;TWorkItem&gt;"/> class.
		/// </summary>
		public ShellApplication()
		{
			ConfigurationProfile = new AppConfigProfile();
		}


		/// <summary>
		/// Overridden. Builds the shell after a call to <see cref="Torderel.Framework.PresentationModel.IPresentationManager.BuildShell"/>.
		/// </summary>
		protected override void Start()
		{
			// This must come before the shell is built, so a missing presentation manager fails
			// with a clear error instead of a failed service lookup.
			ThrowIfMissingPresentationManager();
			// Skin builders are registered before BuildShell so skins are available while the
			// shell is built.
			RegisterSkinBuilder();

			// build the shell
			IPresentationManager presentationManager = RootWorkItem.Services.Get<IPresentationManager>(true);
			IShellWorkspace shellWorkspace = presentationManager.BuildShell();

			// register thread exception handler if one has been provided
			presentationManager.RegisterThreadUnhandledExceptionHandler(unhandledThreadExceptionHandler);

			// run the shell
			presentationManager.RunShell(shellWorkspace);
		}


		private void RegisterSkinBuilder()
		{
			ITypeCatalog typeCatalog = RootWorkItem.Services.Get<ITypeCatalog>();
			ISkinningManager skinningManager = RootWorkItem.Services.Get<ISkinningManager>(false);
			// Skinning is optional: with no type catalog or no skinning manager, skin registration
			// is skipped without an error.
			if (typeCatalog != null && skinningManager != null)
			{
				// Every catalog type assignable to ISkinBuilder is added, and that includes
				// interfaces and abstract types.
				foreach (Type skinBuilderType in typeCatalog.FindAll(delegate(string key, Type reflectedType) { return reflectedType != null && typeof(ISkinBuilder).IsAssignableFrom(reflectedType); }))
				{
					skinningManager.AddNewSkinBuilder(skinBuilderType);
				}
			}
		}

		/// <summary>
		/// Throws if missing presentation manager.
		/// </summary>
		private void ThrowIfMissingPresentationManager()
		{
			// make sure there is a presentation manager service, because shell application cannot live without it
			if (!RootWorkItem.Services.Contains<IPresentationManager>())
			{
				throw new InvalidOperationException("missing presentation manager");
			}
		}

		/// <summary>
		/// Registers the thread unhandled exception handler.
		/// </summary>
		/// <param name="unhandledExceptionHandler">The unhandled exception handler.</param>
		protected void RegisterThreadUnhandledExceptionHandler(ThreadExceptionEventHandler unhandledExceptionHandler)
		{
			// This only stores the handler; it takes effect if it is set before Start runs.
			unhandledThreadExceptionHandler = unhandledExceptionHandler;
		}
	}
}
