/*
 * Watches a configuration manager setup and turns changes to its section, section handler and
 * storage provider setups into one SetupChanged event, tagged with the owning context. The
 * constructor subscribes to each collection's change event and to PropertyChanged on every item
 * that supports it. Items added later are subscribed from the collection handlers. Removing or
 * clearing items, and any property change, raise SetupChanged with the item key (null for Clear)
 * and the kind of setup. Dispose undoes the subscriptions, so the setup objects stop holding the
 * observer.
 */
namespace Torderel.Framework.ConfigurationModel
{
	using System;
	using System.ComponentModel;
	using Torderel.Framework.Collections;
	using Torderel.Framework.Diagnostics;

	internal sealed class ConfigurationContextSetupObserver : IDisposable
	{
		/// <summary>
		/// Passed into every raised event so that listeners know which context the change belongs
		/// to.
		/// </summary>
		private readonly IConfigurationContext confContext;
		private readonly IConfigurationManagerSetup setup;
		/// <summary>
		/// Delegates are kept in fields so that UnbindSetup and the Add branches use the same
		/// instances that BindSetup created.
		/// </summary>
		private PropertyChangedEventHandler sectionPEHandler;
		private PropertyChangedEventHandler shPEHandler;
		private PropertyChangedEventHandler spPEHandler;
		private EventHandler<KeyedObjectCollectionEventArgs> sectionCEHandler;
		private EventHandler<KeyedObjectCollectionEventArgs> shCEHandler;
		private EventHandler<KeyedObjectCollectionEventArgs> spCEHandler;

		public event EventHandler<ConfigurationContextSetupChangedEventArgs> SetupChanged;

		/// <summary>
		/// Kept private so that no observer exists without a context and a setup.
		/// </summary>
		private ConfigurationContextSetupObserver()
		{
		}

		public ConfigurationContextSetupObserver(IConfigurationContext context, IConfigurationManagerSetup setup)
		{
			this.confContext = context;
			this.setup = setup;

			// Subscribes at once, so events can be raised as soon as construction finishes.
			this.BindSetup();
		}

		public void Dispose()
		{
			// Dispose of mananaged and unmanaged resources
			Dispose(true);

			/* We're telling the CLR to not run the Finalizer
			 * method for this object.  We can do this because
			 * Dispose has already done evderything it acutally
			 * needs to and we're basically sayign, "We're done here".
			 * This allows a sluggish Finalize method queue to catch up.
			 * This is purely a mememory saving procedure used to prevent
			 * race conditions that occur when you are using a few very large
			 * classes in your code at runtime.
			 */
			GC.SuppressFinalize(this);
		}

		private void Dispose(bool disposing)
		{
			// explicit dispose Call by the client (and not the GC)
			if (disposing)
			{
				// Detaching from the setup objects is the whole cleanup; without it the setup
				// collections keep this observer reachable and keep calling it.
				this.UnbindSetup();
			}
		}

		/// <summary>
		/// Creates the six delegates once, then attaches the property handlers to the existing
		/// items. Items that do not implement INotifyPropertyChanged are skipped silently.
		/// </summary>
		private void BindSetup()
		{
			// for performance all event handler for all kind of setup objects a bound (and not only for the current setup :) )
			this.sectionPEHandler = this.OnSectionSetupPropertyChanged;
			this.shPEHandler = this.OnSectionHandlerSetupPropertyChanged;
			this.spPEHandler = this.OnStorageProviderSetupPropertyChanged;

			this.sectionCEHandler = this.OnSectionSetupCollectionChanged;
			this.shCEHandler = this.OnSectionHandlerSetupCollectionChanged;
			this.spCEHandler = this.OnStorageProviderSetupCollectionChanged;

			foreach (ISectionSetup @as in this.setup.Sections)
			{
				INotifyPropertyChanged inPC = @as as INotifyPropertyChanged;

				if (inPC != null)
				{
					inPC.PropertyChanged += this.sectionPEHandler;
				}
			}

			foreach (ISectionHandlerSetup handler in this.setup.SectionHandlers)
			{
				INotifyPropertyChanged inPC = handler as INotifyPropertyChanged;

				if (inPC != null)
				{
					inPC.PropertyChanged += this.shPEHandler;
				}
			}

			foreach (IStorageProviderSetup provider in this.setup.StorageProviders)
			{
				INotifyPropertyChanged inPC = provider as INotifyPropertyChanged;

				if (inPC != null)
				{
					inPC.PropertyChanged += this.spPEHandler;
				}
			}

			// Collection events are hooked last, so items added from here on are picked up by the
			// Add branches of the collection handlers.
			this.setup.Sections.KeyedObjectCollectionChanged += this.sectionCEHandler;
			this.setup.SectionHandlers.KeyedObjectCollectionChanged += this.shCEHandler;
			this.setup.StorageProviders.KeyedObjectCollectionChanged += this.spCEHandler;
		}

