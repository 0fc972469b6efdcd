/*
 * Owns the command bars and a flat, key-indexed pool of control templates for one hosting control,
 * and raises CommandBarHostEvent when a template is performed. Bars are created here; while the
 * host is attached, every non-popup bar's strip sits in the hosting control's Controls, and Attach
 * and Detach move the strips in and out. Templates nest by reference: a popup template lists other
 * templates from the same pool. Removing a template also removes its controls from every bar and
 * its place in every parent template. Context menus are kept per control and rebuilt from a
 * template's children each time they open. BeginUpdate and EndUpdate nest through a counter while
 * suspending and resuming the bars' layouts.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

using Torderel.Framework.Diagnostics;
using Torderel.Framework.EventModel;
using Torderel.Framework.PresentationModel;
using Torderel.Framework.PresentationModel.CommandBars;

namespace Torderel.Framework.Windows.Forms.CommandBars
{
	/// <summary>
	/// The command bars and control templates of one window (or control): attached, the bars are docked into the
	/// hosting control; context menus made from popup templates are attached to any control.
	/// </summary>
	public class CommandBarHost : ICommandBarHost
	{
		private readonly List<ICommandBar> commandBars = new List<ICommandBar>();
		private readonly List<ICommandBarControlTemplate> templates = new List<ICommandBarControlTemplate>();
		/// <summary>
		/// At most one menu per control. AttachContextMenu replaces any earlier entry, and
		/// DetachContextMenu disposes the menu it removes.
		/// </summary>
		private readonly Dictionary<Control, ContextMenuStrip> contextMenus = new Dictionary<Control, ContextMenuStrip>();
		/// <summary>
		/// Null while detached; IsAttached and HostingContainer are derived from it.
		/// </summary>
		private Control hostingControl;
		/// <summary>
		/// Nesting depth of BeginUpdate calls that have not yet been matched by EndUpdate.
		/// </summary>
		private int updateCount;

		public CommandBarHost(string key)
		{
			Key = key;
		}

		public string Key { get; private set; }

		public ReadOnlyCollection<ICommandBar> CommandBars
		{
			get { return this.commandBars.AsReadOnly(); }
		}

		public ReadOnlyCollection<ICommandBarControlTemplate> ControlTemplates
		{
			get { return this.templates.AsReadOnly(); }
		}

		public IWindow HostingContainer
		{
			// A new WindowAdapter is created on every read.
			get { return this.hostingControl != null ? new WindowAdapter(this.hostingControl) : null; }
		}

		public bool IsAttached
		{
			get { return this.hostingControl != null; }
		}

		/// <summary>The host itself (its bars are separate tool strips).</summary>
		public object PlatformObject
		{
			get { return this; }
		}

		public bool IsUpdating
		{
			get { return this.updateCount > 0; }
		}

		public event EventHandler<DataEventArgs<ICommandBarControlTemplate>> BeforeContextMenuShowing;

		public event EventHandler<CommandBarHostEventArgs> CommandBarHostEvent;

		public ICommandBar AddNewCommandBar(string commandBarKey, CommandBarStyle commandBarStyle)
		{
			// A missing key is generated from the current count, so the third bar without a key is
			// named "CommandBar2". A key that is already used, whether supplied or generated,
			// throws.
			string key = commandBarKey ?? "CommandBar" + this.commandBars.Count.ToString(CultureInfo.InvariantCulture);
			if (this.commandBars.Any(b => b.Key == key))
			{
				throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, "A command bar '{0}' exists already.", key), "commandBarKey");
			}

			var bar = new CommandBar(this, key, commandBarStyle);
			this.commandBars.Add(bar);
			// Popup bars never go into the hosting control. Other bars added after Attach join it
			// at once.
			if (this.hostingControl != null && commandBarStyle != CommandBarStyle.PopupBar)
			{
				this.hostingControl.Controls.Add((Control)bar.PlatformObject);
			}

			return bar;
		}

		public ICommandBarControlTemplate AddNewControlTemplate(string controlTemplateKey, string controlTemplateName, CommandBarControlTemplateStyle controlTemplateStyle)
		{
			Guard.ArgumentNotNull(controlTemplateKey, "controlTemplateKey");
			// Template keys must be unique within the pool; a null key throws through Guard.
			if (GetControlTemplate(controlTemplateKey) != null)
			{
				throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, "A control template '{0}' exists already.", controlTemplateKey), "controlTemplateKey");
			}

			var template = new CommandBarControlTemplate(this, controlTemplateKey, controlTemplateName, controlTemplateStyle);
			this.templates.Add(template);
			return template;
		}

		public void AddControlTemplateReference(string referencingControlTemplateKey, string referencedControlTemplateKey)
		{
			// With no sibling, the referenced template is appended to the end of the referencing
			// template's children.
			AddControlTemplateReferenceAfter(referencingControlTemplateKey, referencedControlTemplateKey, null);
		}

		public void AddControlTemplateReference(string referencingControlTemplateKey, string referencedControlTemplateKey, string siblingControlTemplateKey)
		{
			// The three-argument overload inserts before the sibling.
			AddControlTemplateReferenceBefore(referencingControlTemplateKey, referencedControlTemplateKey, siblingControlTemplateKey);
		}

		/// <summary>Puts the referenced template into the referencing (popup) template, after the sibling.</summary>
		public void AddControlTemplateReferenceAfter(string referencingControlTemplateKey, string referencedControlTemplateKey, string siblingControlTemplateKey)
		{
			// Both templates must exist or this throws. An unknown sibling key only yields null,
			// and the template is then appended.
			GetTemplateOrFail(referencingControlTemplateKey).AddControlTemplateAfter(
				GetTemplateOrFail(referencedControlTemplateKey),
				siblingControlTemplateKey != null ? GetControlTemplate(siblingControlTemplateKey) : null);
		}

		/// <summary>Puts the referenced template into the referencing (popup) template, before the sibling.</summary>
		public void AddControlTemplateReferenceBefore(string referencingControlTemplateKey, string referencedControlTemplateKey, string siblingControlTemplateKey)
		{
			GetTemplateOrFail(referencingControlTemplateKey).AddControlTemplateBefore(
				GetTemplateOrFail(referencedControlTemplateKey),
				siblingControlTemplateKey != null ? GetControlTemplate(siblingControlTemplateKey) : null);
		}

		/// <summary>Docks the bars into the control (a form, or any container).</summary>
		public void Attach(object hostingContainer)
		{
			Guard.ArgumentNotNull(hostingContainer, "hostingContainer");
			// Takes a Control directly, or an IWindow whose PlatformObject is a Control.
			Control control = hostingContainer as Control ?? (hostingContainer as IWindow)?.PlatformObject as Control;
			if (control == null)
			{
				throw new ArgumentException("The hosting container is no Windows Forms control.", "hostingContainer");
			}

			// The strips leave any earlier control before joining the new one, so attaching again
			// to the same control also works.
			Detach();
			this.hostingControl = control;
			foreach (CommandBar bar in this.commandBars.OfType<CommandBar>().Where(b => b.Style != CommandBarStyle.PopupBar))
			{
				control.Controls.Add((Control)bar.PlatformObject);
			}
		}

		public object Detach()
		{
			Control control = this.hostingControl;
			if (control != null)
			{
				// All bars are removed, popup bars included; in Windows Forms, removing a control
				// that is not a child does nothing.
				foreach (ICommandBar bar in this.commandBars)
				{
					control.Controls.Remove((Control)bar.PlatformObject);
				}
			}

			this.hostingControl = null;
			// Returns the control that was attached before, or null.
			return control;
		}

		/// <summary>
		/// Gives the control a context menu made from the (popup) template's sub-templates; BeforeContextMenuShowing is
		/// raised each time before it opens.
		/// </summary>
		public void AttachContextMenu(object itemToAttach, string controlTemplateKey)
		{
			Guard.ArgumentNotNull(itemToAttach, "itemToAttach");
			var control = itemToAttach as Control;
			if (control == null)
			{
				throw new ArgumentException("Only Windows Forms controls get context menus.", "itemToAttach");
			}

			// The cast holds because only AddNewControlTemplate adds to the pool, and it always
			// creates CommandBarControlTemplate objects.
			var template = (CommandBarControlTemplate)GetTemplateOrFail(controlTemplateKey);
			// Any menu this host gave the control before is disposed and replaced.
			DetachContextMenu(control);
			var menu = new ContextMenuStrip();
			menu.Opening += (sender, e) =>
			{
				// Raised before the menu is built, so handlers can still change the children or
				// their state and have it shown.
				BeforeContextMenuShowing?.Invoke(this, new DataEventArgs<ICommandBarControlTemplate>(template));
				foreach (ToolStripItem old in menu.Items.Cast<ToolStripItem>().ToArray())
				{
					// The previous opening's items are disposed so their templates stop tracking
					// them; the menu is rebuilt from scratch every time.
					old.Dispose();
				}

				menu.Items.Clear();
				foreach (CommandBarControlTemplate child in template.ControlTemplates.OfType<CommandBarControlTemplate>())
				{
					if (child.BeginGroup && menu.Items.Count > 0)
					{
						menu.Items.Add(new ToolStripSeparator());
					}

					menu.Items.Add(child.CreateMenuItem());
				}

				// Cancelling when nothing was added keeps an empty menu from opening.
				e.Cancel = menu.Items.Count == 0;
			};
			control.ContextMenuStrip = menu;
			this.contextMenus[control] = menu;
		}

		public void DetachContextMenu(object itemToDetach)
		{
			Guard.ArgumentNotNull(itemToDetach, "itemToDetach");
			if (itemToDetach is Control control && this.contextMenus.TryGetValue(control, out ContextMenuStrip menu))
			{
				this.contextMenus.Remove(control);
				// The control's menu is cleared only if it is still this one; a menu assigned by
				// other code stays in place.
				if (control.ContextMenuStrip == menu)
				{
					control.ContextMenuStrip = null;
				}

				menu.Dispose();
			}
		}

		public ICommandBar GetCommandBar(string commandBarKey)
		{
			Guard.ArgumentNotNull(commandBarKey, "commandBarKey");
			// Unlike GetControlTemplate, a missing key throws here rather than returning null.
			ICommandBar bar = this.commandBars.FirstOrDefault(b => b.Key == commandBarKey);
			if (bar == null)
			{
				throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, "No command bar '{0}'.", commandBarKey), "commandBarKey");
			}

			return bar;
		}

		public ICommandBarControlTemplate GetControlTemplate(string controlTemplateKey)
		{
			Guard.ArgumentNotNull(controlTemplateKey, "controlTemplateKey");
			// Returns null for an unknown key; a null key throws.
			return this.templates.FirstOrDefault(t => t.Key == controlTemplateKey);
		}

		public void Perform(string controlTemplateKey)
		{
			// An unknown key throws; Perform itself does nothing while the template is disabled.
			GetTemplateOrFail(controlTemplateKey).Perform();
		}

		public void Perform(ICommandBarControlTemplate controlTemplate)
		{
			Guard.ArgumentNotNull(controlTemplate, "controlTemplate");
			controlTemplate.Perform();
		}

		public void RemoveAllControlTemplates()
		{
			// Loops over a copy because each removal changes the templates list.
			foreach (ICommandBarControlTemplate template in this.templates.ToArray())
			{
				RemoveControlTemplate(template);
			}
		}

		public void RemoveAllCommandBars()
		{
			foreach (ICommandBar bar in this.commandBars.ToArray())
			{
				RemoveCommandBar(bar);
			}
		}

		public void RemoveCommandBar(string commandBarKey)
		{
			RemoveCommandBar(GetCommandBar(commandBarKey));
		}

		public void RemoveCommandBar(ICommandBar commandBar)
		{
			Guard.ArgumentNotNull(commandBar, "commandBar");
			// A bar this host does not own is ignored. Otherwise its strip leaves the hosting
			// control and is disposed.
			if (this.commandBars.Remove(commandBar))
			{
				var strip = (Control)commandBar.PlatformObject;
				this.hostingControl?.Controls.Remove(strip);
				strip.Dispose();
			}
		}

		public void RemoveControlTemplate(string controlTemplateKey)
		{
			RemoveControlTemplate(GetTemplateOrFail(controlTemplateKey));
		}

		/// <summary>Removes the template, its controls on the bars and its references in other templates.</summary>
		public void RemoveControlTemplate(ICommandBarControlTemplate controlTemplate)
		{
			Guard.ArgumentNotNull(controlTemplate, "controlTemplate");
			// A template that is not in the pool is left alone; nothing else is touched.
			if (!this.templates.Remove(controlTemplate))
			{
				return;
			}

			foreach (ICommandBar bar in this.commandBars)
			{
				// Copied, because the read-only Controls collection wraps the list that
				// RemoveControl changes.
				foreach (ICommandBarControl control in bar.Controls.Where(c => c.ControlTemplate == controlTemplate).ToArray())
				{
					bar.RemoveControl(control);
				}
			}

			foreach (ICommandBarControlTemplate template in this.templates.Where(t => t.ControlTemplates.Contains(controlTemplate)))
			{
				// Each parent refills its drop-downs as part of removing the child.
				template.RemoveControlTemplate(controlTemplate);
			}
		}

		public void BeginUpdate()
		{
			this.updateCount++;
			// SuspendLayout nests in Windows Forms, so every call suspends again and each one
			// needs a matching EndUpdate.
			SuspendLayouts(this.commandBars.Select(bar => (Control)bar.PlatformObject));
		}

		public void EndUpdate()
		{
			EndUpdate(true);
		}

		public void EndUpdate(bool invalidate)
		{
			// Extra calls to EndUpdate are ignored once the counter reaches zero.
			if (this.updateCount == 0)
			{
				return;
			}

			this.updateCount--;
			// Resumes layout on every call, not only at depth zero. The flag also decides whether
			// pending layout runs at once.
			ResumeLayouts(this.commandBars.Select(bar => (Control)bar.PlatformObject), invalidate);
		}

		/// <summary>Suspends the layout of the hosts' strips (command and status bars) during an update.</summary>
		internal static void SuspendLayouts(IEnumerable<Control> strips)
		{
			foreach (Control strip in strips)
			{
				strip.SuspendLayout();
			}
		}

		/// <summary>Resumes the layout of the hosts' strips at the end of an update, repainting them when asked.</summary>
		internal static void ResumeLayouts(IEnumerable<Control> strips, bool invalidate)
		{
			foreach (Control strip in strips)
			{
				// The flag is passed as the performLayout argument, so with false the pending
				// layout is not run now and the strip is not repainted.
				strip.ResumeLayout(invalidate);
				if (invalidate)
				{
					strip.Invalidate();
				}
			}
		}

		internal void RaiseCommandBarHostEvent(CommandBarHostEventArgs e)
		{
			// Raised on the caller's thread; with no handlers it does nothing.
			CommandBarHostEvent?.Invoke(this, e);
		}

		private ICommandBarControlTemplate GetTemplateOrFail(string controlTemplateKey)
		{
			// A null key throws inside GetControlTemplate, and an unknown key throws here.
			ICommandBarControlTemplate template = GetControlTemplate(controlTemplateKey);
			if (template == null)
			{
				throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, "No control template '{0}'.", controlTemplateKey), "controlTemplateKey");
			}

			return template;
		}
	}
}
