using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;

using Torderel.Framework.Diagnostics;
using Torderel.Framework.Extenders;

namespace Torderel.Framework.Dataelements
{
    /// <summary>
    /// This interface is used by the DataelementManager that manages information about dataelements and provides some DE-ID-specific methods.
    /// </summary>
    public interface IDataelementManager
    {
        /// <summary>
        /// Gets a collection with the keys of the stored project inventories.
        /// </summary>
        /// <value>
        /// A read-only collection of string major keys of the stored project inventories.
        /// </value>
        ReadOnlyCollection<string> ProjectInventoryKeys { get; }

        /// <summary>
        /// Gets the sync root of the collection of project inventories.
        /// </summary>
        /// <value>
        /// An <see cref="Object"/> which may be used for synchronizing the access to the collection of project inventories.
        /// </value>
        object SyncRootProjectInventories { get; }

        // Doc section: p4fmkilo
        /// <summary>
        /// Adds a new project inventory that contains no dataelements and has not been loaded.
        /// It does not accesses the DSL metadata.
        /// </summary>
        /// <param name="key">
        /// The key (as returned by <see cref="GetKey(string,string)"/>) of the project inventory to be added.
        /// Note that if a project inventory with the same key already exists the existing inventory will be returned. 
        /// </param>
        /// <returns>
        /// The new <see cref="IProjectInventory"/> instance.
        /// </returns>
        /// <exception cref="InvalidOperationException">The specified project inventory already exists.</exception>
        [ContractAnnotation("key:null => halt")]
        IProjectInventory AddNewProjectInventory([NotNull] String key);
        // Doc section: p4fmkilo

        // Doc section: dyj29qzf
        /// <summary>
        /// Adds a new project inventory that contains no dataelements and has not been loaded.
        /// It does not accesses the DSL metadata.
        /// </summary>
        /// <param name="key">
        /// The key (as returned by <see cref="GetKey(string,string)"/>) of the project inventory to be added.
        /// Note that if a project inventory with the same key already exists the existing inventory will be returned.
        /// </param>
        /// <param name="languageName">The language name of the language to be used.</param>
        /// <returns>
        /// The new <see cref="IProjectInventory"/> instance.
        /// </returns>
        /// <exception cref="InvalidOperationException">The specified project inventory already exists.</exception>
        [ContractAnnotation("key:null => halt; languageName:null => halt")]
        IProjectInventory AddNewProjectInventory([NotNull] String key, [NotNull] String languageName);
        // Doc section: dyj29qzf

        // Doc section: dyj29qzf0
        /// <summary>
        /// Adds a new project inventory that contains no dataelements and has not been loaded.
        /// It does not accesses the DSL metadata.
        /// </summary>
        /// <param name="key">
        /// The key (as returned by <see cref="GetKey(string,string)"/>) of the project inventory to be added.
        /// Note that if a project inventory with the same key already exists the existing inventory will be returned.
        /// </param>
        /// <param name="languageName">The language name of the language to be used.</param>
        /// <param name="includeDescriptions">If true, the descriptions are included When the inventory is loaded.</param>
        /// <param name="sortKey">Specifies how to sort the dataelements of the loaded inventory. MUST NOT be null.</param>
        /// <returns>
        /// The new <see cref="IProjectInventory"/> instance.
        /// </returns>
        /// <exception cref="InvalidOperationException">The specified project inventory already exists.</exception>
        [ContractAnnotation("key:null => halt; languageName:null => halt")]
        IProjectInventory AddNewProjectInventory([NotNull] String key, [NotNull] String languageName, Boolean includeDescriptions, SortKeys? sortKey);
        // Doc section: dyj29qzf0

        // Doc section: dyj29qzf1
        /// <summary>
        /// Adds a new project inventory that contains no dataelements and has not been loaded.
        /// It does not accesses the DSL metadata.
        /// </summary>
        /// <param name="key">
        /// The key (as returned by <see cref="GetKey(string,string)"/>) of the project inventory to be added.
        /// Note that if a project inventory with the same key already exists the existing inventory will be returned.
        /// </param>
        /// <param name="providerTypeKeyRef">Specifies which project inventory provider will be used when loading the inventory.</param>
        /// <param name="providerParameters">Specifies which parameters are to be passed to the provider.</param>
        /// <returns>
        /// The new <see cref="IProjectInventory"/> instance.
        /// </returns>
        /// <exception cref="InvalidOperationException">The specified project inventory already exists.</exception>
        [ContractAnnotation("key:null => halt; providerTypeKeyRef:null => halt")]
        IProjectInventory AddNewProjectInventory([NotNull] String key, [NotNull] String providerTypeKeyRef, IDictionary<String, Object> providerParameters);
        // Doc section: dyj29qzf1

