using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

using Torderel.Framework.Collections;
using Torderel.Framework.ConfigurationModel;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.EventModel;
using Torderel.Framework.PlugInModel;
using Torderel.Framework.PresentationModel.ShellExtensions;
using Torderel.Framework.PresentationModel.Workspaces;
using Torderel.Framework.ServiceModel;
using Torderel.Framework.Windows.Forms;

namespace Torderel.Framework.PresentationModel.Manager
{
	/// <summary>
	/// The Windows Forms presentation manager: builds the shell (a <see cref="ShellForm"/> with the default dialog
	/// workspace, a <see cref="WindowWorkspace"/>), runs it on the Windows Forms message loop until it is closed, and
	/// keeps the presentations of the work items.
	/// A plug-in service: loading this assembly as a plug-in registers it as the <see cref="IPresentationManager"/>.
	/// </summary>
	[Service(typeof(IPresentationManager))]
	public class WindowPresentationManager : IPresentationManager, IDisposable
	{
		private readonly List<IPresentation> presentations = new List<IPresentation>();
		private readonly Dictionary<IPresentation, UIWorkItem> presentationWorkItems = new Dictionary<IPresentation, UIWorkItem>();
		private ShellForm shell;
		private ThreadExceptionEventHandler threadExceptionHandler;

		/// <summary>The work item this manager serves (the root work item); the shell is built in it.</summary>
		[ServiceDependency]
		public UIWorkItem WorkItem { get; set; }

		public ReadOnlyCollection<IPresentation> Presentations
		{
			get { return new ReadOnlyCollection<IPresentation>(this.presentations); }
		}

		public bool HideShellBeforeClose { get; set; }

		public event EventHandler<DataEventArgs<IPresentation>> PresentationAdded;

		#region Shell

		/// <summary>
		/// Builds the shell once: the shell form (registered as workspace <see cref="PresentationModelConstants.ShellWorkspace"/>
		/// and as <see cref="IShellWorkspace"/> service), the window workspace for dialogs
		/// (<see cref="PresentationModelConstants.DefaultDialogWorkspace"/>), the managers' hosts, and the shell
		/// extensions registered in the work item. A second call returns the same shell.
		/// </summary>
		public IShellWorkspace BuildShell()
		{
			if (this.shell != null && !this.shell.IsDisposed)
			{
				return this.shell;
			}

			UIWorkItem workItem = GetWorkItem();

			Application.EnableVisualStyles();

			this.shell = workItem.Workspaces.AddNew<ShellForm>(PresentationModelConstants.ShellWorkspace);
			this.shell.Title = Application.ProductName;
			this.shell.AttachHosts(workItem);
			if (!workItem.Services.Contains<IShellWorkspace>())
			{
				workItem.Services.Add<IShellWorkspace>(this.shell);
			}

			var dialogWorkspace = new WindowWorkspace(this.shell) { WorkItem = workItem };
			workItem.Workspaces.Add(dialogWorkspace, PresentationModelConstants.DefaultDialogWorkspace);
			this.shell.FormClosed += (sender, e) => dialogWorkspace.Dispose();

			foreach (IShellExtension extension in workItem.Items.FindByType<IShellExtension>())
			{
				extension.ExtendShell(this.shell);
			}

			return this.shell;
		}

		/// <summary>
		/// Shows the shell and runs the message loop until the shell is closed. A root work item that is an
		/// <see cref="IShellWorkItem"/> is told the shell first.
		/// </summary>
		public void RunShell(IShellWorkspace shell)
		{
			Guard.ArgumentNotNull(shell, "shell");
			var form = shell as Form;
			if (form == null)
			{
				throw new ArgumentException("The shell is not a Windows Forms form.", "shell");
			}

			if (GetWorkItem() is IShellWorkItem shellWorkItem)
			{
				shellWorkItem.Run(shell);
			}

			if (form.IsDisposed)
			{
				return;
			}

			Application.Run(form);
		}

		/// <summary>
		/// Closes the shell, which ends <see cref="RunShell"/>; with <see cref="HideShellBeforeClose"/> it is hidden first.
		/// </summary>
		public void CloseShell(IShellWorkspace shell)
		{
			Guard.ArgumentNotNull(shell, "shell");
			var form = shell as Form;
			if (form == null || form.IsDisposed)
			{
				return;
			}

			if (HideShellBeforeClose)
			{
				form.Hide();
			}

			form.Close();
		}