		/// <summary>
		/// Detaches the collection events first and then the property handlers of the items
		/// currently held in each collection.
		/// </summary>
		private void UnbindSetup()
		{
			this.setup.Sections.KeyedObjectCollectionChanged -= this.sectionCEHandler;
			this.setup.SectionHandlers.KeyedObjectCollectionChanged -= this.shCEHandler;
			this.setup.StorageProviders.KeyedObjectCollectionChanged -= this.spCEHandler;

			foreach (ISectionSetup @as in this.setup.Sections)
			{
				INotifyPropertyChanged inPC = @as as INotifyPropertyChanged;

				if (inPC != null)
				{
					inPC.PropertyChanged -= this.sectionPEHandler;
				}
			}

			foreach (ISectionHandlerSetup handler in this.setup.SectionHandlers)
			{
				INotifyPropertyChanged inPC = handler as INotifyPropertyChanged;

				if (inPC != null)
				{
					inPC.PropertyChanged -= this.shPEHandler;
				}
			}

			foreach (IStorageProviderSetup provider in this.setup.StorageProviders)
			{
				INotifyPropertyChanged inPC = provider as INotifyPropertyChanged;

				if (inPC != null)
				{
					inPC.PropertyChanged -= this.spPEHandler;
				}
			}
		}

		#region Event Handler Methods

		private void OnSectionSetupCollectionChanged(object sender, KeyedObjectCollectionEventArgs e)
		{
			Tracer.Write(
				Level.Information,
				Namespace.TraceCategory,
				"Section setup collection has changed (item={0}, reason={1})",
				e.Key,
				e.Reason);

			// The reason is compared as a string; any reason other than "Add", "Remove" or "Clear"
			// is only logged.
			switch (e.Reason)
			{
				case "Add":
					{
						// The new item is looked up by key in the sender collection so its
						// property handler can be attached; an Add raises no SetupChanged.
						INotifyPropertyChanged inPC = ((IKeyedObjectCollection<ISectionSetup>)sender)[e.Key] as INotifyPropertyChanged;

						if (inPC != null)
						{
							inPC.PropertyChanged += this.sectionPEHandler;
						}

						break;
					}

				case "Remove":
					// With no subscribers nothing is raised; the removed item's key tells
					// listeners which section is gone.
					if (this.SetupChanged != null)
					{
						this.SetupChanged(this, new ConfigurationContextSetupChangedEventArgs(this.confContext, e.Key, ConfigurationContextSetupChangeReason.SectionChanged));
					}

					break;

				case "Clear":
					if (this.SetupChanged != null)
					{
						// Clear reports a null key, meaning that every section setup may be
						// affected.
						this.SetupChanged(this, new ConfigurationContextSetupChangedEventArgs(this.confContext, null, ConfigurationContextSetupChangeReason.SectionChanged));
					}

					break;
			}
		}

