using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using Torderel.Framework.Collections;
using Torderel.Framework.ObjectBuilder;
using Torderel.Framework.PresentationModel;
using Torderel.Framework.PresentationModel.SmartParts;
using Torderel.Framework.PresentationModel.Workspaces;
using Torderel.Framework.ServiceModel;

namespace Torderel.Framework.Windows.Forms
{
	/// <summary>
	/// Shows each smart part in a window of its own, modal or not, as its <see cref="WindowSmartPartInfo"/> says.
	/// The windows are owned by <see cref="OwnerForm"/> (the shell). Closing a window closes its smart part.
	/// </summary>
	[DesignerCategory("Code")]
	public class WindowWorkspace : Component, IBuilderAware, IComposableWorkspace<Control, WindowSmartPartInfo>, IWindowWorkspace, IKeyedObject
	{
		private readonly WorkspaceComposer<Control, WindowSmartPartInfo> composer;
		private readonly Dictionary<Control, Form> windows = new Dictionary<Control, Form>();

		public WindowWorkspace()
			: this(null)
		{
		}

		public WindowWorkspace(Form ownerForm)
		{
			Key = "WindowWorkspace_" + Guid.NewGuid().ToString("N");
			OwnerForm = ownerForm;
			this.composer = new WorkspaceComposer<Control, WindowSmartPartInfo>(this);
		}

		public string Key { get; private set; }

		/// <summary>The form owning the windows (null: none).</summary>
		public Form OwnerForm { get; set; }

		[ServiceDependency]
		public UIWorkItem WorkItem
		{
			get { return this.composer.WorkItem; }
			set { this.composer.WorkItem = value; }
		}

		[ServiceDependency(Required = false)]
		public IWorkspaceManager WorkspaceManager { get; set; }

		/// <summary>The window owning the smart parts' windows.</summary>
		public IWindow Window
		{
			get { return OwnerForm != null ? new WindowAdapter(OwnerForm) : null; }
		}

		public void OnBuiltUp(string id)
		{
			if (!string.IsNullOrEmpty(id))
			{
				Key = id;
			}

			if (WorkspaceManager != null && WorkItem != null)
			{
				WorkspaceManager.AddWorkspace(this, WorkItem);
			}
		}

		public void OnTearingDown()
		{
			if (WorkspaceManager != null && WorkItem != null)
			{
				WorkspaceManager.RemoveWorkspace(this, WorkItem);
			}
		}

		#region IComposableWorkspace

		public WindowSmartPartInfo ConvertFrom(ISmartPartInfo source)
		{
			return SmartPartInfo.ConvertTo<WindowSmartPartInfo>(source);
		}

		public void OnActivate(Control smartPart)
		{
			Form form;
			if (this.windows.TryGetValue(smartPart, out form))
			{
				if (!form.Visible && !form.Modal)
				{
					form.Show(OwnerForm);
				}

				form.BringToFront();
				form.Activate();
			}
		}

		public void OnApplySmartPartInfo(Control smartPart, WindowSmartPartInfo info)
		{
			Form form;
			if (!this.windows.TryGetValue(smartPart, out form))
			{
				return;
			}

			form.Text = info.Title ?? string.Empty;
			form.ControlBox = info.ControlBox;
			form.MaximizeBox = info.MaximizeBox;
			form.MinimizeBox = info.MinimizeBox;
			form.HelpButton = info.HelpButton;
			form.ShowIcon = info.ShowIcon;
			form.ShowInTaskbar = info.ShowInTaskbar;
			form.FormBorderStyle = info.BorderStyle;
			form.StartPosition = OwnerForm == null && info.StartPosition == FormStartPosition.CenterParent
				? FormStartPosition.CenterScreen
				: info.StartPosition;
			form.AcceptButton = info.AcceptButton;
			form.CancelButton = info.CancelButton;
			if (info.Icon != null)
			{
				form.Icon = info.Icon;
			}

			if (info.Location.HasValue)
			{
				form.Location = info.Location.Value;
			}

			if (info.MinimumSize.HasValue)
			{
				form.MinimumSize = info.MinimumSize.Value;
			}

			if (info.MaximumSize.HasValue)
			{
				form.MaximumSize = info.MaximumSize.Value;
			}

			form.ClientSize = info.Size ?? smartPart.Size;
			form.Tag = info;
		}

		public void OnShow(Control smartPart, WindowSmartPartInfo info)
		{
			// the form is sized from the view and its info before the view is docked into it
			var form = new Form();
			this.windows[smartPart] = form;
			OnApplySmartPartInfo(smartPart, info);
			smartPart.Dock = DockStyle.Fill;
			form.Controls.Add(smartPart);

			form.Activated += (sender, e) =>
			{
				if (this.composer.SmartParts.Contains(smartPart))
				{
					this.composer.SetActiveSmartPart(smartPart);
				}
			};
			form.FormClosing += (sender, e) => OnWindowClosing(smartPart, e);
			smartPart.Disposed += OnSmartPartDisposed;

			if (info.Modal)
			{
				SetDialogResultsAfterClick(smartPart);
				ShowDialog(form, OwnerForm);

				// a modal window's smart part is closed once its dialog ends (Mono raises the closed event already when a
				// button's dialog result is set, before the button's click handlers have run)
				OnWindowClosed(smartPart);
			}
			else
			{
				form.FormClosed += (sender, e) => OnWindowClosed(smartPart);
				form.Show(OwnerForm);
			}
		}