        // Doc section: dyj29qzf2
        /// <summary>
        /// Adds a new project inventory that contains no dataelements and has not been loaded.
        /// It does not accesses the DSL metadata.
        /// </summary>
        /// <param name="key">
        /// The key (as returned by <see cref="GetKey(string,string)"/>) of the project inventory to be added.
        /// Note that if a project inventory with the same key already exists the existing inventory will be returned.
        /// </param>
        /// <param name="providerTypeKeyRef">Specifies which project inventory provider will be used when loading the inventory.</param>
        /// <param name="providerParameters">Specifies which parameters are to be passed to the provider.</param>
        /// <param name="languageName">The language name of the language to be used. MUST NOT be null.</param>
        /// <returns>
        /// The new <see cref="IProjectInventory"/> instance.
        /// </returns>
        /// <exception cref="InvalidOperationException">The specified project inventory already exists.</exception>
        [ContractAnnotation("key:null => halt; providerTypeKeyRef:null => halt; providerParameters:null => halt; languageName:null => halt")]
        IProjectInventory AddNewProjectInventory([NotNull] String key, [NotNull] String providerTypeKeyRef, [NotNull] IDictionary<String, Object> providerParameters, [NotNull] String languageName);
        // Doc section: dyj29qzf2

        // Doc section: dyj29qzf3
        /// <summary>
        /// Adds a new project inventory that contains no dataelements and has not been loaded.
        /// It does not accesses the DSL metadata.
        /// </summary>
        /// <param name="key">
        /// The key (as returned by <see cref="GetKey(string,string)"/>) of the project inventory to be added.
        /// Note that if a project inventory with the same key already exists the existing inventory will be returned.
        /// </param>
        /// <param name="providerTypeKeyRef">Specifies which project inventory provider will be used when loading the inventory.</param>
        /// <param name="providerParameters">Specifies which parameters are to be passed to the provider.</param>
        /// <param name="languageName">The language name of the language to be used. MUST NOT be null.</param>
        /// <param name="includeDescriptions">If true, the descriptions are included When the inventory is loaded.</param>
        /// <param name="sortKey">Specifies how to sort the dataelements of the loaded inventory. MUST NOT be null.</param>
        /// <returns>
        /// The new <see cref="IProjectInventory"/> instance.
        /// </returns>
        /// <exception cref="InvalidOperationException">The specified project inventory already exists.</exception>
        [ContractAnnotation("key:null => halt; providerTypeKeyRef:null => halt; providerParameters:null => halt; languageName:null => halt")]
        IProjectInventory AddNewProjectInventory([NotNull] String key, [NotNull] String providerTypeKeyRef, [NotNull] IDictionary<String, Object> providerParameters, [NotNull] String languageName, Boolean includeDescriptions, SortKeys? sortKey);
        // Doc section: dyj29qzf3

        // Doc section: dyj29qzf30
        /// <summary>
        /// Adds a new project inventory that contains no dataelements and has not been loaded.
        /// It does not accesses the DSL metadata.
        /// </summary>
        /// <param name="key">
        /// The key (as returned by <see cref="GetKey(string,string)"/>) of the project inventory to be added.
        /// Note that if a project inventory with the same key already exists the existing inventory will be returned.
        /// </param>
        /// <param name="providerTypeKeyRef">Specifies which project inventory provider will be used when loading the inventory.</param>
        /// <param name="providerParameters">Specifies which parameters are to be passed to the provider.</param>
        /// <param name="languageName">The language name of the language to be used. MUST NOT be null.</param>
        /// <param name="includeDescriptions">If true, the descriptions are included When the inventory is loaded.</param>
        /// <param name="sortKey">Specifies how to sort the dataelements of the loaded inventory. MUST NOT be null.</param>
        /// <param name="dataelementsFilter">Specifies which dataelements are to be excluded from the loaded inventory.</param>
        /// <returns>
        /// The new <see cref="IProjectInventory"/> instance.
        /// </returns>
        /// <exception cref="InvalidOperationException">The specified project inventory already exists.</exception>
        [ContractAnnotation("key:null => halt; providerTypeKeyRef:null => halt; providerParameters:null => halt; languageName:null => halt")]
        IProjectInventory AddNewProjectInventory([NotNull] String key, [NotNull] String providerTypeKeyRef, [NotNull] IDictionary<String, Object> providerParameters, [NotNull] String languageName, Boolean includeDescriptions, SortKeys? sortKey, IDataelementsFilter dataelementsFilter);
        // Doc section: dyj29qzf30

