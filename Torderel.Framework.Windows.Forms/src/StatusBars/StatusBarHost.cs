/*
 * Implements status bars for Windows Forms. A host owns a list of status bars and a list of panel
 * templates. Each bar wraps a StatusStrip, and each panel wraps a ToolStripItem built from one
 * template. A template raises PropertyChanged only when a value really changes, and every panel
 * made from it copies the template's text, image, state and sizing onto its item while the panel
 * stays attached. The host docks its bars' strips into the control given to Attach, and a bar
 * added later is docked at once. Removing a template removes its panels from every bar; removing a
 * panel unhooks it from its template and disposes its item.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

using Torderel.Framework.Diagnostics;
using Torderel.Framework.PresentationModel.SmartParts;
using Torderel.Framework.PresentationModel.StatusBars;
using StatusBarPanelStyle = Torderel.Framework.PresentationModel.StatusBars.StatusBarPanelStyle;

namespace Torderel.Framework.Windows.Forms.StatusBars
{
	/// <summary>
	/// The status bars and panel templates of one window: attached, the bars (StatusStrips) are docked into it.
	/// </summary>
	public class StatusBarHost : IStatusBarHost
	{
		private readonly List<IStatusBar> statusBars = new List<IStatusBar>();
		private readonly List<IStatusBarPanelTemplate> templates = new List<IStatusBarPanelTemplate>();
		/// <summary>
		/// Null while detached; adding or removing bars then changes only the list, and Attach
		/// docks every listed strip later.
		/// </summary>
		private Control hostingControl;
		/// <summary>
		/// Nesting depth of BeginUpdate calls; EndUpdate never lets it go below zero.
		/// </summary>
		private int updateCount;

		public StatusBarHost(string key, IStatusBarManager manager)
		{
			Key = key;
			Manager = manager;
		}

		public string Key { get; private set; }

		public IStatusBarManager Manager { get; private set; }

		public object HostingContainer
		{
			get { return this.hostingControl; }
		}

		/// <summary>The host itself (its bars are separate status strips).</summary>
		public object PlatformObject
		{
			get { return this; }
		}

		public ReadOnlyCollection<IStatusBarPanelTemplate> PanelTemplates
		{
			get { return this.templates.AsReadOnly(); }
		}

		public ReadOnlyCollection<IStatusBar> StatusBars
		{
			get { return this.statusBars.AsReadOnly(); }
		}

		public bool IsUpdating
		{
			get { return this.updateCount > 0; }
		}

		public IStatusBar AddNewStatusBar(string statusBarName)
		{
			return AddNewStatusBar(null, statusBarName);
		}

		public IStatusBar AddNewStatusBar(string statusBarKey, string statusBarName)
		{
			// Without a key, the key comes from the current bar count: with two bars present, the
			// new one is keyed "StatusBar2".
			string key = statusBarKey ?? "StatusBar" + this.statusBars.Count.ToString(CultureInfo.InvariantCulture);
			// Keys are compared with string ==, which is ordinal and case-sensitive.
			if (this.statusBars.Any(b => b.Key == key))
			{
				throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, "A status bar '{0}' exists already.", key), "statusBarKey");
			}

			// A null name falls back to the key.
			var bar = new StatusBar(this, key, statusBarName ?? key);
			this.statusBars.Add(bar);
			// If the host is attached, the new strip is docked right away; otherwise the next
			// Attach adds it.
			this.hostingControl?.Controls.Add((Control)bar.PlatformObject);
			return bar;
		}

		public ReadOnlyCollection<IStatusBar> FindAllStatusBars(Predicate<IStatusBar> match)
		{
			Guard.ArgumentNotNull(match, "match");
			return this.statusBars.FindAll(match).AsReadOnly();
		}

		public IStatusBar FindStatusBar(Predicate<IStatusBar> match)
		{
			Guard.ArgumentNotNull(match, "match");
			return this.statusBars.Find(match);
		}

		public IStatusBar GetStatusBar(string statusBarKey)
		{
			return this.statusBars.FirstOrDefault(b => b.Key == statusBarKey);
		}

		public void RemoveStatusBar(string statusBarKey)
		{
			Guard.ArgumentNotNull(statusBarKey, "statusBarKey");
			IStatusBar bar = GetStatusBar(statusBarKey);
			if (bar != null)
			{
				RemoveStatusBar(bar);
			}
		}

		public void RemoveStatusBar(IStatusBar statusBar)
		{
			Guard.ArgumentNotNull(statusBar, "statusBar");
			// A bar that is not in this host's list is ignored; a listed bar is undocked and its
			// strip disposed, so it cannot be shown again.
			if (this.statusBars.Remove(statusBar))
			{
				var strip = (Control)statusBar.PlatformObject;
				this.hostingControl?.Controls.Remove(strip);
				strip.Dispose();
			}
		}

		public IStatusBarPanelTemplate AddNewPanelTemplate(StatusBarPanelStyle panelStyle)
		{
			// The generated key is a new GUID in "N" format (32 hex digits, no hyphens), so it
			// does not collide with an existing template key.
			return AddNewPanelTemplate("PanelTemplate_" + Guid.NewGuid().ToString("N"), panelStyle);
		}

		public IStatusBarPanelTemplate AddNewPanelTemplate(string panelTemplateKey, StatusBarPanelStyle panelStyle)
		{
			Guard.ArgumentNotNull(panelTemplateKey, "panelTemplateKey");
			// Template keys must be unique within the host; a null key is rejected before the
			// lookup.
			if (GetPanelTemplate(panelTemplateKey) != null)
			{
				throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, "A panel template '{0}' exists already.", panelTemplateKey), "panelTemplateKey");
			}

			var template = new StatusBarPanelTemplate(this, panelTemplateKey, panelStyle);
			this.templates.Add(template);
			return template;
		}

		public ReadOnlyCollection<IStatusBarPanelTemplate> FindAllPanelTemplates(Predicate<IStatusBarPanelTemplate> match)
		{
			Guard.ArgumentNotNull(match, "match");
			return this.templates.FindAll(match).AsReadOnly();
		}

		public IStatusBarPanelTemplate FindPanelTemplate(Predicate<IStatusBarPanelTemplate> match)
		{
			Guard.ArgumentNotNull(match, "match");
			return this.templates.Find(match);
		}

		public IStatusBarPanelTemplate GetPanelTemplate(string panelTemplateKey)
		{
			return this.templates.FirstOrDefault(t => t.Key == panelTemplateKey);
		}

		public void RemovePanelTemplate(string panelTemplateKey)
		{
			Guard.ArgumentNotNull(panelTemplateKey, "panelTemplateKey");
			IStatusBarPanelTemplate template = GetPanelTemplate(panelTemplateKey);
			if (template != null)
			{
				RemovePanelTemplate(template);
			}
		}

		/// <summary>Removes the template and the panels made from it.</summary>
		public void RemovePanelTemplate(IStatusBarPanelTemplate panelTemplate)
		{
			Guard.ArgumentNotNull(panelTemplate, "panelTemplate");
			if (this.templates.Remove(panelTemplate))
			{
				foreach (IStatusBar bar in this.statusBars)
				{
					// FindAllPanels returns a new list, so removing panels from the bar while
					// iterating it does not disturb the loop.
					foreach (IStatusBarPanel panel in bar.FindAllPanels(p => p.PanelTemplate == panelTemplate))
					{
						bar.RemovePanel(panel);
					}
				}
			}
		}

		/// <summary>Docks the status bars into the control (a form, or any container).</summary>
		public void Attach(object hostingContainer)
		{
			Guard.ArgumentNotNull(hostingContainer, "hostingContainer");
			// Accepts a Control directly, or an IWindow whose PlatformObject is a Control;
			// anything else throws.
			Control control = hostingContainer as Control ?? (hostingContainer as Torderel.Framework.PresentationModel.IWindow)?.PlatformObject as Control;
			if (control == null)
			{
				throw new ArgumentException("The hosting container is no Windows Forms control.", "hostingContainer");
			}

			// Detaching first takes the strips out of any earlier container, so they are never
			// left docked in two controls.
			Detach();
			this.hostingControl = control;
			foreach (IStatusBar bar in this.statusBars)
			{
				control.Controls.Add((Control)bar.PlatformObject);
			}
		}

		public object Detach()
		{
			// Returns the previous container, or null if none; the strips are only undocked, not
			// disposed, so a later Attach can dock them again.
			Control control = this.hostingControl;
			if (control != null)
			{
				foreach (IStatusBar bar in this.statusBars)
				{
					control.Controls.Remove((Control)bar.PlatformObject);
				}
			}

			this.hostingControl = null;
			return control;
		}

		public void BeginUpdate()
		{
			this.updateCount++;
			// Every call suspends the layout of the strips present now, one suspension for each
			// call, so nested Begin/End pairs stay balanced.
			CommandBars.CommandBarHost.SuspendLayouts(this.statusBars.Select(bar => (Control)bar.PlatformObject));
		}

		public void EndUpdate()
		{
			EndUpdate(true);
		}

		public void EndUpdate(bool invalidate)
		{
			// An EndUpdate without a matching BeginUpdate does nothing, so no strip is resumed
			// more often than it was suspended.
			if (this.updateCount == 0)
			{
				return;
			}

			this.updateCount--;
			CommandBars.CommandBarHost.ResumeLayouts(this.statusBars.Select(bar => (Control)bar.PlatformObject), invalidate);
		}
	}

	/// <summary>
	/// A status bar: a StatusStrip whose panels are items made from the host's panel templates.
	/// </summary>
	public class StatusBar : IStatusBar
	{
		private readonly List<IStatusBarPanel> panels = new List<IStatusBarPanel>();
		/// <summary>
		/// The strip lives as long as the bar; its Tag points back to the bar, so code holding only
		/// the control can reach the model.
		/// </summary>
		private readonly StatusStrip strip = new StatusStrip();
		private StatusBarDockStyle dock = StatusBarDockStyle.Bottom;

		public StatusBar(StatusBarHost host, string key, string name)
		{
			Host = host;
			Key = key;
			Name = name;
			this.strip.Name = key;
			this.strip.Tag = this;
			this.strip.Dock = DockStyle.Bottom;
		}

		public string Key { get; private set; }

		public string Name { get; private set; }

		public IStatusBarHost Host { get; private set; }

		/// <summary>The StatusStrip.</summary>
		public object PlatformObject
		{
			get { return this.strip; }
		}

		public bool Visible
		{
			get { return this.strip.Visible; }
			set { this.strip.Visible = value; }
		}

		public StatusBarDockStyle Dock
		{
			get { return this.dock; }
			set
			{
				this.dock = value;
				// Any value not matched, Bottom included, docks the strip at the bottom.
				this.strip.Dock = value == StatusBarDockStyle.Top ? DockStyle.Top
					: value == StatusBarDockStyle.Left ? DockStyle.Left
					: value == StatusBarDockStyle.Right ? DockStyle.Right
					: value == StatusBarDockStyle.None ? DockStyle.None
					: DockStyle.Bottom;
			}
		}

		public ReadOnlyCollection<IStatusBarPanel> Panels
		{
			get { return this.panels.AsReadOnly(); }
		}

		public IStatusBarPanel AddNewPanel(IStatusBarPanelTemplate panelTemplate)
		{
			return AddNewPanel(null, panelTemplate);
		}

		public IStatusBarPanel AddNewPanel(string panelKey, IStatusBarPanelTemplate panelTemplate)
		{
			Guard.ArgumentNotNull(panelTemplate, "panelTemplate");
			// Only this Windows Forms template type is accepted, because a panel needs the
			// concrete template to listen to its changes and call Perform.
			var template = panelTemplate as StatusBarPanelTemplate;
			if (template == null)
			{
				throw new ArgumentException("The panel template does not belong to a Windows Forms status bar host.", "panelTemplate");
			}

			// Without a key, the panel is keyed by the template key and this bar's panel count:
			// template "Clock" on a bar holding three panels gives "Clock_3". Panel keys are not
			// checked for uniqueness, and GetPanel returns the first match.
			var panel = new StatusBarPanel(panelKey ?? template.Key + "_" + this.panels.Count.ToString(CultureInfo.InvariantCulture), this, template);
			this.panels.Add(panel);
			// Items are appended, so panels appear in the strip in the order they were added.
			this.strip.Items.Add((ToolStripItem)panel.PlatformObject);
			return panel;
		}

		public ReadOnlyCollection<IStatusBarPanel> FindAllPanels(Predicate<IStatusBarPanel> match)
		{
			Guard.ArgumentNotNull(match, "match");
			return this.panels.FindAll(match).AsReadOnly();
		}

		public IStatusBarPanel FindPanel(Predicate<IStatusBarPanel> match)
		{
			Guard.ArgumentNotNull(match, "match");
			return this.panels.Find(match);
		}

		public IStatusBarPanel GetPanel(string panelKey)
		{
			return this.panels.FirstOrDefault(p => p.Key == panelKey);
		}

		public void RemovePanel(string panelKey)
		{
			Guard.ArgumentNotNull(panelKey, "panelKey");
			IStatusBarPanel panel = GetPanel(panelKey);
			if (panel != null)
			{
				RemovePanel(panel);
			}
		}

		public void RemovePanel(IStatusBarPanel panel)
		{
			Guard.ArgumentNotNull(panel, "panel");
			if (this.panels.Remove(panel))
			{
				// The item leaves the strip and the panel stops listening to its template before
				// the item is disposed, so no later template change reaches a disposed item.
				var item = (ToolStripItem)panel.PlatformObject;
				this.strip.Items.Remove(item);
				((StatusBarPanel)panel).Detach();
				item.Dispose();
			}
		}
	}

	/// <summary>
	/// The description of a status bar panel (text, image, size, state); panels attached to it follow its changes.
	/// Date and Time panels show the current date or time.
	/// </summary>
	public class StatusBarPanelTemplate : IStatusBarPanelTemplate
	{
		private StatusBarPanelSizingMode sizingMode = StatusBarPanelSizingMode.Automatic;
		/// <summary>
		/// Panels take this width only in Fixed or Adjustable sizing mode; 100 is the starting
		/// value.
		/// </summary>
		private int width = 100;
		private string text;
		private string toolTipText;
		private Image image;
		private bool visible = true;
		private bool enabled = true;
		private bool isChecked;

		public StatusBarPanelTemplate(IStatusBarHost host, string key, StatusBarPanelStyle panelStyle)
		{
			Host = host;
			Key = key;
			PanelStyle = panelStyle;
			if (panelStyle == StatusBarPanelStyle.Date)
			{
				// Date and Time templates take the current date or time once, in the current
				// culture's short pattern ("d" or "t"); nothing here refreshes the text
				// afterwards.
				this.text = DateTime.Now.ToString("d", CultureInfo.CurrentCulture);
			}
			else if (panelStyle == StatusBarPanelStyle.Time)
			{
				this.text = DateTime.Now.ToString("t", CultureInfo.CurrentCulture);
			}
		}

		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>Raised when the panel template is performed (a push button panel clicked).</summary>
		public event EventHandler Performed;

		public string Key { get; private set; }

		public IStatusBarHost Host { get; private set; }

		/// <summary>The template itself (its panels are separate tool strip items).</summary>
		public object PlatformObject
		{
			get { return this; }
		}

		public StatusBarPanelStyle PanelStyle { get; private set; }

		public StatusBarPanelSizingMode SizingMode
		{
			get { return this.sizingMode; }
			set { Set(ref this.sizingMode, value); }
		}

		public int Width
		{
			get { return this.width; }
			set { Set(ref this.width, value); }
		}

		public string Text
		{
			get { return this.text; }
			set { Set(ref this.text, value); }
		}

		public string ToolTipText
		{
			get { return this.toolTipText; }
			set { Set(ref this.toolTipText, value); }
		}

		public Image Image
		{
			get { return this.image; }
			set { Set(ref this.image, value); }
		}

		public bool Visible
		{
			get { return this.visible; }
			set { Set(ref this.visible, value); }
		}

		public bool Enabled
		{
			get { return this.enabled; }
			set { Set(ref this.enabled, value); }
		}

		public bool IsChecked
		{
			get { return this.isChecked; }
			set { Set(ref this.isChecked, value); }
		}

		public void Perform()
		{
			// A disabled template ignores Perform entirely: it neither toggles nor raises
			// Performed.
			if (this.enabled)
			{
				if (PanelStyle == StatusBarPanelStyle.StateButton)
				{
					// The toggle goes through the property, so PropertyChanged fires and attached
					// panels update their check state before Performed runs.
					IsChecked = !IsChecked;
				}

				Performed?.Invoke(this, EventArgs.Empty);
			}
		}

		private void Set<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
		{
			// Uses the type's default equality comparer; an equal value raises nothing, so panels
			// are not copied again when nothing changed.
			if (!EqualityComparer<T>.Default.Equals(field, value))
			{
				field = value;
				PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}

	/// <summary>
	/// A panel of a status bar: a tool strip item showing its template (while attached to it) or its own values.
	/// </summary>
	public class StatusBarPanel : IStatusBarPanel
	{
		private readonly StatusBarPanelTemplate template;
		private readonly ToolStripItem item;
		private StatusBarPanelSizingMode sizingMode;
		private bool isChecked;
		/// <summary>
		/// Starts attached, so a new panel shows its template's values at once.
		/// </summary>
		private bool isAttachedToTemplate = true;

		public StatusBarPanel(string key, IStatusBar statusBar, StatusBarPanelTemplate template)
		{
			Key = key;
			StatusBar = statusBar;
			this.template = template;
			switch (template.PanelStyle)
			{
				case StatusBarPanelStyle.PushButton:
				case StatusBarPanelStyle.StateButton:
					// A state button checks itself on click; the click also calls Perform, which
					// toggles the template's IsChecked, and while the panel is attached that value
					// is copied back onto the button, so button and template end in the same
					// state.
					this.item = new ToolStripButton { CheckOnClick = template.PanelStyle == StatusBarPanelStyle.StateButton };
					this.item.Click += (sender, e) => this.template.Perform();
					break;
				// A drop-down workspace panel has no click handler; it only hosts smart parts
				// passed to Show.
				case StatusBarPanelStyle.DropDownWorkspace:
					this.item = new ToolStripDropDownButton();
					break;
				default:
					this.item = new ToolStripStatusLabel { IsLink = template.PanelStyle == StatusBarPanelStyle.LinkLabel };
					this.item.Click += (sender, e) => this.template.Perform();
					break;
			}

			this.item.Name = key;
			this.item.Tag = this;
			// The subscription lasts until Detach, which the bar calls when it removes the panel.
			this.template.PropertyChanged += OnTemplatePropertyChanged;
			CopyFromTemplate();
		}

		public string Key { get; private set; }

		public IStatusBar StatusBar { get; private set; }

		public IStatusBarPanelTemplate PanelTemplate
		{
			get { return this.template; }
		}

		/// <summary>The tool strip item of the panel.</summary>
		public object PlatformObject
		{
			get { return this.item; }
		}

		/// <summary>While attached, the panel follows its template's changes.</summary>
		public bool IsAttachedToTemplate
		{
			get { return this.isAttachedToTemplate; }
			set
			{
				// Detaching keeps the item's current values; attaching again copies all template
				// values over any set on the panel in the meantime.
				this.isAttachedToTemplate = value;
				if (value)
				{
					CopyFromTemplate();
				}
			}
		}

		public StatusBarPanelSizingMode SizingMode
		{
			get { return this.sizingMode; }
			set
			{
				this.sizingMode = value;
				// Automatic and None let the item size itself; Spring also makes a status label
				// take the strip's free space; Fixed and Adjustable keep the width copied from the
				// template.
				this.item.AutoSize = value == StatusBarPanelSizingMode.Automatic || value == StatusBarPanelSizingMode.None;
				if (this.item is ToolStripStatusLabel label)
				{
					label.Spring = value == StatusBarPanelSizingMode.Spring;
				}
			}
		}

		public int Width
		{
			get { return this.item.Width; }
			set { this.item.Width = value; }
		}

		public string Text
		{
			get { return this.item.Text; }
			set { this.item.Text = value; }
		}

		public string ToolTipText
		{
			get { return this.item.ToolTipText; }
			set { this.item.ToolTipText = value; }
		}

		public bool Visible
		{
			// Uses Available rather than Visible, because an item's Visible reads false while its
			// strip is not shown, whereas Available keeps the value that was set.
			get { return this.item.Available; }
			set { this.item.Available = value; }
		}

		public bool Enabled
		{
			get { return this.item.Enabled; }
			set { this.item.Enabled = value; }
		}

		public bool IsChecked
		{
			get { return this.isChecked; }
			set
			{
				this.isChecked = value;
				if (this.item is ToolStripButton button)
				{
					button.Checked = value;
				}
			}
		}

		/// <summary>Shows the smart part in the panel's drop-down (DropDownWorkspace panels) or in the panel.</summary>
		public void Show(ISmartPart smartPart)
		{
			Guard.ArgumentNotNull(smartPart, "smartPart");
			// The smart part's PlatformObject is tried first, then the smart part itself as a
			// control.
			var control = smartPart.PlatformObject as Control ?? smartPart as Control;
			if (control == null)
			{
				throw new ArgumentException(Properties.Resources.SmartPartNotControl, "smartPart");
			}

			if (this.item is ToolStripDropDownButton dropDown)
			{
				// A drop-down holds one smart part at a time: its items are cleared before the new
				// control host is added.
				dropDown.DropDownItems.Clear();
				dropDown.DropDownItems.Add(new ToolStripControlHost(control));
			}
			else if (this.item.Owner != null)
			{
				// For other panels, the control is inserted right after the panel's item in the
				// same strip; a panel whose item has no owner strip ignores the call.
				int index = this.item.Owner.Items.IndexOf(this.item);
				this.item.Owner.Items.Insert(index + 1, new ToolStripControlHost(control));
			}
		}

		internal void Detach()
		{
			this.template.PropertyChanged -= OnTemplatePropertyChanged;
		}

		private void OnTemplatePropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			if (this.isAttachedToTemplate)
			{
				CopyFromTemplate();
			}
		}

		private void CopyFromTemplate()
		{
			Text = this.template.Text;
			ToolTipText = this.template.ToolTipText;
			// The image is set on the item directly, since the panel has no Image property of its
			// own.
			this.item.Image = this.template.Image;
			Visible = this.template.Visible;
			Enabled = this.template.Enabled;
			IsChecked = this.template.IsChecked;
			SizingMode = this.template.SizingMode;
			// Width is copied only for Fixed and Adjustable. For example, a Spring template with
			// width 100 leaves the item at the width its own sizing gives it.
			if (this.template.SizingMode == StatusBarPanelSizingMode.Fixed || this.template.SizingMode == StatusBarPanelSizingMode.Adjustable)
			{
				Width = this.template.Width;
			}
		}
	}
}
