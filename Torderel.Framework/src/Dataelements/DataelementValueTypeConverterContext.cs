namespace Torderel.Framework.Dataelements
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.Globalization;
    using Torderel.Framework.Data;
    using Torderel.Framework.Diagnostics;
    using Torderel.Framework.Extenders;
    using Torderel.Framework.ResourceDataModel;
    using Torderel.Framework.WorkItemModel;

    /// <summary>
    /// Encapsulates all data required by the <see cref="DataelementValueTypeConverter"/> to perform conversions.
    /// </summary>
    public class DataelementValueTypeConverterContext
    {
        private bool _allowNumberGroupSeparator = true;

        private PreferredValuesMode _enablePreferredValues = PreferredValuesMode.No;
        /// <summary>
        /// The extension path for decimal separator shifting is computed once and shared by all
        /// instances.
        /// </summary>
        private static readonly string DecimalSeparatorShiftingFullyQualifiedPath = StringEnumConverter.ConvertToString(CommonExtensionNodeNames.DecimalSeparatorShifting);


        internal DataelementValueTypeConverterContext(ITypeDescriptorContext typeDescriptorContext)
        {
            _typeDescriptorContext = typeDescriptorContext;

            if (_typeDescriptorContext != null)
            {
                _dataelementValueTypeDescriptorContext = _typeDescriptorContext as DataelementValueTypeDescriptorContext;

                if (_dataelementValueTypeDescriptorContext != null)
                {
                    // The descriptor context is linked back to this object so it can reach the
                    // resolved settings.
                    _dataelementValueTypeDescriptorContext.ConverterContext = this;
                }
            }
        }


        /// <summary>Encapsulated <see cref="ITypeDescriptorContext"/>.</summary>
        [CanBeNull]
        public ITypeDescriptorContext TypeDescriptorContext
        {
            get
            {
                return _typeDescriptorContext;
            }
        }


        /// <summary>Encapsulated <see cref="DataelementValueTypeDescriptorContext"/>.</summary>
        [CanBeNull]
        public DataelementValueTypeDescriptorContext DataelementValueTypeDescriptorContext
        {
            get
            {
                return _dataelementValueTypeDescriptorContext;
            }
        }


        /// <summary>
        /// Reference to the <see cref="PropertyDescriptor"/> of a specific property or <see langword="null"/> if some invalid
        /// <see cref="TypeDescriptorContext"/> or not property refernce context was provided.
        /// </summary>
        [CanBeNull]
        public PropertyDescriptor PropertyDescriptor
        {
            get
            {
                // Each cached property uses its own flag rather than a null check, so a lookup
                // that yields null is not repeated.
                if (!this.propertyDescriptorSet)
                {
                    if (_typeDescriptorContext != null)
                    {
                        _propertyDescriptor = _typeDescriptorContext.PropertyDescriptor;
                    }
                    this.propertyDescriptorSet = true;
                }
                return _propertyDescriptor;
            }
        }


        /// <summary>
        /// Backing .NET <see cref="Type"/> of property described by <see cref="PropertyDescriptor"/> of <see langword="null"/>
        /// if <see cref="PropertyDescriptor"/> is <see langword="null"/>.
        /// </summary>
        [CanBeNull]
        public Type PropertyType
        {
            get
            {
                if (!propertyTypeSet)
                {
                    // The type reported by the descriptor context takes precedence; the property
                    // descriptor's type is the fallback.
                    if (_dataelementValueTypeDescriptorContext != null)
                    {
                        _propertyType = _dataelementValueTypeDescriptorContext.PropertyType;
                    }
                    if ((_propertyType == null) && (this.PropertyDescriptor != null))
                    {
                        _propertyType = this.PropertyDescriptor.PropertyType;
                    }
                    this.propertyTypeSet = true;
                }
                return _propertyType;
            }
        }

        /// <summary>
        /// Encapsulated <see cref="WorkItem"/> object or <see langword="null"/> if <paramref name="typeDescriptorContext"/>
        /// is <see langword="null"/>, neither its <see cref="ITypeDescriptorContext.Container"/> nor its
        /// <see cref="ITypeDescriptorContext.Instance"/> implement <see cref="IWorkItemProvider"/> or their corresponding
        /// <see cref="IWorkItemProvider.GetWorkItem"/> method returns a <see langword="null"/> value.
        /// </summary>
        public WorkItem WorkItem
        {
            get
            {
                if (!this.workItemSet)
                {
                    if (_typeDescriptorContext != null)
                    {
                        if (_typeDescriptorContext.Container != null)
                        {
                            var workItemProvider = _typeDescriptorContext.Container as IWorkItemProvider;
                            if (workItemProvider != null)
                            {
                                this._workItem = workItemProvider.GetWorkItem();
                            }
                        }

                        // The container is asked first; the instance is asked only when the
                        // container gave no work item.
                        if (this._workItem == null && _typeDescriptorContext.Instance != null)
                        {
                            var workItemProvider = _typeDescriptorContext.Instance as IWorkItemProvider;
                            if (workItemProvider != null)
                            {
                                this._workItem = workItemProvider.GetWorkItem();
                            }
                        }
                    }
                    this.workItemSet = true;
                }
                return this._workItem;
            }
        }


        /// <summary>
        /// Reference to the <see cref="IDataelementManager"/> object encapsulated by <paramref name="typeDescriptorContext"/>
        /// or <see langword="null"/> if none is contained.
        /// </summary>
        [CanBeNull]
        public IDataelementManager DataelementManager
        {
            get
            {
                if (!this.dataelementManagerSet)
                {
                    var context = this.TypeDescriptorContext;
                    if (context != null)
                    {
                        _dataelementManager = context.GetService(typeof(IDataelementManager)) as IDataelementManager;
                    }
                    // A manager found through the work item's services replaces one already
                    // obtained from the context's service provider, even when the work item yields
                    // null; only a still-null result falls back to the converter's shared default.
                    if (this.WorkItem != null && this.WorkItem.Services != null)
                    {
                        _dataelementManager = this.WorkItem.Services.Get<IDataelementManager>();
                    }
                    if (_dataelementManager == null)
                    {
                        _dataelementManager = DataelementValueTypeConverter.DefaultDataelementManager;
                    }

                    this.dataelementManagerSet = true;
                }
                return _dataelementManager;
            }
        }


        /// <summary>
        /// Reference to the <see cref="IResourceDataManager"/> object encapsulated by <paramref name="typeDescriptorContext"/>
        /// or <see langword="null"/> if none is contained.
        /// </summary>
        [CanBeNull]
        public IResourceDataManager ResourceDataManager
        {
            get
            {
                if (!this.resourceDataManagerSet)
                {
                    var context = this.TypeDescriptorContext;
                    if (context != null)
                    {
                        _resourceDataManager = context.GetService(typeof(IResourceDataManager)) as IResourceDataManager;
                    }
                    // As with the data element manager, the work item's services win over the
                    // context's service provider, and the converter's shared default is used only
                    // when both give null.
                    if (this.WorkItem != null && this.WorkItem.Services != null)
                    {
                        _resourceDataManager = this.WorkItem.Services.Get<IResourceDataManager>();
                    }
                    if (_resourceDataManager == null)
                    {
                        _resourceDataManager = DataelementValueTypeConverter.DefaultResourceDataManager;
                    }

                    this.resourceDataManagerSet = true;
                }
                return _resourceDataManager;
            }
        }


        /// <summary>
        /// Reference to the enumeration of all <see cref="IExtender"/> objects that are contained in the
        /// <see cref="TypeDescriptorContext"/> (always <see langword="null"/> if <paramref name="typeDescriptorContext"/> is
        /// <see langword="null"/>).
        /// </summary>
        [CanBeNull]
        public IEnumerable<IExtender> Extenders
        {
            get
            {
                if (!this.extendersSet)
                {
                    var context = this.TypeDescriptorContext;
                    if (context != null)
                    {
                        if (_dataelementValueTypeDescriptorContext != null)
                        {
                            _extenders = _dataelementValueTypeDescriptorContext.Extenders;
                        }
                        if (context.Instance != null)
                        {
                            if (_extenders == null)
                            {
                                var extendable = context.Instance as IExtendable;
                                if (extendable != null)
                                {
                                    _extenders = extendable.GetActiveExtenders<IExtender>();
                                }
                            }
                            if (this.DataelementAttribute != null)
                            {
                                // Replacement dependencies are applied even when no extenders were
                                // found, so the attribute receives null here and decides the final
                                // set; it needs the project inventory, which in turn resolves the
                                // attribute and manager first.
                                _extenders = this.DataelementAttribute.HandleReplacementDependencies(_extenders, this.DataelementManager, this.ProjectInventory, context.Instance);
                            }
                        }
                    }
                    this.extendersSet = true;
                }
                return _extenders;
            }
        }


        /// <summary>
        /// Reference to the <see cref="ExtenderContext"/> object contained in the <see cref="TypeDescriptorContext"/> or
        /// <see langword="null"/> if <paramref name="typeDescriptorContext"/> is <see langword="null"/> or does not
        /// encapsulate an <see cref="ExtenderContext"/> object and no <see cref="Extenders"/> are specified.
        /// </summary>
        [CanBeNull]
        public ExtenderContext ExtenderContext
        {
            get
            {
                if (!this.extenderContextSet)
                {
                    var extenders = this.Extenders;
                    // Calling MoveNext on a fresh enumerator only tests whether at least one
                    // extender exists; for an empty sequence no extender context is created and
                    // the property stays null.
                    if (extenders != null && extenders.GetEnumerator().MoveNext())
                    {
                        if (_dataelementValueTypeDescriptorContext != null)
                        {
                            _extenderContext = _dataelementValueTypeDescriptorContext.ExtenderContext;
                        }
                        if (_extenderContext == null)
                        {
                            _extenderContext = new ExtenderContext();
                        }
                        // A property item for the current instance and descriptor is pushed onto
                        // the context, which may be the one shared with the descriptor context, so
                        // reading this property more than once per instance must stay guarded by
                        // the cached flag to avoid repeated pushes.
                        _extenderContext.Push(new PropertyExtenderContextItem((TypeDescriptorContext.Instance), (TypeDescriptorContext.PropertyDescriptor)));
                    }
                    this.extenderContextSet = true;
                }
                return _extenderContext;
            }
        }


        /// <summary>
        /// Reference to the <see cref="IProjectInventory"/> object resolved via <see cref="DataelementManager"/> using the
        /// <see cref="DataelementAttribute"/>. This requires <see cref="TypeDescriptorContext"/> not to be <see langword="null"/>.
        /// In cases where it is not possible to resolve the project inventory information the value will be <see langword="null"/>.
        /// </summary>
        [CanBeNull]
        public IProjectInventory ProjectInventory
        {
            get
            {
                if (!this.projectInventorySet)
                {
                    if (this.TypeDescriptorContext != null)
                    {
                        var attribute = this.DataelementAttribute;
                        if (attribute != null)
                        {
                            var manager = this.DataelementManager;
                            if (manager != null)
                            {
                                _projectInventory = manager.GetProjectInventory(attribute.ProjectInventoryKey);
                            }
                        }
                    }
                    this.projectInventorySet = true;
                }
                return _projectInventory;
            }
        }


        /// <summary>
        /// Reference to the <see cref="IDataelement"/> object resolved via <see cref="DataelementManager"/> using the
        /// <see cref="DataelementAttribute"/>. This requires <see cref="TypeDescriptorContext"/> not to be <see langword="null"/>.
        /// In cases where it is not possible to resolve the metadata information the value will be <see langword="null"/>.
        /// </summary>
        [CanBeNull]
        public IDataelement Dataelement
        {
            get
            {
                if (!this.dataelementSet)
                {
                    if (this.TypeDescriptorContext != null)
                    {
                        // A data element already supplied by the descriptor context is used as is;
                        // otherwise it is looked up through the manager, which also resolves
                        // extenders and the extender context.
                        if (_dataelementValueTypeDescriptorContext != null)
                        {
                            _dataelement = _dataelementValueTypeDescriptorContext.Dataelement;
                        }
                        if (_dataelement == null)
                        {
                            var attribute = this.DataelementAttribute;
                            if (attribute != null)
                            {
                                var manager = this.DataelementManager;
                                if (manager != null)
                                {
                                    _dataelement = manager.GetDataelement(attribute, this.Extenders, this.ExtenderContext);
                                }
                            }
                        }
                    }
                    this.dataelementSet = true;
                }
                return _dataelement;
            }
        }


        /// <summary>
        /// Encapsulated <see cref="DataelementAttribute"/>.
        /// </summary>
        [CanBeNull]
        public DataelementAttribute DataelementAttribute
        {
            get
            {
                if (!this.dataelementAttributeSet)
                {
                    if (_typeDescriptorContext != null)
                    {
                        if (_dataelementValueTypeDescriptorContext != null)
                        {
                            _dataelementAttribute = _dataelementValueTypeDescriptorContext.DataelementAttribute;
                        }
                        // The attribute is read from the property descriptor only when the
                        // descriptor context did not provide one.
                        if (_dataelementAttribute == null && _typeDescriptorContext.PropertyDescriptor != null)
                        {
                            _dataelementAttribute = _typeDescriptorContext.PropertyDescriptor.Attributes[typeof(DataelementAttribute)] as DataelementAttribute;
                        }
                    }
                    this.dataelementAttributeSet = true;
                }
                return _dataelementAttribute;
            }
        }


        /// <summary>
        /// Reference to the <see cref="ISingleValueEnumerationDataelement"/> object resolved via <see cref="Dataelement"/>.
        /// In cases where it is not possible to resolve the metadata information the value will be <see langword="null"/>.
        /// </summary>
        [CanBeNull]
        public ISingleValueEnumerationDataelement SingleValueEnumerationDataelement
        {
            get
            {
                if (!this.singleValueEnumerationDataelementSet)
                {
                    var dataelement = this.Dataelement;
                    if (dataelement != null)
                    {
                        _singleValueEnumerationDataelement = dataelement as ISingleValueEnumerationDataelement;
                    }
                    this.singleValueEnumerationDataelementSet = true;
                }
                return _singleValueEnumerationDataelement;
            }
        }


        /// <summary>
        /// Indicates whether the input comparisons need to be processed in their internal or formatted value. Returns
        /// <code>true</code> only if the property was specified in the <see cref="TypeDescriptorContext"/> and if the
        /// data element is encoded.
        /// </summary>
        [CanBeNull]
        public bool ConvertToInternalValue
        {
            get
            {
                if (!this.convertToInternalValueSet)
                {
                    // Internal value comparison needs both the context's request and an encoded
                    // single value enumeration element; any missing part gives false.
                    _convertToInternalValue = _dataelementValueTypeDescriptorContext != null && _dataelementValueTypeDescriptorContext.ConvertToInternalValue && SingleValueEnumerationDataelement != null && SingleValueEnumerationDataelement.Encoded;
                    this.convertToInternalValueSet = true;
                }
                return _convertToInternalValue;
            }
        }


        /// <summary>
        /// Indicates whether the text parsing and formatting needs to be done via internal value or formatted value. Returns <code>true</code>
        /// only if the property was specified in the <see cref="TypeDescriptorContext"/> and if the data element is encoded.
        /// </summary>
        [CanBeNull]
        public bool UseFormattedInternalValue
        {
            get
            {
                if (!this.useFormattedInternalValueSet)
                {
                    // Same rule as ConvertToInternalValue: the context must request it and the
                    // element must be an encoded single value enumeration.
                    _useFormattedInternalValue = (_dataelementValueTypeDescriptorContext != null && _dataelementValueTypeDescriptorContext.UseFormattedInternalValue && SingleValueEnumerationDataelement != null && SingleValueEnumerationDataelement.Encoded);
                    this.useFormattedInternalValueSet = true;
                }
                return _useFormattedInternalValue;
            }
        }


        /// <summary>
        /// String used for a null-value.
        /// </summary>
        [CanBeNull]
        public string NullText
        {
            get
            {
                if (!this.nullTextSet)
                {
                    // Null text is taken from the first level that yields a non-null string, in
                    // this order: descriptor context, data element attribute, data element
                    // extension nodes, then catalogue defaults. At each level a resource key is
                    // tried before the literal text.
                    if (_dataelementValueTypeDescriptorContext != null)
                    {
                        if (!string.IsNullOrEmpty(_dataelementValueTypeDescriptorContext.NullTextResourceKey))
                        {
                            _nullText = (this.ResourceDataManager == null ? null : this.ResourceDataManager.Get<string>(_dataelementValueTypeDescriptorContext.NullTextResourceKey));
                        }

                        if (_nullText == null && _dataelementValueTypeDescriptorContext.NullText != null)
                        {
                            _nullText = _dataelementValueTypeDescriptorContext.NullText;
                        }

                        if (_nullText != null)
                        {
                            this.nullTextSet = true;
                            return _nullText;
                        }
                    }

                    var attribute = this.DataelementAttribute;
                    if (attribute != null)
                    {
                        if (!string.IsNullOrEmpty(attribute.NullTextResourceKey))
                        {
                            _nullText = ((this.ResourceDataManager == null) ? null : this.ResourceDataManager.Get<string>(attribute.NullTextResourceKey));
                        }

                        if (_nullText == null && attribute.NullText != null)
                        {
                            _nullText = attribute.NullText;
                        }

                        if (_nullText != null)
                        {
                            this.nullTextSet = true;
                            return _nullText;
                        }

                        // Extension nodes and catalogue defaults are only considered when the
                        // property carries a data element attribute; without one the search goes
                        // straight to the empty-string rule below.
                        var dataelement = this.Dataelement;
                        if (dataelement != null)
                        {
                            var nullTextResourceKey = dataelement.TryGetCommonExtensionNodeContent(CommonExtensionNodeNames.GuiNullTextResourceKey);
                            if (!string.IsNullOrEmpty(nullTextResourceKey))
                            {
                                _nullText = ((this.ResourceDataManager == null) ? null : this.ResourceDataManager.Get<string>(nullTextResourceKey));
                            }

                            if (_nullText == null)
                            {
                                _nullText = dataelement.TryGetCommonExtensionNodeContent(CommonExtensionNodeNames.GuiNullText);
                            }

                            if (_nullText != null)
                            {
                                this.nullTextSet = true;
                                return _nullText;
                            }

                            if (dataelement.ProjectInventory != null)
                            {
                                nullTextResourceKey = dataelement.ProjectInventory.DefaultNullTextResourceKey;
                                if (!string.IsNullOrEmpty(nullTextResourceKey))
                                {
                                    _nullText = ((this.ResourceDataManager == null) ? null : this.ResourceDataManager.Get<string>(nullTextResourceKey));
                                }

                                if (_nullText == null)
                                {
                                    _nullText = dataelement.ProjectInventory.DefaultNullText;
                                }

                                if (_nullText != null)
                                {
                                    this.nullTextSet = true;
                                    return _nullText;
                                }
                            }
                        }
                    }

                    // When nothing supplied a null text, the empty string is used unless the
                    // catalogue declares an empty string to be a valid null text, in which case
                    // the result stays null, so callers can tell "explicitly empty" apart from
                    // "not set".
                    if (this.ProjectInventory == null || !this.ProjectInventory.EmptyStringIsValidNullText)
                    {
                        _nullText = string.Empty;
                    }

                    this.nullTextSet = true;
                }
                return _nullText;
            }
        }


        /// <summary>
        /// Indicates whether <see cref="NullText"/> has a valid value.
        /// </summary>
        public bool ValidNullTextSet
        {
            get
            {
                var emptyStringIsValidNullText = this.ProjectInventory != null && this.ProjectInventory.EmptyStringIsValidNullText;
                // With empty strings valid, any non-null text counts, including the empty string;
                // otherwise the text must be non-empty. For example, an empty null text is valid
                // only when the catalogue allows it.
                return !emptyStringIsValidNullText && !string.IsNullOrEmpty(this.NullText) || emptyStringIsValidNullText && this.NullText != null;
            }
        }



        /// <summary>
        /// Value indicating whether empty/whitespace strings should be converted into <see langword="null"/> (<c>true</c>) or
        /// not (<c>false</c>). If neither <see cref="DataelementAttribute"/> nor <paramref name="typeDescriptorContext"/> is
        /// <see langword="null"/> and <paramref name="typeDescriptorContext"/> encapsulates a
        /// <see cref="DataelementValueTypeDescriptorContext"/> object that incorporates a valid <paramref name="emptyStringHandling"/>
        /// value then this value overrides the value returned by the <see cref="DataelementAttribute"/>.
        /// </summary>
        [Obsolete("Use 'TextInputHandling' with value 'SetNullIfOnlyWhiteSpacesOrEmpty' instead")]
        public bool EmptyStringHandling
        {
            get
            {
                if (!this.emptyStringHandlingSet)
                {
                    if (_dataelementValueTypeDescriptorContext != null)
                    {
                        if (_dataelementValueTypeDescriptorContext.EmptyStringHandling.HasValue)
                        {
                            _emptyStringHandling = _dataelementValueTypeDescriptorContext.EmptyStringHandling.Value;
                            this.emptyStringHandlingSet = true;
                            return _emptyStringHandling;
                        }
                    }

                    var attribute = this.DataelementAttribute;
                    if (attribute != null)
                    {
                        _emptyStringHandling = attribute.EmptyStringHandling;
                        this.emptyStringHandlingSet = true;
                        return _emptyStringHandling;
                    }

                    // Without a descriptor context value or attribute, empty strings become null
                    // by default.
                    _emptyStringHandling = true;
                    this.emptyStringHandlingSet = true;
                }
                return _emptyStringHandling;
            }
        }


        public TextInputHandling TextInputHandling
        {
            get
            {
                if (!this.textInputHandlingSet)
                {
                    if (_dataelementValueTypeDescriptorContext != null)
                    {
                        _textInputHandling = _dataelementValueTypeDescriptorContext.TextInputHandling;
                        // Default from the context means "not specified", so the search continues
                        // with the attribute and then the data element's extension node.
                        if (_textInputHandling != TextInputHandling.Default)
                        {
                            this.textInputHandlingSet = true;
                            return _textInputHandling;
                        }
                    }

                    var attribute = this.DataelementAttribute;
                    if (attribute != null)
                    {
                        _textInputHandling = attribute.TextInputHandling;
                        if (_textInputHandling != TextInputHandling.Default)
                        {
                            this.textInputHandlingSet = true;
                            return _textInputHandling;
                        }

                        var dataelement = this.Dataelement;
                        if (dataelement != null)
                        {
                            var extensionNodeValue = dataelement.TryGetCommonExtensionNodeContent(CommonExtensionNodeNames.TextInputHandling);
                            object value;
                            // An extension node that is missing or does not parse as a text input
                            // handling value is ignored rather than raising an error.
                            if (extensionNodeValue != null && StringEnumConverter.TryConvertFromString(extensionNodeValue, typeof(TextInputHandling), out value))
                            {
                                _textInputHandling = ((TextInputHandling)value);
                                if (_textInputHandling != TextInputHandling.Default)
                                {
                                    this.textInputHandlingSet = true;
                                    return _textInputHandling;
                                }
                            }
                        }

                        // A property with a data element attribute but no explicit setting leaves
                        // input unmodified, while one without any attribute turns empty or
                        // whitespace input into null.
                        _textInputHandling = TextInputHandling.LeaveUnmodified;
                        this.textInputHandlingSet = true;
                    }
                    else
                    {
                        _textInputHandling = TextInputHandling.SetNullIfOnlyWhiteSpacesOrEmpty;
                        this.textInputHandlingSet = true;
                    }
                }
                return _textInputHandling;
            }
        }


        /// <summary>
        /// Value used for a null-value.
        /// </summary>
        [CanBeNull]
        public object NullValue
        {
            get
            {
                if (!this.nullValueSet)
                {
                    var attribute = this.DataelementAttribute;
                    if (attribute != null)
                    {
                        _nullValue = attribute.NullValue;

                        if (_nullValue != null && !string.IsNullOrEmpty(attribute.NullValueTypeName))
                        {
                            Type nullValueType = CSharpTypeNameConverter.GetDotNetFrameworkType(attribute.NullValueTypeName);
                            // The attribute stores the null value as a string, so the literal
                            // "DBNull.Value" marks the DBNull singleton; any other declared type
                            // is converted with the invariant culture, and a failing conversion
                            // throws out of this getter.
                            if (nullValueType == typeof(DBNull) && _nullValue.Equals("DBNull.Value"))
                            {
                                _nullValue = DBNull.Value;
                            }
                            else
                            {
                                _nullValue = Convert.ChangeType(_nullValue, nullValueType, CultureInfo.InvariantCulture);
                            }
                        }
                    }

                    this.nullValueSet = true;
                }
                return _nullValue;
            }
        }


        /// <summary>
        /// Boolean value indicating whether the associated metadata object is nullable.
        /// </summary>
        public bool IsNullable
        {
            get
            {
                if (!this.isNullableSet)
                {
                    if (_dataelementValueTypeDescriptorContext != null)
                    {
                        if (_dataelementValueTypeDescriptorContext.Nullable.HasValue)
                        {
                            _isNullable = _dataelementValueTypeDescriptorContext.Nullable.Value;
                            this.isNullableSet = true;
                            return _isNullable;
                        }
                    }

                    var propertyDescriptor = this.PropertyDescriptor;
                    if (propertyDescriptor != null)
                    {
                        var attribute = propertyDescriptor.Attributes[typeof(NullableAttribute)] as NullableAttribute;
                        if (attribute != null)
                        {
                            _isNullable = attribute.IsNullable;
                            this.isNullableSet = true;
                            return _isNullable;
                        }
                    }

                    // Only when neither the descriptor context nor a nullable attribute decides is
                    // the answer derived from the property type; with no known type the property
                    // is not nullable.
                    Type dataelementType = this.PropertyType;
                    if (dataelementType != null)
                    {
                        var isReferenceType = false;

                        // A Nullable of T is a value type but accepts null, so it is treated like
                        // a reference type and its underlying type is used for the null value
                        // assignability test below.
                        if (dataelementType.IsValueType)
                        {
                            if (dataelementType.IsGenericType && dataelementType.GetGenericTypeDefinition().Equals(typeof(Nullable<>)))
                            {
                                isReferenceType = true;

                                dataelementType = Nullable.GetUnderlyingType(dataelementType);
                            }
                        }
                        else
                        {
                            isReferenceType = true;
                        }

                        // Without a declared null value, only reference types and Nullable of T
                        // count as nullable.
                        if (this.NullValue == null)
                        {
                            _isNullable = isReferenceType;
                            this.isNullableSet = true;
                            return _isNullable;
                        }

                        // When a null value is declared, the property is nullable only if that
                        // value fits the property type; for example, an int property with null
                        // value -1 is nullable, while one with DBNull is not.
                        _isNullable = dataelementType.IsAssignableFrom(this.NullValue.GetType());
                        this.isNullableSet = true;
                        return _isNullable;
                    }

                    _isNullable = false;
                    this.isNullableSet = true;

                }
                return _isNullable;
            }
        }


        /// <summary>
        /// Get a value indicating whether a number group seperator is allowed
        /// </summary>
        public bool AllowNumberGroupSeparator
        {
            get
            {
                // The flag is set to the value it just read, so a context that disallows group
                // separators is queried again on every access, while one that allows them is
                // cached after the first read. With no descriptor context the field's initial
                // value of true is returned.
                if (!this.allowGroupNumberSeperator && _dataelementValueTypeDescriptorContext != null)
                {
                    _allowNumberGroupSeparator = _dataelementValueTypeDescriptorContext.AllowGroupSeparator;
                    this.allowGroupNumberSeperator = this._allowNumberGroupSeparator;
                    return this._allowNumberGroupSeparator;
                }

                return _allowNumberGroupSeparator;
            }
        }


        /// <summary>
        /// Mode how the null item has to be handled
        /// </summary>
        public NullItemMode UseNullItem
        {
            get
            {
                if (!this.useNullItemSet)
                {
                    if (_dataelementValueTypeDescriptorContext != null)
                    {
                        _useNullItem = _dataelementValueTypeDescriptorContext.UseNullItem;
                        if (_useNullItem != NullItemMode.Default)
                        {
                            this.useNullItemSet = true;
                            return _useNullItem;
                        }
                    }

                    var attribute = this.DataelementAttribute;
                    if (attribute != null)
                    {
                        _useNullItem = attribute.UseNullItem;
                        if (_useNullItem != NullItemMode.Default)
                        {
                            this.useNullItemSet = true;
                            return _useNullItem;
                        }

                        var dataelement = this.Dataelement;
                        if (dataelement != null && dataelement.ProjectInventory != null)
                        {
                            _useNullItem = dataelement.ProjectInventory.DefaultUseNullItem;
                            if (_useNullItem != NullItemMode.Default)
                            {
                                this.useNullItemSet = true;
                                return _useNullItem;
                            }
                        }
                    }

                    // When no level chooses a mode, a null item is shown only if a null text has
                    // been set.
                    _useNullItem = NullItemMode.IfNullTextSet;
                    this.useNullItemSet = true;
                }
                return _useNullItem;
            }
        }


        /// <summary>
        /// Internal value used for a null-item.
        /// </summary>
        [CanBeNull]
        public string NullItemInternalValue
        {
            get
            {
                if (!this.nullItemInternalValueSet)
                {
                    if (_dataelementValueTypeDescriptorContext != null)
                    {
                        _nullItemInternalValue = _dataelementValueTypeDescriptorContext.NullItemInternalValue;
                        if (_nullItemInternalValue != null)
                        {
                            this.nullItemInternalValueSet = true;
                            return _nullItemInternalValue;
                        }
                    }

                    var attribute = this.DataelementAttribute;
                    if (attribute != null)
                    {
                        _nullItemInternalValue = attribute.NullItemInternalValue;
                        if (_nullItemInternalValue != null)
                        {
                            this.nullItemInternalValueSet = true;
                            return _nullItemInternalValue;
                        }

                        var dataelement = this.Dataelement;
                        if (dataelement != null && dataelement.ProjectInventory != null)
                        {
                            _nullItemInternalValue = dataelement.ProjectInventory.DefaultNullItemInternalValue;
                            if (_nullItemInternalValue != null)
                            {
                                this.nullItemInternalValueSet = true;
                                return _nullItemInternalValue;
                            }
                        }
                    }

                    this.nullItemInternalValueSet = true;
                }
                return _nullItemInternalValue;
            }
        }


        /// <summary>
        /// Internal value used for the null-single-value-item.
        /// </summary>
        [CanBeNull]
        public string NullSingleValueInternalValue
        {
            get
            {
                if (!this.nullSingleValueInternalValueSet)
                {
                    if (_dataelementValueTypeDescriptorContext != null)
                    {
                        _nullSingleValueInternalValue = _dataelementValueTypeDescriptorContext.NullSingleValueInternalValue;
                        if (_nullSingleValueInternalValue != null)
                        {
                            this.nullSingleValueInternalValueSet = true;
                            return _nullSingleValueInternalValue;
                        }
                    }

                    var attribute = this.DataelementAttribute;
                    if (attribute != null)
                    {
                        _nullSingleValueInternalValue = attribute.NullSingleValueInternalValue;
                        if (_nullSingleValueInternalValue != null)
                        {
                            this.nullSingleValueInternalValueSet = true;
                            return _nullSingleValueInternalValue;
                        }

                        var dataelement = this.Dataelement;
                        if (dataelement != null && dataelement.ProjectInventory != null)
                        {
                            _nullSingleValueInternalValue = dataelement.ProjectInventory.DefaultNullSingleValueInternalValue;
                            if (_nullSingleValueInternalValue != null)
                            {
                                this.nullSingleValueInternalValueSet = true;
                                return _nullSingleValueInternalValue;
                            }
                        }
                    }

                    this.nullSingleValueInternalValueSet = true;
                }
                return _nullSingleValueInternalValue;
            }
        }

        /// <summary>
        /// String value containing definitions of preferred single values.
        /// </summary>
        [CanBeNull]
        public string PreferredValues
        {
            get
            {
                if (!this.preferredValuesSet)
                {
                    if (_dataelementValueTypeDescriptorContext != null)
                    {
                        _preferredValues = _dataelementValueTypeDescriptorContext.PreferredValues;
                        // An empty string from the context or attribute counts as unset and defers
                        // to the next level; the extension node's content is taken as found, even
                        // if empty.
                        if (!string.IsNullOrEmpty(_preferredValues))
                        {
                            this.preferredValuesSet = true;
                            return _preferredValues;
                        }
                    }

                    var attribute = this.DataelementAttribute;
                    if (attribute != null)
                    {
                        _preferredValues = attribute.PreferredValues;
                        if (!string.IsNullOrEmpty(_preferredValues))
                        {
                            this.preferredValuesSet = true;
                            return _preferredValues;
                        }

                        var dataelement = this.Dataelement;
                        if (dataelement != null)
                        {
                            _preferredValues = dataelement.TryGetCommonExtensionNodeContent(CommonExtensionNodeNames.GuiPreferredValues);
                        }
                    }

                    this.preferredValuesSet = true;
                }
                return _preferredValues;
            }
        }


        [CanBeNull]
        public string PreferredValuesDependency
        {
            get
            {
                if (!this.preferredValuesDependencySet)
                {
                    if (_dataelementValueTypeDescriptorContext != null)
                    {
                        _preferredValuesDependency = _dataelementValueTypeDescriptorContext.PreferredValuesDependency;
                        // Unlike preferred values, an empty dependency string from the context is
                        // kept, since only null defers to the attribute.
                        if (_preferredValuesDependency != null)
                        {
                            this.preferredValuesDependencySet = true;
                            return _preferredValuesDependency;
                        }
                    }

                    var attribute = this.DataelementAttribute;
                    if (attribute != null)
                    {
                        _preferredValuesDependency = attribute.PreferredValuesDependency;
                    }

                    this.preferredValuesDependencySet = true;
                }
                return _preferredValuesDependency;
            }
        }


        public PreferredValuesMode EnablePreferredValues
        {
            get
            {
                if (!this.enablePreferredValuesSet)
                {
                    // With no descriptor context this starts at Default, so the attribute decides
                    // whenever the descriptor context is absent or reports Default.
                    _enablePreferredValues = _dataelementValueTypeDescriptorContext != null ? _dataelementValueTypeDescriptorContext.EnablePreferredValues : PreferredValuesMode.Default;
                    if (_enablePreferredValues != PreferredValuesMode.Default)
                    {
                        this.enablePreferredValuesSet = true;
                        return _enablePreferredValues;
                    }

                    var attribute = this.DataelementAttribute;
                    if (attribute != null)
                    {
                        _enablePreferredValues = attribute.EnablePreferredValues;
                        if (_enablePreferredValues != PreferredValuesMode.Default)
                        {
                            this.enablePreferredValuesSet = true;
                            return _enablePreferredValues;
                        }
                    }

                    _enablePreferredValues = PreferredValuesMode.Yes;
                    this.enablePreferredValuesSet = true;
                }
                return _enablePreferredValues;
            }
        }

        /// <summary>
        /// Gets a value indicating the number format string is used to represent a number as a string.
        /// </summary>
        [CanBeNull]
        public string FormatString
        {
            get
            {
                if (!this.formatStringSet)
                {
                    // Only the descriptor context supplies a format string; an empty one is
                    // treated as unset.
                    if (_dataelementValueTypeDescriptorContext != null)
                    {
                        _formatString = _dataelementValueTypeDescriptorContext.FormatString;
                        if (!string.IsNullOrEmpty(_formatString))
                        {
                            this.formatStringSet = true;
                            return _formatString;
                        }
                    }

                    this.formatStringSet = true;
                }
                return _formatString;
            }
        }

        public int DecimalSeparatorShifting
        {
            get
            {
                if (!this.decimalSeparatorShiftingSet)
                {
                    var dataelement = this.Dataelement;
                    if (dataelement != null)
                    {
                        var extensionNodes = dataelement.TryGetExtensionNodes(DecimalSeparatorShiftingFullyQualifiedPath);
                        if (extensionNodes != null)
                        {
                            // Only the first node found under the decimal separator shifting path
                            // is read, and it is assumed non-empty whenever the lookup returns a
                            // collection; an empty or unparsable content leaves the shift at zero.
                            var content = extensionNodes[0].Content;
                            if (!string.IsNullOrEmpty(content))
                            {
                                if (!Int32.TryParse(content, out this._decimalSeparatorShifting))
                                {
                                    this._decimalSeparatorShifting = 0;
                                }
                                
                            }
                        }
                    }
                    this.decimalSeparatorShiftingSet = true;
                }
                return this._decimalSeparatorShifting;
            }
        }

        /// <summary>
        /// Returns clone of the list of indexes where the separators has been found
        /// </summary>
        [CanBeNull]
        public ReadOnlyCollection<int> SeparatorIndexes
        {
            get
            {
                if (this._separatorIndexes == null)
                {
                    return null;
                }
                // A copy is handed out so later calls to SetSeparatorIndex do not change a
                // collection a caller already holds. Before the first index is recorded this is
                // null rather than empty.
                return new ReadOnlyCollection<int>(this._separatorIndexes.ToArray());
            }
        }

        /// <summary>
        /// Sets the new index and adds it to the list of found of separator indexes
        /// </summary>
        /// <param name="separatorIndex"> new index to be added</param>
        internal void SetSeparatorIndex(int separatorIndex)
        {
            if (this._separatorIndexes == null)
            {
                this._separatorIndexes = new List<int>();
            }
            // Each index is kept once, in the order it was first recorded.
            if (!this._separatorIndexes.Contains(separatorIndex))
            {
                this._separatorIndexes.Add(separatorIndex);
            }
        }

        private readonly ITypeDescriptorContext _typeDescriptorContext;
        private PropertyDescriptor _propertyDescriptor;
        private Type _propertyType;
        private readonly DataelementValueTypeDescriptorContext _dataelementValueTypeDescriptorContext;
        private WorkItem _workItem;
        private IDataelementManager _dataelementManager;
        private IResourceDataManager _resourceDataManager;
        private IEnumerable<IExtender> _extenders;
        private ExtenderContext _extenderContext;
        private IProjectInventory _projectInventory;
        private IDataelement _dataelement;
        private DataelementAttribute _dataelementAttribute;
        private ISingleValueEnumerationDataelement _singleValueEnumerationDataelement;
        private bool _convertToInternalValue;
        private bool _emptyStringHandling;
        private bool _useFormattedInternalValue;
        private TextInputHandling _textInputHandling;
        private string _nullText;
        private object _nullValue;
        private bool _isNullable;
        private NullItemMode _useNullItem;
        private string _nullItemInternalValue;
        private string _nullSingleValueInternalValue;
        private string _preferredValues;
        private string _preferredValuesDependency;
        private string _formatString;
        private int _decimalSeparatorShifting;
        private List<int> _separatorIndexes;

        private bool propertyDescriptorSet;
        private bool propertyTypeSet;
        private bool workItemSet;
        private bool dataelementManagerSet;
        private bool resourceDataManagerSet;
        private bool extendersSet;
        private bool extenderContextSet;
        private bool projectInventorySet;
        private bool dataelementSet;
        private bool dataelementAttributeSet;
        private bool singleValueEnumerationDataelementSet;
        private bool convertToInternalValueSet;
        private bool useFormattedInternalValueSet;
        private bool emptyStringHandlingSet;
        private bool textInputHandlingSet;
        private bool nullTextSet;
        private bool nullValueSet;
        private bool isNullableSet;
        private bool useNullItemSet;
        private bool allowGroupNumberSeperator;
        private bool nullItemInternalValueSet;
        private bool nullSingleValueInternalValueSet;
        private bool preferredValuesSet;
        private bool preferredValuesDependencySet;
        private bool enablePreferredValuesSet;
        private bool decimalSeparatorShiftingSet;
        private bool formatStringSet;
    }
}