		/// <summary>
		/// Exceptions thrown on the UI thread go to the handler (instead of the Windows Forms default dialog).
		/// </summary>
		public void RegisterThreadUnhandledExceptionHandler(ThreadExceptionEventHandler unhandledHandler)
		{
			if (this.threadExceptionHandler != null)
			{
				Application.ThreadException -= this.threadExceptionHandler;
				this.threadExceptionHandler = null;
			}

			if (unhandledHandler != null)
			{
				this.threadExceptionHandler = unhandledHandler;
				Application.ThreadException += unhandledHandler;
			}
		}

		#endregion

		#region Presentations

		public IPresentation AddNewPresentation(string presentationKey, UIWorkItem targetWorkItem)
		{
			return AddNewPresentation(presentationKey, targetWorkItem, true);
		}

		/// <summary>
		/// Adds a presentation of the type the type catalog registers under the presentation key.
		/// </summary>
		public IPresentation AddNewPresentation(string presentationKey, UIWorkItem targetWorkItem, bool notifyPresentationAdded)
		{
			return AddNewPresentation(presentationKey, presentationKey, targetWorkItem, notifyPresentationAdded);
		}

		public IPresentation AddNewPresentation(string presentationKey, string presentationTypeCatalogEntryKey, UIWorkItem targetWorkItem)
		{
			return AddNewPresentation(presentationKey, presentationTypeCatalogEntryKey, targetWorkItem, true);
		}

		public IPresentation AddNewPresentation(string presentationKey, string presentationTypeCatalogEntryKey, UIWorkItem targetWorkItem, bool notifyPresentationAdded)
		{
			Guard.ArgumentNotNull(presentationTypeCatalogEntryKey, "presentationTypeCatalogEntryKey");
			Guard.ArgumentNotNull(targetWorkItem, "targetWorkItem");

			var typeCatalog = targetWorkItem.Services.Get<ITypeCatalog>(true);
			Type presentationType = typeCatalog.GetRegisteredType(presentationTypeCatalogEntryKey);
			if (presentationType == null)
			{
				throw new ArgumentException(
					string.Format(CultureInfo.CurrentCulture, "No presentation type is registered under '{0}'.", presentationTypeCatalogEntryKey),
					"presentationTypeCatalogEntryKey");
			}

			return AddNewPresentation(presentationKey, presentationType, targetWorkItem, notifyPresentationAdded);
		}

		public IPresentation AddNewPresentation(string presentationKey, Type presentationType, UIWorkItem targetWorkItem)
		{
			return AddNewPresentation(presentationKey, presentationType, targetWorkItem, true);
		}

		/// <summary>
		/// Builds a presentation of the given type in the work item (under the presentation key) and keeps it.
		/// </summary>
		public IPresentation AddNewPresentation(string presentationKey, Type presentationType, UIWorkItem targetWorkItem, bool notifyPresentationAdded)
		{
			Guard.ArgumentNotNull(presentationKey, "presentationKey");
			Guard.ArgumentNotNull(presentationType, "presentationType");
			Guard.ArgumentNotNull(targetWorkItem, "targetWorkItem");
			Guard.TypeIsAssignableFromType(typeof(IPresentation), presentationType, "presentationType");

			var presentation = (IPresentation)targetWorkItem.Items.AddNew(presentationType, presentationKey);
			this.presentations.Add(presentation);
			this.presentationWorkItems[presentation] = targetWorkItem;

			if (notifyPresentationAdded)
			{
				PresentationAdded?.Invoke(this, new DataEventArgs<IPresentation>(presentation));
			}

			return presentation;
		}

		/// <summary>
		/// Adds a presentation of the same type as the presentation (of this work item or any) with the template key,
		/// taking over its texts, images and resource data reference.
		/// </summary>
		public IPresentation AddNewPresentationFromTemplate(string presentationKey, UIWorkItem targetWorkItem, string presentationTemplateKey)
		{
			Guard.ArgumentNotNull(presentationTemplateKey, "presentationTemplateKey");

			IPresentation template = GetPresentation(presentationTemplateKey, targetWorkItem)
				?? this.presentations.FirstOrDefault(p => p.Key == presentationTemplateKey);
			if (template == null)
			{
				return null;
			}

			IPresentation presentation = AddNewPresentation(presentationKey, template.GetType(), targetWorkItem, true);
			presentation.Text = template.Text;
			presentation.Hint = template.Hint;
			presentation.Image = template.Image;
			presentation.LargeImage = template.LargeImage;
			presentation.Visible = template.Visible;
			presentation.ResourceDataHandlerRef = template.ResourceDataHandlerRef;
			return presentation;
		}