        // Doc section: dyj29qzf4
        /// <summary>
        /// Adds a new project inventory that contains no dataelements and has not been loaded.
        /// It does not accesses the DSL metadata.
        /// </summary>
        /// <param name="key">
        /// The key (as returned by <see cref="GetKey(string,string)"/>) of the project inventory to be added.
        /// Note that if a project inventory with the same key already exists the existing inventory will be returned.
        /// </param>
        /// <param name="providerType">The <see cref="IProjectInventoryProvider"/> type that is the provider for the inventory.
        /// If it is null the default provider is chosen.</param>
        /// <param name="providerParameters">Specifies which parameters are to be passed to the provider.</param>
        /// <returns>
        /// The new <see cref="IProjectInventory"/> instance.
        /// </returns>
        /// <exception cref="InvalidOperationException">The specified project inventory already exists.</exception>
        [ContractAnnotation("key:null => halt; providerType:null => halt; providerParameters:null => halt")]
        IProjectInventory AddNewProjectInventory([NotNull] String key, [NotNull] Type providerType, [NotNull] IDictionary<String, Object> providerParameters);
        // Doc section: dyj29qzf4

        // Doc section: dyj29qzf5
        /// <summary>
        /// Adds a new project inventory that contains no dataelements and has not been loaded.
        /// It does not accesses the DSL metadata.
        /// </summary>
        /// <param name="key">
        /// The key (as returned by <see cref="GetKey(string,string)"/>) of the project inventory to be added.
        /// Note that if a project inventory with the same key already exists the existing inventory will be returned.
        /// </param>
        /// <param name="providerType">The <see cref="IProjectInventoryProvider"/> type that is the provider for the inventory.
        /// If it is null the default provider is chosen.</param>
        /// <param name="providerParameters">Specifies which parameters are to be passed to the provider.</param>
        /// <param name="languageName">The language name of the language to be used.</param>
        /// <returns>
        /// The new <see cref="IProjectInventory"/> instance.
        /// </returns>
        /// <exception cref="InvalidOperationException">The specified project inventory already exists.</exception>
        [ContractAnnotation("key:null => halt; providerType:null => halt; providerParameters:null => halt; languageName:null => halt")]
        IProjectInventory AddNewProjectInventory([NotNull] String key, [NotNull] Type providerType, [NotNull] IDictionary<String, Object> providerParameters, [NotNull] String languageName);
        // Doc section: dyj29qzf5

        // Doc section: dyj29qzf6
        /// <summary>
        /// Adds a new project inventory that contains no dataelements and has not been loaded.
        /// It does not accesses the DSL metadata.
        /// </summary>
        /// <param name="key">
        /// The key (as returned by <see cref="GetKey(string,string)"/>) of the project inventory to be added.
        /// Note that if a project inventory with the same key already exists the existing inventory will be returned.
        /// </param>
        /// <param name="providerType">The <see cref="IProjectInventoryProvider"/> type that is the provider which is used for the inventory
        /// or null for the default provider.</param>
        /// <param name="providerParameters">Specifies which parameters are to be passed to the provider.</param>
        /// <param name="languageName">The language name of the language to be used.</param>
        /// <param name="includeDescriptions">If true, the descriptions are included when the inventory is loaded.</param>
        /// <param name="sortKey">Specifies how to sort the dataelements of the loaded inventory. MUST NOT be null.</param>
        /// <returns>
        /// The new <see cref="IProjectInventory"/> instance.
        /// </returns>
        /// <exception cref="InvalidOperationException">The specified project inventory already exists.</exception>
        [ContractAnnotation("key:null => halt; providerType:null => halt; providerParameters:null => halt; languageName:null => halt")]
        IProjectInventory AddNewProjectInventory([NotNull] String key, [NotNull] Type providerType, [NotNull] IDictionary<String, Object> providerParameters, [NotNull] String languageName, Boolean includeDescriptions, SortKeys? sortKey);
        // Doc section: dyj29qzf6

