using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.Extenders;
using Torderel.Framework.Validation;

namespace Torderel.Framework.Dataelements
{
	/// <summary>
	/// Attaches a data element to a data container.
	/// Data containers are tables, collections or classes (containing properties).
	/// </summary>
	/// <example>
	/// <list type="number">
	/// <item><description>
	/// Attach a data element to a data table via extended property or by using the advised constructor.
	/// In case of an extended property a valid value has to be applied for <see cref="Dataelement.PropertyId"/>
	/// or <see cref="Dataelement.PropertyShortname"/>.
	/// </description></item>
	/// <item><description>
	/// Attach a data element to a data column via extended property or by using the advised constructor.
	/// In this case it is not necessary to apply a value for <see cref="Dataelement.PropertyProjectInventory"/>
	/// if it is already specified in the table for the data column.
	/// In case of an extended property a valid value has to be applied for <see cref="Dataelement.PropertyId"/>
	/// or <see cref="Dataelement.PropertyShortname"/>.
	/// </description></item>
	/// <item><description>
	/// Attach a data element to a class property. In this case only the constructor arguments are available.
	/// Due to a limitation in .NET it is not possible to create an attribute instance with values other than constant values
	/// or typeof(type) expressions. Therefore it is not possible to read any additional property values from external sources and the available
	/// constructor has to use an explicit project inventory as a parameter of type <see cref="System.String"/>.
	/// <br/>
	/// Valid examples:<br/>
	/// <example>
	/// <code>
	/// <![CDATA[
	/// [Dataelement(1, "{ProjectInventoryKey}")]
	/// public int MyProperty { get; set; }
	/// 
	/// [Dataelement(1, Strings.ProjectInventoryKey)]
	/// public int MyProperty { get; set; }
	/// ]]>
	/// </code>
	/// </example>
	/// <br/>
	/// Invalid examples:<br/>
	/// <example>
	/// <code>
	/// <![CDATA[
	/// [MyAttribute(1, "{ProjectInventoryKey}")]
	/// public int MyProperty { get; set; }
	/// 
	/// [MyAttribute(Int32.Parse(GetProjectDeId()), "{ProjectInventoryKey}")]
	/// public int MyProperty { get; set; }
	/// ]]>
	/// </code>
	/// </example>
	/// </description></item>
	/// </list>
	/// </example>
	[AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false, Inherited = false)]
	public sealed class DataelementAttribute : ValidationAttribute
	{
		/// <summary>
		/// Previously used property name.
		/// </summary>
		private const string PropertyNameDeInventory = "deinventory";
		/// <summary>
		/// Describes the name of the data element specific extended property <see cref="ProjectInventoryKey"/>.
		/// </summary>
		private const string PropertyNameProjectInventory = "DEProjectInventory";
		/// <summary>
		/// Describes the name of the data element specific extended property <see cref="ProjectDeid"/>.
		/// </summary>
		private const string PropertyNameId = "deid";
		/// <summary>
		/// Describes the name of the data element specific extended property <see cref="CustomNotNullMessageId"/>.
		/// </summary>
		private const string PropertyNameCustomNotNullMessageId = "DECustomNotNullMessageId";
		/// <summary>
		/// Describes the name of the data element specific extended property <see cref="TextInputHandling"/>.
		/// </summary>
		private const string PropertyNameTextInputHandling = "DETextInputHandling";
		/// <summary>
		/// Describes the name of the data element specific extended property <see cref="EnableValidation"/>.
		/// </summary>
		private const string PropertyNameEnableValidation = "DEEnableValidation";
		/// <summary>
		/// Describes the name of the data element specific extended property <see cref="NationDependency"/>.
		/// </summary>
		private const string PropertyNameNationDependency = "DENationDependency";
		/// <summary>
		/// Describes the name of the data element specific extended property <see cref="ReplacementCriteriaGroup"/>.
		/// </summary>
		private const string PropertyNameReplacementCriteriaGroup = "DEReplacementCriteriaGroup";
		/// <summary>
		/// Describes the name of the data element specific extended property <see cref="ReplacementCriteriumDependency"/>.
		/// </summary>
		private const string PropertyNameReplacementCriteriaDependency = "DEReplacementCriteriaDependency";
		/// <summary>
		/// Describes the name of the data element specific extended property <see cref="ReplacementConditionParameterValuesDependency"/>.
		/// </summary>
		private const string PropertyNameReplacementConditionParameterValuesDependency = "DEReplacementConditionParameterValuesDependency";
		/// <summary>
		/// Describes the name of the data element specific extended property <see cref="UseNullItem"/>.
		/// </summary>
		private const string PropertyNameUseNullItem = "DEUseNullItem";
		/// <summary>
		/// Describes the name of the data element specific extended property <see cref="NullItemInternalValue"/>.
		/// </summary>
		private const string PropertyNameNullItemInternalValue = "DENullItemInternalValue";
		/// <summary>
		/// Describes the name of the data element specific extended property <see cref="NullSingleValueInternalValue"/>.
		/// </summary>
		private const string PropertyNameNullSingleValueInternalValue = "DENullSingleValueInternalValue";
		/// <summary>
		/// Describes the name of the data element specific extended property <see cref="NullText"/>.
		/// </summary>
		private const string PropertyNameNullText = "DENullText";
		/// <summary>
		/// Describes the name of the data element specific extended property <see cref="NullTextResourceKey"/>.
		/// </summary>
		private const string PropertyNameNullTextResourceKey = "DENullTextResourceKey";
		/// <summary>
		/// Describes the name of the data element specific extended property NullTextResourceDataHandlerKey.
		/// </summary>
		private const string PropertyNameNullTextResourceDataHandlerKey = "DENullTextResourceDataHandlerKey";
		/// <summary>
		/// Describes the name of the data element specific extended property <see cref="NullValue"/>.
		/// </summary>
		private const string PropertyNameNullValue = "DENullValue";
		/// <summary>
		/// Describes the name of the data element specific extended property <see cref="NullValueTypeName"/>.
		/// </summary>
		private const string PropertyNameNullValueTypeName = "DENullValueTypeName";
		/// <summary>
		/// Describes the name of the data element specific extended property <see cref="Validation.ValidationAttribute.CustomMessageId"/>.
		/// </summary>
		private const string PropertyNameValidationMessageId = "DEValidationMessageId";
		/// <summary>
		/// Describes the name of the data element specific extended property <see cref="Validation.ValidationAttribute.Nullable"/>.
		/// It overrides the result of the data elements type attribute
		/// (see <see cref="DataelementTypeAttribute"/>).
		/// </summary>
		private const string PropertyNameValidationNullable = "DEValidationNullable";
		/// <summary>
		/// Describes the name of the data element specific extended property for the validation ruleset.
		/// </summary>
		private const string PropertyNameValidationRuleset = "DEValidationRuleset";
		/// <summary>
		/// Describes the name of the data element specific extended property <see cref="PreferredValues"/>.
		/// </summary>
		private const string PropertyNamePreferredValues = "DEPreferredValues";
		/// <summary>
		/// Describes the name of the data element specific extended property <see cref="PreferredValuesDependency"/>.
		/// </summary>
		private const string PropertyNamePreferredValuesDependency = "DEPreferredValuesDependency";
		/// <summary>
		/// Describes the name of the data element specific extended property <see cref="EnablePreferredValues"/>.
		/// </summary>
		private const string PropertyNameEnablePreferredValues = "DEEnablePreferredValues";

		/// <summary>
		/// See property <see cref="ProjectInventoryKey"/>
		/// </summary>
		private string projectInventoryKey;

		/// <summary>
		/// See property <see cref="ProjectDeid"/>
		/// </summary>
		private readonly int? projectDeid;

		/// <summary>
		/// See property <see cref="Shortname"/>
		/// </summary>
		private readonly string shortname;

		/// <summary>
		/// Validation is on unless metadata or a caller turns it off.
		/// </summary>
		private bool enableValidation = true;

		/// <summary>
		/// Kept as object so callers may set a typed value, though metadata reading only supplies
		/// strings.
		/// </summary>
		private object nullValue;

		private string nullValueTypeName;

		/// <summary>
		/// See property <see cref="EmptyStringHandling"/>
		/// </summary>
		private bool emptyStringHandling;

		/// <summary>
		/// See property <see cref="TextInputHandling"/>
		/// </summary>
		private TextInputHandling textInputHandling;

		/// <summary>
		/// Default until metadata or a caller sets another mode.
		/// </summary>
		private NullItemMode useNullItem = NullItemMode.Default;

		/// <summary>
		/// See property <see cref="NullText"/>
		/// </summary>
		private string nullText;

		/// <summary>
		/// See property <see cref="NullTextResourceKey"/>
		/// </summary>
		private string nullTextResourceKey;

		/// <summary>
		/// See property <see cref="NullItemInternalValue"/>
		/// </summary>
		private string nullItemInternalValue;

		/// <summary>
		/// See property <see cref="NullSingleValueInternalValue"/>
		/// </summary>
		private string nullSingleValueInternalValue;

		/// <summary>
		/// See property <see cref="NationDependency"/>.
		/// </summary>
		private string nationDependency;

		/// <summary>
		/// See property <see cref="ReplacementCriteriaGroup"/>.
		/// </summary>
		private string replacementCriteriaGroup;

		/// <summary>
		/// See property <see cref="ReplacementCriteriumDependency"/>.
		/// </summary>
		private string replacementCriteriumDependency;

		/// <summary>
		/// See property <see cref="ReplacementConditionParameterValuesDependency"/>.
		/// </summary>
		private string replacementConditionParameterValuesDependency;

		/// <summary>
		/// See property <see cref="CustomNotNullMessageId"/>.
		/// </summary>
		private string customNotNullMessageId;

		/// <summary>
		/// See property <see cref="PreferredValues"/>.
		/// </summary>
		private string preferredValues;

		/// <summary>
		/// See property <see cref="PreferredValuesDependency"/>.
		/// </summary>
		private string preferredValuesDependency;

		/// <summary>
		/// See property <see cref="EnablePreferredValues"/>.
		/// </summary>
		private PreferredValuesMode enablePreferredValues = PreferredValuesMode.Default;

		/// <summary>
		/// Project inventory containing the data element specified by this attribute.
		/// </summary>
		public string ProjectInventoryKey
		{
			get { return this.projectInventoryKey; }
			internal set { this.projectInventoryKey = value; }
		}

		/// <summary>
		/// The project specific id of the data element.
		/// </summary>
		/// <remarks>
		/// Either this property or <see cref="Shortname"/> is set.
		/// </remarks>
		public int? ProjectDeid
		{
			get { return this.projectDeid; }
		}

		/// <summary>
		/// The shortname of the data element.
		/// </summary>
		/// <remarks>
		/// Either this property or <see cref="ProjectDeid"/> is set.
		/// </remarks>
		public string Shortname
		{
			get { return this.shortname; }
		}

		/// <summary>
		/// Enables/disables validation for the data element represented by this attribute.
		/// By default this value is always true.
		/// Disabling of the validation can be done via extended properties
		/// using <see cref="PropertyNameEnableValidation"/> as key and "false" as value.
		/// </summary>
		public bool EnableValidation
		{
			get { return this.enableValidation; }
			set { this.enableValidation = value; }
		}

		/// <summary>
		/// The text used by data element based controls to represent a null value.
		/// </summary>
		public string NullText
		{
			get { return this.nullText; }
			set { this.nullText = value; }
		}

		/// <summary>
		/// The text resource key used by data element based controls getting a text from either resource files or a language database.
		/// </summary>
		public string NullTextResourceKey
		{
			get { return this.nullTextResourceKey; }
			set { this.nullTextResourceKey = value; }
		}

		/// <summary>
		/// The substitute of null used by data element based controls.
		/// Its type must be the same as the type of the data element based control used.
		/// </summary>
		/// <example>An IComboBox control based on a data element of type Int32
		/// needs an Int32 value as substitute for null.</example>
		public object NullValue
		{
			get { return this.nullValue; }
			set { this.nullValue = value; }
		}

		/// <summary>
		/// Determines whether a null item should be added to a data element.
		/// <br/>
		/// HINT: This property has no effect on properties. Properties do add null items
		/// only using the provided extender for choice types data elements (DataelementReplacementExtender).
		/// For details please see <see cref="DataelementReplacementExtender"/>.
		/// </summary>
		public NullItemMode UseNullItem
		{
			get { return this.useNullItem; }
			set { this.useNullItem = value; }
		}

		/// <summary>
		/// The internal value of the automatically created value item used as the null value item.
		/// </summary>
		public string NullItemInternalValue
		{
			get { return this.nullItemInternalValue; }
			set { this.nullItemInternalValue = value; }
		}

		/// <summary>
		/// The internal value of the automatically created null value item used if <see cref="Dataelement.Single"/> is <c>true</c>.
		/// </summary>
		public string NullSingleValueInternalValue
		{
			get { return this.nullSingleValueInternalValue; }
			set { this.nullSingleValueInternalValue = value; }
		}

		/// <summary>
		/// The type name of the data type used by the dataelement.
		/// </summary>
		public string NullValueTypeName
		{
			get { return this.nullValueTypeName; }
			set { this.nullValueTypeName = value; }
		}

		/// <summary>
		/// Specifies how source values in input texts are treated.
		/// </summary>
		public TextInputHandling TextInputHandling
		{
			get { return this.textInputHandling; }
			set { this.textInputHandling = value; }
		}

		/// <summary>
		/// Describes whether or not empty strings should be threated as null.
		/// </summary>
		/// <remarks>
		/// This is only an indicator. Extension of controls (see <see cref="NullHandlingExtender"/>)
		/// can be used to enable this feature (can also be setup in the database via HandlingEinstellungen).
		/// </remarks>
		[Obsolete("Use 'TextInputHandling' with value 'SetNullIfOnlyWhiteSpacesOrEmpty' instead")]
		public bool EmptyStringHandling
		{
			get { return this.emptyStringHandling; }
			set { this.emptyStringHandling = value; }
		}

		/// <summary>
		/// Alternative message to be used in case of a violation of the "not null" or "not white spaces or empty"
		/// (=<see cref="P:Torderel.Framework.Dataelements.DataelementAttribute.TextInputHandling" />) rule(s).
		/// <b>If this attribute is not provided or <c>Null</c> then the standard message will
		/// be used which is defined in dataelements.xsd</b>
		/// </summary>
		public string CustomNotNullMessageId
		{
			get { return this.customNotNullMessageId; }
			set { this.customNotNullMessageId = value; }
		}

		/// <summary>
		/// Name of the project specific name of the nation attached to a dataelement.
		/// </summary>
		/// <remarks>
		/// A nation dependency is used to determine the dependent nation and the appropriate filter strategy
		/// including a specific or all nations.
		/// In combination with a data element of type code table a dataelement selection of one nation is possible.
		/// In combination with a data element of type choice a restricted set of choices (GetAvailableChoices()) can 
		/// be used to filter out unwanted nations (to do so NationDependency has to be provided).
		/// </remarks>
		public string NationDependency
		{
			get { return this.nationDependency; }
			set { this.nationDependency = value; }
		}

		/// <summary>
		/// Name of the replacement criteria key attached to a dataelement.
		/// </summary>
		/// <remarks>
		/// A replacement criteria dependency is used to determine the appropriate replacement for
		/// the dependent replacement strategy(ies).
		/// For each replacement criteria group (replacement usage) there is a list of replacements (choices)
		/// which are used by the validator. Each group has a unique name in its defining project inventory
		/// which must be used by a property declared with this attribute (e.g. clients: Mandantendaten).
		/// </remarks>
		public string ReplacementCriteriaGroup
		{
			get { return this.replacementCriteriaGroup; }
			set { this.replacementCriteriaGroup = value; }
		}

		/// <summary>
		/// Name of the project specific replacement criteria group attached to a dataelement.
		/// </summary>
		/// <remarks>
		/// A replacement criteria dependency is used to determine the appropriate replacement for
		/// the dependent replacement strategy(ies).
		/// For each replacement criteria group (replacement usage) there is a list of replacements (choices)
		/// which are used by the validator. The property name (selector) of the replacement criteria has to be provided as value
		/// of this property (ReplacementCriteriumDependency).
		/// </remarks>
		public string ReplacementCriteriumDependency
		{
			get { return this.replacementCriteriumDependency; }
			set { this.replacementCriteriumDependency = value; }
		}

		/// <summary>
		/// Name of the project specific replacement criteria group attached to a dataelement.
		/// </summary>
		/// <remarks>
		/// A replacement condition parameter values dependency is used to create a replacement condition parameter
		/// needed by a replacement replacement condition.
		/// </remarks>
		public string ReplacementConditionParameterValuesDependency
		{
			get { return this.replacementConditionParameterValuesDependency; }
			set { this.replacementConditionParameterValuesDependency = value; }
		}

		/// <summary>
		/// Returns the preferred values to be used for validation if the data element is a choice data element.
		/// </summary>
		public string PreferredValues
		{
			get { return this.preferredValues; }
			set { this.preferredValues = value; }
		}

		/// <summary>
		/// Returns the preferred values dependency.
		/// This property is only used if property <see cref="PreferredValues" /> is null or <see cref="String.Empty" />.
		/// </summary>
		public string PreferredValuesDependency
		{
			get { return this.preferredValuesDependency; }
			set { this.preferredValuesDependency = value; }
		}

		/// <summary>
		/// Returns a value that determines whether preferred values should be used or not.<br />
		/// If this is set to <see cref="PreferredValuesMode.Enabled" /> then the filtered(!) choices (<see cref="IChoiceDataelement.ApplyingFilter" />) are used.
		/// </summary>
		public PreferredValuesMode EnablePreferredValues
		{
			get { return this.enablePreferredValues; }
			set { this.enablePreferredValues = value; }
		}

		/// <summary>
		/// The id to an <see cref="System.ComponentModel.AttributeCollection"/> for this attribute.
		/// </summary>
		public override object TypeId
		{
			// Each instance shares one Guid for the lifetime of the process, so every
			// DataelementAttribute gets the same TypeId.
			get { return InstanceGuid; }
		}

		/// <summary>
		/// The Guid used as type id.
		/// </summary>
		private static readonly Guid InstanceGuid = Guid.NewGuid();

		/// <summary>
		/// Creates a new instance using the provided projectDeid and projectInventoryKey.
		/// </summary>
		/// <param name="projectDeid">Data element id specified in data design.</param>
		/// <param name="projectInventoryKey"><see cref="ProjectInventoryKey"/></param>
		public DataelementAttribute(int projectDeid, string projectInventoryKey)
		{
			this.ProjectInventoryKey = projectInventoryKey;
			this.projectDeid = projectDeid;
		}

		/// <summary>
		/// Creates a new instance from an unsigned project DEid (as generated contracts write it).
		/// </summary>
		public DataelementAttribute(uint projectDeid, string projectInventoryKey)
			: this(checked((int)projectDeid), projectInventoryKey)
		{
		}

		/// <summary>
		/// Creates a new instance using the provided shortname and projectInventoryKey.
		/// </summary>
		/// <param name="shortname"><see cref="Shortname"/></param>
		/// <param name="projectInventoryKey"><see cref="ProjectInventoryKey"/></param>
		public DataelementAttribute(string shortname, string projectInventoryKey)
		{
			// Writes the field directly; the setter of ProjectInventoryKey is only internal, so
			// the outcome is the same as in the other constructor.
			this.projectInventoryKey = projectInventoryKey;
			this.shortname = shortname;
		}

		/// <summary>
		/// Returns a new <see cref="DataelementAttribute"/> instance (or <c>Null</c>) using the data
		/// retrieved from the provided column.
		/// </summary>
		/// <param name="column">Data column containing the dataelement definition.</param>
		/// <param name="table">Data table containing the column.</param>
		/// <remarks>
		/// There are cases where the validity of the data element definition can still not be guaranteed
		/// (e.g. see DataelementDefinition{T}).
		/// </remarks>
		[CanBeNull]
		[ContractAnnotation("column:null => halt")]
		public static DataelementAttribute CreateInstanceForColumn([NotNull] DataColumn column, DataTable table)
		{
			Guard.ArgumentNotNull(column, "column");

			// project inventory property of type 'DEProjectInventory' as previously used in table
			string projectInventoryKeyOfTable = GetExtendedPropertyValue(table, PropertyNameProjectInventory)
				?? GetExtendedPropertyValue(table, PropertyNameDeInventory);

			// project inventory property of type 'DEProjectInventory' used in column
			string projectInventoryKeyOfColumn = GetExtendedPropertyValue(column, PropertyNameProjectInventory)
					?? GetExtendedPropertyValue(column, PropertyNameDeInventory);

			// project inventory property of type 'DEProjectInventory'; finally we know which
			// project inventory to use
			string projectInventoryKey = projectInventoryKeyOfColumn ?? projectInventoryKeyOfTable;

			// Look if there is an entry for id - which is mandatory
			string id = GetExtendedPropertyValue(column, PropertyNameId);

			// Column doesn't provide a data element
			if ((id == null) && (projectInventoryKeyOfColumn == null))
			{
				return null;
			}

			if (String.IsNullOrEmpty(projectInventoryKey))
			{
				// Reached when the column has an id but neither column nor table gives a non-empty
				// inventory key.
				throw new InvalidOperationException("No valid project inventory key specified in column or table.");
			}

			// Calculate projectDeid
			int projectDeid;
			// We need a valid int32 value (for now)
			if (!Int32.TryParse(id, NumberStyles.Integer, CultureInfo.InvariantCulture, out projectDeid))
			{
				throw new ArgumentException("No valid projectDeid specified in column.");
			}

			DataelementAttribute dataelementAttribute = new DataelementAttribute(projectDeid, projectInventoryKey);

			dataelementAttribute.CustomNotNullMessageId = GetExtendedPropertyValue(column, PropertyNameCustomNotNullMessageId);

			TextInputHandling tempTextInputHandling;
			// An unparsable or missing value leaves the default in place rather than failing.
			if (StringEnumConverter.TryConvertFromString(GetExtendedPropertyValue(column, PropertyNameTextInputHandling), out tempTextInputHandling))
			{
				dataelementAttribute.TextInputHandling = tempTextInputHandling;
			}

			// Read the validation enabled extended property. If a valid boolean value is specified then take over it, otherwise let the flag untouched.
			bool enableValidation;
			// Only "true" or "false" (any case) change the flag; other values leave it enabled.
			if (Boolean.TryParse(GetExtendedPropertyValue(column, PropertyNameEnableValidation), out enableValidation))
			{
				dataelementAttribute.EnableValidation = enableValidation;
			}

			dataelementAttribute.NationDependency = GetExtendedPropertyValue(column, PropertyNameNationDependency);
			dataelementAttribute.ReplacementCriteriaGroup = GetExtendedPropertyValue(column, PropertyNameReplacementCriteriaGroup);
			dataelementAttribute.ReplacementCriteriumDependency = GetExtendedPropertyValue(column, PropertyNameReplacementCriteriaDependency);
			dataelementAttribute.ReplacementConditionParameterValuesDependency = GetExtendedPropertyValue(column, PropertyNameReplacementConditionParameterValuesDependency);

			NullItemMode tempUseNullItem;
			if (StringEnumConverter.TryConvertFromString(GetExtendedPropertyValue(column, PropertyNameUseNullItem), out tempUseNullItem))
			{
				dataelementAttribute.UseNullItem = tempUseNullItem;
			}

			dataelementAttribute.NullItemInternalValue = GetExtendedPropertyValue(column, PropertyNameNullItemInternalValue);
			dataelementAttribute.NullSingleValueInternalValue = GetExtendedPropertyValue(column, PropertyNameNullSingleValueInternalValue);
			dataelementAttribute.NullText = GetExtendedPropertyValue(column, PropertyNameNullText);
			dataelementAttribute.NullTextResourceKey = GetExtendedPropertyValue(column, PropertyNameNullTextResourceKey);
			// The null value is taken as text straight from metadata; it is not converted to
			// NullValueTypeName here.
			dataelementAttribute.NullValue = GetExtendedPropertyValue(column, PropertyNameNullValue);
			dataelementAttribute.NullValueTypeName = GetExtendedPropertyValue(column, PropertyNameNullValueTypeName);

			dataelementAttribute.ValidationMessageId = GetExtendedPropertyValue(column, PropertyNameValidationMessageId);

			bool validationNullable;
			if (Boolean.TryParse(GetExtendedPropertyValue(column, PropertyNameValidationNullable), out validationNullable))
			{
				dataelementAttribute.ValidationNullable = validationNullable;
			}

			// The ruleset is never null after this; a missing property gives an empty ruleset.
			dataelementAttribute.ValidationRuleset = GetExtendedPropertyValue(column, PropertyNameValidationRuleset) ?? string.Empty;

			dataelementAttribute.PreferredValues = GetExtendedPropertyValue(column, PropertyNamePreferredValues);
			dataelementAttribute.PreferredValuesDependency = GetExtendedPropertyValue(column, PropertyNamePreferredValuesDependency);
			PreferredValuesMode usePreferredValues;
			if (StringEnumConverter.TryConvertFromString(GetExtendedPropertyValue(column, PropertyNameEnablePreferredValues), out usePreferredValues))
			{
				dataelementAttribute.EnablePreferredValues = usePreferredValues;
			}

			return dataelementAttribute;
		}

		/// <summary>
		/// Copies property values from the provided dataelementAttribute.
		/// </summary>
		/// <param name="dataelementAttribute">Soure dataelementAttribute.</param>
		public void CopyPropertyValuesFrom([NotNull] DataelementAttribute dataelementAttribute)
		{
			Guard.ArgumentNotNull(dataelementAttribute, "dataelementAttribute");

			this.customNotNullMessageId = dataelementAttribute.customNotNullMessageId;
			this.emptyStringHandling = dataelementAttribute.emptyStringHandling;
			this.textInputHandling = dataelementAttribute.textInputHandling;
			this.enableValidation = dataelementAttribute.enableValidation;
			this.nationDependency = dataelementAttribute.nationDependency;
			this.replacementCriteriaGroup = dataelementAttribute.replacementCriteriaGroup;
			this.replacementCriteriumDependency = dataelementAttribute.replacementCriteriumDependency;
			this.replacementConditionParameterValuesDependency = dataelementAttribute.replacementConditionParameterValuesDependency;
			this.useNullItem = dataelementAttribute.useNullItem;
			// Null item values are read through their properties; the others come from fields
			// directly.
			this.nullItemInternalValue = dataelementAttribute.NullItemInternalValue;
			this.nullSingleValueInternalValue = dataelementAttribute.NullSingleValueInternalValue;
			this.nullText = dataelementAttribute.nullText;
			this.nullTextResourceKey = dataelementAttribute.nullTextResourceKey;
			this.nullValue = dataelementAttribute.nullValue;
			this.nullValueTypeName = dataelementAttribute.nullValueTypeName;
			// Validation settings from the base class are copied through its properties. Inventory
			// key, id and shortname are not copied, so the target keeps its own identity.
			this.ValidationMessageId = dataelementAttribute.ValidationMessageId;
			this.ValidationNullable = dataelementAttribute.ValidationNullable;
			this.ValidationRuleset = dataelementAttribute.ValidationRuleset;
			this.preferredValues = dataelementAttribute.preferredValues;
			this.preferredValuesDependency = dataelementAttribute.preferredValuesDependency;
			this.enablePreferredValues = dataelementAttribute.enablePreferredValues;
		}

		#region Validation

		/// <summary>
		/// Implements <see cref="ValidationAttribute.DoCreateValidator"/>.<br/>
		/// Creates a new <see cref="IValidator">datelements validator</see> instance.
		/// </summary>
		protected override IValidator DoCreateValidator()
		{
			IValidator dataelementValidator = null;

			// When validation is disabled no validator is created and null is returned.
			if (this.enableValidation)
			{
				IDictionary<string, object> parameters = new Dictionary<string, object>();

				parameters.Add("projectInventory", this.projectInventoryKey);

				// DEid or shortname (assigned either an Int32 or a String value)
				if (this.projectDeid != null)
				{
					parameters.Add("projectDeId", this.projectDeid);
				}
				else
				{
					parameters.Add("dataElementShortName", this.shortname);
				}

				parameters.Add("customMessageId", this.ValidationMessageId);
				parameters.Add("nullable", this.ValidationNullable);

				if (!string.IsNullOrEmpty(this.customNotNullMessageId))
				{
					parameters.Add("customNotNullMessageId", this.customNotNullMessageId);
				}

				if (this.nullValue != null)
				{
					parameters.Add("nullValue", this.nullValue);
				}

				if (!string.IsNullOrEmpty(this.nullValueTypeName))
				{
					parameters.Add("nullValueTypeName", this.nullValueTypeName);
				}

				if (!String.IsNullOrEmpty(this.nationDependency))
				{
					parameters.Add("nationDependency", this.nationDependency);
				}

				if (!String.IsNullOrEmpty(this.replacementCriteriaGroup))
				{
					parameters.Add("replacementCriteriaGroup", this.replacementCriteriaGroup);
				}

				if (!String.IsNullOrEmpty(this.replacementCriteriumDependency))
				{
					parameters.Add("replacementCriteriumDependency", this.replacementCriteriumDependency);
				}

				if (!String.IsNullOrEmpty(this.replacementConditionParameterValuesDependency))
				{
					// The key name differs from the property name; the validator expects
					// "replacementConditionParametersDependency".
					parameters.Add("replacementConditionParametersDependency", this.replacementConditionParameterValuesDependency);
				}

				// The validator type is resolved by name from the type catalog and built through a
				// constructor taking the parameter dictionary and the work item. The cast yields
				// null when the type does not implement IValidator.
				dataelementValidator = Activator.CreateInstance(TypeCatalog.GetRegisteredType("Torderel.Framework.Validation.DataElementsValidator"), parameters, this.WorkItem) as IValidator;
			}

			return dataelementValidator;
		}

		#endregion

		#region Extenders

		/// <summary>
		/// This method is obsolete. Instead, call the much more general <see cref="HandleReplacementDependencies(System.Collections.Generic.IEnumerable{Torderel.Framework.Extenders.IExtender},IDataelementManager,IProjectInventory,object)"/>
		/// </summary>
		/// <param name="instance">The holder of the data element attribute and dependency.</param>
		/// <param name="existingExtenders">Collection containing data element extender</param>
		/// <returns>Collection of <see cref="IExtender"/>.</returns>
		[Obsolete("Use method 'HandleReplacementDependencies' instead")]
		public IEnumerable<IExtender> AddNationExtenderForNationDependency(object instance, IEnumerable<IExtender> existingExtenders)
		{
			// A temporary attribute is used so only the nation dependency is evaluated; the id and
			// inventory values only satisfy the constructor. No manager or inventory is passed, so
			// non-string values are converted without a data element.
			return new DataelementAttribute(1, string.Empty) { NationDependency = nationDependency }.HandleReplacementDependencies(existingExtenders, null, null, instance);
		}

		/// <summary>
		/// This method is obsolete. Instead, call the much more general <see cref="HandleReplacementDependencies(System.Collections.Generic.IEnumerable{Torderel.Framework.Extenders.IExtender},IDataelementManager,IProjectInventory,object)"/>
		/// </summary>
		/// <param name="nationDependency">The dependency pointing to another property declaring a valid nation.</param>
		/// <param name="instance">The holder of the data element attribute and dependency.</param>
		/// <param name="existingExtenders">Collection containing data element extender</param>
		/// <returns>Collection of <see cref="IExtender"/>.</returns>
		[Obsolete("Use method 'HandleReplacementDependencies' instead")]
		public static IEnumerable<IExtender> AddNationExtenderForNationDependency(string nationDependency, object instance, IEnumerable<IExtender> existingExtenders)
		{
			return new DataelementAttribute(1, string.Empty) { NationDependency = nationDependency }.HandleReplacementDependencies(existingExtenders, null, null, instance);
		}

		/// <summary>
		/// This method is obsolete. Instead, call the much more general <see cref="HandleReplacementDependencies(System.Collections.Generic.IEnumerable{Torderel.Framework.Extenders.IExtender},IDataelementManager,IProjectInventory,object)"/>
		/// </summary>
		/// <param name="instance">The holder of the data element attribute and dependency.</param>
		/// <param name="existingExtenders">Collection containing data element extender</param>
		/// <returns>Collection of <see cref="IExtender"/>.</returns>
		[Obsolete("Use method 'HandleReplacementDependencies' instead")]
		public IEnumerable<IExtender> AddExtenderForReplacementCriteriumDependency(object instance, IEnumerable<IExtender> existingExtenders)
		{
			// Without a project inventory the group is never conditional, so only the criterium
			// path can produce an extender.
			return new DataelementAttribute(1, string.Empty) { ReplacementCriteriaGroup = replacementCriteriaGroup, ReplacementCriteriumDependency = replacementCriteriumDependency }.HandleReplacementDependencies(existingExtenders, null, null, instance);
		}

		/// <summary>
		/// This method is obsolete. Instead, call the much more general <see cref="HandleReplacementDependencies(System.Collections.Generic.IEnumerable{Torderel.Framework.Extenders.IExtender},IDataelementManager,IProjectInventory,object)"/>
		/// </summary>
		/// <param name="replacementCriteriaGroup">The criteria group.</param>
		/// <param name="replacementCriteriumDependency">The criterium to get its value from.</param>
		/// <param name="instance">The holder of the data element attribute and dependency.</param>
		/// <param name="existingExtenders">Collection containing data element extender</param>
		/// <returns>Collection of <see cref="IExtender"/>.</returns>
		[Obsolete("Use method 'HandleReplacementDependencies' instead")]
		public static IEnumerable<IExtender> AddExtenderForReplacementCriteriumDependency(string replacementCriteriaGroup, string replacementCriteriumDependency, object instance, IEnumerable<IExtender> existingExtenders)
		{
			return new DataelementAttribute(1, string.Empty) { ReplacementCriteriaGroup = replacementCriteriaGroup, ReplacementCriteriumDependency = replacementCriteriumDependency }.HandleReplacementDependencies(existingExtenders, null, null, instance);
		}

		/// <summary>
		/// Adds appropriate extenders according to nation or criterium dependencies, if any.
		/// </summary>
		/// <param name="instance">The holder of the data element attribute and dependency.</param>
		/// <param name="existingExtenders">Collection containing data element extenders.</param>
		/// <param name="dataelementManager">The data element manager.</param>
		/// <param name="projectInventory">The project inventory.</param>
		/// <returns>Collection of <see cref="IExtender"/>.</returns>
		public IEnumerable<IExtender> HandleReplacementDependencies(IEnumerable<IExtender> existingExtenders, IDataelementManager dataelementManager, IProjectInventory projectInventory, object instance)
		{
			// Without an instance no dependency can be resolved, so the input is returned
			// unchanged, which may be null.
			if (instance == null)
			{
				return existingExtenders;
			}

			PropertyDescriptor propertyDescriptorCached;
			int expectedValidPropertyPaths = 0;
			IExtender newExtender = null;

			if (!string.IsNullOrEmpty(this.nationDependency))
			{
				// Counted twice so a nation dependency on its own matches the expected total of 2
				// checked below.
				expectedValidPropertyPaths++;
				expectedValidPropertyPaths++;

				object instanceCached;
				propertyDescriptorCached = GetPropertyForPropertyPath(this.nationDependency, instance, out instanceCached);
				if (propertyDescriptorCached != null)
				{
					object nationValue = propertyDescriptorCached.GetValue(instanceCached);
					// Null and DBNull both mean no nation is set, so no filter is added.
					if (nationValue != null && nationValue != DBNull.Value)
					{
						string nation = nationValue as string;
						// Non-string values are turned into text through the data element assigned
						// to the dependency property when a manager is given; otherwise the
						// conversion runs without one.
						if (nation == null)
						{
							IDataelement nationDataelement = null;
							if (dataelementManager != null)
							{
								nationDataelement = dataelementManager.TryGetAssignedDataelement(instance, propertyDescriptorCached);
							}

							nation = DataelementValueTypeConverter.ConvertValueToStringSafely(nationValue, null, null, nationDataelement);
						}

						// The conversion may yield null, in which case no extender is added.
						if (nation != null)
						{
							newExtender = new SimpleNationExtender(nation);
						}
					}
				}
			}

			// When a replacement extender is created here it replaces any nation extender built
			// above, but the count check then discards it anyway.
			if (!string.IsNullOrEmpty(this.replacementCriteriaGroup))
			{
				expectedValidPropertyPaths++;

				IDefinedReplacementCriteriaGroup replacementCriteriaGroup = null;
				if (projectInventory != null)
				{
					replacementCriteriaGroup = projectInventory.TryGetCriteriaGroup(this.replacementCriteriaGroup);
				}

				// Conditional groups take their values from the parameter dependency and ignore
				// ReplacementCriteriumDependency; the group can only be found when a project
				// inventory is passed.
				if (replacementCriteriaGroup != null && replacementCriteriaGroup.IsConditional)
				{
					if (string.IsNullOrEmpty(this.replacementConditionParameterValuesDependency))
					{
						// Returning here also drops a nation extender already built above.
						return existingExtenders;
					}

					expectedValidPropertyPaths++;
					newExtender = new SimpleDataelementConditionalReplacementExtender(this.replacementCriteriaGroup, this.replacementConditionParameterValuesDependency, projectInventory, dataelementManager);
				}
				else
				{
					if (string.IsNullOrEmpty(this.replacementCriteriumDependency))
					{
						return existingExtenders;
					}

					expectedValidPropertyPaths++;

					object instanceCached;
					propertyDescriptorCached = GetPropertyForPropertyPath(this.replacementCriteriumDependency, instance, out instanceCached);
					if (propertyDescriptorCached != null)
					{
						object criteriumValue = propertyDescriptorCached.GetValue(instanceCached);
						// Null and DBNull mean no criterium is set; no replacement filter is
						// added.
						if (criteriumValue != null && criteriumValue != DBNull.Value)
						{
							string replacementCriterium = criteriumValue as string;
							if (replacementCriterium == null)
							{
								IDataelement criteriumDataelement = null;
								if (dataelementManager != null)
								{
									criteriumDataelement = dataelementManager.TryGetAssignedDataelement(instance, propertyDescriptorCached);
								}

								replacementCriterium = DataelementValueTypeConverter.ConvertValueToStringSafely(criteriumValue, null, null, criteriumDataelement);
							}

							if (replacementCriterium != null)
							{
								newExtender = new SimpleDataelementReplacementExtender(ReplacementTypes.Specialization, this.replacementCriteriaGroup, replacementCriterium);
							}
						}
					}
				}
			}

			if (newExtender != null)
			{
				// The counter reaches exactly 2 only when one dependency kind is configured:
				// nation alone adds 2, a replacement group with its criterium or parameter
				// dependency adds 2. Configuring both nation and a replacement group gives 4, and
				// the existing extenders are returned without adding anything.
				if (expectedValidPropertyPaths != 2)
				{
					return existingExtenders;
				}

				// A new list is built so the caller's sequence is never modified; a null input
				// becomes a list holding only the new extender.
				List<IExtender> extenders = new List<IExtender>();
				if (existingExtenders != null)
				{
					extenders.AddRange(existingExtenders);
				}

				extenders.Add(newExtender);

				return extenders;
			}

			return existingExtenders;
		}

		/// <summary>
		/// Splits the property path and gets the appropriate property information about the last property referenced. Key names are case-insensitive.
		/// </summary>
		/// <param name="propertyPath">Path to the property to retrieve metadata from.</param>
		/// <param name="instance">The beginning instance to start with.</param>
		/// <param name="instanceOfPropertyDescriptor">The instance containing the found property descriptor.</param>
		/// <returns>Property descriptor of the last part in the provided property path statement.</returns>
		[ContractAnnotation("propertyPath:null => halt; instance:null => halt")]
		public static PropertyDescriptor GetPropertyForPropertyPath([NotNull] string propertyPath, [NotNull] object instance, out object instanceOfPropertyDescriptor)
		{
			// Guard is only reached for null or empty input, where it throws.
			if (string.IsNullOrEmpty(propertyPath))
			{
				Guard.ArgumentNotNullOrEmptyString(propertyPath, "propertyPath");
			}

			if (instance == null)
			{
				Guard.ArgumentNotNull(instance, "instance");
			}

			instanceOfPropertyDescriptor = null;

			// To achieve that it is possible to gather data elements from instances retrieved from collections
			string[] properties = propertyPath.Split('.');
			object currentInstance = instance;
			PropertyDescriptor propertyDescriptor = null;
			int lastItemIndex = properties.Length - 1;
			for (int i = 0; i <= lastItemIndex; i++)
			{
				string property = properties[i];

				// Lookup goes through TypeDescriptor, so custom type descriptors and
				// ICustomTypeDescriptor properties are found as well as plain ones.
				propertyDescriptor = TypeDescriptor.GetProperties(currentInstance).Find(property, true);
				if (propertyDescriptor == null)
				{
					break;
				}

				// Hint: All properties before the last one are only used to get the instance holding the data element
				if (i != lastItemIndex)
				{
					currentInstance = propertyDescriptor.GetValue(currentInstance);		// Can return NULL

					if (currentInstance == null)
					{
						// A null intermediate value ends the walk with a null result, and the out
						// instance stays null as well.
						propertyDescriptor = null;	// For easier return value checking
						break;
					}
				}
			}

			// On success the out value is the object that owns the final property, not the
			// starting instance, so GetValue must be called on it.
			if (propertyDescriptor != null)
			{
				instanceOfPropertyDescriptor = currentInstance;
			}

			return propertyDescriptor;
		}

		#endregion

		#region Splitting

		/// <summary>
		/// Same as normal string.Split() method.
		/// If trimEntries is set to false, entries will start and end with white space characters.
		/// If removeSeparator is set to false, every entry except the last one will end with the value of separator,
		/// otherwise the separator will be removed.
		/// If removeStringDelimiter is set to false, every entry with the value of stringDelimiter at start and end will have the stringDelimiters.
		/// At the moment the DataElementQueryTokens are used in this form of query.
		/// </summary>
		/// <param name="valueToSplit">Value to split.</param>
		/// <param name="separator">Separator to use.</param>
		/// <param name="stringDelimiter">String delimiter to use.</param>
		/// <param name="removeSeparator"><c>True</c> to remove separator from each entry; otherwise <c>False</c>.</param>
		/// <param name="removeStringDelimiter"><c>True</c> to remove stringDelmiter from each entry; otherwise <c>False</c>.</param>
		/// <param name="trimParts"><c>True</c> to trim whitespaces from each entry; otherwise <c>False</c>.</param>
		/// <returns><see cref="IEnumerable{T}"/> of <see cref="string"/>.</returns>
		[NotNull]
		public static IEnumerable<string> SpecialSplit(string valueToSplit, char separator, char stringDelimiter, bool removeSeparator, bool removeStringDelimiter, bool trimParts)
		{
			// When separators are kept, each entry's substring is one character longer so it
			// includes the separator that ended it.
			int adjustment = 0;
			if (!removeSeparator)
			{
				adjustment = 1;
			}

			// Null input yields an empty sequence rather than throwing, matching the NotNull
			// return.
			if (valueToSplit != null)
			{
				// start position of every entry
				int currentStartPos = 0;
				// Index of the final character; for an empty input it is -1, so the loop never
				// runs and only the trailing empty entry below is produced.
				int lastPos = valueToSplit.Length - 1;
				bool withinString = false;
				char? currentCharacter = null;
				for (int currentPos = 0; currentPos <= lastPos; currentPos++)
				{
					currentCharacter = valueToSplit[currentPos];

					// Delimiters are never escaped: each occurrence flips the state, so a doubled
					// delimiter closes and reopens a quoted part. With an odd count the rest of
					// the text stays inside quotes and yields no further entries.
					if (currentCharacter == stringDelimiter)
					{
						// stringdelimiter finding next or last position opens or closes a stringelement
						withinString = !withinString;
					}

					// Separators inside a quoted part are skipped, so "a,'b,c'" with ',' and '\''
					// gives "a" and "'b,c'" (or "b,c" when delimiters are removed).
					if (!withinString)
					{
						// stringdelimiter is first character or appeared in an even amount in an element free of seperators
						string entry = null;

						if (currentCharacter == separator)
						{
							// name and content of element is located between seperators or the seperator and start/end of the string
							entry = valueToSplit.Substring(currentStartPos, currentPos - currentStartPos + adjustment);

							// next element starts behind the next character
							currentStartPos = currentPos + 1;
						}
						else if (currentPos == lastPos)
						{
							// last element has a seperator after it to tell the last name and content
							entry = valueToSplit.Substring(currentStartPos);
						}

						if (entry != null)
						{
							if (trimParts)
							{
								entry = entry.Trim();
							}

							// Delimiters are stripped only after trimming and only when both ends
							// carry one; a lone delimiter (length 1) is kept as it is.
							if (removeStringDelimiter && entry.Length >= 2 && entry[0] == stringDelimiter && entry[entry.Length - 1] == stringDelimiter)
							{
								entry = entry.Substring(1, entry.Length - 2);
							}

							yield return entry;
						}
					}
				}

				// Enumerable is completely empty or ends with a seperator --> last element starts and ends at the end of the string
				if (valueToSplit == String.Empty || (currentCharacter != null && currentCharacter.Value == separator))
				{
					// Runs exactly once; behaves like a single yield.
					for (int currentPos = 0; currentPos < 1; currentPos++)
					{
						yield return String.Empty;
					}
				}
			}
		}
		#endregion

		#region Helper Methods

		/// <summary>
		/// Returns the extended property value of a column.
		/// </summary>
		/// <param name="column">Column containing the provided extended property.</param>
		/// <param name="propertyName">Name of the extended property which value is searched for.</param>
		/// <returns>Extended property value of a column for the specified property.
		/// If property is not found <c>Null</c> is returned.</returns>
		private static string GetExtendedPropertyValue(DataColumn column, string propertyName)
		{
			if (column != null)
			{
				object extendedProperty = column.ExtendedProperties[propertyName];
				if (extendedProperty != null)
				{
					// Any extended property under these keys must be a string; another type throws
					// InvalidCastException.
					return (string)extendedProperty;
				}
			}

			return null;
		}

		/// <summary>
		/// Returns the extended property value of a table.
		/// </summary>
		/// <param name="table">Table containing the provided extended property.</param>
		/// <param name="propertyName">Name of the extended property which value is searched for.</param>
		/// <returns>Extended property value of a table for the specified property.
		/// If property is not found <c>Null</c> is returned.</returns>
		private static string GetExtendedPropertyValue(DataTable table, string propertyName)
		{
			if (table != null)
			{
				object extendedProperty = table.ExtendedProperties[propertyName];
				if (extendedProperty != null)
				{
					// Same cast rule as for columns: non-string values throw.
					return (string)extendedProperty;
				}
			}

			return null;
		}

		#endregion
	}
}
