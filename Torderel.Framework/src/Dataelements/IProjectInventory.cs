using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

using Torderel.Framework.Diagnostics;
using Torderel.Framework.Extenders;



namespace Torderel.Framework.Dataelements
{
    /// <summary>
    /// Provides a framework for accessing the structure and information inventory of an application.
    /// </summary>
    public interface IProjectInventory
    {
        /// <summary>
        /// Synchronization root of collection Dataelements.
        /// </summary>
        [NotNull]
        object SyncRootDataelements
        {
            // Lock on this object while reading or changing Dataelements from several threads.
            get;
        }

        /// <summary>
        /// Synchronization root of collection ActiveReplacements.
        /// </summary>
        [NotNull]
        object SyncRootActiveReplacements
        {
            // Lock on this object around ActiveReplacements. Activation and deactivation change
            // the same collection.
            get;
        }

        /// <summary>
        /// Synchronization root of collection CriteriaGroups.
        /// </summary>
        [NotNull]
        object SyncRootCriteriaGroups
        {
            // Lock on this object around CriteriaGroups while adding, removing or enumerating.
            get;
        }


        /// <summary>
        /// Gets or sets the project inventory's violet key.
        /// </summary>
        string Id
        {
            get;
            // The violet key of the inventory. It is distinct from ProjectInventoryKey, which
            // records what was used to load it.
            set;
        }

        /// <summary>
        /// Gets or sets the name of the project inventory.
        /// </summary>
        string Name
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the key, that has been used to load this project inventory.
        /// </summary>
        string ProjectInventoryKey
        {
            get;
            // This is the key used at load time. Setting it does not reload the inventory.
            set;
        }

        /// <summary>
        /// Gets an IDataelementManager instance allowing iteration over the dataelements, that are not static (this means are depending on settings defined via this IProjectInventory instance).
        /// </summary>
        IDataelementsFilter DataelementsFilter
        {
            // This iterates only the dataelements that depend on this inventory's settings. Static
            // dataelements are not included.
            get;
        }

        /// <summary>
        /// Gets a readonly collection containing items of type Ddictionary.Common.IDataelement.
        /// </summary>
        /// <returns>A readonly collection containing items of type Ddictionary.Common.IDataelement.</returns>
        [NotNull]
        ReadOnlyCollection<IDataelement> Dataelements
        {
            // Read-only view. Add through AddDataelement or CreateNewDataelement and remove
            // through RemoveDataelement.
            get;
        }

        /// <summary>
        /// Gets a dataelement by its violet key. If the violet key does not exist, null will be returned.
        /// </summary>
        /// <param name="projectDeid">The violet key of the requested dataelement.</param>
        [CanBeNull]
        IDataelement this[int projectDeid] { get; }

        /// <summary>
        /// Gets a shortname by its violet key. If the shortname does not exist, null will be returned.
        /// </summary>
        /// <param name="shortname">The shortname of the requested dataelement.</param>
        [CanBeNull]
        IDataelement this[string shortname] { get; }

        /// <summary>
        /// Gets or sets default settings, which because of compatibility reasons are not supported by a dataset, because the violet key is immutable.
        /// </summary>
        bool UseReplacementBehaviour
        {
            get;
            // Overloads without a useReplacementBehaviour argument are documented to return the
            // replaced dataelement. Overloads with the argument state the choice explicitly.
            set;
        }

        /// <summary>
        /// Gets a readonly collection containing items of type IDdictionary.Common.IReplacementCriterium.
        /// </summary>
        /// <returns>A readonly collection containing items of type IDdictionary.Common.IReplacementCriterium.</returns>
        [NotNull]
        ReadOnlyCollection<IReplacementCriterium> ActiveReplacements
        {
            // Read-only view. It changes through ActivateReplacement, DeactivateReplacement and
            // DeactivateAllReplacements. Criteria are matched by replacement type, group name and
            // criterium name together.
            get;
        }

        /// <summary>
        /// Gets a readonly collection containing items of type IDdictionary.Common.ICriteriaGroupDefinition.
        /// </summary>
        /// <returns>A readonly collection containing items of type IDdictionary.Common.ICriteriaGroupDefinition.</returns>
        [NotNull]
        ReadOnlyCollection<IDefinedReplacementCriteriaGroup> CriteriaGroups
        {
            // Group names are compared case-sensitively, so "A" and "a" are different groups.
            get;
        }

        /// <summary>
        /// Gets or sets the IDataelementContext.NationName value where most of the ddictionary settings are made initially. Unset values will then be looked up in "English" and the empty string, successfully.
        /// </summary>
        string DefaultNationName
        {
            get;
            // Unset settings are looked up in this nation first, then in "English", then in the
            // empty string. National lookups that omit nationName also fall back to this value.
            set;
        }

        /// <summary>
        /// Gets or sets the IDataelementContext.NullText value to be used by default (for IDataelementContext.UseNullItem = true).
        /// </summary>
        string DefaultNullText
        {
            get;
            // This is used only when UseNullItem applies. Whether an empty string is accepted
            // depends on EmptyStringIsValidNullText.
            set;
        }

        /// <summary>
        /// Gets or sets the IDataelementContext.NullTextResourceKey value to be used by default (for IDataelementContext.UseNullItem = true).
        /// </summary>
        string DefaultNullTextResourceKey
        {
            get;
            // This is the resource-key alternative to DefaultNullText for the null item, again
            // used only when UseNullItem applies.
            set;
        }

        /// <summary>
        /// Gets or sets the IDataelementContext.UseNullItem value to be used by default (relevant for a single selection).
        /// </summary>
        NullItemMode DefaultUseNullItem
        {
            get;
            // This is relevant only for single selection. NullItemMode values are mirrored by the
            // strings in InternalValuesNullItemMode.
            set;
        }

