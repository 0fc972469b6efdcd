using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Torderel.Framework.Collections;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.PlugInModel;
using Torderel.Framework.PresentationModel;
using Torderel.Framework.PresentationModel.SmartParts;

namespace Torderel.Framework.Windows.Forms
{
	/// <summary>
	/// The <see cref="ISmartPartManager"/> of the Windows Forms shell: creates smart parts by type, by their type
	/// catalog key or by the id of their <see cref="SmartPartAttribute"/> (searched in the loaded assemblies), builds
	/// them in the target work item (dependencies, state, events), and hands them out as <see cref="ISmartPart"/>: a
	/// smart part that is one itself as it is, a registered adapter provider's adapter, or else a control wrapped in
	/// a <see cref="ControlSmartPartAdapter"/> that workspaces show like any control.
	/// </summary>
	[Service(typeof(ISmartPartManager))]
	public class SmartPartManager : ISmartPartManager
	{
		private readonly object sync = new object();
		private readonly List<ISmartPart> smartParts = new List<ISmartPart>();
		private readonly Dictionary<ISmartPart, UIWorkItem> owners = new Dictionary<ISmartPart, UIWorkItem>();
		private readonly List<ISmartPartAdapterProvider> providers = new List<ISmartPartAdapterProvider>();
		private static readonly Dictionary<string, Type> AttributedTypes = new Dictionary<string, Type>(StringComparer.Ordinal);

		public event EventHandler<SmartPartEventArgs> SmartPartAdded;

		public event EventHandler<SmartPartEventArgs> SmartPartRemoved;

		public ReadOnlyCollection<ISmartPart> SmartParts
		{
			get
			{
				lock (this.sync)
				{
					return this.smartParts.ToList().AsReadOnly();
				}
			}
		}

		public ISmartPart AddNewSmartPart(string smartPartKey, Type smartPartType, UIWorkItem targetWorkItem)
		{
			return AddNew(smartPartKey, null, smartPartType, targetWorkItem);
		}

		public TSmartPartType AddNewSmartPart<TSmartPartType>(string smartPartKey, UIWorkItem targetWorkItem)
			where TSmartPartType : ISmartPart
		{
			return (TSmartPartType)AddNew(smartPartKey, null, typeof(TSmartPartType), targetWorkItem);
		}

		public ISmartPart AddNewSmartPart(string smartPartKey, string typeCatalogKey, UIWorkItem targetWorkItem)
		{
			Guard.ArgumentNotNull(targetWorkItem, "targetWorkItem");
			Guard.ArgumentNotNullOrEmptyString(typeCatalogKey, "typeCatalogKey");
			Type type = ResolveType(typeCatalogKey, targetWorkItem);
			if (type == null)
			{
				throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, "No smart part is registered under '{0}'.", typeCatalogKey), "typeCatalogKey");
			}