		/// <summary>
		/// Same scheme as the section collection handler, reporting SectionHandlerChanged for
		/// handler setups.
		/// </summary>
		private void OnSectionHandlerSetupCollectionChanged(object sender, KeyedObjectCollectionEventArgs e)
		{
			Tracer.Write(
				Level.Information,
				Namespace.TraceCategory,
				"Section handler setup collection has changed (item={0}, reason={1})",
				e.Key,
				e.Reason);

			switch (e.Reason)
			{
				case "Add":
					{
						INotifyPropertyChanged inPC = ((IKeyedObjectCollection<ISectionHandlerSetup>)sender)[e.Key] as INotifyPropertyChanged;

						if (inPC != null)
						{
							inPC.PropertyChanged += this.shPEHandler;
						}

						break;
					}

				case "Remove":
					if (this.SetupChanged != null)
					{
						this.SetupChanged(this, new ConfigurationContextSetupChangedEventArgs(this.confContext, e.Key, ConfigurationContextSetupChangeReason.SectionHandlerChanged));
					}

					break;

				case "Clear":
					if (this.SetupChanged != null)
					{
						this.SetupChanged(this, new ConfigurationContextSetupChangedEventArgs(this.confContext, null, ConfigurationContextSetupChangeReason.SectionHandlerChanged));
					}

					break;
			}
		}

		/// <summary>
		/// Same scheme again, reporting StorageProviderChanged for storage provider setups.
		/// </summary>
		private void OnStorageProviderSetupCollectionChanged(object sender, KeyedObjectCollectionEventArgs e)
		{
			Tracer.Write(
				Level.Information,
				Namespace.TraceCategory,
				"Storage provider setup collection has changed (item={0}, reason={1})",
				e.Key,
				e.Reason);

			switch (e.Reason)
			{
				case "Add":
					{
						INotifyPropertyChanged inPC = ((IKeyedObjectCollection<IStorageProviderSetup>)sender)[e.Key] as INotifyPropertyChanged;

						if (inPC != null)
						{
							inPC.PropertyChanged += this.spPEHandler;
						}

						break;
					}

				case "Remove":
					if (this.SetupChanged != null)
					{
						this.SetupChanged(this, new ConfigurationContextSetupChangedEventArgs(this.confContext, e.Key, ConfigurationContextSetupChangeReason.StorageProviderChanged));
					}

					break;

				case "Clear":
					if (this.SetupChanged != null)
					{
						this.SetupChanged(this, new ConfigurationContextSetupChangedEventArgs(this.confContext, null, ConfigurationContextSetupChangeReason.StorageProviderChanged));
					}

					break;
			}
		}

		private void OnSectionSetupPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			// Every property change raises SectionChanged for the sender's key, whatever the
			// property name; the name is only logged.
			var setup = sender as ISectionSetup;
			Tracer.Write(
				Level.Information,
				Namespace.TraceCategory,
				"Section setup has changed (section={0}, property={1})",
				setup.Key,
				e.PropertyName);

			if (this.SetupChanged != null)
			{
				this.SetupChanged(this, new ConfigurationContextSetupChangedEventArgs(this.confContext, setup.Key, ConfigurationContextSetupChangeReason.SectionChanged));
			}
		}

		/// <summary>
		/// Raises SectionHandlerChanged with the handler setup's key for any property change.
		/// </summary>
		private void OnSectionHandlerSetupPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			var setup = sender as ISectionHandlerSetup;
			Tracer.Write(
				Level.Information,
				Namespace.TraceCategory,
				"Section handler setup has changed (handler={0}, property={1})",
				setup.Key,
				e.PropertyName);

			if (this.SetupChanged != null)
			{
				this.SetupChanged(this, new ConfigurationContextSetupChangedEventArgs(this.confContext, setup.Key, ConfigurationContextSetupChangeReason.SectionHandlerChanged));
			}
		}

		/// <summary>
		/// Raises StorageProviderChanged with the provider setup's key for any property change.
		/// </summary>
		private void OnStorageProviderSetupPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			var setup = sender as IStorageProviderSetup;
			Tracer.Write(
				Level.Information,
				Namespace.TraceCategory,
				"Storage provider setup has changed (provider={0}, property={1})",
				setup.Key,
				e.PropertyName);

			if (this.SetupChanged != null)
			{
				this.SetupChanged(this, new ConfigurationContextSetupChangedEventArgs(this.confContext, setup.Key, ConfigurationContextSetupChangeReason.StorageProviderChanged));
			}
		}

		#endregion
	}
}