        /// <summary>
        /// Gets or sets the IDataelementContext.NullItemInternalValue value to be used by default.
        /// </summary>
        string DefaultNullItemInternalValue
        {
            get;
            // This is the internal value written when the null item is chosen. It is separate from
            // DefaultNullSingleValueInternalValue.
            set;
        }

        /// <summary>
        /// Gets or sets whether an empty string is a valid null item meaning value for a single value dataelement.
        /// </summary>
        bool EmptyStringIsValidNullText
        {
            get;
            // When false, an empty string is not an admissible null-item meaning value for single
            // value dataelements.
            set;
        }

        /// <summary>
        /// Gets or sets the value assumed by single value dataelements to represent the single value semantic of NULL.
        /// </summary>
        string DefaultNullSingleValueInternalValue
        {
            get;
            // Single value dataelements treat this internal value as NULL, so it should not
            // coincide with a real permitted value.
            set;
        }

        /// <summary>
        /// Gets the name of the language that is applied when initializing a ddictionary element for the first time. (The names are given as the two-letter codes as per ISO 639-1.) . If not set explicitely, initially returns NationName property value.
        /// </summary>
        [NotNull]
        string AvailableLanguageName
        {
            // Never null. Until it is set explicitly, it returns the NationName value.
            get;
        }

        /// <summary>
        /// Gets the name of the language that is applied when accessing a ddictionary element (The names are given as the two-letter codes as per ISO 639-1.) .
        /// </summary>
        [NotNull]
        string SelectedLanguageName
        {
            // Never null. SetActiveLanguage overwrites it and bypasses
            // AvailableLanguageManager.LanguageQualifier.
            get;
        }

        /// <summary>
        /// Gets whether the descriptions of a project inventory's data elements should be loaded, when a IDdictionaryElementProvider implementation gets the project inventory data via IDdictionaryElementProvider.GetProjectInventoryData.
        /// </summary>
        bool IncludeDescriptions
        {
            // The provider reads this during GetProjectInventoryData. It therefore has to be
            // settled before loading, not after.
            get;
        }

        /// <summary>
        /// Gets the sortkey to be used for sorting the single values.
        /// </summary>
        SortKeys? SortKey
        {
            // Nullable, so null means this inventory imposes no sort key.
            get;
        }

        /// <summary>
        /// Adds an item to the ActiveReplacements. If an item does not exist and is not ambiguous, it gets the ReplacementTypes.Default replacement type.
        /// </summary>
        /// <param name="replacementType"> Replacement type of the criterium to be used.</param>
        /// <param name="internalCriteriaGroupName">Internal name of the criteria group the criterium belongs to.</param>
        /// <param name="internalCriteriumName">Internal name of the criterium to be added.</param>
        /// <exception cref="ArgumentNullException"/>
        [ContractAnnotation("internalCriteriaGroupName:null => halt; internalCriteriumName:null => halt ")]
        void ActivateReplacement(ReplacementTypes replacementType, [NotNull] string internalCriteriaGroupName, [NotNull] string internalCriteriumName);

        /// <summary>
        /// Determines if there is an item with the passed internal criteria group name and internal criterium name in the ActiveReplacements.
        /// </summary>
        /// <param name="replacementType"> Replacement type of the criterium to be used.</param>
        /// <param name="internalCriteriaGroupName">Internal name of the criteria group the criterium belongs to.</param>
        /// <param name="internalCriteriumName">Internal name of the criterium.</param>
        [ContractAnnotation("internalCriteriaGroupName:null => halt; internalCriteriumName:null => halt ")]
        bool ContainsActiveReplacement(ReplacementTypes replacementType, [NotNull] string internalCriteriaGroupName, [NotNull] string internalCriteriumName);

        /// <summary>
        /// Removes all IDdictionary.Common.IReplacementCriterium instances from the ActiveReplacements. 
        /// </summary>
        void DeactivateAllReplacements();

        /// <summary>
        /// Removes an item from the ActiveReplacements.
        /// </summary>
        /// <param name="replacementType">Replacement type of the criterium to be used.</param>
        /// <param name="internalCriteriaGroupName">Internal name of the criteria group the criterium belongs to.</param>
        /// <param name="internalCriteriumName">Internal name of the criterium to be removed.</param>
        /// <exception cref="ArgumentNullException"/>
        [ContractAnnotation("internalCriteriaGroupName:null => halt; internalCriteriumName:null => halt ")]
        void DeactivateReplacement(ReplacementTypes replacementType, [NotNull] string internalCriteriaGroupName, [NotNull] string internalCriteriumName);

        /// <summary>
        /// Creates a IDdictionary.Common.ICriteriaGroupDefinition instance, and adds it to the CriteriaGroups property. The name of the criteria group is immediately set. 
        /// </summary>
        /// <param name="internalCriteriaGroupName">The internal name of the new criteria group. It has to be compared for equality respecting case.</param>
        /// <param name="criteriaGroupName">The name of the new criteria group. This name is to be used for displaying (sometimes also internally). It usually corresponds to a data field name.</param>
        /// <param name="isConditional">The new criteria group's is conditional flag, telling whether the criteria of the group are dependent on the value of one or more other dataelement(s).</param>
        /// <returns>The new criteria group.</returns>
        [NotNull]
        IDefinedReplacementCriteriaGroup AddNewCriteriaGroup(string internalCriteriaGroupName, string criteriaGroupName, bool isConditional);

        /// <summary>
        /// Adds a Ddictionary.Common.ICriteriaGroupDefinition instance to the CriteriaGroups property.
        /// </summary>
        /// <param name="criteriaGroup">The new criteria group.</param>
        [ContractAnnotation("criteriaGroup:null => halt")]
        void AddCriteriaGroup([NotNull] IDefinedReplacementCriteriaGroup criteriaGroup);