			return AddNew(smartPartKey, typeCatalogKey, type, targetWorkItem);
		}

		public ISmartPart GetSmartPart(string smartPartKey, UIWorkItem targetWorkItem)
		{
			Guard.ArgumentNotNull(smartPartKey, "smartPartKey");
			Guard.ArgumentNotNull(targetWorkItem, "targetWorkItem");
			lock (this.sync)
			{
				return this.smartParts.FirstOrDefault(part => part.Key == smartPartKey && ReferenceEquals(this.owners[part], targetWorkItem));
			}
		}

		public void RegisterSmartPartAdapterProvider(ISmartPartAdapterProvider smartPartAdapterProviderToRegister)
		{
			Guard.ArgumentNotNull(smartPartAdapterProviderToRegister, "smartPartAdapterProviderToRegister");
			lock (this.sync)
			{
				if (!this.providers.Contains(smartPartAdapterProviderToRegister))
				{
					this.providers.Add(smartPartAdapterProviderToRegister);
				}
			}
		}

		public void UnregisterSmartPartAdapterProvider(ISmartPartAdapterProvider smartPartAdapterProviderToUnregister)
		{
			Guard.ArgumentNotNull(smartPartAdapterProviderToUnregister, "smartPartAdapterProviderToUnregister");
			lock (this.sync)
			{
				this.providers.Remove(smartPartAdapterProviderToUnregister);
			}
		}

		public void RemoveSmartPart(ISmartPart smartPartToRemove, UIWorkItem targetWorkItem)
		{
			Guard.ArgumentNotNull(smartPartToRemove, "smartPartToRemove");
			Guard.ArgumentNotNull(targetWorkItem, "targetWorkItem");
			lock (this.sync)
			{
				if (!this.owners.TryGetValue(smartPartToRemove, out UIWorkItem owner) || !ReferenceEquals(owner, targetWorkItem))
				{
					return;
				}

				this.smartParts.Remove(smartPartToRemove);
				this.owners.Remove(smartPartToRemove);
			}

			if (targetWorkItem.Status != WorkItemModel.WorkItemStatus.Terminated)
			{
				targetWorkItem.Items.Remove(smartPartToRemove.PlatformObject ?? smartPartToRemove);
			}

			if (smartPartToRemove is Control control && !control.IsDisposed)
			{
				control.Dispose();
			}

			SmartPartRemoved?.Invoke(this, new SmartPartEventArgs(smartPartToRemove));
		}

		public void RemoveSmartPart(string smartPartKey, UIWorkItem targetWorkItem)
		{
			Guard.ArgumentNotNull(smartPartKey, "smartPartKey");
			ISmartPart smartPart = GetSmartPart(smartPartKey, targetWorkItem);
			if (smartPart != null)
			{
				RemoveSmartPart(smartPart, targetWorkItem);
			}
		}

		private ISmartPart AddNew(string smartPartKey, string typeIdentifierKey, Type smartPartType, UIWorkItem targetWorkItem)
		{
			Guard.ArgumentNotNull(targetWorkItem, "targetWorkItem");
			Guard.ArgumentNotNull(smartPartType, "smartPartType");
			string key = string.IsNullOrEmpty(smartPartKey) ? Guid.NewGuid().ToString() : smartPartKey;

			ISmartPart smartPart = null;
			ISmartPartAdapterProvider[] registered;
			lock (this.sync)
			{
				registered = this.providers.ToArray();
			}

			foreach (ISmartPartAdapterProvider provider in registered)
			{
				smartPart = provider.GetAdapter(key, typeIdentifierKey, smartPartType, targetWorkItem);
				if (smartPart != null)
				{
					break;
				}
			}

			if (smartPart == null)
			{
				// A smart part asked for by its interface: the type registered (or [SmartPart]-named) under the interface's name.
				if (smartPartType.IsInterface)
				{
					smartPartType = ResolveType(smartPartType.FullName, targetWorkItem) ?? smartPartType;
				}

				object built = targetWorkItem.Items.AddNew(smartPartType, key);
				smartPart = built as ISmartPart;
				if (smartPart == null)
				{
					Control control = built as Control;
					if (control == null)
					{
						targetWorkItem.Items.Remove(built);
						throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, "The smart part type {0} is neither an ISmartPart nor a control.", smartPartType), "smartPartType");
					}

					smartPart = new ControlSmartPartAdapter(key, control, this);
					// The work item finds the control's smart part under its key (SmartParts[key]).
					targetWorkItem.SmartParts.Add(smartPart, key);
				}
			}

			if ((smartPart.PlatformObject ?? smartPart) is Control view)
			{
				RegisterWorkspaces(view, targetWorkItem);
			}

			lock (this.sync)
			{
				this.smartParts.Add(smartPart);
				this.owners[smartPart] = targetWorkItem;
			}

			targetWorkItem.Terminated += (sender, e) => Forget(targetWorkItem);
			SmartPartAdded?.Invoke(this, new SmartPartEventArgs(smartPart));
			return smartPart;
		}

		/// <summary>
		/// The named workspaces the smart part's designer placed in it join the work item's workspaces under their
		/// names (built up there), so the work item can show smart parts in them.
		/// </summary>
		private static void RegisterWorkspaces(Control parent, UIWorkItem workItem)
		{
			foreach (Control child in parent.Controls)
			{
				if (child is PresentationModel.Workspaces.IWorkspace workspace)
				{
					if (!string.IsNullOrEmpty(child.Name) && !workItem.Workspaces.Contains(child.Name, ObjectBuilder.SearchMode.Local))
					{
						workItem.Workspaces.Add(workspace, child.Name);
					}
				}
				else
				{
					RegisterWorkspaces(child, workItem);
				}
			}
		}

		private void Forget(UIWorkItem workItem)
		{
			lock (this.sync)
			{
				foreach (ISmartPart part in this.owners.Where(entry => ReferenceEquals(entry.Value, workItem)).Select(entry => entry.Key).ToList())
				{
					this.owners.Remove(part);
					this.smartParts.Remove(part);
				}
			}
		}

		/// <summary>The type registered in the type catalog under the key, else the type whose [SmartPart] id it is.</summary>
		private static Type ResolveType(string key, UIWorkItem workItem)
		{
			ITypeCatalog catalog = workItem.Services.Get<ITypeCatalog>();
			Type type = catalog != null && catalog.Contains(key) ? catalog.GetRegisteredType(key) : null;
			if (type != null)
			{
				return type;
			}

			lock (AttributedTypes)
			{
				if (AttributedTypes.TryGetValue(key, out type))
				{
					return type;
				}

				foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
				{
					if (assembly.IsDynamic)
					{
						continue;
					}

					Type[] types;
					try
					{
						types = assembly.GetTypes();
					}
					catch (ReflectionTypeLoadException ex)
					{
						types = ex.Types.Where(t => t != null).ToArray();
					}

					foreach (Type candidate in types)
					{
						if (!candidate.IsClass || candidate.IsAbstract)
						{
							continue;
						}

						foreach (SmartPartAttribute attribute in candidate.GetCustomAttributes(typeof(SmartPartAttribute), false))
						{
							if (!string.IsNullOrEmpty(attribute.Id) && !AttributedTypes.ContainsKey(attribute.Id))
							{
								AttributedTypes.Add(attribute.Id, candidate);
							}
						}
					}
				}

				AttributedTypes.TryGetValue(key, out type);
				return type;
			}
		}
	}

	/// <summary>
	/// The <see cref="ISmartPart"/> of a control that is no smart part itself: a control (shown by the workspaces)
	/// hosting it so that it fills the adapter; <see cref="PlatformObject"/> is the hosted control.
	/// </summary>
	[DesignerCategory("Code")]
	public sealed class ControlSmartPartAdapter : UserControl, ISmartPart
	{
		public ControlSmartPartAdapter(string key, Control control, ISmartPartManager smartPartManager)
		{
			Guard.ArgumentNotNull(control, "control");
			Key = key;
			PlatformObject = control;
			SmartPartManager = smartPartManager;
			Name = control.Name;
			Text = control.Text;
			Size = control.Size;
			AutoSize = control.AutoSize;
			AutoSizeMode = AutoSizeMode.GrowAndShrink;
			control.Dock = DockStyle.Fill;
			Controls.Add(control);
		}

		public string Key { get; private set; }

		public object PlatformObject { get; private set; }

		public bool IsAdapter
		{
			get { return true; }
		}

		public ISmartPartManager SmartPartManager { get; private set; }
	}
}