        // Doc section: dyj29qzf7
        /// <summary>
        /// Adds a new project inventory that contains no dataelements and has not been loaded.
        /// It does not accesses the DSL metadata.
        /// </summary>
        /// <param name="key">
        /// The key (as returned by <see cref="GetKey(string,string)"/>) of the project inventory to be added.
        /// Note that if a project inventory with the same key already exists the existing inventory will be returned.
        /// </param>
        /// <param name="providerType">The <see cref="IProjectInventoryProvider"/> type that is the provider which is used for the inventory
        /// or null for the default provider.</param>
        /// <param name="providerParameters">Specifies which parameters are to be passed to the provider.</param>
        /// <param name="languageName">The language name of the language to be used.</param>
        /// <param name="includeDescriptions">If true, the descriptions are included when the inventory is loaded.</param>
        /// <param name="sortKey">Specifies how to sort the dataelements of the loaded inventory. MUST NOT be null.</param>
        /// <param name="dataelementsFilter">Specifies which dataelements are to be excluded from the loaded inventory.</param>
        /// <returns>
        /// The new <see cref="IProjectInventory"/> instance.
        /// </returns>
        /// <exception cref="InvalidOperationException">The specified project inventory already exists.</exception>
        [ContractAnnotation("key:null => halt; providerType:null => halt; providerParameters:null => halt; languageName:null => halt")]
        IProjectInventory AddNewProjectInventory([NotNull] String key, [NotNull] Type providerType, [NotNull] IDictionary<String, Object> providerParameters, [NotNull] String languageName, Boolean includeDescriptions, SortKeys? sortKey, IDataelementsFilter dataelementsFilter);
        // Doc section: dyj29qzf7

        // Doc section: rqu140dt
        /// <summary>
        /// Determines whether a project inventory with the specified key has been added or loaded.
        /// </summary>
        /// <param name="key">
        /// The key (as returned by <see cref="GetKey(string,string)"/>) of the project inventory to check.
        /// </param>
        /// <returns>
        /// True if a project inventory with the specified key exists, otherwise false.
        /// </returns>
        [Pure]
        [ContractAnnotation("key:null => halt")]
        Boolean ContainsProjectInventory([NotNull] String key);
        // Doc section: rqu140dt

        // Doc section: c8hccm68
        /// <summary>
        /// Determines whether the project inventory with the specified key is loaded.
        /// </summary>
        /// <param name="key">
        /// The key (as returned by <see cref="GetKey(string,string)"/>) of the project inventory to check.
        /// </param>
        /// <returns>
        /// True if the project inventory is loaded, otherwise false.
        /// </returns>
        [Pure]
        [ContractAnnotation("key:null => halt")]
        Boolean ContainsLoadedProjectInventory([NotNull] String key);
        // Doc section: c8hccm68

        // Doc section: fwszp17v
        /// <summary>
        /// Returns the project inventory with the specified key without executing actions.
        /// </summary>
        /// <param name="key">
        /// The key (as returned by <see cref="GetKey(string,string)"/>) of the project inventory to return.
        /// </param>
        /// <returns>
        /// The <see cref="IProjectInventory"/> instance with the specified key or null if a project
        /// inventory with the specified key has neither been added nor loaded.
        /// </returns>
        [CanBeNull]
        [ContractAnnotation("key:null => halt")]
        IProjectInventory GetProjectInventory([NotNull] String key);

        /// <summary>
        /// Tries to return the project inventory with the specified key without executing actions.
        /// </summary>
        /// <param name="key">
        /// The key (as returned by <see cref="GetKey(string,string)"/>) of the project inventory to return.
        /// </param>
        /// <returns>
        /// The <see cref="IProjectInventory"/> instance with the specified key or null if a project
        /// inventory with the specified key has neither been added nor loaded.
        /// </returns>
        [CanBeNull]
        [ContractAnnotation("key:null => null")]
        IProjectInventory TryGetProjectInventory(String key);
        // Doc section: fwszp17v

        // Doc section: ls15fqy1
        /// <summary>
        /// Returns the project inventory with the specified key and loads it if it was not loaded before.
        /// </summary>
        /// <param name="key">
        /// The key (as returned by <see cref="GetKey(string,string)"/>) of the project inventory to return.
        /// Note that in case a project inventory with the specified key does not exist it will be added AND loaded automatically.
        /// </param>
        /// <param name="languageName">The language name of the language to be used. MUST NOT be null.</param>
        /// <returns>
        /// The <see cref="IProjectInventory"/> instance with the specified key.
        /// </returns>
        [CanBeNull]
        [ContractAnnotation("key:null => halt; languageName:null => halt")]
        IProjectInventory GetProjectInventory([NotNull] String key, [NotNull] String languageName);

