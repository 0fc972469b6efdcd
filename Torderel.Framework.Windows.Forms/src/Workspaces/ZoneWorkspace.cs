using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

using Torderel.Framework.ObjectBuilder;
using Torderel.Framework.Windows.Forms.Properties;

namespace Torderel.Framework.Windows.Forms
{
	/// <summary>
	/// A workspace made of named zones: its child controls (by <see cref="Control.Name"/>) and the zones added with
	/// <see cref="AddZone"/>. A smart part goes into the zone its <see cref="ZoneSmartPartInfo.ZoneName"/> names, or the
	/// default zone; a zone holds one smart part at a time.
	/// </summary>
	[DesignerCategory("Code")]
	[ToolboxBitmap(typeof(ZoneWorkspace), "ZoneWorkspace")]
	[TypeOptimizer]
	public class ZoneWorkspace : WorkspaceControlBase<ZoneSmartPartInfo>
	{
		private readonly Dictionary<string, Control> zones = new Dictionary<string, Control>(StringComparer.Ordinal);
		private readonly Dictionary<Control, Control> zoneOfSmartPart = new Dictionary<Control, Control>();

		/// <summary>Name of the zone used when the smart part information names none; the first zone when empty.</summary>
		[DefaultValue(null)]
		public string DefaultZone { get; set; }

		/// <summary>The zones by name.</summary>
		[Browsable(false)]
		public ReadOnlyDictionary<string, Control> Zones
		{
			get { return new ReadOnlyDictionary<string, Control>(this.zones); }
		}

		/// <summary>Adds a zone (any container control inside the workspace) under the given name.</summary>
		public void AddZone(string zoneName, Control zone)
		{
			Diagnostics.Guard.ArgumentNotNullOrEmptyString(zoneName, "zoneName");
			Diagnostics.Guard.ArgumentNotNull(zone, "zone");
			this.zones[zoneName] = zone;
		}

		protected override void OnControlAdded(ControlEventArgs e)
		{
			base.OnControlAdded(e);
			if (!string.IsNullOrEmpty(e.Control.Name) && !this.zones.ContainsKey(e.Control.Name) && !SmartParts.Contains(e.Control))
			{
				this.zones.Add(e.Control.Name, e.Control);
			}
		}

		public override void OnActivate(Control smartPart)
		{
			smartPart.Visible = true;
			smartPart.BringToFront();
		}

		public override void OnApplySmartPartInfo(Control smartPart, ZoneSmartPartInfo smartPartInfo)
		{
			Control target = GetZone(smartPartInfo);
			Control current;
			if (this.zoneOfSmartPart.TryGetValue(smartPart, out current) && !ReferenceEquals(current, target))
			{
				current.Controls.Remove(smartPart);
				target.Controls.Add(smartPart);
				this.zoneOfSmartPart[smartPart] = target;
			}

			smartPart.Dock = smartPartInfo.Dock;
		}

		public override void OnShow(Control smartPart, ZoneSmartPartInfo smartPartInfo)
		{
			Control zone = GetZone(smartPartInfo);

			// A zone holds one smart part: the one shown there before is closed.
			foreach (KeyValuePair<Control, Control> pair in new List<KeyValuePair<Control, Control>>(this.zoneOfSmartPart))
			{
				if (ReferenceEquals(pair.Value, zone) && !ReferenceEquals(pair.Key, smartPart))
				{
					Close(pair.Key);
				}
			}

			smartPart.Dock = smartPartInfo.Dock;
			zone.Controls.Add(smartPart);
			this.zoneOfSmartPart[smartPart] = zone;
			smartPart.Disposed += OnSmartPartDisposed;
			OnActivate(smartPart);
		}

		public override void OnHide(Control smartPart)
		{
			smartPart.Visible = false;
		}

		public override void OnClose(Control smartPart)
		{
			smartPart.Disposed -= OnSmartPartDisposed;
			Control zone;
			if (this.zoneOfSmartPart.TryGetValue(smartPart, out zone))
			{
				zone.Controls.Remove(smartPart);
				this.zoneOfSmartPart.Remove(smartPart);
			}
		}

		private Control GetZone(ZoneSmartPartInfo info)
		{
			if (this.zones.Count == 0)
			{
				throw new InvalidOperationException(Resources.NoZonesInZoneWorkspace);
			}

			string zoneName = !string.IsNullOrEmpty(info?.ZoneName) ? info.ZoneName : DefaultZone;
			if (string.IsNullOrEmpty(zoneName))
			{
				foreach (Control first in this.zones.Values)
				{
					return first;
				}
			}

			Control zone;
			if (!this.zones.TryGetValue(zoneName, out zone))
			{
				throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, Resources.NoZoneWithName, zoneName));
			}

			return zone;
		}
	}
}