        /// <summary>
        /// Retrieves an IDdictionary.Common.ICriteriaGroupDefinition instance, that has the passed name, from the CriteriaGroups property.
        /// </summary>
        /// <param name="internalCriteriaGroupName">The internal name of the criteria group. It has to be compared for equality respecting case.</param>
        [CanBeNull]
        [ContractAnnotation("internalCriteriaGroupName:null => null")]
        IDefinedReplacementCriteriaGroup TryGetCriteriaGroup(string internalCriteriaGroupName);

        /// <summary>
        /// Removes a ICriteriaGroupDefinition instance, that has the passed name, from the CriteriaGroups property.
        /// </summary>
        /// <param name="internalCriteriaGroupName">The internal name of the criteria group. It has to be compared for equality respecting case.</param>
        [ContractAnnotation("internalCriteriaGroupName:null => halt")]
        void RemoveCriteriaGroup([NotNull] string internalCriteriaGroupName);

        /// <summary>
        /// Removes all IDdictionary.Common.ICriteriaGroupDefinition instances from the CriteriaGroups property.
        /// </summary>
        void RemoveAllCriteriaGroups();

        /// <summary>
        /// This method determines the active criterium of a conditional criteria group.
        /// </summary>
        /// <param name="internalCriteriaGroupName">Name of the criteria group that the searched criterium belongs to.</param>
        /// <param name="replacementConditionParameterValuesDependency">The IDataelement.ReplacementConditionParameter.ValuesDependency</param>
        /// <param name="instance">The instance whose reference has been passed to IReplacingValuesConditionParameter.Evaluate.</param>
        /// <param name="dataelementManager">An IDataelementManager instance that can be used to resolve a dataelement by its central deid.</param>
        [CanBeNull]
        [ContractAnnotation("replacementConditionParameterValuesDependency: null => halt; instance:null => halt")]
        IReplacementCriterium TryGetActiveCriteriumOfConditionalGroup(string internalCriteriaGroupName, [NotNull] string replacementConditionParameterValuesDependency, [NotNull] object instance, IDataelementManager dataelementManager);

        /// <summary>
        /// Creates a new dataelement and immediately adds it to the Dataelements property.
        /// </summary>
        /// <param name="dataelementType">The type of the dataelement to be created.</param>
        /// <param name="projectDeid">The unique id (violet key) of the dataelement.</param>
        /// <param name="centralDeid">The central dataelement id of the dataelement.</param>
        /// <param name="shortname">The shortname of the dataelement.</param>
        /// <returns>The created dataelement.</returns>
        [NotNull, Pure, ContractAnnotation("shortname:null => halt")]
        IDataelement CreateNewDataelement(DataelementTypes dataelementType, int projectDeid, int? centralDeid, [NotNull] string shortname);

        /// <summary>
        /// Adds an IDataelement instance to the Dataelements property.
        /// </summary>
        /// <param name="dataelement">The dataelement to be added.</param>
        [ContractAnnotation("dataelement:null => halt")]
        void AddDataelement([NotNull] IDataelement dataelement);

        /// <summary>
        /// Determines if this instance contains a dataelement with the passed violet key in its Dataelements property.
        /// </summary>
        /// <param name="projectDeid">The unique id of the inspected dataelement.</param>
        [Pure]
        bool ContainsDataelement(int projectDeid);

        /// <summary>
        /// Determines if this instance contains a dataelement with the passed central deid in its Dataelements property.
        /// </summary>
        /// <param name="centralDeid">The id of the inspected dataelement.</param>
        [Pure]
        bool ContainsDataelementWithCentralDeid(int centralDeid);

        /// <summary>
        /// Determines if this instance contains a dataelement with the passed shortname in its Dataelements property. 
        /// </summary>
        /// <param name="shortname">The shortname of the inspected dataelement.</param>
        [Pure, ContractAnnotation("shortname:null => halt")]
        bool ContainsDataelement([NotNull] string shortname);

        /// <summary>
        /// Determines if this instance contains a dataelement with the passed DataelementAttribute instance in its Dataelements property. 
        /// </summary>
        /// <param name="dataelementAttribute">The inspected dataelement attribute instance.</param>
        [Pure, ContractAnnotation("dataelementAttribute:null => halt")]
        bool ContainsDataelement([NotNull] DataelementAttribute dataelementAttribute);

        /// <summary>
        /// Retrieves the replaced dataelement with the passed IDataelement.ProjectDeid from this instance's Dataelements property. Therefore, any replaced dataelement may be returned.
        /// </summary>
        /// <param name="projectDeid">The unique id of the requested dataelement.</param>
        /// <returns>The IDataelement instance with the passed central deid from the Dataelements property.</returns>
        [NotNull]
        IDataelement GetDataelement(int projectDeid);

        /// <summary>
        /// Retrieves the replaced dataelement with the passed IDataelement.ProjectDeid from this instance's Dataelements property. Therefore, any replaced dataelement may be returned.
        /// </summary>
        /// <param name="projectDeid">The unique id of the requested dataelement.</param>
        /// <returns>The IDataelement instance with the passed central deid from the Dataelements property.</returns>
        [CanBeNull]
        IDataelement TryGetDataelement(int projectDeid);

        /// <summary>
        /// Retrieves an IDataelement instance from the Dataelements property.
        /// </summary>
        /// <param name="dataelementAttribute">The DataelementAttribute instance to be looked up.</param>
        /// <returns>The IDataelement instance, that has the passed DataelementAttribute instance from this instance's Dataelements property.</returns>
        [NotNull]
        IDataelement GetDataelement(DataelementAttribute dataelementAttribute);

