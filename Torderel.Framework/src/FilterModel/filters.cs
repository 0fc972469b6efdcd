#region   Using Directives

using System;
using System.Collections.Generic;
using Torderel.Framework.Collections;
using Torderel.Framework.Dataelements;
using Torderel.Framework.Diagnostics;


#endregion

namespace Torderel.Framework.FilterModel {
  /// <summary>
  /// Describes the computation information of a filter field.
  /// </summary>
  public interface IComputationInfo {
    /// <summary>
    /// Gets or sets the computation list items.
    /// </summary>
    Enum ComputationListItems { get; set; }

    /// <summary>
    /// Gets the custom computation items.
    /// </summary>
    [NotNull]
    SortedDictionary<int, string> CustomComputationItems { get; }

    /// <summary>
    /// Gets the computation type.
    /// </summary>
    ComputationType ComputationType { get; }

    /// <summary>
    /// Gets the computed comparison items.
    /// </summary>
    [NotNull]
    SortedDictionary<int, string> ComputedComparisonItems { get; }

    /// <summary>
    /// Gets or sets the computation groups.
    /// </summary>
    ComputationGroups Groups { get; set; }

    /// <summary>
    /// Gets or sets the display string of the unit.
    /// </summary>
    string UnitDisplayString { get; set; }

    /// <summary>
    /// Gets the allowed computation operators.
    /// </summary>
    [NotNull]
    ListBasedDictionary<string, IOperator> AllowedComputationOperators { get; }

    /// <summary>
    /// Resets the allowed computation operators.
    /// </summary>
    void ResetAllowedComputationOperators();
  }

  /// <summary>
  /// Holds the dataelements used in a filter context.
  /// </summary>
  public interface IDataelementsInContext : IDisposable {
    /// <summary>
    /// Gets a value indicating whether duplicate dataelements are allowed.
    /// </summary>
    bool AllowDuplicateDataelements { get; }

    /// <summary>
    /// Adds a dataelement attribute.
    /// </summary>
    /// <param name="attribute">The attribute.</param>
    void AddAttribute([NotNull] DataelementAttribute attribute);

    /// <summary>
    /// Adds a dataelement attribute for the given field.
    /// </summary>
    /// <param name="attribute">The attribute.</param>
    /// <param name="fieldName">Name of the field.</param>
    /// <param name="fieldDisplayName">Display name of the field.</param>
    void AddAttribute([NotNull] DataelementAttribute attribute, string fieldName, string fieldDisplayName);

    /// <summary>
    /// Adds a dataelement attribute for the given field.
    /// </summary>
    /// <param name="attribute">The attribute.</param>
    /// <param name="fieldName">Name of the field.</param>
    /// <param name="fieldDisplayName">Display name of the field.</param>
    /// <param name="fieldDataName">Data name of the field.</param>
    void AddAttribute([NotNull] DataelementAttribute attribute, string fieldName, string fieldDisplayName, string fieldDataName);

    /// <summary>
    /// Gets the dataelement attribute of the given filter field.
    /// </summary>
    /// <param name="filterFieldName">Name of the filter field.</param>
    /// <returns>The attribute.</returns>
    DataelementAttribute GetAttribute(string filterFieldName);

    /// <summary>
    /// Gets the dataelement attribute of the given filter field and compare operator.
    /// </summary>
    /// <param name="filterFieldName">Name of the filter field.</param>
    /// <param name="compareOperator">The compare operator.</param>
    /// <returns>The attribute.</returns>
    DataelementAttribute GetAttribute(string filterFieldName, CompareOperator compareOperator);

    /// <summary>
    /// Removes the dataelement attribute of the given filter field.
    /// </summary>
    /// <param name="filterFieldName">Name of the filter field.</param>
    void RemoveAttribute(string filterFieldName);

    /// <summary>
    /// Removes all dataelement attributes.
    /// </summary>
    void RemoveAttributes();
  }

  /// <summary>
  /// Describes extended information of a filter field.
  /// </summary>
  public interface IExtendedFieldInfo {
    /// <summary>
    /// Gets or sets the sample string.
    /// </summary>
    string SampleString { get; set; }

    /// <summary>
    /// Gets or sets the format string.
    /// </summary>
    string FormatString { get; set; }

    /// <summary>
    /// Gets the value list.
    /// </summary>
    ListBasedDictionary<string, object> ValueList { get; }