        /// <summary>
        /// Tries to return the project inventory with the specified key and loads it if it was not loaded before.
        /// </summary>
        /// <param name="key">
        /// The key (as returned by <see cref="GetKey(string,string)"/>) of the project inventory to return.
        /// Note that in case a project inventory with the specified key does not exist it will be added AND loaded automatically.
        /// </param>
        /// <param name="languageName">The language name of the language to be used. MUST NOT be null.</param>
        /// <returns>
        /// The <see cref="IProjectInventory"/> instance with the specified key or null if a project
        /// inventory with the specified key has neither been added nor loaded.
        /// </returns>
        [CanBeNull]
        [ContractAnnotation("key:null => null; languageName:null => null")]
        IProjectInventory TryGetProjectInventory(String key, String languageName);
        // Doc section: ls15fqy1

        // Doc section: ls15fqy10
        /// <summary>
        /// Returns the project inventory with the specified key and loads it if it was not loaded before.
        /// </summary>
        /// <param name="key">
        /// The key (as returned by <see cref="GetKey(string,string)"/>) of the project inventory to return.
        /// Note that in case a project inventory with the specified key does not exist it will be added AND loaded automatically.
        /// </param>
        /// <param name="languageName">The language name of the language to be used.</param>
        /// <param name="includeDescriptions">If true, the descriptions are included when the inventory is loaded.</param>
        /// <param name="sortKey">Specifies how to sort the dataelements of the loaded inventory. MUST NOT be null.</param>
        /// <returns>
        /// The <see cref="IProjectInventory"/> instance with the specified key.
        /// </returns>
        [CanBeNull]
        [ContractAnnotation("key:null => halt; languageName:null => halt")]
        IProjectInventory GetProjectInventory([NotNull] String key, [NotNull] String languageName, Boolean includeDescriptions, SortKeys? sortKey);

        /// <summary>
        /// Tries to return the project inventory with the specified key and loads it if it was not loaded before.
        /// </summary>
        /// <param name="key">
        /// The key (as returned by <see cref="GetKey(string,string)"/>) of the project inventory to return.
        /// Note that in case a project inventory with the specified key does not exist it will be added AND loaded automatically.
        /// </param>
        /// <param name="languageName">The language name of the language to be used.</param>
        /// <param name="includeDescriptions">If true, the descriptions are included when the inventory is loaded.</param>
        /// <param name="sortKey">Specifies how to sort the dataelements of the loaded inventory. MUST NOT be null.</param>
        /// <returns>
        /// The <see cref="IProjectInventory"/> instance with the specified key or null if a project
        /// inventory with the specified key has neither been added nor loaded.
        /// </returns>
        [CanBeNull]
        [ContractAnnotation("key:null => null; languageName:null => null")]
        IProjectInventory TryGetProjectInventory(String key, String languageName, Boolean includeDescriptions, SortKeys? sortKey);
        // Doc section: ls15fqy10

        // Doc section: nijk7bd1
        /// <summary>
        /// Unloads the project inventory with the specified key if it was previously loaded. Note that this does not remove the inventory.
        /// </summary>
        /// <param name="key">
        /// The key (as returned by <see cref="GetKey(string,string)"/>) of the project inventory to unload.
        /// </param>
        [ContractAnnotation("key:null => halt")]
        void UnloadProjectInventory([NotNull] String key);
        // Doc section: nijk7bd1

        // Doc section: hjcegt86
        /// <summary>
        /// Removes the project inventory with the specified key.
        /// </summary>
        /// <param name="key">
        /// The key (as returned by <see cref="GetKey(string,string)"/>) of the project inventory to remove.
        /// </param>
        [ContractAnnotation("key:null => halt")]
        void RemoveProjectInventory([NotNull] String key);
        // Doc section: hjcegt86

        // Doc section: a7th8lgk
        /// <summary>
        /// Returns the dataelement with the specified de-id and inventory type (major key) defined by the
        /// provided attribute.
        /// </summary>
        /// <param name="dataelementAttribute">Defines the key of the inventory and the de-id of the requested data element.
        /// It also defines which data element type is to be returned. MUST NOT be null.</param>
        /// <returns>The dataelement with the specified de-id and inventory type (major key) determined by the
        /// dataelement attribute.</returns>
        [NotNull]
        [ContractAnnotation("dataelementAttribute:null => halt")]
        IDataelement GetDataelement([NotNull] DataelementAttribute dataelementAttribute);