        /// <summary>
        /// Retrieves an IDataelement instance from the Dataelements property.
        /// </summary>
        /// <param name="dataelementAttribute">The DataelementAttribute instance to be looked up.</param>
        /// <returns>The IDataelement instance, that has the passed DataelementAttribute instance from this instance's Dataelements property.</returns>
        [CanBeNull]
        [ContractAnnotation("dataelementAttribute:null => null")]
        IDataelement TryGetDataelement(DataelementAttribute dataelementAttribute);

        /// <summary>
        /// Retrieves the replaced dataelement with the passed IDataelement.ProjectDeid from this instance's Dataelements property. Therefore, any replaced dataelement may be returned.
        /// </summary>
        /// <param name="projectDeid">The unique id of the requested dataelement.</param>
        /// <param name="extenders">The extenders to be applied on to a cloned dataelement.</param>
        /// <param name="extenderContext">The extender context passed to the extenders.</param>
        /// <returns>The IDataelement instance with the passed central deid from the Dataelements property.</returns>
        [NotNull]
        IDataelement GetDataelement(int projectDeid, IEnumerable<IExtender> extenders, IExtenderContext extenderContext);

        /// <summary>
        /// Retrieves the replaced dataelement with the passed IDataelement.ProjectDeid from this instance's Dataelements property. Therefore, any replaced dataelement may be returned.
        /// </summary>
        /// <param name="projectDeid">The unique id of the requested dataelement.</param>
        /// <param name="extenders">The extenders to be applied on to a cloned dataelement.</param>
        /// <param name="extenderContext">The extender context passed to the extenders.</param>
        /// <returns>The IDataelement instance with the passed central deid from the Dataelements property.</returns>
        [CanBeNull]
        IDataelement TryGetDataelement(int projectDeid,  IEnumerable<IExtender> extenders, IExtenderContext extenderContext);

        /// <summary>
        /// Retrieves an IDataelement instance from the Dataelements property.
        /// </summary>
        /// <param name="dataelementAttribute">The DataelementAttribute instance to be looked up.</param>
        /// <param name="extenders">The extenders to be applied on to a cloned dataelement.</param>
        /// <param name="extenderContext">The extender context passed to the extenders.</param>
        /// <returns>The IDataelement instance, that has the passed DataelementAttribute instance from this instance's Dataelements property.</returns>
        [NotNull, ContractAnnotation("dataelementAttribute: null => halt")]
        IDataelement GetDataelement([NotNull] DataelementAttribute dataelementAttribute, IEnumerable<IExtender> extenders, IExtenderContext extenderContext);

        /// <summary>
        /// Retrieves an IDataelement instance from the Dataelements property.
        /// </summary>
        /// <param name="dataelementAttribute">The DataelementAttribute instance to be looked up.</param>
        /// <param name="extenders">The extenders to be applied on to a cloned dataelement.</param>
        /// <param name="extenderContext">The extender context passed to the extenders.</param>
        /// <returns>The IDataelement instance, that has the passed DataelementAttribute instance from this instance's Dataelements property.</returns>
        [CanBeNull]
        [ContractAnnotation("dataelementAttribute:null => null")]
        IDataelement TryGetDataelement(DataelementAttribute dataelementAttribute, IEnumerable<IExtender> extenders, IExtenderContext extenderContext);

        /// <summary>
        /// Retrieves the replaced dataelement with the passed dataelement violet key in this instance's Dataelements property, and casts it to the requested one.
        /// </summary>
        /// <param name="projectDeid">The unique id of the requested dataelement.</param>
        /// <returns>The IDataelement instance with the passed central deid from the Dataelements property.</returns>
        [NotNull]
        TDataelementType GetDataelement<TDataelementType>(int projectDeid) where TDataelementType : IDataelement;

        /// <summary>
        /// Retrieves the dataelement with the passed dataelement violet key in this instance's Dataelements property.
        /// </summary>
        /// <param name="projectDeid">The unique id of the requested dataelement.</param>
        /// <param name="useReplacementBehaviour">Whether in case the dataelement has been replaced, the replacing dataelement shall be returned.</param>
        /// <returns>The IDataelement instance with the passed central deid from the Dataelements property.</returns>
        [NotNull]
        IDataelement GetDataelement(int projectDeid, bool useReplacementBehaviour);

        /// <summary>
        /// Retrieves the dataelement with the passed dataelement violet key in this instance's Dataelements property.
        /// </summary>
        /// <param name="projectDeid">The unique id of the requested dataelement.</param>
        /// <param name="useReplacementBehaviour">Whether in case the dataelement has been replaced, the replacing dataelement shall be returned.</param>
        /// <returns>The IDataelement instance with the passed central deid from the Dataelements property.</returns>
        [CanBeNull]
        IDataelement TryGetDataelement(int projectDeid, bool useReplacementBehaviour);

        /// <summary>
        /// Retrieves the replaced dataelement with the passed dataelement violet key in this instance's Dataelements property, and casts it to the requested one.
        /// </summary>
        /// <param name="projectDeid">The unique id of the requested dataelement.</param>
        /// <param name="useReplacementBehaviour">Whether in case the dataelement has been replaced, the replacing dataelement shall be returned.</param>
        /// <returns>The IDataelement instance with the passed central deid from the Dataelements property.</returns>
        [NotNull]
        TDataelementType GetDataelement<TDataelementType>(int projectDeid, bool useReplacementBehaviour) where TDataelementType : IDataelement;