		public void OnHide(Control smartPart)
		{
			Form form;
			if (this.windows.TryGetValue(smartPart, out form))
			{
				form.Hide();
			}
		}

		public void OnClose(Control smartPart)
		{
			smartPart.Disposed -= OnSmartPartDisposed;
			Form form;
			if (this.windows.TryGetValue(smartPart, out form))
			{
				this.windows.Remove(smartPart);
				form.Controls.Remove(smartPart);
				if (!form.IsDisposed)
				{
					form.Close();
					form.Dispose();
				}
			}
		}

		public void OnDeactivate(Control smartPart)
		{
		}

		public void RaiseSmartPartActivated(WorkspaceEventArgs e)
		{
			SmartPartActivated?.Invoke(this, e);
		}

		public void RaiseSmartPartDeactivated(WorkspaceEventArgs e)
		{
			SmartPartDeactivated?.Invoke(this, e);
		}

		public void RaiseSmartPartClosed(WorkspaceEventArgs e)
		{
			SmartPartClosed?.Invoke(this, e);
		}

		public void RaiseSmartPartClosing(WorkspaceCancelEventArgs e)
		{
			SmartPartClosing?.Invoke(this, e);
		}

		#endregion

		#region IWorkspace

		public event EventHandler<WorkspaceEventArgs> SmartPartActivated;

		public event EventHandler<WorkspaceCancelEventArgs> SmartPartClosing;

		public event EventHandler<WorkspaceEventArgs> SmartPartClosed;

		public event EventHandler<WorkspaceEventArgs> SmartPartDeactivated;

		public ReadOnlyCollection<object> SmartParts
		{
			get { return this.composer.SmartParts; }
		}

		public object ActiveSmartPart
		{
			get { return this.composer.ActiveSmartPart; }
		}

		public void Activate(object smartPart)
		{
			this.composer.Activate(smartPart);
		}

		public void ApplySmartPartInfo(object smartPart, ISmartPartInfo smartPartInfo)
		{
			this.composer.ApplySmartPartInfo(smartPart, smartPartInfo);
		}

		public void Close(object smartPart)
		{
			this.composer.Close(smartPart);
		}

		public void Hide(object smartPart)
		{
			this.composer.Hide(smartPart);
		}

		public void Show(object smartPart, ISmartPartInfo smartPartInfo)
		{
			this.composer.Show(smartPart, smartPartInfo);
		}

		public void Show(object smartPart)
		{
			this.composer.Show(smartPart);
		}

		#endregion

		/// <summary>
		/// The user closing a window asks SmartPartClosing first; AllowClose false keeps the window open.
		/// </summary>
		private void OnWindowClosing(Control smartPart, FormClosingEventArgs e)
		{
			if (!this.windows.ContainsKey(smartPart) || e.CloseReason != CloseReason.UserClosing)
			{
				return;
			}

			Form form = this.windows[smartPart];
			if (form.Tag is WindowSmartPartInfo info && !info.AllowClose)
			{
				e.Cancel = true;
				return;
			}

			var cancelArgs = new WorkspaceCancelEventArgs(smartPart);
			RaiseSmartPartClosing(cancelArgs);
			e.Cancel = cancelArgs.Cancel;
		}

		private void OnWindowClosed(Control smartPart)
		{
			// Closed by the user (or a modal dialog result): the smart part is closed too.
			if (this.windows.ContainsKey(smartPart) && this.composer.SmartParts.Contains(smartPart))
			{
				this.composer.ForceClose(smartPart);
			}
		}

		/// <summary>Shows the form as a modal window of the owner (null: none); the window that had the focus gets it back.</summary>
		public static DialogResult ShowDialog(Form form, Form owner)
		{
			var focused = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.ContainsFocus);
			DialogResult result = owner != null ? form.ShowDialog(owner) : form.ShowDialog();

			// Mono leaves giving the focus back to a window manager: without one no control of the program took the keys any more
			focused?.Focus();
			return result;
		}

		/// <summary>
		/// Mono ends a modal window as soon as a button's dialog result is set, before the button's click handlers have run:
		/// the buttons' results are set after them, so that a handler's failed check can keep the window open (SmartPartClosing).
		/// </summary>
		private static void SetDialogResultsAfterClick(Control control)
		{
			foreach (Control child in control.Controls)
			{
				if (child is Button button && button.DialogResult != DialogResult.None)
				{
					DialogResult result = button.DialogResult;
					button.DialogResult = DialogResult.None;
					button.Click += (sender, e) =>
					{
						if (button.FindForm() is Form form)
						{
							form.DialogResult = result;
						}
					};
				}

				SetDialogResultsAfterClick(child);
			}
		}

		private void OnSmartPartDisposed(object sender, EventArgs e)
		{
			if (sender is Control smartPart && this.composer.SmartParts.Contains(smartPart))
			{
				this.composer.ForceClose(smartPart);
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				foreach (Form form in new List<Form>(this.windows.Values))
				{
					form.Dispose();
				}

				this.windows.Clear();
			}

			base.Dispose(disposing);
		}
	}

	/// <summary>
	/// <see cref="IWindow"/> of a WinForms control (its platform object).
	/// </summary>
	public sealed class WindowAdapter : IWindow
	{
		public WindowAdapter(Control control)
		{
			Diagnostics.Guard.ArgumentNotNull(control, "control");
			PlatformObject = control;
		}

		public object PlatformObject { get; private set; }

		public bool IsAdapter
		{
			get { return true; }
		}
	}
}
