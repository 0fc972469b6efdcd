/*
 * Keeps command bar hosts per work item in one list of work item/host pairs, so a host key only
 * has to be unique within its work item. Every AddNewHost overload ends in the four-argument form,
 * which can seed the new host from another host of the same work item. CloneHost does the same
 * kind of copy across work items. Lookup and removal go through Find. CopyInto rebuilds templates,
 * then template references, then bars, because each stage looks up by key what the stage before it
 * created in the target.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;

using Torderel.Framework.Diagnostics;
using Torderel.Framework.PlugInModel;
using Torderel.Framework.PresentationModel;
using Torderel.Framework.PresentationModel.CommandBars;

namespace Torderel.Framework.Windows.Forms.CommandBars
{
	/// <summary>
	/// Keeps the command bar hosts of the work items (Windows Forms tool strips). The shell takes its host from here.
	/// </summary>
	[Service(typeof(ICommandBarManager))]
	public class CommandBarManager : ICommandBarManager
	{
		/// <summary>
		/// A list of pairs lets one host key appear once under each of several work items; entries
		/// keep insertion order, which Find and CommandBarHosts follow.
		/// </summary>
		private readonly List<KeyValuePair<UIWorkItem, CommandBarHost>> hosts = new List<KeyValuePair<UIWorkItem, CommandBarHost>>();

		public ReadOnlyCollection<ICommandBarHost> CommandBarHosts
		{
			// Builds a new snapshot on every read, so hosts added or removed later do not show up
			// in a collection already handed out.
			get { return this.hosts.Select(h => (ICommandBarHost)h.Value).ToList().AsReadOnly(); }
		}

		public ICommandBarHost AddNewHost(UIWorkItem targetWorkItem)
		{
			return AddNewHost(null, targetWorkItem, null, null);
		}

		public ICommandBarHost AddNewHost(UIWorkItem targetWorkItem, string blueprintKey)
		{
			return AddNewHost(null, targetWorkItem, blueprintKey, null);
		}

		public ICommandBarHost AddNewHost(string hostKey, UIWorkItem targetWorkItem)
		{
			return AddNewHost(hostKey, targetWorkItem, null, null);
		}

		public ICommandBarHost AddNewHost(string hostKey, UIWorkItem targetWorkItem, string blueprintKey)
		{
			return AddNewHost(hostKey, targetWorkItem, blueprintKey, null);
		}

		/// <summary>
		/// A new host for the work item; with a blueprint (the key of another host of the work item) it starts as a
		/// copy of that host's templates and bars.
		/// </summary>
		public ICommandBarHost AddNewHost(string hostKey, UIWorkItem targetWorkItem, string blueprintKey, string settingsContextKey)
		{
			Guard.ArgumentNotNull(targetWorkItem, "targetWorkItem");
			// Without a key, one is built from a new GUID in its 32-digit "N" form, so in practice
			// only keys the caller supplies can clash.
			string key = hostKey ?? "CommandBarHost_" + Guid.NewGuid().ToString("N");
			// Duplicates are refused only within the same work item; the same key under another
			// work item is accepted.
			if (Find(key, targetWorkItem) != null)
			{
				throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, "A command bar host '{0}' exists already.", key), "hostKey");
			}

			var host = new CommandBarHost(key);
			// A null or empty blueprint key gives an empty host. The copy runs before the host is
			// registered, so if the blueprint is missing or copying throws, nothing is added to
			// the list.
			if (!string.IsNullOrEmpty(blueprintKey))
			{
				CommandBarHost blueprint = Find(blueprintKey, targetWorkItem);
				if (blueprint == null)
				{
					throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, "No command bar host '{0}'.", blueprintKey), "blueprintKey");
				}

				CopyInto(blueprint, host);
			}

			this.hosts.Add(new KeyValuePair<UIWorkItem, CommandBarHost>(targetWorkItem, host));
			return host;
		}

		public ICommandBarHost CloneHost(string hostKey, UIWorkItem targetWorkItem, string cloneHostKey, UIWorkItem cloneTargetWorkItem)
		{
			Guard.ArgumentNotNull(cloneTargetWorkItem, "cloneTargetWorkItem");
			// GetHost throws for a null hostKey or targetWorkItem, so only an unknown key reaches
			// the exception below.
			CommandBarHost source = (CommandBarHost)GetHost(hostKey, targetWorkItem);
			if (source == null)
			{
				throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, "No command bar host '{0}'.", hostKey), "hostKey");
			}

			// The clone is registered under the new work item first, with a generated GUID key
			// when cloneHostKey is null, and only then filled from the source.
			var clone = (CommandBarHost)AddNewHost(cloneHostKey, cloneTargetWorkItem);
			CopyInto(source, clone);
			return clone;
		}

		public ICommandBarHost GetHost(string hostKey, UIWorkItem targetWorkItem)
		{
			Guard.ArgumentNotNull(hostKey, "hostKey");
			Guard.ArgumentNotNull(targetWorkItem, "targetWorkItem");
			return Find(hostKey, targetWorkItem);
		}

		public void RemoveHost(ICommandBarHost hostToRemove, UIWorkItem targetWorkItem)
		{
			Guard.ArgumentNotNull(hostToRemove, "hostToRemove");
			Guard.ArgumentNotNull(targetWorkItem, "targetWorkItem");
			// Detach and clearing happen only if the host was registered for this work item; a
			// host passed with a different work item is left as it is.
			if (this.hosts.RemoveAll(h => h.Value == hostToRemove && h.Key == targetWorkItem) > 0)
			{
				hostToRemove.Detach();
				hostToRemove.RemoveAllCommandBars();
			}
		}

		public void RemoveHost(string hostKey, UIWorkItem targetWorkItem)
		{
			// There are no argument checks here: a key not registered under this work item does
			// nothing.
			CommandBarHost host = Find(hostKey, targetWorkItem);
			if (host != null)
			{
				RemoveHost(host, targetWorkItem);
			}
		}

		private CommandBarHost Find(string hostKey, UIWorkItem workItem)
		{
			// The pairs are structs, so when nothing matches, FirstOrDefault yields a default pair
			// whose Value is null, which is the null callers test for.
			return this.hosts.FirstOrDefault(h => h.Key == workItem && h.Value.Key == hostKey).Value;
		}

		/// <summary>Copies templates (with their texts, images, states and references) and bars (with their controls).</summary>
		private static void CopyInto(CommandBarHost source, CommandBarHost target)
		{
			// First pass: creates one template per key in the target and copies its properties;
			// only templates of the concrete CommandBarControlTemplate type are copied here.
			foreach (CommandBarControlTemplate template in source.ControlTemplates.OfType<CommandBarControlTemplate>())
			{
				ICommandBarControlTemplate copy = target.AddNewControlTemplate(template.Key, template.Name, template.Style);
				copy.Text = template.Text;
				copy.Image = template.Image;
				copy.ToolTipText = template.ToolTipText;
				copy.Visible = template.Visible;
				copy.Enabled = template.Enabled;
				copy.IsChecked = template.IsChecked;
				copy.BeginGroup = template.BeginGroup;
				copy.ShowText = template.ShowText;
				copy.ShowImage = template.ShowImage;
				copy.Shortcut = template.Shortcut;
				copy.Priority = template.Priority;
				copy.IsDefaultInContextMenu = template.IsDefaultInContextMenu;
			}

			// Second pass runs after every template exists, so both parent and child keys resolve
			// in the target when the references are rebuilt.
			foreach (ICommandBarControlTemplate template in source.ControlTemplates)
			{
				foreach (ICommandBarControlTemplate child in template.ControlTemplates)
				{
					target.AddControlTemplateReferenceAfter(template.Key, child.Key, null);
				}
			}

			foreach (ICommandBar bar in source.CommandBars)
			{
				ICommandBar copy = target.AddNewCommandBar(bar.Key, bar.Style);
				copy.Name = bar.Name;
				copy.Position = bar.Position;
				copy.Visible = bar.Visible;
				foreach (ICommandBarControl control in bar.Controls)
				{
					// Each control is bound to the target's template with the same key, not to the
					// source's template, so copied controls point at the copy's templates.
					copy.AddNewControl(control.Key, target.GetControlTemplate(control.ControlTemplate.Key));
				}
			}
		}
	}
}