        /// <summary>
        /// Retrieves an IDataelement instance from the Dataelements property.
        /// </summary>
        /// <param name="centralDeid">The central deid of the requested dataelement.</param>
        /// <returns>The IDataelement instance, that has the passed central deid from the Dataelements property.</returns>
        [NotNull]
        IDataelement GetDataelementByCentralDeid(int centralDeid);

        /// <summary>
        /// Tries to get an IDataelement instance from the Dataelements property.
        /// </summary>
        /// <param name="centralDeid">The central deid of the requested dataelement.</param>
        /// <returns>The IDataelement instance, that has the passed central deid from the Dataelements property.</returns>
        [CanBeNull]
        IDataelement TryGetDataelementByCentralDeid(int centralDeid);

        /// <summary>
        /// Retrieves an IDataelement instance from the Dataelements property.
        /// </summary>
        /// <param name="centralDeid">The central deid of the requested dataelement.</param>
        /// <returns>The IDataelement instance, that has the passed central deid from the Dataelements property.</returns>
        [NotNull]
        IDataelement GetDataelementByCentralDeid(int centralDeid, IEnumerable<IExtender> extenders, IExtenderContext extenderContext);

        /// <summary>
        /// Retrieves an IDataelement instance from the Dataelements property.
        /// </summary>
        /// <param name="centralDeid">The central deid of the requested dataelement.</param>
        /// <returns>The IDataelement instance, that has the passed central deid from the Dataelements property.</returns>
        [CanBeNull]
        IDataelement TryGetDataelementByCentralDeid(int centralDeid, IEnumerable<IExtender> extenders, IExtenderContext extenderContext);

        /// <summary>
        /// Retrieves the dataelement with the passed dataelement central deid in this instance's Dataelements property, and casts it to the requested one.
        /// </summary>
        /// <param name="centralDeid">The central deid of the requested dataelement.</param>
        /// <returns>The IDataelement instance with the passed central deid from the Dataelements property.</returns>
        [NotNull]
        TDataelementType GetDataelementByCentralDeid<TDataelementType>(int centralDeid) where TDataelementType : IDataelement;

        /// <summary>
        /// Retrieves an IDataelement instance from the Dataelements property.
        /// </summary>
        /// <param name="centralDeid">The central deid of the requested dataelement.</param>
        /// <param name="useReplacementBehaviour">Whether in case the dataelement has been replaced, the replacing dataelement shall be returned.</param>
        /// <returns>The IDataelement instance, that has the passed central deid from the Dataelements property.</returns>
        [NotNull]
        IDataelement GetDataelementByCentralDeid(int centralDeid, bool useReplacementBehaviour);


        /// <summary>
        /// Tries to get an IDataelement instance from the Dataelements property.
        /// </summary>
        /// <param name="centralDeid">The central deid of the requested dataelement.</param>
        /// <param name="useReplacementBehaviour">Whether in case the dataelement has been replaced, the replacing dataelement shall be returned.</param>
        /// <returns>The IDataelement instance, that has the passed central deid from the Dataelements property.</returns>
        [CanBeNull]
        IDataelement TryGetDataelementByCentralDeid(int centralDeid, bool useReplacementBehaviour);

        /// <summary>
        /// Retrieves the dataelement with the passed dataelement central deid in this instance's Dataelements property, and casts it to the requested one.
        /// </summary>
        /// <param name="centralDeid">The central deid of the requested dataelement.</param>
        /// <param name="useReplacementBehaviour">Whether in case the dataelement has been replaced, the replacing dataelement shall be returned.</param>
        /// <returns>The IDataelement instance with the passed central deid from the Dataelements property.</returns>
        [NotNull]
        TDataelementType GetDataelementByCentralDeid<TDataelementType>(int centralDeid, bool useReplacementBehaviour) where TDataelementType : IDataelement;

        /// <summary>
        /// Retrieves an IDataelement instance with the passed shortname from the Dataelements property.
        /// </summary>
        /// <param name="shortname">The shortname of the requested dataelement.</param>
        /// <returns>The IDataelement instance, that has the passed central deid from the Dataelements property.</returns>
        [NotNull, ContractAnnotation("shortname:null => halt")]
        IDataelement GetDataelement([NotNull] string shortname);

        /// <summary>
        /// Retrieves an IDataelement instance with the passed shortname from the Dataelements property.
        /// </summary>
        /// <param name="shortname">The shortname of the requested dataelement.</param>
        /// <returns>The IDataelement instance, that has the passed central deid from the Dataelements property.</returns>
        [CanBeNull]
        [ContractAnnotation("shortname:null => null")]
        IDataelement TryGetDataelement(string shortname);

        /// <summary>
        /// Retrieves an IDataelement instance with the passed shortname from the Dataelements property.
        /// </summary>
        /// <param name="shortname">The shortname of the requested dataelement.</param>
        /// <param name="extenders">The extenders to be applied on to a cloned dataelement.</param>
        /// <param name="extenderContext">The extender context passed to the extenders.</param>
        /// <returns>The IDataelement instance, that has the passed central deid from the Dataelements property.</returns>
        [NotNull, ContractAnnotation("shortname:null => halt")]
        IDataelement GetDataelement([NotNull] string shortname, IEnumerable<IExtender> extenders, IExtenderContext extenderContext);

        /// <summary>
        /// Retrieves an IDataelement instance with the passed shortname from the Dataelements property.
        /// </summary>
        /// <param name="shortname">The shortname of the requested dataelement.</param>
        /// <param name="extenders">The extenders to be applied on to a cloned dataelement.</param>
        /// <param name="extenderContext">The extender context passed to the extenders.</param>
        /// <returns>The IDataelement instance, that has the passed central deid from the Dataelements property.</returns>
        [CanBeNull]
        [ContractAnnotation("shortname:null => null")]
        IDataelement TryGetDataelement(string shortname, IEnumerable<IExtender> extenders, IExtenderContext extenderContext);

