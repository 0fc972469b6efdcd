/*
 * Holds a project inventory and its data elements in memory, with two element forms built on a
 * shared abstract base (an enumeration of single values and an enumeration of numeric ranges) and
 * the value objects those two own. Each collection sits in a private list guarded by a private
 * lock object, and that lock object is also exposed through a SyncRoot property. Readers get a
 * copied snapshot, so they can enumerate without a lock and never see later adds. Adding a data
 * element replaces any held element with the same project deid and points the element back at the
 * inventory; adding a single value or range also sets the new object's back reference to its
 * owner. A value check goes through IsPartOfValueRange to the virtual VerifyValue, which only the
 * range form overrides, and every interface member that is not public throws
 * NotSupportedException.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;

using Torderel.Framework.Diagnostics;
using Torderel.Framework.Extenders;

namespace Torderel.Framework.Dataelements
{
    /// <summary>
    /// A project inventory held in memory: the data elements a program adds to it, found by their
    /// violet key (project deid). It is registered with the data element manager by key
    /// (<see cref="IDataelementManager.AddProjectInventory"/>). Replacements, criteria groups,
    /// extenders and national variants are not part of it.
    /// </summary>
    public class ProjectInventory : IProjectInventory
    {
        /// <summary>
        /// Elements in the order they were added, with at most one per project deid, because
        /// AddDataelement removes any match before it appends. The list is only read or written
        /// while syncRoot is held.
        /// </summary>
        private readonly List<IDataelement> dataelements = new List<IDataelement>();
        /// <summary>
        /// Guards dataelements and is the same object that SyncRootDataelements returns. A caller
        /// can hold it across several calls, for example to make a lookup followed by an add
        /// atomic; C# locks are reentrant, so the inner calls still succeed on that thread.
        /// </summary>
        private readonly object syncRoot = new object();

        /// <summary>
        /// The one key fills Id, Name and ProjectInventoryKey alike. All three stay settable
        /// afterwards and are not kept in step with each other.
        /// </summary>
        public ProjectInventory(string projectInventoryKey)
        {
            Guard.ArgumentNotNullOrEmptyString(projectInventoryKey, nameof(projectInventoryKey));
            this.Id = projectInventoryKey;
            this.Name = projectInventoryKey;
            this.ProjectInventoryKey = projectInventoryKey;
        }

        public string Id { get; set; }

        public string Name { get; set; }

        /// <summary>
        /// Appears in the KeyNotFoundException message of GetDataelement. Changing it later changes
        /// that message but not how elements are found.
        /// </summary>
        public string ProjectInventoryKey { get; set; }

        /// <summary>
        /// While a caller holds this object, AddDataelement and every lookup on other threads wait
        /// until it is released.
        /// </summary>
        public object SyncRootDataelements => this.syncRoot;

        public ReadOnlyCollection<IDataelement> Dataelements
        {
            // ToList copies the list under the lock, so the result is a snapshot: elements added
            // or replaced afterwards do not show in it, and enumerating it needs no lock.
            get { lock (this.syncRoot) { return this.dataelements.ToList().AsReadOnly(); } }
        }

        /// <summary>
        /// Returns null for an unknown project deid, as TryGetDataelement does, and does not throw
        /// like GetDataelement.
        /// </summary>
        public IDataelement this[int projectDeid] => this.TryGetDataelement(projectDeid);

        /// <summary>Adds the data element (one of the same violet key is replaced) and makes this its inventory.</summary>
        public void AddDataelement(IDataelement dataelement)
        {
            Guard.ArgumentNotNull(dataelement, nameof(dataelement));
            lock (this.syncRoot)
            {
                // RemoveAll and Add run inside one lock, so another thread sees either the old
                // element or the new one and never both or neither. Example: with elements 10 and
                // 20 held, adding a new 10 leaves 20 followed by the new 10, so a replaced element
                // moves to the end of the order.
                this.dataelements.RemoveAll(d => d.ProjectDeid == dataelement.ProjectDeid);
                this.dataelements.Add(dataelement);
            }

            // The back reference is assigned even when the very same object was already held. An
            // element removed as a duplicate keeps whatever ProjectInventory it had before.
            dataelement.ProjectInventory = this;
        }

        /// <summary>
        /// True exactly when TryGetDataelement finds an element. That call takes and releases the
        /// lock, so the answer can be outdated by the time it is used unless the caller holds
        /// SyncRootDataelements.
        /// </summary>
        public bool ContainsDataelement(int projectDeid) => this.TryGetDataelement(projectDeid) != null;

        public IDataelement TryGetDataelement(int projectDeid)
        {
            lock (this.syncRoot)
            {
                // A linear search in add order. Because AddDataelement keeps project deids unique,
                // the first match is the only one. The result is null when nothing matches, which
                // includes an empty inventory.
                return this.dataelements.FirstOrDefault(d => d.ProjectDeid == projectDeid);
            }
        }

        public IDataelement GetDataelement(int projectDeid)
        {
            // Uses the same lookup as the indexer and TryGetDataelement, and turns a null result
            // into an exception.
            var dataelement = this.TryGetDataelement(projectDeid);
            if (dataelement == null)
            {
                // The invariant culture keeps the deid in plain digits. For example, deid 1234 in
                // an inventory keyed P1 gives: Data element 1234 is not in project inventory 'P1'.
                throw new KeyNotFoundException("Data element " + projectDeid.ToString(CultureInfo.InvariantCulture) + " is not in project inventory '" + this.ProjectInventoryKey + "'.");
            }

            return dataelement;
        }

        /// <summary>
        /// A plain cast of the GetDataelement result. An unknown deid raises KeyNotFoundException,
        /// and an element held for the deid but of another form raises InvalidCastException.
        /// </summary>
        public TDataelementType GetDataelement<TDataelementType>(int projectDeid) where TDataelementType : IDataelement => (TDataelementType)this.GetDataelement(projectDeid);

        // The rest of IProjectInventory is not held by this in-memory form.
        object IProjectInventory.SyncRootActiveReplacements { get => throw new NotSupportedException(); }
        object IProjectInventory.SyncRootCriteriaGroups { get => throw new NotSupportedException(); }
        IDataelementsFilter IProjectInventory.DataelementsFilter { get => throw new NotSupportedException(); }
        /// <summary>
        /// Lookup by shortname throws even though every in-memory element carries a Shortname. In
        /// this form only the project deid finds an element.
        /// </summary>
        IDataelement IProjectInventory.this[string shortname] { get => throw new NotSupportedException(); }
        /// <summary>
        /// Both accessors throw, so any code that reads or toggles replacement behaviour fails at
        /// the first access.
        /// </summary>
        bool IProjectInventory.UseReplacementBehaviour { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        ReadOnlyCollection<IReplacementCriterium> IProjectInventory.ActiveReplacements { get => throw new NotSupportedException(); }
        ReadOnlyCollection<IDefinedReplacementCriteriaGroup> IProjectInventory.CriteriaGroups { get => throw new NotSupportedException(); }
        string IProjectInventory.DefaultNationName { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        string IProjectInventory.DefaultNullText { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        string IProjectInventory.DefaultNullTextResourceKey { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        NullItemMode IProjectInventory.DefaultUseNullItem { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        string IProjectInventory.DefaultNullItemInternalValue { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        bool IProjectInventory.EmptyStringIsValidNullText { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        string IProjectInventory.DefaultNullSingleValueInternalValue { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        string IProjectInventory.AvailableLanguageName { get => throw new NotSupportedException(); }
        string IProjectInventory.SelectedLanguageName { get => throw new NotSupportedException(); }
        bool IProjectInventory.IncludeDescriptions { get => throw new NotSupportedException(); }
        SortKeys? IProjectInventory.SortKey { get => throw new NotSupportedException(); }
        /// <summary>
        /// Activating, checking or deactivating replacements throws. Because criteria groups cannot
        /// be added either, no replacement state ever exists here.
        /// </summary>
        void IProjectInventory.ActivateReplacement(ReplacementTypes replacementType, string internalCriteriaGroupName, string internalCriteriumName) => throw new NotSupportedException();
        bool IProjectInventory.ContainsActiveReplacement(ReplacementTypes replacementType, string internalCriteriaGroupName, string internalCriteriumName) => throw new NotSupportedException();
        void IProjectInventory.DeactivateAllReplacements() => throw new NotSupportedException();
        void IProjectInventory.DeactivateReplacement(ReplacementTypes replacementType, string internalCriteriaGroupName, string internalCriteriumName) => throw new NotSupportedException();
        IDefinedReplacementCriteriaGroup IProjectInventory.AddNewCriteriaGroup(string internalCriteriaGroupName, string criteriaGroupName, bool isConditional) => throw new NotSupportedException();
        void IProjectInventory.AddCriteriaGroup(IDefinedReplacementCriteriaGroup criteriaGroup) => throw new NotSupportedException();
        IDefinedReplacementCriteriaGroup IProjectInventory.TryGetCriteriaGroup(string internalCriteriaGroupName) => throw new NotSupportedException();
        void IProjectInventory.RemoveCriteriaGroup(string internalCriteriaGroupName) => throw new NotSupportedException();
        void IProjectInventory.RemoveAllCriteriaGroups() => throw new NotSupportedException();
        IReplacementCriterium IProjectInventory.TryGetActiveCriteriumOfConditionalGroup(string internalCriteriaGroupName, string replacementConditionParameterValuesDependency, object instance, IDataelementManager dataelementManager) => throw new NotSupportedException();
        /// <summary>
        /// The inventory does not create elements. Callers construct a
        /// SingleValueEnumerationDataelement or a RangeEnumerationDataelement themselves and pass
        /// it to AddDataelement.
        /// </summary>
        IDataelement IProjectInventory.CreateNewDataelement(DataelementTypes dataelementType, int projectDeid, int? centralDeid, string shortname) => throw new NotSupportedException();
        /// <summary>
        /// Central deids are not held, so every lookup by central deid further down throws as well.
        /// </summary>
        bool IProjectInventory.ContainsDataelementWithCentralDeid(int centralDeid) => throw new NotSupportedException();
        bool IProjectInventory.ContainsDataelement(string shortname) => throw new NotSupportedException();
        bool IProjectInventory.ContainsDataelement(DataelementAttribute dataelementAttribute) => throw new NotSupportedException();
        IDataelement IProjectInventory.GetDataelement(DataelementAttribute dataelementAttribute) => throw new NotSupportedException();
        IDataelement IProjectInventory.TryGetDataelement(DataelementAttribute dataelementAttribute) => throw new NotSupportedException();
        /// <summary>
        /// Overloads that take extenders throw; the supported lookups take only the project deid.
        /// </summary>
        IDataelement IProjectInventory.GetDataelement(int projectDeid, IEnumerable<IExtender> extenders, IExtenderContext extenderContext) => throw new NotSupportedException();
        IDataelement IProjectInventory.TryGetDataelement(int projectDeid, IEnumerable<IExtender> extenders, IExtenderContext extenderContext) => throw new NotSupportedException();
        IDataelement IProjectInventory.GetDataelement(DataelementAttribute dataelementAttribute, IEnumerable<IExtender> extenders, IExtenderContext extenderContext) => throw new NotSupportedException();
        IDataelement IProjectInventory.TryGetDataelement(DataelementAttribute dataelementAttribute, IEnumerable<IExtender> extenders, IExtenderContext extenderContext) => throw new NotSupportedException();
        /// <summary>
        /// Overloads with a useReplacementBehaviour flag throw even when the flag is false; use the
        /// single-argument GetDataelement or TryGetDataelement instead.
        /// </summary>
        IDataelement IProjectInventory.GetDataelement(int projectDeid, bool useReplacementBehaviour) => throw new NotSupportedException();
        IDataelement IProjectInventory.TryGetDataelement(int projectDeid, bool useReplacementBehaviour) => throw new NotSupportedException();
        /// <summary>
        /// The generic overload with the flag throws. The supported generic form is the public
        /// GetDataelement&lt;T&gt;(int).
        /// </summary>
        TDataelementType IProjectInventory.GetDataelement<TDataelementType>(int projectDeid, bool useReplacementBehaviour) => throw new NotSupportedException();
        IDataelement IProjectInventory.GetDataelementByCentralDeid(int centralDeid) => throw new NotSupportedException();
        IDataelement IProjectInventory.TryGetDataelementByCentralDeid(int centralDeid) => throw new NotSupportedException();
        IDataelement IProjectInventory.GetDataelementByCentralDeid(int centralDeid, IEnumerable<IExtender> extenders, IExtenderContext extenderContext) => throw new NotSupportedException();
        IDataelement IProjectInventory.TryGetDataelementByCentralDeid(int centralDeid, IEnumerable<IExtender> extenders, IExtenderContext extenderContext) => throw new NotSupportedException();
        TDataelementType IProjectInventory.GetDataelementByCentralDeid<TDataelementType>(int centralDeid) => throw new NotSupportedException();
        IDataelement IProjectInventory.GetDataelementByCentralDeid(int centralDeid, bool useReplacementBehaviour) => throw new NotSupportedException();
        IDataelement IProjectInventory.TryGetDataelementByCentralDeid(int centralDeid, bool useReplacementBehaviour) => throw new NotSupportedException();
        TDataelementType IProjectInventory.GetDataelementByCentralDeid<TDataelementType>(int centralDeid, bool useReplacementBehaviour) => throw new NotSupportedException();
        IDataelement IProjectInventory.GetDataelement(string shortname) => throw new NotSupportedException();
        IDataelement IProjectInventory.TryGetDataelement(string shortname) => throw new NotSupportedException();
        IDataelement IProjectInventory.GetDataelement(string shortname, IEnumerable<IExtender> extenders, IExtenderContext extenderContext) => throw new NotSupportedException();
        IDataelement IProjectInventory.TryGetDataelement(string shortname, IEnumerable<IExtender> extenders, IExtenderContext extenderContext) => throw new NotSupportedException();
        TDataelementType IProjectInventory.GetDataelement<TDataelementType>(string shortname) => throw new NotSupportedException();
        IDataelement IProjectInventory.GetDataelement(string shortname, bool useReplacementBehaviour) => throw new NotSupportedException();
        IDataelement IProjectInventory.TryGetDataelement(string shortname, bool useReplacementBehaviour) => throw new NotSupportedException();
        IDataelement IProjectInventory.GetDataelement(DataelementAttribute dataelementAttribute, bool useReplacementBehaviour) => throw new NotSupportedException();
        IDataelement IProjectInventory.TryGetDataelement(DataelementAttribute dataelementAttribute, bool useReplacementBehaviour) => throw new NotSupportedException();
        TDataelementType IProjectInventory.GetDataelement<TDataelementType>(string shortname, bool useReplacementBehaviour) => throw new NotSupportedException();
        /// <summary>
        /// National and international variants are not held, so all lookups between them throw.
        /// </summary>
        IDataelement IProjectInventory.GetNationalDataelement(IDataelement internationalDataelement, string nationName) => throw new NotSupportedException();
        IDataelement IProjectInventory.TryGetNationalDataelement(IDataelement internationalDataelement, string nationName) => throw new NotSupportedException();
        TDataelementType IProjectInventory.GetNationalDataelement<TDataelementType>(IDataelement internationalDataelement, string nationName) => throw new NotSupportedException();
        /// <summary>
        /// Removal throws, so the set of held elements only changes through AddDataelement, which
        /// replaces by project deid.
        /// </summary>
        void IProjectInventory.RemoveDataelement(int projectDeid) => throw new NotSupportedException();
        IDataelement IProjectInventory.GetInternationalDataelement(IDataelement nationalDataelement, string nationName) => throw new NotSupportedException();
        IDataelement IProjectInventory.TryGetInternationalDataelement(IDataelement nationalDataelement, string nationName) => throw new NotSupportedException();
        TDataelementType IProjectInventory.GetInternationalDataelement<TDataelementType>(IDataelement nationalDataelement, string nationName) => throw new NotSupportedException();
        ICollection<IDataelement> IProjectInventory.GetAllNationalDataelements(IDataelement internationalDataelement) => throw new NotSupportedException();
        ICollection<IDataelement> IProjectInventory.TryGetAllNationalDataelements(IDataelement internationalDataelement) => throw new NotSupportedException();
        /// <summary>
        /// Lookups of a replacing element throw for every replacement type.
        /// </summary>
        IDataelement IProjectInventory.GetReplacingDataelement(IDataelement dataelementToBeReplaced, ReplacementTypes replacementType, string internalCriteriaGroupName, string internalCriteriumName) => throw new NotSupportedException();
        IDataelement IProjectInventory.TryGetReplacingDataelement(IDataelement dataelementToBeReplaced, ReplacementTypes replacementType, string internalCriteriaGroupName, string internalCriteriumName) => throw new NotSupportedException();
        TDataelementType IProjectInventory.GetReplacingDataelement<TDataelementType>(IDataelement dataelementToBeReplaced, ReplacementTypes replacementType, string internalCriteriaGroupName, string internalCriteriumName) => throw new NotSupportedException();
        /// <summary>
        /// Copying settings throws in both directions, since this form has no settings to read or
        /// write.
        /// </summary>
        void IProjectInventory.CopySettingsFrom(IProjectInventory projectInventory) => throw new NotSupportedException();
        /// <summary>
        /// Language selection throws; the language name properties above throw as well.
        /// </summary>
        void IProjectInventory.SetActiveLanguage(string languageName) => throw new NotSupportedException();
        /// <summary>
        /// Every conversion between enum values and internal values throws, and so do the
        /// CanConvert checks, which therefore never answer true or false.
        /// </summary>
        string IProjectInventory.ConvertEnumToInternalValue(Enum enumValue) => throw new NotSupportedException();
        TEnumType IProjectInventory.ConvertInternalValueToEnum<TEnumType>(string internalValue) => throw new NotSupportedException();
        Enum IProjectInventory.ConvertInternalValueToEnum(string internalValue, Type enumType) => throw new NotSupportedException();
        bool IProjectInventory.CanConvertEnumToInternalValue(Enum enumValue) => throw new NotSupportedException();
        bool IProjectInventory.CanConvertInternalValueToEnum<TEnumType>(string internalValue) => throw new NotSupportedException();
        bool IProjectInventory.CanConvertInternalValueToEnum(string internalValue, Type enumType) => throw new NotSupportedException();
    }

    /// <summary>
    /// A data element whose permitted values are a list of single values (internal value and
    /// meaning), in the order they were added.
    /// </summary>
    public class SingleValueEnumerationDataelement : InMemoryDataelement, ISingleValueEnumerationDataelement
    {
        /// <summary>
        /// Permitted values in add order. AddNewSingleValue does not look for an existing internal
        /// value, so two entries can share one; lookups then return the first one added.
        /// </summary>
        private readonly List<ISingleValue> singleValues = new List<ISingleValue>();
        /// <summary>
        /// Guards singleValues and is also returned by SyncRootSingleValues, so a caller can hold
        /// it across several calls.
        /// </summary>
        private readonly object syncRoot = new object();

        /// <summary>
        /// Passes the deid and shortname to the base constructor, which checks the shortname. The
        /// element belongs to no inventory until AddDataelement sets its ProjectInventory.
        /// </summary>
        public SingleValueEnumerationDataelement(int projectDeid, string shortname)
            : base(projectDeid, shortname)
        {
        }

        /// <summary>
        /// While a caller holds this object, AddNewSingleValue and the lookups on other threads
        /// wait.
        /// </summary>
        public object SyncRootSingleValues => this.syncRoot;

        public ReadOnlyCollection<ISingleValue> SingleValues
        {
            // Copies the list under the lock, so the result is a snapshot that later adds do not
            // change.
            get { lock (this.syncRoot) { return this.singleValues.ToList().AsReadOnly(); } }
        }

        /// <summary>
        /// The value object is built with its back reference outside the lock, and only the append
        /// to the list is locked. A null meaning is accepted, in which case DisplayString of that
        /// value is null.
        /// </summary>
        public ISingleValue AddNewSingleValue(string internalValue, string meaningValue)
        {
            Guard.ArgumentNotNull(internalValue, nameof(internalValue));
            var singleValue = new SingleValue { InternalValue = internalValue, MeaningValue = meaningValue, SingleValueEnumerationDataelement = this };
            lock (this.syncRoot)
            {
                this.singleValues.Add(singleValue);
            }

            return singleValue;
        }

        /// <summary>
        /// Delegates to TryGetSingleValue, so the same equality rules apply.
        /// </summary>
        public bool ContainsSingleValue(string internalValue) => this.TryGetSingleValue(internalValue) != null;

        public ISingleValue TryGetSingleValue(string internalValue)
        {
            lock (this.syncRoot)
            {
                // The == comparison on strings is ordinal and case-sensitive: a lookup for 'A'
                // does not find 'a', and ' A' with a space is different again. When entries are
                // duplicated, the first one added wins.
                return this.singleValues.FirstOrDefault(v => v.InternalValue == internalValue);
            }
        }

        public ISingleValue GetSingleValue(string internalValue)
        {
            // A missing value throws KeyNotFoundException, with the deid written in invariant
            // digits. For example, internal value X on element 7 gives: Single value 'X' is not
            // permitted by data element 7. A null internal value appears as empty text between the
            // quotes.
            return this.TryGetSingleValue(internalValue) ?? throw new KeyNotFoundException("Single value '" + internalValue + "' is not permitted by data element " + this.ProjectDeid.ToString(CultureInfo.InvariantCulture) + ".");
        }

        // The rest of ISingleValueEnumerationDataelement is not held by this in-memory form.
        bool ISingleValueEnumerationDataelement.Extendable { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        bool ISingleValueEnumerationDataelement.Encoded { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        SortKeys ISingleValueEnumerationDataelement.SortKey { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        bool ISingleValueEnumerationDataelement.Translated { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        bool ISingleValueEnumerationDataelement.HasCompleteMeaningValues { get => throw new NotSupportedException(); }
        /// <summary>
        /// The values standing for true and false are not held.
        /// SetSingleValuesRepresentingTrueAndFalse throws too, so neither can be set.
        /// </summary>
        ISingleValue ISingleValueEnumerationDataelement.SingleValueRepresentingTrue { get => throw new NotSupportedException(); }
        ISingleValue ISingleValueEnumerationDataelement.SingleValueRepresentingFalse { get => throw new NotSupportedException(); }
        /// <summary>
        /// Culture information is not held; SingleValues compare by ordinal string equality only.
        /// </summary>
        CultureInfo ISingleValueEnumerationDataelement.CultureInfo { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        /// <summary>
        /// Adding a prebuilt ISingleValue throws. Only AddNewSingleValue with an internal value and
        /// a meaning appends, and it always appends at the end.
        /// </summary>
        void ISingleValueEnumerationDataelement.AddSingleValue(ISingleValue singleValue) => throw new NotSupportedException();
        void ISingleValueEnumerationDataelement.InsertSingleValue(int position, ISingleValue singleValue) => throw new NotSupportedException();
        /// <summary>
        /// The overloads with a sort index or a position throw even when the sort index is null;
        /// use the two-argument AddNewSingleValue.
        /// </summary>
        ISingleValue ISingleValueEnumerationDataelement.AddNewSingleValue(int? sortIndex, string internalValue, string meaningValue) => throw new NotSupportedException();
        ISingleValue ISingleValueEnumerationDataelement.InsertNewSingleValue(int position, int? sortIndex, string internalValue, string meaningValue) => throw new NotSupportedException();
        /// <summary>
        /// The object-typed search throws; lookups must pass the internal value as a string to
        /// TryGetSingleValue.
        /// </summary>
        ISingleValue ISingleValueEnumerationDataelement.TryFindSingleValue(object internalValue) => throw new NotSupportedException();
        /// <summary>
        /// Single values cannot be removed, so the list only grows.
        /// </summary>
        void ISingleValueEnumerationDataelement.RemoveSingleValue(string internalValue) => throw new NotSupportedException();
        void ISingleValueEnumerationDataelement.RemoveAllSingleValues() => throw new NotSupportedException();
        /// <summary>
        /// Every sorting overload throws, so SingleValues always stays in add order.
        /// </summary>
        void ISingleValueEnumerationDataelement.SortSingleValues() => throw new NotSupportedException();
        void ISingleValueEnumerationDataelement.SortSingleValues(Comparison<ISingleValue> comparison) => throw new NotSupportedException();
        void ISingleValueEnumerationDataelement.SortSingleValues(SortKeys sortKey) => throw new NotSupportedException();
        void ISingleValueEnumerationDataelement.SetDisplayFormatString(string displayFormatString, bool overwriteExisting) => throw new NotSupportedException();
        void ISingleValueEnumerationDataelement.SetSingleValuesRepresentingTrueAndFalse(string internalValueOfTrue) => throw new NotSupportedException();
        /// <summary>
        /// Translations are not held, so this check throws rather than answering for any language.
        /// </summary>
        bool ISingleValueEnumerationDataelement.HasTranslationForEachSingleValue(string languageName) => throw new NotSupportedException();
    }

    /// <summary>
    /// The part of a data element that the in-memory forms share: its violet key, names and
    /// inventory; whether a value lies in its value range is the form's own.
    /// </summary>
    public abstract class InMemoryDataelement : IDataelement
    {
        /// <summary>
        /// Only the shortname is checked. Any int, including zero or a negative number, is taken as
        /// the project deid.
        /// </summary>
        protected InMemoryDataelement(int projectDeid, string shortname)
        {
            Guard.ArgumentNotNull(shortname, nameof(shortname));
            this.ProjectDeid = projectDeid;
            this.Shortname = shortname;
        }

        /// <summary>
        /// Settable after construction. Lookups in the inventory compare this value each time, so
        /// changing it on a held element changes the deid that finds it, and a later add with the
        /// new deid would replace it.
        /// </summary>
        public int ProjectDeid { get; set; }

        /// <summary>
        /// Not used for lookups, because the inventory's shortname lookups throw.
        /// </summary>
        public string Shortname { get; set; }

        /// <summary>
        /// Optional; no code in these classes sets or reads it.
        /// </summary>
        public string Longname { get; set; }

        /// <summary>
        /// Set by ProjectInventory.AddDataelement and null until the element has been added.
        /// </summary>
        public IProjectInventory ProjectInventory { get; set; }

        /// <summary>
        /// The default for forms that keep no value range, so IsPartOfValueRange throws on them.
        /// Only RangeEnumerationDataelement overrides it, which means a
        /// SingleValueEnumerationDataelement throws here as well.
        /// </summary>
        protected virtual ValueVerificationResult VerifyValue(object value) => throw new NotSupportedException();

        // The rest of IDataelement is not held by this in-memory form.
        object IDataelement.SyncRootExtensionNodes { get => throw new NotSupportedException(); }
        object IDataelement.SyncRootReplacements { get => throw new NotSupportedException(); }
        Statuses IDataelement.Status { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        /// <summary>
        /// The central deid is not held, which matches the inventory's lookups by central deid all
        /// throwing.
        /// </summary>
        int? IDataelement.CentralDeid { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        bool IDataelement.Responsible { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        string IDataelement.Version { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        PurposesOfIntroduction? IDataelement.PurposeOfIntroduction { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        string IDataelement.EnglishLongname { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        string IDataelement.Description { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        string IDataelement.DescriptionOfVersion { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        BusinessDatatypes IDataelement.BusinessDatatype { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        BusinessLength IDataelement.BusinessLength { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        BusinessFormats? IDataelement.BusinessFormat { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        string IDataelement.ValueRangeElementsBusinessFormatString { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        string IDataelement.DescriptionOfValueRange { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        /// <summary>
        /// The DataelementType property throws, so to tell the forms apart, test against
        /// ISingleValueEnumerationDataelement or IRangeEnumerationDataelement instead.
        /// </summary>
        DataelementTypes IDataelement.DataelementType { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        ReadOnlyCollection<IReplacement> IDataelement.Replacements { get => throw new NotSupportedException(); }
        bool IDataelement.HasReplacements { get => throw new NotSupportedException(); }
        ReadOnlyCollection<IExtensionNode> IDataelement.ExtensionNodes { get => throw new NotSupportedException(); }
        bool IDataelement.HasExtensionNodes { get => throw new NotSupportedException(); }
        bool IDataelement.ValueRangeElementsCanBeTreatedAsValues { get => throw new NotSupportedException(); }
        Type IDataelement.DotNetFrameworkType { get => throw new NotSupportedException(); }
        string IDataelement.this[CommonExtensionNodeNames commonExtensionNodeName] { get => throw new NotSupportedException(); }
        /// <summary>
        /// Throws even on the range form; read Ranges or SingleValues instead.
        /// </summary>
        ReadOnlyCollection<object> IDataelement.ValueRangeElements { get => throw new NotSupportedException(); }
        string IDataelement.AllowedCharacters { get => throw new NotSupportedException(); }
        void IDataelement.AddExtensionNode(IExtensionNode extensionNode) => throw new NotSupportedException();
        IExtensionNode IDataelement.AddNewExtensionNode(string fullyQualifiedName, string content) => throw new NotSupportedException();
        bool IDataelement.ContainsExtensionNodes(string fullyQualifiedName) => throw new NotSupportedException();
        ReadOnlyCollection<IExtensionNode> IDataelement.GetExtensionNodes(string fullyQualifiedName) => throw new NotSupportedException();
        ReadOnlyCollection<IExtensionNode> IDataelement.TryGetExtensionNodes(string fullyQualifiedName) => throw new NotSupportedException();
        bool IDataelement.ContainsCommonExtensionNode(CommonExtensionNodeNames commonExtensionNodeName) => throw new NotSupportedException();
        string IDataelement.GetCommonExtensionNodeContent(CommonExtensionNodeNames commonExtensionNodeName) => throw new NotSupportedException();
        string IDataelement.TryGetCommonExtensionNodeContent(CommonExtensionNodeNames commonExtensionNodeName) => throw new NotSupportedException();
        void IDataelement.RemoveExtensionNode(IExtensionNode extensionNode) => throw new NotSupportedException();
        int IDataelement.RemoveExtensionNodes(string fullyQualifiedName) => throw new NotSupportedException();
        void IDataelement.RemoveAllExtensionNodes() => throw new NotSupportedException();
        /// <summary>
        /// Technical datatypes are not held, so every operation on them throws.
        /// </summary>
        void IDataelement.AddNewTechnicalDatatype(DestinationSystems destinationSystem, string name, string length, bool generated) => throw new NotSupportedException();
        bool IDataelement.ContainsTechnicalDatatype(DestinationSystems destinationSystem) => throw new NotSupportedException();
        ITechnicalDatatype IDataelement.GetTechnicalDatatype(DestinationSystems destinationSystem) => throw new NotSupportedException();
        ITechnicalDatatype IDataelement.TryGetTechnicalDatatype(DestinationSystems destinationSystem) => throw new NotSupportedException();
        void IDataelement.UpdateTechnicalDatatype(DestinationSystems destinationSystem, string name, string length, bool generated) => throw new NotSupportedException();
        void IDataelement.DeleteTechnicalDatatype(DestinationSystems destinationSystem) => throw new NotSupportedException();
        /// <summary>
        /// Replacements are not held on elements, which matches the inventory refusing to activate
        /// them.
        /// </summary>
        void IDataelement.AddReplacement(IReplacement replacement) => throw new NotSupportedException();
        IReplacement IDataelement.AddNewReplacement(ReplacementTypes replacementType, string internalCriteriaGroupName, string internalCriteriumName, int referencedProjectDeid) => throw new NotSupportedException();
        bool IDataelement.ContainsReplacement(ReplacementTypes replacementType, string internalCriteriaGroupName, string internalCriteriumName) => throw new NotSupportedException();
        IReplacement IDataelement.GetReplacement(ReplacementTypes replacementType, string internalCriteriaGroupName, string internalCriteriumName) => throw new NotSupportedException();
        IReplacement IDataelement.TryGetReplacement(ReplacementTypes replacementType, string internalCriteriaGroupName, string internalCriteriumName) => throw new NotSupportedException();
        void IDataelement.RemoveReplacement(ReplacementTypes replacementType, string internalCriteriaGroupName, string internalCriteriumName) => throw new NotSupportedException();
        void IDataelement.RemoveAllReplacements() => throw new NotSupportedException();
        bool IDataelement.ContainsReplacementToNationalDE(string nationName) => throw new NotSupportedException();
        IReplacement IDataelement.GetReplacementToNationalDE(string nationName) => throw new NotSupportedException();
        IReplacement IDataelement.TryGetReplacementToNationalDE(string nationName) => throw new NotSupportedException();
        bool IDataelement.ContainsReplacementToInternationalDE(string nationName) => throw new NotSupportedException();
        IReplacement IDataelement.GetReplacementToInternationalDE(string nationName) => throw new NotSupportedException();
        IReplacement IDataelement.TryGetReplacementToInternationalDE(string nationName) => throw new NotSupportedException();
        /// <summary>
        /// The only explicit IDataelement member here that does not throw by itself. It hands the
        /// value to the virtual VerifyValue, so the outcome depends on the runtime form.
        /// </summary>
        ValueVerificationResult IDataelement.IsPartOfValueRange(object value) => this.VerifyValue(value);
        // ICopyable: not held by this in-memory form.
        object ICopyable.Copy(CopyMethods copyMethod) => throw new NotSupportedException();
    }

    /// <summary>
    /// A data element whose permitted values are ranges (from, to; numbers in invariant notation,
    /// both bounds included).
    /// </summary>
    public class RangeEnumerationDataelement : InMemoryDataelement, IRangeEnumerationDataelement
    {
        /// <summary>
        /// Ranges in add order. Overlapping or duplicate ranges are kept as given; VerifyValue only
        /// asks whether any of them matches.
        /// </summary>
        private readonly List<IRange> ranges = new List<IRange>();
        /// <summary>
        /// Guards ranges and is also returned by SyncRootRanges.
        /// </summary>
        private readonly object syncRoot = new object();

        public RangeEnumerationDataelement(int projectDeid, string shortname)
            : base(projectDeid, shortname)
        {
        }

        public object SyncRootRanges => this.syncRoot;

        public ReadOnlyCollection<IRange> Ranges
        {
            // Copies the list under the lock, so VerifyValue and other readers can enumerate the
            // result without holding it.
            get { lock (this.syncRoot) { return this.ranges.ToList().AsReadOnly(); } }
        }

        /// <summary>
        /// Both bounds are stored as given, without parsing. They are parsed again on every
        /// VerifyValue call, so they must be invariant decimal text such as 1.5.
        /// </summary>
        public IRange AddNewRange(string from, string to)
        {
            Guard.ArgumentNotNull(from, nameof(from));
            Guard.ArgumentNotNull(to, nameof(to));
            var range = new Range { From = from, To = to, RangeEnumerationDataelement = this };
            lock (this.syncRoot)
            {
                this.ranges.Add(range);
            }

            return range;
        }

        /// <summary>Whether the value (a number) lies in one of the ranges.</summary>
        protected override ValueVerificationResult VerifyValue(object value)
        {
            decimal number;
            try
            {
                // Convert.ToDecimal takes numbers, numeric strings and other convertible values. A
                // null value becomes 0, so null passes whenever some range includes 0.
                number = Convert.ToDecimal(value, CultureInfo.InvariantCulture);
            }
            catch (Exception e) when (e is FormatException || e is InvalidCastException || e is OverflowException)
            {
                // Only these three failures become this result. For example, the text abc gives a
                // FormatException, a DateTime gives an InvalidCastException, and the double 1e30,
                // which exceeds the decimal range, gives an OverflowException.
                return ValueVerificationResult.ConversionToSuitableTypeFailed;
            }

            // Works on a snapshot of Ranges and parses both inclusive bounds each time. With
            // ranges 1 to 5 and 10 to 20, the values 5 and 10 give Ok and 7 gives OutOfValueRange.
            // With no ranges, or with a range whose From exceeds its To, nothing matches. A bound
            // that does not parse throws out of this method, since the catch above does not cover
            // it.
            return this.Ranges.Any(r => decimal.Parse(r.From, CultureInfo.InvariantCulture) <= number && number <= decimal.Parse(r.To, CultureInfo.InvariantCulture))
                ? ValueVerificationResult.Ok
                : ValueVerificationResult.OutOfValueRange;
        }

        // The rest of IRangeEnumerationDataelement is not held by this in-memory form.
        void IRangeEnumerationDataelement.AddRange(IRange range) => throw new NotSupportedException();
        /// <summary>
        /// Lookup by from-bound throws; inspect Ranges instead.
        /// </summary>
        bool IRangeEnumerationDataelement.ContainsRange(string from) => throw new NotSupportedException();
        IRange IRangeEnumerationDataelement.GetRange(string from) => throw new NotSupportedException();
        IRange IRangeEnumerationDataelement.TryGetRange(string from) => throw new NotSupportedException();
        /// <summary>
        /// Ranges cannot be removed, so the list only grows.
        /// </summary>
        void IRangeEnumerationDataelement.RemoveRange(string from) => throw new NotSupportedException();
        void IRangeEnumerationDataelement.RemoveAllRanges() => throw new NotSupportedException();
        void IRangeEnumerationDataelement.SetDisplayFormatString(string displayFormatString, bool overwriteExisting) => throw new NotSupportedException();
    }

    /// <summary>A permitted range of a range enumeration data element: its bounds as text.</summary>
    public class Range : IRange
    {
        /// <summary>
        /// The lower bound as text. It is parsed in invariant notation by
        /// RangeEnumerationDataelement.VerifyValue, not here.
        /// </summary>
        public string From { get; set; }

        public string To { get; set; }

        /// <summary>
        /// Stored only; DisplayString does not use it.
        /// </summary>
        public string DisplayFormatString { get; set; }

        /// <summary>The bounds joined by "-".</summary>
        public string DisplayString => this.From + "-" + this.To;

        /// <summary>
        /// Set by AddNewRange. A Range built any other way keeps null here.
        /// </summary>
        public IRangeEnumerationDataelement RangeEnumerationDataelement { get; set; }

        // The rest of IRange is not held by this in-memory form.
        object IRange.TypedFrom { get => throw new NotSupportedException(); }
        /// <summary>
        /// Typed bounds throw, so the bounds are available only as text.
        /// </summary>
        object IRange.TypedTo { get => throw new NotSupportedException(); }
        object IRange.GetTypedFrom(Type type) => throw new NotSupportedException();
        object IRange.GetTypedTo(Type type) => throw new NotSupportedException();
        /// <summary>
        /// Copying throws, so a range cannot be copied to another element.
        /// </summary>
        object ICopyable.Copy(CopyMethods copyMethod) => throw new NotSupportedException();
    }

    /// <summary>A permitted value of a single value enumeration data element: its internal value and its meaning.</summary>
    public class SingleValue : ISingleValue
    {
        /// <summary>
        /// Compared with == by TryGetSingleValue, so case and whitespace both matter.
        /// </summary>
        public string InternalValue { get; set; }

        /// <summary>
        /// May be null, in which case DisplayString is null too.
        /// </summary>
        public string MeaningValue { get; set; }

        /// <summary>The meaning value shown in lists.</summary>
        public string DisplayString => this.MeaningValue;

        /// <summary>
        /// Set by AddNewSingleValue. A SingleValue built any other way keeps null here.
        /// </summary>
        public ISingleValueEnumerationDataelement SingleValueEnumerationDataelement { get; set; }

        // The rest of ISingleValue is not held by this in-memory form.
        object ISingleValue.SyncRootTranslations { get => throw new NotSupportedException(); }
        /// <summary>
        /// Typed internal values throw, so internal values are available only as strings.
        /// </summary>
        object ISingleValue.TypedInternalValue { get => throw new NotSupportedException(); }
        string ISingleValue.ShortMeaningValue { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        int? ISingleValue.SortIndex { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        string ISingleValue.Description { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        string ISingleValue.DisplayFormatString { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        /// <summary>
        /// Translations are not held, so every translation member below throws and DisplayString
        /// never depends on a language.
        /// </summary>
        ReadOnlyCollection<ITranslation> ISingleValue.Translations { get => throw new NotSupportedException(); }
        void ISingleValue.AddTranslation(ITranslation translation) => throw new NotSupportedException();
        ITranslation ISingleValue.AddNewTranslation(string languageName, string meaningValue) => throw new NotSupportedException();
        ITranslation ISingleValue.AddNewTranslation(int? sortIndex, string languageName, string meaningValue) => throw new NotSupportedException();
        bool ISingleValue.ContainsTranslation(string languageName) => throw new NotSupportedException();
        ITranslation ISingleValue.GetTranslation(string languageName) => throw new NotSupportedException();
        ITranslation ISingleValue.TryGetTranslation(string languageName) => throw new NotSupportedException();
        void ISingleValue.RemoveTranslation(string languageName) => throw new NotSupportedException();
        void ISingleValue.RemoveAllTranslations() => throw new NotSupportedException();
        /// <summary>
        /// Typed conversion throws, just as TypedInternalValue does.
        /// </summary>
        object ISingleValue.GetTypedInternalValue(Type type) => throw new NotSupportedException();
        // ICopyable: not held by this in-memory form.
        object ICopyable.Copy(CopyMethods copyMethod) => throw new NotSupportedException();
    }
}
