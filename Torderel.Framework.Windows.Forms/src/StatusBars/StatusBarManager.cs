/*
 * Keeps one list of status bar hosts, each paired with the work item it belongs to, so a host key
 * only has to be unique within its work item. Every AddNewHost overload ends in the four-argument
 * one, which makes up a key when none is given, rejects a key already used in that work item and
 * can fill the new host from a blueprint host. CloneHost builds an empty host through AddNewHost
 * and fills it from a host of another work item with the same copy routine. CopyInto copies panel
 * templates before bars because each copied panel is linked to a template of the target by key.
 * RemoveHost drops the pair first and only then detaches the host and empties it.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;

using Torderel.Framework.Diagnostics;
using Torderel.Framework.PlugInModel;
using Torderel.Framework.PresentationModel;
using Torderel.Framework.PresentationModel.StatusBars;
using StatusBarPanelStyle = Torderel.Framework.PresentationModel.StatusBars.StatusBarPanelStyle;

namespace Torderel.Framework.Windows.Forms.StatusBars
{
	/// <summary>
	/// Keeps the status bar hosts of the work items (Windows Forms status strips). The shell takes its host from here.
	/// </summary>
	[Service(typeof(IStatusBarManager))]
	public class StatusBarManager : IStatusBarManager
	{
		/// <summary>
		/// A list of pairs, not a dictionary, because keys repeat across work items; Find enforces
		/// uniqueness per work item, and the list keeps the order in which Hosts reports the hosts.
		/// </summary>
		private readonly List<KeyValuePair<UIWorkItem, StatusBarHost>> hosts = new List<KeyValuePair<UIWorkItem, StatusBarHost>>();

		public ReadOnlyCollection<IStatusBarHost> Hosts
		{
			// Builds a new list on every call, so hosts added or removed later do not show up in a
			// collection already returned.
			get { return this.hosts.Select(h => (IStatusBarHost)h.Value).ToList().AsReadOnly(); }
		}

		public IStatusBarHost AddNewHost(UIWorkItem targetWorkItem)
		{
			return AddNewHost(null, targetWorkItem, null, null);
		}

		public IStatusBarHost AddNewHost(UIWorkItem targetWorkItem, string blueprintKey)
		{
			return AddNewHost(null, targetWorkItem, blueprintKey, null);
		}

		public IStatusBarHost AddNewHost(string hostKey, UIWorkItem targetWorkItem)
		{
			return AddNewHost(hostKey, targetWorkItem, null, null);
		}

		public IStatusBarHost AddNewHost(string hostKey, UIWorkItem targetWorkItem, string blueprintKey)
		{
			return AddNewHost(hostKey, targetWorkItem, blueprintKey, null);
		}

		/// <summary>
		/// A new host for the work item; with a blueprint (the key of another host of the work item) it starts as a
		/// copy of that host's panel templates and bars.
		/// </summary>
		public IStatusBarHost AddNewHost(string hostKey, UIWorkItem targetWorkItem, string blueprintKey, string settingsContextKey)
		{
			Guard.ArgumentNotNull(targetWorkItem, "targetWorkItem");
			// The made-up key is "StatusBarHost_" followed by 32 hex digits, because the "N"
			// format drops the hyphens, so stored keys are never null.
			string key = hostKey ?? "StatusBarHost_" + Guid.NewGuid().ToString("N");
			// Only hosts of this work item are compared, so "Main" may exist once under each of
			// two work items.
			if (Find(key, targetWorkItem) != null)
			{
				throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, "A status bar host '{0}' exists already.", key), "hostKey");
			}

			var host = new StatusBarHost(key, this);
			// An empty blueprint key counts as no blueprint.
			if (!string.IsNullOrEmpty(blueprintKey))
			{
				// The blueprint must belong to the same work item; both checks throw before the
				// host is stored, so a failed call registers nothing.
				StatusBarHost blueprint = Find(blueprintKey, targetWorkItem);
				if (blueprint == null)
				{
					throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, "No status bar host '{0}'.", blueprintKey), "blueprintKey");
				}

				CopyInto(blueprint, host);
			}

			this.hosts.Add(new KeyValuePair<UIWorkItem, StatusBarHost>(targetWorkItem, host));
			return host;
		}

		public IStatusBarHost CloneHost(string hostKey, UIWorkItem targetWorkItem, string cloneHostKey, UIWorkItem cloneTargetWorkItem)
		{
			Guard.ArgumentNotNull(cloneTargetWorkItem, "cloneTargetWorkItem");
			// GetHost rejects a null key or work item; the cast holds because every stored host is
			// created here as a StatusBarHost.
			StatusBarHost source = (StatusBarHost)GetHost(hostKey, targetWorkItem);
			if (source == null)
			{
				throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, "No status bar host '{0}'.", hostKey), "hostKey");
			}

			// A null cloneHostKey gets a generated key; a key already used in the clone work item
			// throws here, after the source was found.
			var clone = (StatusBarHost)AddNewHost(cloneHostKey, cloneTargetWorkItem);
			CopyInto(source, clone);
			return clone;
		}

		public IStatusBarHost GetHost(string hostKey, UIWorkItem targetWorkItem)
		{
			Guard.ArgumentNotNull(hostKey, "hostKey");
			Guard.ArgumentNotNull(targetWorkItem, "targetWorkItem");
			return Find(hostKey, targetWorkItem);
		}

		public void RemoveHost(IStatusBarHost host, UIWorkItem targetWorkItem)
		{
			Guard.ArgumentNotNull(host, "host");
			Guard.ArgumentNotNull(targetWorkItem, "targetWorkItem");
			// Only a pair holding this host under this work item counts; when none matches, the
			// host is neither detached nor emptied.
			if (this.hosts.RemoveAll(h => h.Value == host && h.Key == targetWorkItem) > 0)
			{
				host.Detach();
				// Iterates a copy, so removing bars does not change the sequence being enumerated.
				foreach (IStatusBar bar in host.StatusBars.ToArray())
				{
					host.RemoveStatusBar(bar);
				}
			}
		}

		public void RemoveHost(string hostKey, UIWorkItem targetWorkItem)
		{
			StatusBarHost host = Find(hostKey, targetWorkItem);
			if (host != null)
			{
				RemoveHost(host, targetWorkItem);
			}
		}

		private StatusBarHost Find(string hostKey, UIWorkItem workItem)
		{
			// When nothing matches, FirstOrDefault returns a default pair whose Value is null, so
			// callers get null rather than an exception.
			return this.hosts.FirstOrDefault(h => h.Key == workItem && h.Value.Key == hostKey).Value;
		}

		private static void CopyInto(StatusBarHost source, StatusBarHost target)
		{
			foreach (IStatusBarPanelTemplate template in source.PanelTemplates)
			{
				// Templates come first: the bar loop below looks panels' templates up in the
				// target by key.
				IStatusBarPanelTemplate copy = target.AddNewPanelTemplate(template.Key, template.PanelStyle);
				copy.SizingMode = template.SizingMode;
				copy.Width = template.Width;
				copy.Text = template.Text;
				copy.ToolTipText = template.ToolTipText;
				copy.Image = template.Image;
				copy.Visible = template.Visible;
				copy.Enabled = template.Enabled;
				copy.IsChecked = template.IsChecked;
			}

			foreach (IStatusBar bar in source.StatusBars)
			{
				IStatusBar copy = target.AddNewStatusBar(bar.Key, bar.Name);
				copy.Dock = bar.Dock;
				copy.Visible = bar.Visible;
				foreach (IStatusBarPanel panel in bar.Panels)
				{
					// The copied panel points at the target's template with the same key, not at
					// the source's, so later changes to one host's templates do not reach the
					// other.
					copy.AddNewPanel(panel.Key, target.GetPanelTemplate(panel.PanelTemplate.Key));
				}
			}
		}
	}
}