        /// <summary>
        /// Retrieves an IDataelement instance with the passed shortname from the Dataelements property and casts it to the requested one.
        /// </summary>
        /// <param name="shortname">The shortname of the requested dataelement.</param>
        /// <returns>The IDataelement instance, that has the passed central deid from the Dataelements property.</returns>
        [NotNull, ContractAnnotation("shortname:null => halt")]
        TDataelementType GetDataelement<TDataelementType>([NotNull] string shortname) where TDataelementType : IDataelement;

        /// <summary>
        /// Retrieves an IDataelement instance with the passed shortname from the Dataelements property.
        /// </summary>
        /// <param name="shortname">The shortname of the requested dataelement.</param>
        /// <param name="useReplacementBehaviour">Whether in case the dataelement has been replaced, the replacing dataelement shall be returned.</param>
        /// <returns>The IDataelement instance, that has the passed central deid from the Dataelements property.</returns>
        [NotNull, ContractAnnotation("shortname:null => halt")]
        IDataelement GetDataelement([NotNull] string shortname, bool useReplacementBehaviour);

        /// <summary>
        /// Retrieves an IDataelement instance with the passed shortname from the Dataelements property.
        /// </summary>
        /// <param name="shortname">The shortname of the requested dataelement.</param>
        /// <param name="useReplacementBehaviour">Whether in case the dataelement has been replaced, the replacing dataelement shall be returned.</param>
        /// <returns>The IDataelement instance, that has the passed central deid from the Dataelements property.</returns>
        [CanBeNull]
        [ContractAnnotation("shortname:null => null")]
        IDataelement TryGetDataelement(string shortname, bool useReplacementBehaviour);

        /// <summary>
        /// Retrieves an IDataelement instance with the passed dataelementAttribute object's shortname from the Dataelements property.
        /// </summary>
        /// <param name="dataelementAttribute">The DataelementAttribute object of the requested dataelement.</param>
        /// <param name="useReplacementBehaviour">Whether in case the dataelement has been replaced, the replacing dataelement shall be returned.</param>
        /// <returns>The IDataelement instance, that has the passed central deid from the Dataelements property.</returns>
        [NotNull, ContractAnnotation("dataelementAttribute:null => halt")]
        IDataelement GetDataelement([NotNull] DataelementAttribute dataelementAttribute, bool useReplacementBehaviour);

        /// <summary>
        /// Retrieves an IDataelement instance with the passed shortname from the Dataelements property.
        /// </summary>
        /// <param name="dataelementAttribute">The DataelementAttribute object of the requested dataelement.</param>
        /// <param name="useReplacementBehaviour">Whether in case the dataelement has been replaced, the replacing dataelement shall be returned.</param>
        /// <returns>The IDataelement instance, that has the passed central deid from the Dataelements property.</returns>
        [CanBeNull]
        [ContractAnnotation("dataelementAttribute:null => null")]
        IDataelement TryGetDataelement(DataelementAttribute dataelementAttribute, bool useReplacementBehaviour);

        /// <summary>
        /// Retrieves an IDataelement instance with the passed shortname from the Dataelements property and casts it to the requested one.
        /// </summary>
        /// <param name="shortname">The shortname of the requested dataelement.</param>
        /// <param name="useReplacementBehaviour">Whether in case the dataelement has been replaced, the replacing dataelement shall be returned.</param>
        /// <returns>The IDataelement instance, that has the passed central deid from the Dataelements property.</returns>
        [NotNull, ContractAnnotation("shortname:null => halt")]
        TDataelementType GetDataelement<TDataelementType>([NotNull] string shortname, bool useReplacementBehaviour) where TDataelementType : IDataelement;

        /// <summary>
        /// Retrieves an international dataelement based on its national counterpart. Any cloning or applying extenders triggered by the extenders added to the dataelement as well as the IDataelementContext.NationName respectively the IProjectInventory.DefaultNationName do not affect the dataelement's violet key or central deid.
        /// </summary>
        /// <param name="internationalDataelement">International dataelement where the searched national dataelement is encapsulated in the IDataelement.NationalDataelements property.</param>
        /// <param name="nationName">National language name of the dataelement to be returned. Be sure to initialize this parameter with a constant rather than modifying the IDataelementContext.NationName property on the fly. The nation name can be omitted so that the value of IProjectInventory.DefaultNationName  will be used for the lookup. </param>
        /// <returns>The requested national IDataelement.</returns>
        [NotNull, ContractAnnotation("internationalDataelement:null => halt; nationName:null => halt")]
        IDataelement GetNationalDataelement([NotNull] IDataelement internationalDataelement, [NotNull] string nationName);

        /// <summary>
        /// Retrieves an international dataelement based on its national counterpart. Any cloning or applying extenders triggered by the extenders added to the dataelement as well as the IDataelementContext.NationName property do not affect the dataelement's violet key or central deid. 
        /// </summary>
        /// <param name="internationalDataelement">International dataelement where the searched national dataelement is encapsulated in the IDataelement.NationalDataelements property.</param>
        /// <param name="nationName">National language name of the dataelement to be returned. Be sure to initialize this parameter with a constant rather than modifying the IDataelementContext.NationName property on the fly. If null, the value of IProjectInventory.DefaultNationName will be used for the lookup.</param>
        /// <returns>The requested national IDataelement.</returns>
        [CanBeNull]
        [ContractAnnotation("internationalDataelement:null => null; nationName:null => null")]
        IDataelement TryGetNationalDataelement(IDataelement internationalDataelement, string nationName);

