/*
 * Wraps one Windows Forms strip per command bar and keeps a list of CommandBarControl wrappers in
 * step with that strip's items. The constructor picks a MenuStrip, ContextMenuStrip or ToolStrip
 * from the style. FillEntireRow, Locked, Position and Visible read and write the strip directly,
 * while the docking and floating values are only stored. Every AddNewControl overload ends in
 * Insert, which asks the template for an item, wraps it, and places the wrapper and the item at
 * matching positions. RemoveControl takes them out of both and disposes the item, and template
 * keys are resolved through the owning CommandBarHost.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

using Torderel.Framework.Diagnostics;
using Torderel.Framework.PresentationModel.CommandBars;

namespace Torderel.Framework.Windows.Forms.CommandBars
{
	/// <summary>
	/// A command bar: a tool bar (ToolStrip), menu bar (MenuStrip) or popup bar (ContextMenuStrip) whose controls are
	/// items made from the host's control templates.
	/// </summary>
	public class CommandBar : ICommandBar
	{
		private readonly List<ICommandBarControl> controls = new List<ICommandBarControl>();
		private readonly ToolStrip strip;
		private CommandBarPosition position = CommandBarPosition.Top;

		/// <summary>
		/// Only host is checked; a null key is accepted and then becomes the bar's Name and the
		/// strip's Name alike. Any style other than MenuBar or PopupBar yields a plain ToolStrip.
		/// </summary>
		public CommandBar(CommandBarHost host, string key, CommandBarStyle style)
		{
			Guard.ArgumentNotNull(host, "host");
			HostElement = host;
			Key = key;
			Name = key;
			Style = style;
			switch (style)
			{
				case CommandBarStyle.MenuBar:
					this.strip = new MenuStrip();
					break;
				case CommandBarStyle.PopupBar:
					this.strip = new ContextMenuStrip();
					break;
				default:
					this.strip = new ToolStrip();
					break;
			}

			this.strip.Name = key;
			// Lets code that holds only the strip get back to this CommandBar.
			this.strip.Tag = this;
			// Matches the default value of the position field, so Position and the strip agree
			// until Position is first set.
			this.strip.Dock = DockStyle.Top;
		}

		public string Key { get; private set; }

		public string Name { get; set; }

		public CommandBarStyle Style { get; private set; }

		public ICommandBarHost Host
		{
			get { return HostElement; }
		}

		internal CommandBarHost HostElement { get; private set; }

		/// <summary>The ToolStrip (MenuStrip, ContextMenuStrip) of the bar.</summary>
		public object PlatformObject
		{
			get { return this.strip; }
		}

		public ReadOnlyCollection<ICommandBarControl> Controls
		{
			get { return this.controls.AsReadOnly(); }
		}

		/// <summary>
		/// Plain stored values, unlike FillEntireRow just below, which maps straight onto
		/// ToolStrip.Stretch.
		/// </summary>
		public int DockedColumn { get; set; }

		public int DockedRow { get; set; }

		public bool FillEntireRow
		{
			get { return this.strip.Stretch; }
			set { this.strip.Stretch = value; }
		}

		public Point FloatingPosition { get; set; }

		public Size FloatingSize { get; set; }

		public bool Locked
		{
			// Locked is defined by the grip: a hidden grip reads as locked, and unlocking makes
			// the grip visible again.
			get { return this.strip.GripStyle == ToolStripGripStyle.Hidden; }
			set { this.strip.GripStyle = value ? ToolStripGripStyle.Hidden : ToolStripGripStyle.Visible; }
		}

		/// <summary>Where the bar docks in the hosting window (Left, Right, Bottom; Top otherwise).</summary>
		public CommandBarPosition Position
		{
			get { return this.position; }
			set
			{
				// The field keeps the value as given, while the strip gets a matching DockStyle;
				// any value other than Bottom, Left or Right docks to the top.
				this.position = value;
				switch (value)
				{
					case CommandBarPosition.Bottom:
						this.strip.Dock = DockStyle.Bottom;
						break;
					case CommandBarPosition.Left:
						this.strip.Dock = DockStyle.Left;
						break;
					case CommandBarPosition.Right:
						this.strip.Dock = DockStyle.Right;
						break;
					default:
						this.strip.Dock = DockStyle.Top;
						break;
				}
			}
		}

		public int PositionInRow { get; set; }

		public bool SearchSlotEnabled { get; set; }

		public bool Visible
		{
			get { return this.strip.Visible; }
			set { this.strip.Visible = value; }
		}

		public ICommandBarControl AddNewControl(ICommandBarControlTemplate controlTemplate)
		{
			// An index of -1 makes Insert append at the end.
			return Insert(null, controlTemplate, -1);
		}

		public ICommandBarControl AddNewControl(string controlTemplateKey)
		{
			return Insert(null, GetTemplate(controlTemplateKey), -1);
		}

		public ICommandBarControl AddNewControl(string controlKey, ICommandBarControlTemplate controlTemplate)
		{
			return Insert(controlKey, controlTemplate, -1);
		}

		public ICommandBarControl AddNewControlAfter(ICommandBarControlTemplate controlTemplate, ICommandBarControl siblingControl)
		{
			// A null sibling, or one that is not on this bar, gives -1 and so appends. A sibling
			// at index 2 gives index 3; when the sibling is last, the index equals Count and
			// Insert appends.
			int index = siblingControl != null ? this.controls.IndexOf(siblingControl) : -1;
			return Insert(null, controlTemplate, index < 0 ? -1 : index + 1);
		}

		public ICommandBarControl AddNewControlAfter(string controlTemplateKey, string siblingControlKey)
		{
			// An unknown template key throws, but an unknown sibling key only makes GetControl
			// return null, so the control is appended.
			return AddNewControlAfter(GetTemplate(controlTemplateKey), siblingControlKey != null ? GetControl(siblingControlKey) : null);
		}

		public ICommandBarControl AddNewControlBefore(ICommandBarControlTemplate controlTemplate, ICommandBarControl siblingControl)
		{
			// The new control takes the sibling's index and pushes the sibling one place on. A
			// missing sibling appends the control rather than putting it first.
			int index = siblingControl != null ? this.controls.IndexOf(siblingControl) : -1;
			return Insert(null, controlTemplate, index);
		}

		public ICommandBarControl AddNewControlBefore(string controlTemplateKey, string siblingControlKey)
		{
			return AddNewControlBefore(GetTemplate(controlTemplateKey), siblingControlKey != null ? GetControl(siblingControlKey) : null);
		}

		public ICommandBarControl GetControl(string controlKey)
		{
			// Returns the first control whose key matches, or null when none does.
			return this.controls.FirstOrDefault(c => c.Key == controlKey);
		}

		public void RemoveControl(string controlKeyToRemove)
		{
			ICommandBarControl control = GetControl(controlKeyToRemove);
			// An unknown key is ignored silently.
			if (control != null)
			{
				RemoveControl(control);
			}
		}

		public void RemoveControl(ICommandBarControl controlToRemove)
		{
			Guard.ArgumentNotNull(controlToRemove, "controlToRemove");
			// Remove returns false for a control from another bar, and then nothing happens.
			// Disposing the item fires its Disposed handler, which drops it from the template's
			// list of live items, so template changes no longer reach it.
			if (this.controls.Remove(controlToRemove) && controlToRemove.PlatformObject is ToolStripItem item)
			{
				this.strip.Items.Remove(item);
				item.Dispose();
			}
		}

		private ICommandBarControl Insert(string controlKey, ICommandBarControlTemplate controlTemplate, int index)
		{
			Guard.ArgumentNotNull(controlTemplate, "controlTemplate");
			// Only the Windows Forms template type can make tool strip items, so templates from
			// any other host type are rejected.
			var template = controlTemplate as CommandBarControlTemplate;
			if (template == null)
			{
				throw new ArgumentException("The control template does not belong to a Windows Forms command bar host.", "controlTemplate");
			}

			// Menu bars and popup bars always get menu items; tool bars get an item whose kind
			// follows the template style.
			ToolStripItem item = Style == CommandBarStyle.MenuBar || Style == CommandBarStyle.PopupBar
				? template.CreateMenuItem()
				: template.CreateItem();
			// When no key is given, one is generated from the template key and the current count:
			// template "Save" added to a bar that already has 3 controls becomes "Save_3".
			var control = new CommandBarControl(controlKey ?? template.Key + "_" + this.controls.Count.ToString(CultureInfo.InvariantCulture), this, template, item);

			// Indexes that are out of range, including -1 and Count, append at the end.
			if (index < 0 || index >= this.controls.Count)
			{
				this.controls.Add(control);
				this.strip.Items.Add(item);
			}
			else
			{
				// The strip position is taken from the sibling's own item, so the new item lands
				// directly before it on the strip. It is looked up before the list insert, which
				// would otherwise shift the sibling to index + 1.
				int stripIndex = this.strip.Items.IndexOf((ToolStripItem)this.controls[index].PlatformObject);
				this.controls.Insert(index, control);
				this.strip.Items.Insert(stripIndex, item);
			}

			return control;
		}

		private ICommandBarControlTemplate GetTemplate(string controlTemplateKey)
		{
			// Unlike GetControl, which returns null, an unknown or null key here throws.
			Guard.ArgumentNotNull(controlTemplateKey, "controlTemplateKey");
			ICommandBarControlTemplate template = HostElement.GetControlTemplate(controlTemplateKey);
			if (template == null)
			{
				throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, "No control template '{0}'.", controlTemplateKey), "controlTemplateKey");
			}

			return template;
		}
	}

	/// <summary>
	/// A control on a command bar: the tool strip item made from a control template.
	/// </summary>
	public class CommandBarControl : ICommandBarControl
	{
		public CommandBarControl(string key, ICommandBar commandBar, ICommandBarControlTemplate controlTemplate, ToolStripItem item)
		{
			// Nothing is checked here; the only caller shown is CommandBar.Insert, which always
			// passes a bar, a template and an item.
			Key = key;
			CommandBar = commandBar;
			ControlTemplate = controlTemplate;
			Item = item;
		}

		public string Key { get; private set; }

		public ICommandBar CommandBar { get; private set; }

		public ICommandBarControlTemplate ControlTemplate { get; private set; }

		public object PlatformObject
		{
			get { return Item; }
		}

		/// <summary>The text of this control only (the template keeps its own).</summary>
		public string Text
		{
			// Reads and writes the item directly. Setting any property on the template reapplies
			// its Text to every item it made, which overwrites a text set here.
			get { return Item.Text; }
			set { Item.Text = value; }
		}

		/// <summary>
		/// Kept private; outside code reaches the item only as an object through PlatformObject.
		/// </summary>
		private ToolStripItem Item { get; set; }
	}
}
