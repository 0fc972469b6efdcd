using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using Torderel.Framework.Extenders;
using Torderel.Framework.ResourceDataModel;

namespace Torderel.Framework.Dataelements
{
	/// <summary>
	/// Context information which valuetype datelements can be defined of.
	/// </summary>
	public class DataelementValueTypeDescriptorContext : ITypeDescriptorContext, IDataelementManagerProvider
	{
		/// <summary>
		/// The constructors set only some of these fields; any manager, resource manager, extender
		/// or descriptor field not passed stays null, so readers must expect null.
		/// </summary>
		private readonly IContainer container;
		private readonly object instance;
		private readonly PropertyDescriptor propertyDescriptor;
		private readonly IDataelement dataelement;
		private readonly DataelementAttribute dataelementAttribute;
		private readonly Type propertyType;
		private readonly IDataelementManager dataelementManager;
		private readonly IResourceDataManager resourceDataManager;
		private readonly ICollection<IExtender> extenders;
		private readonly ExtenderContext extenderContext;
		/// <summary>
		/// Defaults: group separators allowed, default null item, preferred values off.
		/// </summary>
		private bool allowGroupNumberSeparator = true;
		private NullItemMode useNullItem = NullItemMode.Default;
		private PreferredValuesMode enablePreferredValues = PreferredValuesMode.No;
		private TextInputHandling textInputHandling;

		/// <summary>
		/// ctor
		/// </summary>
		public DataelementValueTypeDescriptorContext(IContainer container, object instance, PropertyDescriptor propertyDescriptor)
		{
			// This overload leaves both managers null, so GetService can only find a data element
			// manager through the container or the instance.
			this.container = container;
			this.instance = instance;
			this.propertyDescriptor = propertyDescriptor;
		}

		/// <summary>
		/// ctor
		/// </summary>
		public DataelementValueTypeDescriptorContext(IContainer container, object instance, PropertyDescriptor propertyDescriptor, IDataelementManager dataelementManager)
		{
			this.container = container;
			this.instance = instance;
			this.propertyDescriptor = propertyDescriptor;
			this.dataelementManager = dataelementManager;
		}

		/// <summary>
		/// ctor
		/// </summary>
		public DataelementValueTypeDescriptorContext(IContainer container, object instance, PropertyDescriptor propertyDescriptor, IDataelementManager dataelementManager, IResourceDataManager resourceDataManager)
		{
			this.container = container;
			this.instance = instance;
			this.propertyDescriptor = propertyDescriptor;
			this.dataelementManager = dataelementManager;
			this.resourceDataManager = resourceDataManager;
		}

		/// <summary>
		/// ctor
		/// </summary>
		public DataelementValueTypeDescriptorContext(IContainer container, object instance, PropertyDescriptor propertyDescriptor, IDataelementManager dataelementManager, IResourceDataManager resourceDataManager, ICollection<IExtender> extenders, ExtenderContext extenderContext)
		{
			this.container = container;
			this.instance = instance;
			this.propertyDescriptor = propertyDescriptor;
			this.dataelementManager = dataelementManager;
			this.resourceDataManager = resourceDataManager;
			this.extenders = extenders;
			this.extenderContext = extenderContext;
		}

		/// <summary>
		/// ctor
		/// </summary>
		public DataelementValueTypeDescriptorContext(Type propertyType, IDataelement dataelement, IResourceDataManager resourceDataManager)
		{
			// Built from a data element rather than an attribute; Container, Instance and
			// PropertyDescriptor stay null and DataelementAttribute is null.
			this.dataelement = dataelement;
			this.propertyType = propertyType;
			this.resourceDataManager = resourceDataManager;
		}

		/// <summary>
		/// ctor
		/// </summary>
		public DataelementValueTypeDescriptorContext(DataelementAttribute dataelementAttribute, Type propertyType)
		{
			// No managers are given here, so GetService returns null for both manager types.
			this.dataelementAttribute = dataelementAttribute;
			this.propertyType = propertyType;
		}