        /// <summary>
        /// Returns the dataelement with the specified de-id and inventory type (major key) defined by the
        /// provided attribute.
        /// </summary>
        /// <param name="dataelementAttribute">Defines the key of the inventory and the de-id of the requested data element.
        /// It also defines which data element type is to be returned. MUST NOT be null.</param>
        /// <returns>The dataelement with the specified de-id and inventory type (major key) determined by the
        /// dataelement attribute or null if no such element exists.</returns>
        [CanBeNull]
        [ContractAnnotation("dataelementAttribute:null => null")]
        IDataelement TryGetDataelement(DataelementAttribute dataelementAttribute);

        /// <summary>
        /// Returns the dataelement with the specified de-id and inventory type (major key) defined by the
        /// provided attribute.
        /// </summary>
        /// <param name="dataelementAttribute">Defines the key of the inventory and the de-id of the requested data element.
        /// It also defines which data element type is to be returned. MUST NOT be null.</param>
        /// <param name="extenders">Defines the extenders to extend the dataelement. MUST NOT be null.</param>
        /// <param name="extenderContext">Defines the context of the extenders. MUST NOT be null.</param>
        /// <returns>The dataelement with the specified de-id and inventory type (major key) determined by the
        /// dataelement attribute.</returns>
        [NotNull]
        [ContractAnnotation("dataelementAttribute:null => halt")]
        IDataelement GetDataelement([NotNull] DataelementAttribute dataelementAttribute, IEnumerable<IExtender> extenders, IExtenderContext extenderContext);

        /// <summary>
        /// Returns the dataelement with the specified de-id and inventory type (major key) defined by the
        /// provided attribute.
        /// </summary>
        /// <param name="dataelementAttribute">Defines the key of the inventory and the de-id of the requested data element.
        /// It also defines which data element type is to be returned. MUST NOT be null.</param>
        /// <param name="extenders">Defines the extenders to extend the dataelement. MUST NOT be null.</param>
        /// <param name="extenderContext">Defines the context of the extenders. MUST NOT be null.</param>
        /// <returns>The dataelement with the specified de-id and inventory type (major key) determined by the
        /// dataelement attribute or null if no such element exists.</returns>
        [CanBeNull]
        [ContractAnnotation("dataelementAttribute:null => null")]
        IDataelement TryGetDataelement(DataelementAttribute dataelementAttribute, IEnumerable<IExtender> extenders, IExtenderContext extenderContext);
        // Doc section: a7th8lgk

        // Doc section: a7th8lgk0
        /// <summary>
        /// Returns the stored dataelement attribute of the property on the owning DTO if any.
        /// </summary>
        /// <param name="propertyDescriptor">The property descriptor of the DE property of the owning DTO to check for stored attributes. MUST NOT be null.</param>
        /// <returns>The stored dataelement attribute of the property on the owning DTO. Is null if no
        /// DE attribute has been assigned yet.</returns>
        [CanBeNull]
        [ContractAnnotation("propertyDescriptor:null => halt")]
        DataelementAttribute GetAssignedDataelementAttribute([NotNull] PropertyDescriptor propertyDescriptor);

        /// <summary>
        /// Returns the stored dataelement attribute of the specified property on the owning DTO if any.
        /// </summary>
        /// <param name="instance">The instance of a copyable business transfer object (DTO). MUST NOT be null.</param>
        /// <param name="propertyName">The DE property name of the owning DTO to check for stored attributes. Must not be null or empty.</param>
        /// <returns>The stored dataelement attribute of the property on the owning DTO. Is null if no
        /// DE attribute has been assigned yet.</returns>
        [Pure]
        [CanBeNull]
        [ContractAnnotation("instance:null => halt; propertyName:null => halt")]
        DataelementAttribute GetAssignedDataelementAttribute(object instance, string propertyName);

