/*
 * Describes one command once and projects it onto any number of Windows Forms tool strip items.
 * Each item it makes is recorded in items and removed from there when it is disposed. Every
 * property setter stores its value and then reapplies the whole state to all live items through
 * ApplyTo. Popup templates keep an ordered list of child templates. Any change to that list, or to
 * the shown smart part, refills each live item's drop-down with fresh menu items made by the
 * children. Clicks go through Perform, which asks the host to raise RunCommand only while Enabled
 * is true.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using Torderel.Framework.Collections;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.PresentationModel;
using Torderel.Framework.PresentationModel.CommandBars;
using Torderel.Framework.PresentationModel.SmartParts;

namespace Torderel.Framework.Windows.Forms.CommandBars
{
	/// <summary>
	/// The description of a command (or a popup menu of commands) that command bars and context menus show as
	/// tool strip items. Every item made from it follows its text, image, check and enabled state; clicking one
	/// performs the template (<see cref="ICommandBarHost.CommandBarHostEvent"/> with RunCommand).
	/// </summary>
	public class CommandBarControlTemplate : ICommandBarControlTemplate
	{
		private readonly List<ICommandBarControlTemplate> children = new List<ICommandBarControlTemplate>();
		/// <summary>
		/// Live items made by CreateItem and CreateMenuItem; each one removes itself from this list
		/// when it is disposed.
		/// </summary>
		private readonly List<ToolStripItem> items = new List<ToolStripItem>();
		private readonly KeyValueDictionary<string, object> customData = new KeyValueDictionary<string, object>();
		private readonly KeyValueDictionary<string, string> customParameters = new KeyValueDictionary<string, string>();
		private string text;
		private Image image;
		private string toolTipText;
		private bool visible = true;
		private bool enabled = true;
		private bool isChecked;
		private bool showText = true;
		private bool showImage = true;
		/// <summary>
		/// Set by Show. CreateItem wraps it in a ToolStripControlHost for the Workspace and
		/// AutoSizeWorkspace styles.
		/// </summary>
		private Control smartPartControl;

		public CommandBarControlTemplate(CommandBarHost host, string key, string name, CommandBarControlTemplateStyle style)
		{
			// Host and key are required. With key "Save" and a null name, both Name and the
			// initial Text become "Save".
			Guard.ArgumentNotNull(host, "host");
			Guard.ArgumentNotNull(key, "key");
			HostElement = host;
			Key = key;
			Name = name ?? key;
			Style = style;
			this.text = Name;
		}

		public string Key { get; private set; }

		public string Name { get; private set; }

		public CommandBarControlTemplateStyle Style { get; private set; }

		public ICommandBarHost Host
		{
			get { return HostElement; }
		}

		internal CommandBarHost HostElement { get; private set; }

		/// <summary>The template itself: it has no control of its own, its items are made per command bar.</summary>
		public object PlatformObject
		{
			get { return this; }
		}

		public IKeyValueDictionary<string, object> CustomData
		{
			get { return this.customData; }
		}

		public IKeyValueDictionary<string, string> CustomParameters
		{
			get { return this.customParameters; }
		}

		public ReadOnlyCollection<ICommandBarControlTemplate> ControlTemplates
		{
			get { return this.children.AsReadOnly(); }
		}

		/// <summary>
		/// Read when drop-downs and context menus are built: a child with BeginGroup gets a
		/// separator before it, unless it would be the first entry.
		/// </summary>
		public bool BeginGroup { get; set; }

		public bool IsDefaultInContextMenu { get; set; }

		/// <summary>
		/// Only shown as ShortcutKeyDisplaystring on menu items; no key handling is attached to it
		/// here.
		/// </summary>
		public string Shortcut { get; set; }

		public int Priority { get; set; }

		public string Text
		{
			get { return this.text; }
			// Every setter reapplies all state to every live item, not only the changed property.
			// Setting Text therefore also resets any per-control text and the checked state of
			// StateButton items.
			set { this.text = value; UpdateItems(); }
		}

		public Image Image
		{
			get { return this.image; }
			set { this.image = value; UpdateItems(); }
		}

		public string ToolTipText
		{
			get { return this.toolTipText; }
			set { this.toolTipText = value; UpdateItems(); }
		}

		public bool Visible
		{
			get { return this.visible; }
			set { this.visible = value; UpdateItems(); }
		}

		public bool Enabled
		{
			get { return this.enabled; }
			set { this.enabled = value; UpdateItems(); }
		}

		public bool IsChecked
		{
			get { return this.isChecked; }
			set { this.isChecked = value; UpdateItems(); }
		}

		public bool ShowText
		{
			get { return this.showText; }
			set { this.showText = value; UpdateItems(); }
		}

		public bool ShowImage
		{
			get { return this.showImage; }
			set { this.showImage = value; UpdateItems(); }
		}

		public void AddControlTemplate(ICommandBarControlTemplate controlTemplateToAdd)
		{
			// With no sibling, Insert appends the template at the end.
			AddControlTemplateBefore(controlTemplateToAdd, null);
		}

		public void AddControlTemplate(ICommandBarControlTemplate controlTemplateToAdd, ICommandBarControlTemplate siblingBeforeControlTemplate)
		{
			// This overload places the new template before the sibling, not after it.
			AddControlTemplateBefore(controlTemplateToAdd, siblingBeforeControlTemplate);
		}

		/// <summary>Adds a sub-template after the sibling (at the end without one).</summary>
		public void AddControlTemplateAfter(ICommandBarControlTemplate controlTemplateToAdd, ICommandBarControlTemplate siblingControlTemplate)
		{
			// An offset of 1 places the template just after the sibling's index.
			Insert(controlTemplateToAdd, siblingControlTemplate, 1);
		}

		/// <summary>Adds a sub-template before the sibling (at the end without one).</summary>
		public void AddControlTemplateBefore(ICommandBarControlTemplate controlTemplateToAdd, ICommandBarControlTemplate siblingControlTemplate)
		{
			Insert(controlTemplateToAdd, siblingControlTemplate, 0);
		}

		public void RemoveControlTemplate(ICommandBarControlTemplate controlTemplateToRemove)
		{
			Guard.ArgumentNotNull(controlTemplateToRemove, "controlTemplateToRemove");
			// Removing a template that is not a child changes nothing in the list, but the
			// drop-downs are still refilled.
			this.children.Remove(controlTemplateToRemove);
			RebuildDropDowns();
		}

		/// <summary>Performs the command: the host raises RunCommand for this template.</summary>
		public void Perform()
		{
			// While the template is disabled, Perform does nothing and no event is raised.
			if (this.enabled)
			{
				HostElement.RaiseCommandBarHostEvent(new CommandBarHostEventArgs(CommandBarHostEventType.RunCommand, this));
			}
		}

		/// <summary>
		/// Shows the smart part in the items of a workspace template (Workspace, DropDownWorkspace, AutoSizeWorkspace).
		/// </summary>
		public void Show(ISmartPart smartPart)
		{
			Guard.ArgumentNotNull(smartPart, "smartPart");
			// Accepts a smart part whose PlatformObject is a Control, or a smart part that is
			// itself a Control.
			var control = smartPart.PlatformObject as Control ?? smartPart as Control;
			if (control == null)
			{
				throw new ArgumentException(Properties.Resources.SmartPartNotControl, "smartPart");
			}

			// Only items made after this call host the control. Existing items are not replaced;
			// only their drop-downs are refilled.
			this.smartPartControl = control;
			RebuildDropDowns();
		}

		/// <summary>
		/// Makes a tool strip item showing this template; a popup template gets a drop-down with its sub-templates.
		/// </summary>
		internal ToolStripItem CreateItem()
		{
			ToolStripItem item;
			// Styles not listed here, StateButton among them, become plain buttons; ApplyTo then
			// decides whether a button toggles on click.
			switch (Style)
			{
				case CommandBarControlTemplateStyle.Label:
					item = new ToolStripLabel();
					break;
				case CommandBarControlTemplateStyle.PopupMenu:
				case CommandBarControlTemplateStyle.PopupMenuSegmented:
				case CommandBarControlTemplateStyle.DropDownWorkspace:
					item = new ToolStripDropDownButton();
					break;
				case CommandBarControlTemplateStyle.Workspace:
				case CommandBarControlTemplateStyle.AutoSizeWorkspace:
					// Until Show has been called, a workspace template gets an empty label in
					// place of the smart part's control.
					item = this.smartPartControl != null ? new ToolStripControlHost(this.smartPartControl) : (ToolStripItem)new ToolStripLabel();
					break;
				default:
					item = new ToolStripButton();
					break;
			}

			item.Name = Key;
			item.Tag = this;
			item.Click += (sender, e) => Perform();
			// Registered so that later setters reach this item. The Disposed handler keeps the
			// list from holding disposed items.
			this.items.Add(item);
			item.Disposed += (sender, e) => this.items.Remove(item);
			// Sets text, image, states and, for drop-down kinds, the drop-down contents.
			ApplyTo(item);
			return item;
		}

		/// <summary>A menu item (for menu bars, popups and context menus) showing this template.</summary>
		internal ToolStripMenuItem CreateMenuItem()
		{
			var item = new ToolStripMenuItem { Name = Key, Tag = this };
			item.Click += (sender, e) =>
			{
				// A menu item that has children opens its submenu instead of running the command.
				// Because the children are counted at click time, adding or removing children
				// later changes what a click does.
				if (this.children.Count == 0)
				{
					Perform();
				}
			};
			this.items.Add(item);
			item.Disposed += (sender, e) => this.items.Remove(item);
			ApplyTo(item);
			return item;
		}

		private void Insert(ICommandBarControlTemplate template, ICommandBarControlTemplate sibling, int offset)
		{
			Guard.ArgumentNotNull(template, "controlTemplateToAdd");
			// Removing the template first makes re-adding it move it rather than duplicate it. For
			// example, with children [A, B, C], adding B after C removes B to give [A, C], finds C
			// at index 1, and inserts at 2 to give [A, C, B].
			this.children.Remove(template);
			int index = sibling != null ? this.children.IndexOf(sibling) : -1;
			// A null sibling, a sibling that is not a child, or a sibling equal to the template
			// itself (just removed) all append at the end.
			if (index < 0)
			{
				this.children.Add(template);
			}
			else
			{
				this.children.Insert(index + offset, template);
			}

			RebuildDropDowns();
		}

		private void UpdateItems()
		{
			// Loops over a copy because ApplyTo refills drop-downs, which disposes and creates
			// menu items, and those change the items lists while the loop runs.
			foreach (ToolStripItem item in this.items.ToArray())
			{
				ApplyTo(item);
			}
		}

		private void RebuildDropDowns()
		{
			foreach (ToolStripItem item in this.items.ToArray())
			{
				FillDropDown(item);
			}
		}

		private void ApplyTo(ToolStripItem item)
		{
			// Hiding the text only blanks the item; the stored text is kept, so ShowText = true
			// restores it.
			item.Text = this.showText ? this.text : string.Empty;
			item.Image = this.showImage ? this.image : null;
			item.ToolTipText = this.toolTipText;
			item.Visible = this.visible;
			item.Available = this.visible;
			item.Enabled = this.enabled;
			// With an image and ShowText off, the style is Image. With no image, or with ShowImage
			// off, it is Text, even when the text is blank.
			item.DisplayStyle = this.showImage && this.image != null
				? (this.showText ? ToolStripItemDisplayStyle.ImageAndText : ToolStripItemDisplayStyle.Image)
				: ToolStripItemDisplayStyle.Text;
			if (item is ToolStripButton button)
			{
				// Only StateButton items flip their own Checked state when clicked; the next call
				// to ApplyTo sets Checked back to IsChecked.
				button.CheckOnClick = Style == CommandBarControlTemplateStyle.StateButton;
				button.Checked = this.isChecked;
			}
			else if (item is ToolStripMenuItem menuItem)
			{
				menuItem.Checked = this.isChecked;
				// An empty Shortcut leaves whatever display string the item already has.
				if (!string.IsNullOrEmpty(Shortcut))
				{
					menuItem.ShortcutKeyDisplayString = Shortcut;
				}
			}

			FillDropDown(item);
		}

		private void FillDropDown(ToolStripItem item)
		{
			// Items without a drop-down are skipped. Menu items are refilled only when there are
			// children, while drop-down buttons are always refilled, so they are emptied when the
			// last child goes.
			if (!(item is ToolStripDropDownItem dropDownItem) || this.children.Count == 0 && !(item is ToolStripDropDownButton))
			{
				return;
			}

			// The old entries are disposed before Clear, so their own templates stop tracking
			// them.
			foreach (ToolStripItem old in dropDownItem.DropDownItems.Cast<ToolStripItem>().ToArray())
			{
				old.Dispose();
			}

			dropDownItem.DropDownItems.Clear();
			// Children that are not of the Windows Forms template type are skipped.
			foreach (CommandBarControlTemplate child in this.children.OfType<CommandBarControlTemplate>())
			{
				if (child.BeginGroup && dropDownItem.DropDownItems.Count > 0)
				{
					dropDownItem.DropDownItems.Add(new ToolStripSeparator());
				}

				// Each child makes a fresh menu item, whose ApplyTo fills that child's own submenu
				// in turn.
				dropDownItem.DropDownItems.Add(child.CreateMenuItem());
			}
		}
	}
}