        /// <summary>
        /// Retrieves an international dataelement based on its national counterpart. Any cloning or applying extenders triggered by the extenders added to the dataelement as well as the IDataelementContext.NationName respectively the IProjectInventory.DefaultNationName do not affect the dataelement's violet key or central deid. This method supports reference to the derived interface type.
        /// </summary>
        /// <param name="internationalDataelement">International dataelement where the searched national dataelement is encapsulated in the IDataelement.NationalDataelements property.</param>
        /// <param name="nationName">National language name of the dataelement to be returned. Be sure to initialize this parameter with a constant rather than modifying the IDataelementContext.NationName property on the fly. The nation name can be omitted so that the value of IProjectInventory.DefaultNationName  will be used for the lookup. </param>
        /// <returns>The requested national IDataelement.</returns>
        [NotNull, ContractAnnotation("internationalDataelement:null => halt; nationName:null => halt")]
        TDataelementType GetNationalDataelement<TDataelementType>(IDataelement internationalDataelement, string nationName) where TDataelementType : IDataelement;

        /// <summary>
        /// Removes a dataelement from the Dataelements property.
        /// </summary>
        /// <param name="projectDeid">The violet key of the dataelement to be removed.</param>
        void RemoveDataelement(int projectDeid);

        /// <summary>
        /// Retrieves an international dataelement based on its national counterpart. Any cloning or applying extenders triggered by the extenders added to the dataelement as well as the IDataelementContext.NationName respectively the IProjectInventory.DefaultNationName do not affect the dataelement's violet key or central deid. 
        /// </summary>
        /// <param name="nationalDataelement">National dataelement, for which the international dataelement idea shall be found. During lookup, the value of the national dataelement's IDataelement.InternationalDataelement property is compared for equality respecting case with the replaced international dataelement's IDataelement.ProjectDeid.</param>
        /// <param name="nationName">National language name of the national dataelement for which the international dataelement idea shall be found. The nation name can be omitted so that the value of IProjectInventory.DefaultNationName  will be used for the lookup. </param>
        /// <returns>The requested international IDataelement.</returns>
        [NotNull,  ContractAnnotation("nationalDataelement:null => halt; nationName:null => halt")]
        IDataelement GetInternationalDataelement(IDataelement nationalDataelement, string nationName);

        /// <summary>
        /// Tries to retrieve an international dataelement based on its national counterpart. Any cloning or applying extenders triggered by the extenders added to the dataelement as well as the IDataelementContext.NationName respectively the IProjectInventory.DefaultNationName do not affect the dataelement's violet key or central deid. 
        /// </summary>
        /// <param name="nationalDataelement">National dataelement, for which the international dataelement idea shall be found. During lookup, the value of the national dataelement's IDataelement.InternationalDataelement property is compared for equality respecting case with the replaced international dataelement's IDataelement.ProjectDeid.</param>
        /// <param name="nationName">National language name of the national dataelement for which the international dataelement idea shall be found. If null, the value of IProjectInventory.DefaultNationName will be used for the lookup.</param>
        /// <returns>The requested international IDataelement.</returns>
        [CanBeNull, ContractAnnotation("nationalDataelement:null => null; nationName:null => null")]
        IDataelement TryGetInternationalDataelement(IDataelement nationalDataelement, string nationName);

        /// <summary>
        /// Retrieves an international dataelement based on its national counterpart. Any cloning or applying extenders triggered by the extenders added to the dataelement as well as the IDataelementContext.NationName respectively the IProjectInventory.DefaultNationName do not affect the dataelement's violet key or central deid. This method supports reference to the derived interface type.
        /// </summary>
        /// <param name="nationalDataelement">National dataelement, for which the international dataelement idea shall be found. During lookup, the value of the national dataelement's IDataelement.InternationalDataelement property is compared for equality respecting case with the replaced international dataelement's IDataelement.ProjectDeid.</param>
        /// <param name="nationName">National language name of the national dataelement for which the international dataelement idea shall be found. The nation name can be omitted so that the value of IProjectInventory.DefaultNationName  will be used for the lookup. </param>
        /// <returns>The requested international IDataelement.</returns>
        [NotNull,  ContractAnnotation("nationalDataelement:null => halt; nationName:null => halt")]
        TDataelementType GetInternationalDataelement<TDataelementType>(IDataelement nationalDataelement, string nationName) where TDataelementType : IDataelement;

        /// <summary>
        /// Retrieves a list of all national dataelements for the passed international dataelement. (Duplicates are removed from the result.)
        /// </summary>
        /// <param name="internationalDataelement">The international dataelement to be looked up.</param>
        /// <returns>List of all national language versions of the passed  international dataelement.</returns>
        [NotNull, ContractAnnotation("internationalDataelement:null => halt")]
        ICollection<IDataelement> GetAllNationalDataelements(IDataelement internationalDataelement);

        /// <summary>
        /// Tries to retrieve a list of all national dataelements for the passed international dataelement. (Duplicates are removed from the result.)
        /// </summary>
        /// <param name="internationalDataelement">The international dataelement to be looked up.</param>
        /// <returns>List of all national language versions of the passed  international dataelement.</returns>
        [NotNull]
        ICollection<IDataelement> TryGetAllNationalDataelements(IDataelement internationalDataelement);

        /// <summary>
        /// Evaluates the replacement behaviour for a dataelement. (IDataelement.GetReplacementForCriterium should be used in most cases.) 
        /// </summary>
        /// <param name="dataelementToBeReplaced">The dataelement to be replaced.</param>
        /// <param name="replacementType">The dataelement's replacement type to be used.</param>
        /// <param name="internalCriteriaGroupName">Internal name of the criteria group being active for this input situation.</param>
        /// <param name="internalCriteriumName">Internal name of the criterium being active for this input situation.</param>
        /// <returns>The replacing dataelement for the criterium passed.</returns>
        /// <exception cref="DataelementNotReplacedException">Thrown, if no replacing data element is found for the instance to be replaced. Catch this specific exception type to handle this exceptional case.</exception>
        [NotNull]
        IDataelement GetReplacingDataelement(IDataelement dataelementToBeReplaced, ReplacementTypes replacementType, string internalCriteriaGroupName, string internalCriteriumName);