		/// <summary>
		/// ctor
		/// </summary>
		public DataelementValueTypeDescriptorContext(DataelementAttribute dataelementAttribute, Type propertyType, IDataelementManager dataelementManager)
		{
			this.dataelementAttribute = dataelementAttribute;
			this.propertyType = propertyType;
			this.dataelementManager = dataelementManager;
		}

		/// <summary>
		/// ctor
		/// </summary>
		public DataelementValueTypeDescriptorContext(DataelementAttribute dataelementAttribute, Type propertyType, IDataelementManager dataelementManager, IResourceDataManager resourceDataManager)
		{
			this.dataelementAttribute = dataelementAttribute;
			this.propertyType = propertyType;
			this.dataelementManager = dataelementManager;
			this.resourceDataManager = resourceDataManager;
		}

		/// <summary>
		/// ctor
		/// </summary>
		public DataelementValueTypeDescriptorContext(DataelementAttribute dataelementAttribute, Type propertyType, IDataelementManager dataelementManager, IResourceDataManager resourceDataManager, ICollection<IExtender> extenders, ExtenderContext extenderContext)
		{
			this.dataelementAttribute = dataelementAttribute;
			this.propertyType = propertyType;
			this.dataelementManager = dataelementManager;
			this.resourceDataManager = resourceDataManager;
			this.extenders = extenders;
			this.extenderContext = extenderContext;
		}

		/// <summary>
		/// Context infos for the convert of a component of not-value-type in an UI format
		/// </summary>
		public DataelementValueTypeConverterContext ConverterContext { get; internal set; }

		/// <summary>
		/// Context component container, where part of descriptor is used.
		/// </summary>
		public IContainer Container => container;

		/// <summary>
		/// Context instance of component, where part of descriptor is used.
		/// </summary>
		public object Instance => instance;

		/// <summary>
		/// Context property description containing property description, where part of descriptor is used
		/// </summary>
		public PropertyDescriptor PropertyDescriptor => propertyDescriptor;

		/// <summary>
		/// Context attribute description
		/// </summary>
		public DataelementAttribute DataelementAttribute => dataelementAttribute;

		/// <summary>
		/// Context dataelement description
		/// </summary>
		public IDataelement Dataelement => dataelement;

		/// <summary>
		/// AllowGroupSeparator usage
		/// </summary>
		public bool AllowGroupSeparator
		{
			get { return allowGroupNumberSeparator; }
			set { allowGroupNumberSeparator = value; }
		}

		/// <summary>
		/// underlying type where this object must be converted in or from
		/// </summary>
		public Type PropertyType => propertyType;

		/// <summary>
		/// Dataelement manager
		/// </summary>
		public IDataelementManager DataelementManager => dataelementManager;

		/// <summary>
		/// Current Resource data manager instance
		/// </summary>
		public IResourceDataManager ResourceDataManager => resourceDataManager;

		/// <summary>
		/// List of extenders
		/// </summary>
		public ICollection<IExtender> Extenders => extenders;

		/// <summary>
		/// Context for the extenders
		/// </summary>
		public ExtenderContext ExtenderContext => extenderContext;

		/// <summary>
		/// The Text Value in UI Representation which will be representated in NULL-Values 
		/// </summary>
		public string NullText { get; set; }

		/// <summary>
		/// How should Strings Handled while converting them from string to Internal Format? Should WhiteSpace Only Strings set as empty?
		/// </summary>
		[Obsolete("Use 'TextInputHandling' with value 'RemoveWhitespacesSetNullIfEmpty' instead")]
		public bool? EmptyStringHandling { get; set; }

		/// <summary>
		/// How should Strings Handled while converting them from string to Internal Format? Should WhiteSpace Only Strings set as empty?
		/// </summary>
		public TextInputHandling TextInputHandling
		{
			get { return textInputHandling; }
			set { textInputHandling = value; }
		}

		/// <summary>
		/// A resource key for the Text Value in UI Representation which will be representated in NULL-Values 
		/// </summary>
		public string NullTextResourceKey { get; set; }