		public IPresentation GetPresentation(string presentationKey, UIWorkItem targetWorkItem)
		{
			Guard.ArgumentNotNull(presentationKey, "presentationKey");
			Guard.ArgumentNotNull(targetWorkItem, "targetWorkItem");

			return this.presentations.FirstOrDefault(
				p => p.Key == presentationKey
					 && this.presentationWorkItems.TryGetValue(p, out UIWorkItem owner)
					 && ReferenceEquals(owner, targetWorkItem));
		}

		public void RemovePresentation(IPresentation presentationToRemove, UIWorkItem targetWorkItem)
		{
			Guard.ArgumentNotNull(presentationToRemove, "presentationToRemove");
			Guard.ArgumentNotNull(targetWorkItem, "targetWorkItem");

			if (this.presentationWorkItems.TryGetValue(presentationToRemove, out UIWorkItem owner) && ReferenceEquals(owner, targetWorkItem))
			{
				this.presentations.Remove(presentationToRemove);
				this.presentationWorkItems.Remove(presentationToRemove);
				targetWorkItem.Items.Remove(presentationToRemove);
			}
		}

		public void RemovePresentation(string presentationToRemoveKey, UIWorkItem targetWorkItem)
		{
			IPresentation presentation = GetPresentation(presentationToRemoveKey, targetWorkItem);
			if (presentation != null)
			{
				RemovePresentation(presentation, targetWorkItem);
			}
		}

		#endregion

		#region UpdatePresentations

		public void UpdatePresentations()
		{
			foreach (IPresentation presentation in this.presentations.ToArray())
			{
				presentation.Update();
			}
		}

		public void UpdatePresentations(IConfigurationContext configurationContext, bool updateOnlyEmptyPresentations)
		{
			foreach (IPresentation presentation in SelectForUpdate(updateOnlyEmptyPresentations))
			{
				presentation.Update();
			}
		}

		public void UpdatePresentations(string resourceDataHandlerKey)
		{
			UpdatePresentations(resourceDataHandlerKey, false, null, false);
		}

		public void UpdatePresentations(string resourceDataHandlerKey, IConfigurationContext configurationContext, bool updateOnlyEmptyPresentations)
		{
			UpdatePresentations(resourceDataHandlerKey, false, configurationContext, updateOnlyEmptyPresentations);
		}

		public void UpdatePresentations(string resourceDataHandlerKey, bool searchResourceDataHandlerFallbackChain)
		{
			UpdatePresentations(resourceDataHandlerKey, searchResourceDataHandlerFallbackChain, null, false);
		}

		public void UpdatePresentations(string resourceDataHandlerKey, bool searchResourceDataHandlerFallbackChain, IConfigurationContext configurationContext, bool updateOnlyEmptyPresentations)
		{
			foreach (IPresentation presentation in SelectForUpdate(updateOnlyEmptyPresentations))
			{
				presentation.Update(resourceDataHandlerKey, searchResourceDataHandlerFallbackChain);
			}
		}

		/// <summary>
		/// The presentations to update: all, or only those without text (no resource resolved yet).
		/// </summary>
		private IEnumerable<IPresentation> SelectForUpdate(bool updateOnlyEmptyPresentations)
		{
			return this.presentations
					   .Where(p => !updateOnlyEmptyPresentations || string.IsNullOrEmpty(p.Text))
					   .ToArray();
		}

		#endregion

		private UIWorkItem GetWorkItem()
		{
			if (WorkItem == null)
			{
				throw new InvalidOperationException("The presentation manager has no work item.");
			}

			return WorkItem.RootWorkItem as UIWorkItem ?? WorkItem;
		}

		public void Dispose()
		{
			RegisterThreadUnhandledExceptionHandler(null);
		}
	}
}