    /// <summary>
    /// Gets or sets the minimum value.
    /// </summary>
    object MinValue { get; set; }

    /// <summary>
    /// Gets or sets the maximum value.
    /// </summary>
    object MaxValue { get; set; }

    /// <summary>
    /// Gets or sets the input support type.
    /// </summary>
    InputSupportType InputSupportType { get; set; }

    /// <summary>
    /// Gets or sets the value selection.
    /// </summary>
    ValueSelection ValueSelection { get; set; }
  }

  /// <summary>
  /// Describes a filter.
  /// </summary>
  public interface IFilter {
    /// <summary>
    /// Gets or sets the name.
    /// </summary>
    string Name { get; set; }

    /// <summary>
    /// Gets or sets the comment.
    /// </summary>
    string Comment { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether the filter is editable.
    /// </summary>
    bool Editable { get; set; }

    /// <summary>
    /// Gets or sets the filter type.
    /// </summary>
    FilterTypes Type { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether copying is allowed.
    /// </summary>
    bool CopyAllowed { get; set; }

    /// <summary>
    /// Gets the expression.
    /// </summary>
    IExpression Expression { get; }

    /// <summary>
    /// Gets or sets the filter context.
    /// </summary>
    IFilterContext Context { get; set; }

    /// <summary>
    /// Creates a copy of the filter.
    /// </summary>
    /// <returns>The copy.</returns>
    [Pure, NotNull]
    IFilter Clone();
  }

  /// <summary>
  /// Describes the context of filters.
  /// </summary>
  public interface IFilterContext {
    /// <summary>
    /// Occurs when a filter field is initialized.
    /// </summary>
    event EventHandler<FilterFieldInitEventArgs> FilterFieldInit;

    /// <summary>
    /// Gets or sets the display name.
    /// </summary>
    string DisplayName { get; set; }

    /// <summary>
    /// Gets or sets the description.
    /// </summary>
    string Description { get; set; }

    /// <summary>
    /// Gets the key.
    /// </summary>
    string Key { get; }

    /// <summary>
    /// Gets the filter manager.
    /// </summary>
    [CanBeNull]
    IFilterManager Manager { get; }

    /// <summary>
    /// Gets the fields.
    /// </summary>
    [NotNull]
    ListBasedDictionary<string, IFilterField> Fields { get; }

    /// <summary>
    /// Gets the user filters.
    /// </summary>
    [NotNull]
    ListBasedDictionary<string, IFilter> UserFilters { get; }

    /// <summary>
    /// Gets the standard filters.
    /// </summary>
    [NotNull]
    ListBasedDictionary<string, IFilter> StandardFilters { get; }

    /// <summary>
    /// Gets the logical operators.
    /// </summary>
    [NotNull]
    ListBasedDictionary<string, IOperator> LogicalOperators { get; }

    /// <summary>
    /// Gets the compare operators.
    /// </summary>
    [NotNull]
    ListBasedDictionary<string, IOperator> CompareOperators { get; }

    /// <summary>
    /// Gets the functions.
    /// </summary>
    [NotNull]
    ListBasedDictionary<string, IFunction> Functions { get; }

    /// <summary>
    /// Gets or sets the filter factory.
    /// </summary>
    IFilterFactory FilterFactory { get; set; }

    /// <summary>
    /// Gets or sets the filter field factory.
    /// </summary>
    IFilterFieldFactory FilterFieldFactory { get; set; }

    /// <summary>
    /// Gets or sets the expression factory.
    /// </summary>
    IExpressionFactory ExpressionFactory { get; set; }

    /// <summary>
    /// Gets or sets the expression node factory.
    /// </summary>
    IExpressionNodeFactory ExpressionNodeFactory { get; set; }

    /// <summary>
    /// Adds the fields of the given object.
    /// </summary>
    /// <param name="instanceToUse">The object.</param>
    void AddFieldsFromObject(object instanceToUse);
  }

  /// <summary>
  /// Creates filter contexts.
  /// </summary>
  public interface IFilterContextFactory {
    /// <summary>
    /// Creates a filter context.
    /// </summary>
    /// <param name="key">The key.</param>
    /// <param name="displayName">The display name.</param>
    /// <param name="manager">The filter manager.</param>
    /// <returns>The filter context.</returns>
    [Pure, NotNull]
    IFilterContext Create(string key, string displayName, IFilterManager manager);
  }

  /// <summary>
  /// Converts filters.
  /// </summary>
  public interface IFilterConverter {
    /// <summary>
    /// Converts the given filter.
    /// </summary>
    /// <param name="filter">The filter.</param>
    void ConvertFilter(IFilter filter);
  }

  /// <summary>
  /// Creates filters.
  /// </summary>
  public interface IFilterFactory {
    /// <summary>
    /// Creates a filter.
    /// </summary>
    /// <param name="context">The filter context.</param>
    /// <returns>The filter.</returns>
    [Pure, NotNull]
    IFilter Create(IFilterContext context);
  }

  /// <summary>
  /// Describes a filter field.
  /// </summary>
  public interface IFilterField {
    /// <summary>
    /// Gets or sets the name.
    /// </summary>
    string Name { get; set; }

    /// <summary>
    /// Gets or sets the display name.
    /// </summary>
    string DisplayName { get; set; }

    /// <summary>
    /// Gets or sets the data name.
    /// </summary>
    string DataName { get; set; }

    /// <summary>
    /// Gets the allowed compare operators.
    /// </summary>
    ListBasedDictionary<string, IOperator> AllowedCompareOperators { get; }

    /// <summary>
    /// Gets or sets the type of the property.
    /// </summary>
    Type PropertyType { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether the field is a macro.
    /// </summary>
    bool IsMacro { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether the field is usable once.
    /// </summary>
    bool IsUsableOnce { get; set; }

    /// <summary>
    /// Gets or sets the filter context.
    /// </summary>
    IFilterContext Context { get; set; }

    /// <summary>
    /// Gets or sets the extended field information.
    /// </summary>
    IExtendedFieldInfo FieldInfo { get; set; }

    /// <summary>
    /// Gets or sets the computation information.
    /// </summary>
    IComputationInfo ComputationInfo { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether the field is fixed.
    /// </summary>
    bool IsFixed { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether the pre-configuration mode is enabled.
    /// </summary>
    bool? EnablePreConfigMode { get; set; }

    /// <summary>
    /// Returns the string representation of the field.
    /// </summary>
    /// <returns>The string representation.</returns>
    string ToString();

    /// <summary>
    /// Adds new extended field information.
    /// </summary>
    /// <returns>The extended field information.</returns>
    [NotNull]
    IExtendedFieldInfo AddNewFieldInfo();

    /// <summary>
    /// Adds new computation information.
    /// </summary>
    /// <param name="computationType">The computation type.</param>
    /// <returns>The computation information.</returns>
    [NotNull]
    IComputationInfo AddNewComputationInfo(ComputationType computationType);

    /// <summary>
    /// Resets the allowed compare operators.
    /// </summary>
    void ResetAllowedCompareOperators();
  }

  /// <summary>
  /// Creates filter fields.
  /// </summary>
  public interface IFilterFieldFactory {
    /// <summary>
    /// Creates a filter field.
    /// </summary>
    /// <param name="context">The filter context.</param>
    /// <returns>The filter field.</returns>
    [Pure, NotNull]
    IFilterField Create(IFilterContext context);

    /// <summary>
    /// Creates a filter field with the given computation type.
    /// </summary>
    /// <param name="context">The filter context.</param>
    /// <param name="computationType">The computation type.</param>
    /// <returns>The filter field.</returns>
    [Pure, NotNull]
    IFilterField Create(IFilterContext context, ComputationType computationType);
  }

  /// <summary>
  /// Describes a group of filter fields.
  /// </summary>
  public interface IFilterFieldGroup {
    /// <summary>
    /// Gets the display name.
    /// </summary>
    string DisplayName { get; }

    /// <summary>
    /// Gets the name.
    /// </summary>
    string Name { get; }

    /// <summary>
    /// Gets the parent group.
    /// </summary>
    IFilterFieldGroup Parent { get; }

    /// <summary>
    /// Gets the fields.
    /// </summary>
    [NotNull]
    ListBasedDictionary<int, string> Fields { get; }

    /// <summary>
    /// Gets the child groups.
    /// </summary>
    [NotNull]
    ListBasedDictionary<string, IFilterFieldGroup> Children { get; }
  }
}