		/// <summary>
		/// Is this a member of a nullable type
		/// </summary>
		public bool? Nullable { get; set; }

		/// <summary>
		/// Which option should be used for a MultiValue item representating NULL?
		/// </summary>
		public NullItemMode UseNullItem
		{
			get { return useNullItem; }
			set { useNullItem = value; }
		}

		/// <summary>
		/// If other values contain different defaults, a specific nullvalue for the multi valueset can
		/// be declared here. Should be overriden together with 'NullItemInternalValue'.
		/// </summary>
		public string NullItemInternalValue { get; set; }

		/// <summary>
		/// If other values contain different defaults, a specific nullvalue for the single valueset can
		/// be declared here. Should be overriden together with 'NullSingleValueInternalValue'.
		/// </summary>
		public string NullSingleValueInternalValue { get; set; }

		/// <summary>
		/// Returns the Values which should be presented in UI as preferredValues
		/// </summary>
		public string PreferredValues { get; set; }

		/// <summary>
		/// DataElement which values should be preferred should be read from.
		/// Where must be a finding for this dependency (Keydataelement of one valueset presenting the Torderel. Framework
		/// </summary>
		public string PreferredValuesDependency { get; set; }

		/// <summary>
		/// Are PreferredValues enabled? If enabled, a PreferredValuesExtenderContextItem will be set as ExtenderContextItem
		/// </summary>
		public PreferredValuesMode EnablePreferredValues
		{
			get { return enablePreferredValues; }
			set { enablePreferredValues = value; }
		}

		/// <summary>
		/// Format string to present values of this extendee in UI. Implements like IFormattable
		/// </summary>
		public string FormatString { get; set; } = null;

		/// <summary>
		/// For the UI Conversion of an internal value to the UI Value
		/// (e.g. Huge Numbers holded as strings instead of decimal/float/double)
		/// </summary>
		public bool ConvertToInternalValue { get; set; } = false;

		/// <summary>
		/// For the UI Conversion of an external value (e.g. Huge Numbers holded as strings instead of decimal/float/double) to a
		/// locale formatted for dataset-member.
		/// </summary>
		public bool UseFormattedInternalValue { get; set; } = false;

		/// <summary>
		/// Call to raise the ComponentChanging event.
		/// </summary>
		public bool OnComponentChanging()
		{
			// Always returns false and raises nothing; callers must not rely on change
			// notification from this context.
			return false;
		}

		/// <summary>
		/// Call to raise the ComponentChanged event.
		/// </summary>
		public void OnComponentChanged()
		{
		}

		/// <summary>
		/// The service object being circumfered by this object
		/// </summary>
		[ContractVerification(false)]
		[SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1", Justification = "bug in compiler warning")]
		public object GetService(Type serviceType)
		{
			// Stays null for every service type other than the two handled below, and when no
			// source can supply one.
			object result = null;

			if (serviceType == typeof(IDataelementManager))
			{
				// Lookup order: the manager passed to the constructor, then the container, then
				// the instance; the first non-null one wins.
				if (dataelementManager != null)
				{
					return dataelementManager;
				}
				if (container != null)
				{
					var dataelementManagerProvider = container as IDataelementManagerProvider;
					// A provider that exists but returns a null manager is skipped, so the search
					// falls through to the instance.
					if (dataelementManagerProvider?.DataelementManager != null)
					{
						return dataelementManagerProvider.DataelementManager;
					}
				}
				if (instance != null)
				{
					var dataelementManagerProvider = instance as IDataelementManagerProvider;
					if (dataelementManagerProvider?.DataelementManager != null)
					{
						return dataelementManagerProvider.DataelementManager;
					}
				}
			}
			else if ((serviceType == typeof(IResourceDataManager)) && resourceDataManager != null)
			{
				// Only the resource manager given to the constructor is returned; container and
				// instance are never asked for it.
				return resourceDataManager;
			}

			return result;
		}
	}
}