        /// <summary>
        /// Evaluates the replacement behaviour for a dataelement, without throwing an exception if not found. (IDataelement.TryGetReplacementForCriterium should be used in most cases.) 
        /// </summary>
        /// <param name="dataelementToBeReplaced">The dataelement to be replaced.</param>
        /// <param name="replacementType">The dataelement's replacement type to be used.</param>
        /// <param name="internalCriteriaGroupName">Internal name of the criteria group being active for this input situation.</param>
        /// <param name="internalCriteriumName">Internal name of the criterium being active for this input situation.</param>
        /// <returns>The replacing dataelement for the criterium passed.</returns>
        [CanBeNull]
        IDataelement TryGetReplacingDataelement(IDataelement dataelementToBeReplaced, ReplacementTypes replacementType, string internalCriteriaGroupName, string internalCriteriumName);

        /// <summary>
        /// Evaluates the replacement behaviour for a dataelement and casts the return value to the requested dataelement type.
        /// </summary>
        /// <param name="dataelementToBeReplaced">The dataelement to be replaced.</param>
        /// <param name="replacementType">The dataelement's replacement type to be used.</param>
        /// <param name="internalCriteriaGroupName">Internal name of the criteria group being active for this input situation.</param>
        /// <param name="internalCriteriumName">Internal name of the criterium being active for this input situation.</param>
        /// <returns>The replacing dataelement for the criterium passed.</returns>
        /// <exception cref="DataelementNotReplacedException">Thrown, if no replacing data element is found for the instance to be replaced. Catch this specific exception type to handle this exceptional case.</exception>
        [NotNull]
        TDataelementType GetReplacingDataelement<TDataelementType>(IDataelement dataelementToBeReplaced, ReplacementTypes replacementType, string internalCriteriaGroupName, string internalCriteriumName) where TDataelementType : IDataelement;

        /// <summary>
        /// Copies all IDataelementContext setting default values hold by this IProjectInventory instance, from the passed IProjectInventory instance.
        /// </summary>
        /// <param name="projectInventory">The project inventory to copy the settings from.</param>
        [ContractAnnotation("projectInventory:null => halt")]
        void CopySettingsFrom([NotNull] IProjectInventory projectInventory);

        /// <summary>
        /// Overwrites the SelectedLanguageName property value (and does not support the use of AvailableLanguageManager.LanguageQualifier) by the language name passed as a parameter. 
        /// </summary>
        /// <param name="languageName">Initializer for the SelectedLanguageName property.
        /// </param>
        /// <exception cref="ArgumentNullException">Thrown, if languageName is null.</exception>
        [ContractAnnotation("languageName:null => halt")]
        void SetActiveLanguage([NotNull] string languageName);

        /// <summary>
        /// Converts an enum value to the internal value to written into a database.
        /// </summary>
        /// <param name="enumValue">The enum value to be converted.</param>
        /// <returns>The internal value that represents the enum value for database operations.</returns>
        /// <exception cref="NotSupportedException">Not supported enum strategy.</exception>
        [Pure, CanBeNull, ContractAnnotation("enumValue:null => null")]
        string ConvertEnumToInternalValue(Enum enumValue);

        /// <summary>
        /// Converts an internal value to the enum value for using purposes.
        /// </summary>
        /// <param name="internalValue">The internal value to be converted.</param>
        /// <returns>The enum value that represents the internal value for using purposes.</returns>
        /// <exception cref="ArgumentException">enumType is not an System.Enum.</exception>
        /// <exception cref="NotSupportedException">Not supported enum strategy.</exception>
        [Pure, CanBeNull]
        TEnumType ConvertInternalValueToEnum<TEnumType>(string internalValue);

        /// <summary>
        /// Converts an internal value to the enum value for using purposes.
        /// </summary>
        /// <param name="internalValue">The internal value to be converted.</param>
        /// <param name="enumType">Type of the returned enum value.</param>
        /// <returns>The enum value that represents the internal value for using purposes.</returns>
        /// <exception cref="ArgumentException">enumType is not an System.Enum.</exception>
        /// <exception cref="NotSupportedException">Not supported enum strategy.</exception>
        [Pure, CanBeNull, ContractAnnotation("enumType:null => halt")]
        Enum ConvertInternalValueToEnum(string internalValue, [NotNull] Type enumType);

        /// <summary>
        /// Returns whether the dataelement the enum comes from is configured for single value enumerations.
        /// </summary>
        /// <param name="enumValue">The enum value. Only extender enums are slated.</param>
        [Pure, ContractAnnotation("enumValue:null => true")]
        bool CanConvertEnumToInternalValue(System.Enum enumValue);

        /// <summary>
        /// Returns whether the dataelement the enum comes from is configured for single value enumerations.
        /// </summary>
        /// <param name="internalValue">The internal value to be converted.</param>
        [Pure]
        bool CanConvertInternalValueToEnum<TEnumType>(string internalValue);

        /// <summary>
        /// Returns whether the dataelement the enum comes from is configured for single value enumerations.
        /// </summary>
        /// <param name="internalValue">The internal value to be converted.</param>
        /// <param name="enumType">Type of the returned enum value.</param>
        [Pure, ContractAnnotation("enumType:null => halt")]
        bool CanConvertInternalValueToEnum(string internalValue, [NotNull] Type enumType);
    }
}
