using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;

using Torderel.Framework.Diagnostics;
using Torderel.Framework.PresentationModel;
using Torderel.Framework.PresentationModel.SmartParts;
using Torderel.Framework.PresentationModel.Workspaces;
using Torderel.Framework.Windows.Forms.Properties;

namespace Torderel.Framework.Windows.Forms
{
	/// <summary>
	/// Does the bookkeeping of a workspace that cannot derive from a common base class (the workspaces are controls):
	/// the shown smart parts, the active one, the smart part information and the workspace events. The workspace
	/// forwards its <see cref="IWorkspace"/> calls here and does the UI part in its On* callbacks.
	/// </summary>
	/// <typeparam name="TSmartPart">Type of the smart parts the workspace hosts (usually Control).</typeparam>
	/// <typeparam name="TSmartPartInfo">The workspace's smart part information type.</typeparam>
	public class WorkspaceComposer<TSmartPart, TSmartPartInfo>
		where TSmartPartInfo : ISmartPartInfo, new()
	{
		private readonly IComposableWorkspace<TSmartPart, TSmartPartInfo> composedWorkspace;
		private readonly List<object> smartParts = new List<object>();
		private object activeSmartPart;

		public WorkspaceComposer([NotNull] IComposableWorkspace<TSmartPart, TSmartPartInfo> composedWorkspace)
		{
			Guard.ArgumentNotNull(composedWorkspace, "composedWorkspace");
			this.composedWorkspace = composedWorkspace;
		}

		/// <summary>
		/// The work item of the workspace; its registered smart part information is used by <see cref="Show(object)"/>.
		/// </summary>
		public UIWorkItem WorkItem { get; set; }

		/// <summary>
		/// The smart parts shown in the workspace, in the order they were shown.
		/// </summary>
		public ReadOnlyCollection<object> SmartParts
		{
			get { return new ReadOnlyCollection<object>(this.smartParts); }
		}

		/// <summary>
		/// The active smart part, or null.
		/// </summary>
		public object ActiveSmartPart
		{
			get { return this.activeSmartPart; }
		}

		public void Activate(object smartPart)
		{
			TSmartPart typed = ThrowIfNotShown(smartPart);
			this.composedWorkspace.OnActivate(typed);
			SetActiveSmartPart(smartPart);
		}

		public void ApplySmartPartInfo(object smartPart, ISmartPartInfo smartPartInfo)
		{
			Guard.ArgumentNotNull(smartPartInfo, "smartPartInfo");
			TSmartPart typed = ThrowIfNotShown(smartPart);
			this.composedWorkspace.OnApplySmartPartInfo(typed, this.composedWorkspace.ConvertFrom(smartPartInfo));
		}

		/// <summary>
		/// Closes the smart part unless a SmartPartClosing handler cancels.
		/// </summary>
		public void Close(object smartPart)
		{
			ThrowIfNotShown(smartPart);

			var cancelArgs = new WorkspaceCancelEventArgs(smartPart);
			this.composedWorkspace.RaiseSmartPartClosing(cancelArgs);
			if (!cancelArgs.Cancel)
			{
				InnerClose(smartPart);
			}
		}

		/// <summary>
		/// Closes the smart part without asking (e.g. because it has been disposed).
		/// </summary>
		public void ForceClose(object smartPart)
		{
			ThrowIfNotShown(smartPart);
			InnerClose(smartPart);
		}

		public void Hide(object smartPart)
		{
			TSmartPart typed = ThrowIfNotShown(smartPart);
			bool wasActive = ReferenceEquals(this.activeSmartPart, smartPart);
			this.composedWorkspace.OnHide(typed);
			if (wasActive && ReferenceEquals(this.activeSmartPart, smartPart))
			{
				// Nothing else was activated by the workspace: no smart part is active now.
				this.activeSmartPart = null;
				this.composedWorkspace.OnDeactivate(typed);
				this.composedWorkspace.RaiseSmartPartDeactivated(new WorkspaceEventArgs(smartPart));
			}
		}

		/// <summary>
		/// Shows the smart part with the information registered for it: from the smart part itself
		/// (<see cref="ISmartPartInfoProvider"/>), from the work item, or a default one.
		/// </summary>
		public void Show(object smartPart)
		{
			Guard.ArgumentNotNull(smartPart, "smartPart");
			Show(smartPart, GetSmartPartInfo(smartPart));
		}

		public void Show(object smartPart, ISmartPartInfo smartPartInfo)
		{
			Guard.ArgumentNotNull(smartPart, "smartPart");
			Guard.ArgumentNotNull(smartPartInfo, "smartPartInfo");
			TSmartPart typed = ThrowIfUnsupported(smartPart);
			TSmartPartInfo typedInfo = this.composedWorkspace.ConvertFrom(smartPartInfo);

			if (!this.smartParts.Contains(smartPart))
			{
				this.smartParts.Add(smartPart);
				this.composedWorkspace.OnShow(typed, typedInfo);
			}
			else
			{
				this.composedWorkspace.OnApplySmartPartInfo(typed, typedInfo);
				this.composedWorkspace.OnActivate(typed);
			}

			// A modal window workspace returns only after the smart part has been closed again.
			if (this.smartParts.Contains(smartPart))
			{
				SetActiveSmartPart(smartPart);
			}
		}

		/// <summary>
		/// Makes the smart part the active one, raising SmartPartDeactivated for the one before and
		/// SmartPartActivated for the new one. Used by workspaces whose UI changes the active smart part
		/// (a tab selected by the user).
		/// </summary>
		public void SetActiveSmartPart(object smartPart)
		{
			if (ReferenceEquals(this.activeSmartPart, smartPart))
			{
				return;
			}

			object previous = this.activeSmartPart;
			this.activeSmartPart = smartPart;

			if (previous != null && previous is TSmartPart typedPrevious && this.smartParts.Contains(previous))
			{
				this.composedWorkspace.OnDeactivate(typedPrevious);
				this.composedWorkspace.RaiseSmartPartDeactivated(new WorkspaceEventArgs(previous));
			}

			if (smartPart != null)
			{
				this.composedWorkspace.RaiseSmartPartActivated(new WorkspaceEventArgs(smartPart));
			}
		}

		private void InnerClose(object smartPart)
		{
			TSmartPart typed = (TSmartPart)smartPart;
			bool wasActive = ReferenceEquals(this.activeSmartPart, smartPart);

			// Removed first, so the workspace's OnClose can activate another smart part.
			this.smartParts.Remove(smartPart);
			if (wasActive)
			{
				this.activeSmartPart = null;
			}

			this.composedWorkspace.OnClose(typed);
			this.composedWorkspace.RaiseSmartPartClosed(new WorkspaceEventArgs(smartPart));
		}

		private ISmartPartInfo GetSmartPartInfo(object smartPart)
		{
			ISmartPartInfo info = null;

			if (smartPart is ISmartPartInfoProvider provider)
			{
				info = provider.GetSmartPartInfo(typeof(TSmartPartInfo));
			}

			// An adapter shows the control it adapts with that control's information.
			if (info == null && smartPart is IWindow window && window.IsAdapter && window.PlatformObject is ISmartPartInfoProvider adapted)
			{
				info = adapted.GetSmartPartInfo(typeof(TSmartPartInfo));
			}

			if (info == null && WorkItem != null)
			{
				info = WorkItem.GetSmartPartInfo<TSmartPartInfo>(smartPart);
			}

			return info ?? new TSmartPartInfo();
		}

		private TSmartPart ThrowIfUnsupported(object smartPart)
		{
			if (!(smartPart is TSmartPart))
			{
				throw new ArgumentException(
					string.Format(CultureInfo.CurrentCulture, "{0} ({1})", Resources.SmartPartNotControl, typeof(TSmartPart).FullName),
					"smartPart");
			}

			return (TSmartPart)smartPart;
		}

		private TSmartPart ThrowIfNotShown(object smartPart)
		{
			Guard.ArgumentNotNull(smartPart, "smartPart");
			if (!this.smartParts.Contains(smartPart))
			{
				throw new InvalidOperationException("The smart part has not been shown in this workspace.");
			}

			return (TSmartPart)smartPart;
		}
	}
}