        /// <summary>
        /// Returns the stored dataelement of the specified property on the owning DTO.
        /// </summary>
        /// <param name="instance">The instance of a copyable business transfer object (DTO) that has a <see cref="DataelementAttribute"/> assigned on one of its properties. MUST NOT be null.</param>
        /// <param name="propertyDescriptor">The property descriptor of the DE property of the owning DTO. MUST NOT be null.</param>
        /// <returns>The stored dataelement of the specified property on the owning DTO. If the property
        /// is not yet connected to a dataelement a new dataelement instance will be created and connected.</returns>
        [NotNull]
        [ContractAnnotation("propertyDescriptor:null => halt")]
        IDataelement GetAssignedDataelement(object instance, [NotNull] PropertyDescriptor propertyDescriptor);

        /// <summary>
        /// Returns the stored dataelement of the specified property on the owning DTO.
        /// </summary>
        /// <param name="instance">The instance of a copyable business transfer object (DTO) that has a <see cref="DataelementAttribute"/> assigned on one of its properties. MUST NOT be null.</param>
        /// <param name="propertyDescriptor">The property descriptor of the DE property of the owning DTO. MUST NOT be null.</param>
        /// <returns>The stored dataelement of the specified property on the owning DTO or null if the DTO has no
        /// dataelement stored.</returns>
        [CanBeNull]
        [ContractAnnotation("propertyDescriptor:null => null")]
        IDataelement TryGetAssignedDataelement(object instance, PropertyDescriptor propertyDescriptor);

        /// <summary>
        /// Returns the stored dataelement of the specified property on the owning DTO.
        /// </summary>
        /// <param name="instance">The instance of a copyable business transfer object (DTO) that has a <see cref="DataelementAttribute"/> assigned on one of its properties. MUST NOT be null.</param>
        /// <param name="propertyDescriptor">The property descriptor of the DE property of the owning DTO. MUST NOT be null.</param>
        /// <param name="extenders">Defines the extenders to extend the dataelement. MUST NOT be null.</param>
        /// <param name="extenderContext">Defines the context of the extenders. MUST NOT be null.</param>
        /// <returns>The stored dataelement of the specified property on the owning DTO.</returns>
        [NotNull]
        [ContractAnnotation("propertyDescriptor:null => halt")]
        IDataelement GetAssignedDataelement(object instance, [NotNull] PropertyDescriptor propertyDescriptor, IEnumerable<IExtender> extenders, IExtenderContext extenderContext);

        /// <summary>
        /// Returns the stored dataelement of the specified property on the owning DTO.
        /// </summary>
        /// <param name="instance">The instance of a copyable business transfer object (DTO) that has a <see cref="DataelementAttribute"/> assigned on one of its properties. MUST NOT be null.</param>
        /// <param name="propertyDescriptor">The property descriptor of the DE property of the owning DTO. MUST NOT be null.</param>
        /// <param name="extenders">Defines the extenders to extend the dataelement. MUST NOT be null.</param>
        /// <param name="extenderContext">Defines the context of the extenders. MUST NOT be null.</param>
        /// <returns>The stored dataelement of the specified property on the owning DTO or null if the DTO has no
        /// dataelement stored.</returns>
        [CanBeNull]
        [ContractAnnotation("propertyDescriptor:null => null")]
        IDataelement TryGetAssignedDataelement(object instance, PropertyDescriptor propertyDescriptor, IEnumerable<IExtender> extenders, IExtenderContext extenderContext);

        /// <summary>
        /// Returns the stored dataelement of the specified property on the owning DTO.
        /// </summary>
        /// <param name="instance">The instance of a copyable business transfer object (DTO) that has a <see cref="DataelementAttribute"/> assigned on one of its properties. MUST NOT be null.</param>
        /// <param name="propertyName">The DE property name of the owning DTO. Must not be null or empty.</param>
        /// <returns>The stored dataelement of the specified property on the owning DTO.</returns>
        [NotNull]
        [ContractAnnotation("instance:null => halt; propertyName:null => halt")]
        IDataelement GetAssignedDataelement([NotNull] object instance, [NotNull] string propertyName);

        /// <summary>
        /// Returns the stored dataelement of the specified property on the owning DTO.
        /// </summary>
        /// <param name="instance">The instance of a copyable business transfer object (DTO) that has a <see cref="DataelementAttribute"/> assigned on one of its properties. MUST NOT be null.</param>
        /// <param name="propertyName">The DE property name of the owning DTO. Must not be null or empty.</param>
        /// <returns>The stored dataelement of the specified property on the owning DTO or null if the DTO has no
        /// dataelement stored.</returns>
        [CanBeNull]
        [ContractAnnotation("instance:null => null; propertyName:null => null")]
        IDataelement TryGetAssignedDataelement(object instance, string propertyName);

