using System;
using System.ComponentModel;
using System.Drawing;

using Torderel.Framework.Diagnostics;
using Torderel.Framework.PresentationModel.SmartParts;

namespace Torderel.Framework.Windows.Forms
{
	/// <summary>
	/// Base class of the information a workspace uses to show a smart part (title and description).
	/// A component, so the designer can place it on a view.
	/// </summary>
	[ToolboxItem(false)]
	public class SmartPartInfo : Component, ISmartPartInfo
	{
		private string title = string.Empty;
		private string description = string.Empty;

		public SmartPartInfo()
		{
		}

		public SmartPartInfo(string title, string description)
		{
			this.title = title;
			this.description = description;
		}

		/// <summary>
		/// Description of the smart part (e.g. a tool tip).
		/// </summary>
		[Category("Layout")]
		[DefaultValue("")]
		[Localizable(true)]
		public string Description
		{
			get { return this.description; }
			set { this.description = value; }
		}

		/// <summary>
		/// Title of the smart part (window caption, tab text).
		/// </summary>
		[Category("Layout")]
		[DefaultValue("")]
		[Localizable(true)]
		public string Title
		{
			get { return this.title; }
			set { this.title = value; }
		}

		/// <summary>
		/// Converts smart part information of any workspace type to <typeparamref name="TSmartPartInfo"/>:
		/// an instance of that type is returned as it is; otherwise a new one takes over title and description.
		/// </summary>
		public static TSmartPartInfo ConvertTo<TSmartPartInfo>(ISmartPartInfo source)
			where TSmartPartInfo : ISmartPartInfo, new()
		{
			Guard.ArgumentNotNull(source, "source");

			if (source is TSmartPartInfo typed)
			{
				return typed;
			}

			TSmartPartInfo result = new TSmartPartInfo();
			result.Title = source.Title;
			result.Description = source.Description;
			return result;
		}
	}

	/// <summary>
	/// Smart part information of a <see cref="WindowWorkspace"/>: how the window that hosts the smart part looks.
	/// </summary>
	[ToolboxBitmap(typeof(WindowSmartPartInfo), "WindowSmartPartInfo")]
	public class WindowSmartPartInfo : SmartPartInfo
	{
		public WindowSmartPartInfo()
		{
			ControlBox = true;
			MaximizeBox = true;
			MinimizeBox = true;
			ShowIcon = true;
			ShowInTaskbar = true;
			AllowClose = true;
			BorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
			StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
		}

		/// <summary>Button clicked when the user presses ENTER.</summary>
		[DefaultValue(null)]
		public System.Windows.Forms.IButtonControl AcceptButton { get; set; }

		/// <summary>Button clicked when the user presses ESC.</summary>
		[DefaultValue(null)]
		public System.Windows.Forms.IButtonControl CancelButton { get; set; }

		/// <summary>Whether the user may close the window (system menu close and the X button).</summary>
		[DefaultValue(true)]
		public bool AllowClose { get; set; }

		[DefaultValue(System.Windows.Forms.FormBorderStyle.Sizable)]
		public System.Windows.Forms.FormBorderStyle BorderStyle { get; set; }

		[DefaultValue(true)]
		public bool ControlBox { get; set; }

		[DefaultValue(false)]
		public bool HelpButton { get; set; }

		[DefaultValue(null)]
		public Icon Icon { get; set; }

		[DefaultValue(true)]
		public bool MaximizeBox { get; set; }

		[DefaultValue(true)]
		public bool MinimizeBox { get; set; }

		/// <summary>Whether the window is shown modally (ShowDialog).</summary>
		[DefaultValue(false)]
		public bool Modal { get; set; }

		[DefaultValue(true)]
		public bool ShowIcon { get; set; }

		[DefaultValue(true)]
		public bool ShowInTaskbar { get; set; }

		[DefaultValue(System.Windows.Forms.FormStartPosition.CenterParent)]
		public System.Windows.Forms.FormStartPosition StartPosition { get; set; }

		/// <summary>Location of the window; only used with <see cref="System.Windows.Forms.FormStartPosition.Manual"/>.</summary>
		[DefaultValue(null)]
		public Point? Location { get; set; }

		/// <summary>Client size of the window; the smart part's size when not set.</summary>
		[DefaultValue(null)]
		public Size? Size { get; set; }

		[DefaultValue(null)]
		public Size? MinimumSize { get; set; }

		[DefaultValue(null)]
		public Size? MaximumSize { get; set; }
	}

	/// <summary>
	/// Smart part information of a <see cref="TabWorkspace"/>.
	/// </summary>
	public class TabSmartPartInfo : SmartPartInfo
	{
		/// <summary>Whether the new tab is put first or last.</summary>
		[DefaultValue(TabPosition.End)]
		public TabPosition Position { get; set; } = TabPosition.End;

		/// <summary>Whether showing the smart part selects its tab.</summary>
		[DefaultValue(true)]
		public bool ActivateTab { get; set; } = true;
	}

	/// <summary>
	/// Smart part information of a <see cref="ZoneWorkspace"/>: the zone the smart part goes to.
	/// </summary>
	public class ZoneSmartPartInfo : SmartPartInfo
	{
		public ZoneSmartPartInfo()
		{
		}

		public ZoneSmartPartInfo(string zoneName)
		{
			ZoneName = zoneName;
		}

		/// <summary>Name of the zone; the workspace's default zone when empty.</summary>
		[DefaultValue(null)]
		public string ZoneName { get; set; }

		/// <summary>How the smart part is docked in its zone.</summary>
		[DefaultValue(System.Windows.Forms.DockStyle.Fill)]
		public System.Windows.Forms.DockStyle Dock { get; set; } = System.Windows.Forms.DockStyle.Fill;
	}
}
