/*
 * Keeps a registry of project inventories keyed by case-sensitive strings, guarded by one lock
 * object that is also handed out to callers. Inventories enter either ready-made or built through
 * a provider type. Every overload that names a provider by type key, and the copy operations,
 * throw NotSupportedException. A data element look-up goes from a property's DataelementAttribute
 * to the inventory named in it, then to the first element there with the same ProjectDeid.
 * Overloads that add language, description, sort, filter or extender arguments ignore them and
 * forward to the plain versions.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;

using Torderel.Framework.Extenders;
using Torderel.Framework.PlugInModel;
using Torderel.Framework.Diagnostics;

namespace Torderel.Framework.Dataelements
{
    /// <summary>
    /// The data element manager of a program: keeps the project inventories registered with it by
    /// key and answers data element look-ups from them. A project inventory is built in memory by
    /// a provider type given (<see cref="IProjectInventoryProvider"/>); providers named by a type
    /// key (data element dictionaries) are not part of this framework build and are refused with
    /// <see cref="NotSupportedException"/>.
    /// </summary>
    [Service(typeof(IDataelementManager))]
    public class DataelementManager : IDataelementManager
    {
        /// <summary>
        /// Uses an ordinal comparer, so keys that differ only in case, such as "Main" and "main",
        /// are separate inventories.
        /// </summary>
        private readonly Dictionary<string, IProjectInventory> inventories = new Dictionary<string, IProjectInventory>(StringComparer.Ordinal);
        private readonly object syncRoot = new object();

        public ReadOnlyCollection<string> ProjectInventoryKeys
        {
            // Copies the keys under the lock, so the returned list is a snapshot that later adds
            // and removes do not change.
            get { lock (this.syncRoot) { return this.inventories.Keys.ToList().AsReadOnly(); } }
        }

        /// <summary>
        /// Returns the very object the manager locks on, so a caller holding it blocks every
        /// registry operation until it releases it.
        /// </summary>
        public object SyncRootProjectInventories => this.syncRoot;

        /// <summary>Registers a project inventory built elsewhere under its key.</summary>
        public void AddProjectInventory(string key, IProjectInventory projectInventory)
        {
            Guard.ArgumentNotNullOrEmptyString(key, nameof(key));
            Guard.ArgumentNotNull(projectInventory, nameof(projectInventory));
            lock (this.syncRoot)
            {
                // The indexer replaces an inventory already stored under the key, where
                // Dictionary.Add would throw.
                this.inventories[key] = projectInventory;
            }
        }

        /// <summary>
        /// Each of these throws at once without validating the key; the key appears only in the
        /// message, and nothing is registered.
        /// </summary>
        public IProjectInventory AddNewProjectInventory(string key) => throw NoProvider(key);
        public IProjectInventory AddNewProjectInventory(string key, string languageName) => throw NoProvider(key);
        public IProjectInventory AddNewProjectInventory(string key, string languageName, bool includeDescriptions, SortKeys? sortKey) => throw NoProvider(key);
        public IProjectInventory AddNewProjectInventory(string key, string providerTypeKeyRef, IDictionary<string, object> providerParameters) => throw NoProvider(key);
        public IProjectInventory AddNewProjectInventory(string key, string providerTypeKeyRef, IDictionary<string, object> providerParameters, string languageName) => throw NoProvider(key);
        public IProjectInventory AddNewProjectInventory(string key, string providerTypeKeyRef, IDictionary<string, object> providerParameters, string languageName, bool includeDescriptions, SortKeys? sortKey) => throw NoProvider(key);
        public IProjectInventory AddNewProjectInventory(string key, string providerTypeKeyRef, IDictionary<string, object> providerParameters, string languageName, bool includeDescriptions, SortKeys? sortKey, IDataelementsFilter dataelementsFilter) => throw NoProvider(key);
        /// <summary>
        /// Builds the project inventory of the key in memory by the provider of the type (created
        /// with the parameters where given) and registers it.
        /// </summary>
        public IProjectInventory AddNewProjectInventory(string key, Type providerType, IDictionary<string, object> providerParameters)
        {
            Guard.ArgumentNotNullOrEmptyString(key, nameof(key));
            Guard.ArgumentNotNull(providerType, nameof(providerType));
            // With parameters, the dictionary is passed as the single constructor argument, so the
            // provider type needs a constructor that takes it. Without parameters, a parameterless
            // constructor is used. A type that does not implement IProjectInventoryProvider fails
            // at the cast.
            var provider = (IProjectInventoryProvider)(providerParameters == null ? Activator.CreateInstance(providerType) : Activator.CreateInstance(providerType, providerParameters));
            var inventory = new ProjectInventory(key);
            // The provider fills the inventory before it is registered, so look-ups never find a
            // half-filled one, and a provider that throws leaves nothing registered.
            provider.GetProjectInventoryData(inventory);
            this.AddProjectInventory(key, inventory);
            return inventory;
        }

        /// <summary>
        /// languageName and the further options are ignored.
        /// </summary>
        public IProjectInventory AddNewProjectInventory(string key, Type providerType, IDictionary<string, object> providerParameters, string languageName) => this.AddNewProjectInventory(key, providerType, providerParameters);
        public IProjectInventory AddNewProjectInventory(string key, Type providerType, IDictionary<string, object> providerParameters, string languageName, bool includeDescriptions, SortKeys? sortKey) => this.AddNewProjectInventory(key, providerType, providerParameters);
        public IProjectInventory AddNewProjectInventory(string key, Type providerType, IDictionary<string, object> providerParameters, string languageName, bool includeDescriptions, SortKeys? sortKey, IDataelementsFilter dataelementsFilter) => this.AddNewProjectInventory(key, providerType, providerParameters);

        public bool ContainsProjectInventory(string key)
        {
            Guard.ArgumentNotNull(key, nameof(key));
            lock (this.syncRoot) { return this.inventories.ContainsKey(key); }
        }

        /// <summary>
        /// The registry has no unloaded state, so a registered inventory counts as loaded.
        /// </summary>
        public bool ContainsLoadedProjectInventory(string key) => this.ContainsProjectInventory(key);

        /// <summary>
        /// An unknown key returns null rather than throwing; only a null key is rejected, by the
        /// guard.
        /// </summary>
        public IProjectInventory GetProjectInventory(string key)
        {
            Guard.ArgumentNotNull(key, nameof(key));
            return this.TryGetProjectInventory(key);
        }

        public IProjectInventory TryGetProjectInventory(string key)
        {
            // Returns null for a null key, where ContainsProjectInventory and GetProjectInventory
            // reject it.
            if (key == null)
            {
                return null;
            }

            lock (this.syncRoot)
            {
                IProjectInventory inventory;
                return this.inventories.TryGetValue(key, out inventory) ? inventory : null;
            }
        }

        public IProjectInventory GetProjectInventory(string key, string languageName) => this.GetProjectInventory(key);
        public IProjectInventory TryGetProjectInventory(string key, string languageName) => this.TryGetProjectInventory(key);
        public IProjectInventory GetProjectInventory(string key, string languageName, bool includeDescriptions, SortKeys? sortKey) => this.GetProjectInventory(key);
        public IProjectInventory TryGetProjectInventory(string key, string languageName, bool includeDescriptions, SortKeys? sortKey) => this.TryGetProjectInventory(key);

        /// <summary>
        /// Unloading removes the registration, and removing an unknown key does nothing.
        /// </summary>
        public void UnloadProjectInventory(string key) => this.RemoveProjectInventory(key);

        public void RemoveProjectInventory(string key)
        {
            Guard.ArgumentNotNull(key, nameof(key));
            lock (this.syncRoot) { this.inventories.Remove(key); }
        }

        public IDataelement GetDataelement(DataelementAttribute dataelementAttribute)
        {
            Guard.ArgumentNotNull(dataelementAttribute, nameof(dataelementAttribute));
            var dataelement = this.TryGetDataelement(dataelementAttribute);
            if (dataelement == null)
            {
                // Raised both when the inventory key is not registered and when the inventory has
                // no element with the ProjectDeid; the message names both.
                throw new KeyNotFoundException("Data element " + dataelementAttribute.ProjectDeid + " of project inventory '" + dataelementAttribute.ProjectInventoryKey + "' is not known.");
            }

            return dataelement;
        }

        public IDataelement TryGetDataelement(DataelementAttribute dataelementAttribute)
        {
            var inventory = dataelementAttribute == null ? null : this.TryGetProjectInventory(dataelementAttribute.ProjectInventoryKey);
            // Searches the inventory's elements in order and returns the first with an equal
            // ProjectDeid, so a later duplicate is never returned.
            return inventory?.Dataelements.FirstOrDefault(d => d.ProjectDeid == dataelementAttribute.ProjectDeid);
        }

        public IDataelement GetDataelement(DataelementAttribute dataelementAttribute, IEnumerable<IExtender> extenders, IExtenderContext extenderContext) => this.GetDataelement(dataelementAttribute);
        public IDataelement TryGetDataelement(DataelementAttribute dataelementAttribute, IEnumerable<IExtender> extenders, IExtenderContext extenderContext) => this.TryGetDataelement(dataelementAttribute);

        public DataelementAttribute GetAssignedDataelementAttribute(PropertyDescriptor propertyDescriptor)
        {
            Guard.ArgumentNotNull(propertyDescriptor, nameof(propertyDescriptor));
            // Only the first DataelementAttribute among the property's attributes counts; a
            // property without one gives null.
            return propertyDescriptor.Attributes.OfType<DataelementAttribute>().FirstOrDefault();
        }

        public DataelementAttribute GetAssignedDataelementAttribute(object instance, string propertyName)
        {
            Guard.ArgumentNotNull(instance, nameof(instance));
            Guard.ArgumentNotNull(propertyName, nameof(propertyName));
            // The name must match in case. An unknown name yields a null attribute rather than an
            // exception.
            var descriptor = TypeDescriptor.GetProperties(instance).Find(propertyName, false);
            return descriptor == null ? null : this.GetAssignedDataelementAttribute(descriptor);
        }

        /// <summary>
        /// The Get forms hand a missing attribute on as null to GetDataelement, whose guard then
        /// throws. The Try forms return null instead. The instance argument is not used when a
        /// descriptor is given.
        /// </summary>
        public IDataelement GetAssignedDataelement(object instance, PropertyDescriptor propertyDescriptor) => this.GetDataelement(this.GetAssignedDataelementAttribute(propertyDescriptor));
        public IDataelement TryGetAssignedDataelement(object instance, PropertyDescriptor propertyDescriptor) => propertyDescriptor == null ? null : this.TryGetDataelement(this.GetAssignedDataelementAttribute(propertyDescriptor));
        public IDataelement GetAssignedDataelement(object instance, PropertyDescriptor propertyDescriptor, IEnumerable<IExtender> extenders, IExtenderContext extenderContext) => this.GetAssignedDataelement(instance, propertyDescriptor);
        public IDataelement TryGetAssignedDataelement(object instance, PropertyDescriptor propertyDescriptor, IEnumerable<IExtender> extenders, IExtenderContext extenderContext) => this.TryGetAssignedDataelement(instance, propertyDescriptor);
        public IDataelement GetAssignedDataelement(object instance, string propertyName) => this.GetDataelement(this.GetAssignedDataelementAttribute(instance, propertyName));
        public IDataelement TryGetAssignedDataelement(object instance, string propertyName) => instance == null || propertyName == null ? null : this.TryGetDataelement(this.GetAssignedDataelementAttribute(instance, propertyName));
        public IDataelement GetAssignedDataelement(object instance, string propertyName, IEnumerable<IExtender> extenders, IExtenderContext extenderContext) => this.GetAssignedDataelement(instance, propertyName);
        public IDataelement TryGetAssignedDataelement(object instance, string propertyName, IEnumerable<IExtender> extenders, IExtenderContext extenderContext) => this.TryGetAssignedDataelement(instance, propertyName);

        /// <summary>
        /// Copying always throws, and the target key is used only in the message.
        /// </summary>
        public IDataelement CopyDataelement(DataelementAttribute dataelementAttribute, string targetProjectInventoryKey, bool overwriteExisting) => throw NoProvider(targetProjectInventoryKey);
        public ICollection<IDataelement> CopyDataelementWithRelations(DataelementAttribute dataelementAttribute, string targetProjectInventoryKey, bool overwriteExisting) => throw NoProvider(targetProjectInventoryKey);

        /// <summary>
        /// Returns the exception rather than throwing it, so the expression-bodied members can use
        /// it in a throw expression.
        /// </summary>
        private static NotSupportedException NoProvider(string key)
        {
            return new NotSupportedException("No data element provider is available to build project inventory '" + key + "'.");
        }
    }
}