        /// <summary>
        /// Returns the stored dataelement of the specified property on the owning DTO.
        /// </summary>
        /// <param name="instance">The instance of a copyable business transfer object (DTO) that has a <see cref="DataelementAttribute"/> assigned on one of its properties. MUST NOT be null.</param>
        /// <param name="propertyName">The DE property name of the owning DTO. Must not be null or empty.</param>
        /// <param name="extenders">Defines the extenders to extend the dataelement. MUST NOT be null.</param>
        /// <param name="extenderContext">Defines the context of the extenders. MUST NOT be null.</param>
        /// <returns>The stored dataelement of the specified property on the owning DTO.</returns>
        [NotNull]
        [ContractAnnotation("instance:null => halt; propertyName:null => halt")]
        IDataelement GetAssignedDataelement(object instance, string propertyName, IEnumerable<IExtender> extenders, IExtenderContext extenderContext);

        /// <summary>
        /// Returns the stored dataelement of the specified property on the owning DTO.
        /// </summary>
        /// <param name="instance">The instance of a copyable business transfer object (DTO) that has a <see cref="DataelementAttribute"/> assigned on one of its properties. MUST NOT be null.</param>
        /// <param name="propertyName">The DE property name of the owning DTO. Must not be null or empty.</param>
        /// <param name="extenders">Defines the extenders to extend the dataelement. MUST NOT be null.</param>
        /// <param name="extenderContext">Defines the context of the extenders. MUST NOT be null.</param>
        /// <returns>The stored dataelement of the specified property on the owning DTO or null if the DTO has no
        /// dataelement stored.</returns>
        [CanBeNull]
        [ContractAnnotation("instance:null => null; propertyName:null => null")]
        IDataelement TryGetAssignedDataelement(object instance, string propertyName, IEnumerable<IExtender> extenders, IExtenderContext extenderContext);
        // Doc section: a7th8lgk0

        // Doc section: a7th8lgk1
        /// <summary>
        /// Creates and returns a deep copy of the dataelement with the specified de-id and inventory type (major key) and puts them into the specified
        /// target project inventory instance.
        /// </summary>
        /// <param name="dataelementAttribute">Defines the key of the inventory and the de-id of the requested data element.
        /// It also defines which data element type is to be returned. MUST NOT be null.</param>
        /// <param name="targetProjectInventoryKey">The key (as returned by <see cref="GetKey(string,string)"/>) of the target project inventory.</param>
        /// <param name="overwriteExisting">True, if existing elements have to be overwritten by the copied elements, false if the existing elements shall be skipped.</param>
        /// <returns>The new dataelement within the specified target project inventory with the specified de-id and inventory type (major key) determined by the
        /// dataelement attribute. The overwritten stored element will be removed on replacing by garbage collector.</returns>
        [NotNull]
        [ContractAnnotation("dataelementAttribute:null => halt; targetProjectInventoryKey:null => halt")]
        IDataelement CopyDataelement(DataelementAttribute dataelementAttribute, String targetProjectInventoryKey, Boolean overwriteExisting);

        /// <summary>
        /// Creates and returns deep copies of the dataelement and all its referenced dataelements with the specified de-id and inventory type (major key)
        /// and puts them into the specified target project inventory instance.
        /// </summary>
        /// <param name="dataelementAttribute">Defines the key of the inventory and the de-id of the requested data element.
        /// It also defines which data element type is to be returned. MUST NOT be null.</param>
        /// <param name="targetProjectInventoryKey">The key (as returned by <see cref="GetKey(string,string)"/>) of the target project inventory. MUST NOT be null.</param>
        /// <param name="overwriteExisting">True, if existing elements have to be overwritten by the copied elements, false if the existing elements shall be skipped.</param>
        /// <returns>The new dataelements within the specified target project inventory with the specified de-id and inventory type (major key) determined by the
        /// dataelement attribute. The overwritten stored element will be removed on replacing by garbage collector.</returns>
        [NotNull]
        [ContractAnnotation("dataelementAttribute:null => halt; targetProjectInventoryKey:null => halt")]
        ICollection<IDataelement> CopyDataelementWithRelations([NotNull] DataelementAttribute dataelementAttribute, [NotNull] String targetProjectInventoryKey, Boolean overwriteExisting);
        // Doc section: a7th8lgk1
    }
}
