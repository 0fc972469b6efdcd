using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;

using Torderel.Framework.Data;
using Torderel.Framework.Dataelements;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.Properties;
using Torderel.Framework.WorkItemModel;

namespace Torderel.Framework.Collections
{
	/// <summary>
	/// The customized bindable properties of a list's item type (<see cref="DataBindingList{T}"/>):
	/// display names, visibility, read-only state, converters, order, replaced descriptors, the
	/// data element settings and properties added at run time. <see cref="GetProperties"/> returns
	/// the item type's properties with all customizations applied, in display order.
	/// </summary>
	public class CustomProperties : IDisposable
	{
		/// <summary>
		/// The customizations of one property.
		/// </summary>
		private sealed class Settings
		{
			public string DisplayName;
			public bool? IsBrowsable;
			public bool? IsReadOnly;
			public TypeConverter Converter;
			public PropertyDescriptor PropertyDescriptor;
			public Type PropertyType;
			public int? DisplayIndex;
			public string FormatString;
			public string NullText;
			public object NullValue;
			public bool HasNullValue;
			public string NationDependency;
			public string DisplayFormatToken;
			public IDataelement Dataelement;
			public bool? UseGridConversion;
		}

		private readonly Type itemType;

		private readonly Dictionary<string, Settings> settings = new Dictionary<string, Settings>();

		/// <summary>
		/// Properties added at run time, in the order they were added.
		/// </summary>
		private readonly List<PropertyDescriptor> addedProperties = new List<PropertyDescriptor>();

		private bool isDisposed;

		public CustomProperties([NotNull] Type itemType)
		{
			Guard.ArgumentNotNull(itemType, "itemType");
			this.itemType = itemType;
		}

		/// <summary>
		/// The work item whose data element manager the data element settings refer to.
		/// </summary>
		public WorkItem WorkItem { get; set; }

		public void SetDisplayName(string propertyName, string displayName)
		{
			GetSettings(propertyName).DisplayName = displayName;
		}

		public void SetIsBrowsable(string propertyName, bool isBrowsable)
		{
			GetSettings(propertyName).IsBrowsable = isBrowsable;
		}

		public void SetIsReadOnly(string propertyName, bool isReadOnly)
		{
			GetSettings(propertyName).IsReadOnly = isReadOnly;
		}

		public void SetConverter(string propertyName, TypeConverter typeConverter)
		{
			GetSettings(propertyName).Converter = typeConverter;
		}

		/// <summary>
		/// Replaces the property's descriptor; the other customizations apply to the new one.
		/// </summary>
		public void SetPropertyDescriptor(string propertyName, PropertyDescriptor propertyDescriptor)
		{
			GetSettings(propertyName).PropertyDescriptor = propertyDescriptor;
		}

		public void SetDisplayIndex(string propertyName, int displayIndex)
		{
			GetSettings(propertyName).DisplayIndex = displayIndex;
		}

		/// <summary>
		/// The type the property is shown as; values are converted to and from it.
		/// </summary>
		public void SetPropertyType(string propertyName, Type propertyType)
		{
			GetSettings(propertyName).PropertyType = propertyType;
		}

		public void SetFormatString(string propertyName, string formatString)
		{
			GetSettings(propertyName).FormatString = formatString;
		}

		public void SetNullText(string propertyName, string nullText)
		{
			GetSettings(propertyName).NullText = nullText;
		}

		public void SetNullValue(string propertyName, object nullValue)
		{
			Settings propertySettings = GetSettings(propertyName);
			propertySettings.NullValue = nullValue;
			propertySettings.HasNullValue = true;
		}

		public void SetNationDependency(string propertyName, string nationDependency)
		{
			GetSettings(propertyName).NationDependency = nationDependency;
		}

		/// <summary>
		/// Sets the display format token; an existing one is only replaced with overwriteExisting.
		/// </summary>
		public void SetDisplayFormatString(string propertyName, string token, bool overwriteExisting)
		{
			Settings propertySettings = GetSettings(propertyName);
			if (propertySettings.DisplayFormatToken == null || overwriteExisting)
			{
				propertySettings.DisplayFormatToken = token;
			}
		}

		public void SetNewDataelement(string propertyName, IDataelement newDataelement)
		{
			GetSettings(propertyName).Dataelement = newDataelement;
		}

		public void SetUseGridConversion(string propertyName, bool useGridConversion)
		{
			GetSettings(propertyName).UseGridConversion = useGridConversion;
		}

		/// <summary>
		/// Adds a property that the item type does not have; its values are held by items that
		/// implement <see cref="IDynamicPropertyObject"/>.
		/// </summary>
		public void AddProperty(Type componentType, string propertyName, Type propertyType, string displayName, bool isReadOnly)
		{
			Guard.ArgumentNotNull(propertyName, "propertyName");
			Guard.ArgumentNotNull(propertyType, "propertyType");

			PropertyDescriptor basis = TypeDescriptor.CreateProperty(componentType ?? itemType, propertyName, propertyType);
			Attribute[] attributes = displayName == null ? new Attribute[0] : new Attribute[] { new DisplayNameAttribute(displayName) };
			addedProperties.RemoveAll(added => added.Name == propertyName);
			addedProperties.Add(new DynamicPropertyDescriptor(basis, attributes, isReadOnly));
		}

		/// <summary>
		/// Drops all customizations and added properties.
		/// </summary>
		public void ResetProperties()
		{
			settings.Clear();
			addedProperties.Clear();
		}

		/// <summary>
		/// The bindable properties: those of the item type and the added ones, without the ones
		/// set not browsable, each with its customizations, ordered by display index (properties
		/// without one keep their position after those with one).
		/// </summary>
		public PropertyDescriptorCollection GetProperties()
		{
			var properties = new List<PropertyDescriptor>();
			foreach (PropertyDescriptor property in TypeDescriptor.GetProperties(itemType))
			{
				properties.Add(property);
			}
			foreach (PropertyDescriptor added in addedProperties)
			{
				properties.RemoveAll(property => property.Name == added.Name);
				properties.Add(added);
			}

			var result = new List<PropertyDescriptor>();
			var order = new CustomPropertyList();
			int position = 0;
			foreach (PropertyDescriptor property in properties)
			{
				Settings propertySettings;
				if (!settings.TryGetValue(property.Name, out propertySettings))
				{
					result.Add(property);
					order.Add(new CustomProperty(int.MaxValue - properties.Count + position++, property.Name));
					continue;
				}

				if (propertySettings.IsBrowsable == false)
				{
					continue;
				}

				result.Add(Customize(property, propertySettings));
				order.Add(new CustomProperty(
					propertySettings.DisplayIndex ?? int.MaxValue - properties.Count + position, property.Name));
				position++;
			}

			// List.Sort is not stable; the positions given above keep properties without a
			// display index in their original order.
			order.Sort(order);
			var sorted = new PropertyDescriptor[order.Count];
			for (int i = 0; i < order.Count; i++)
			{
				sorted[i] = result.Find(property => property.Name == order[i].PropertyName);
			}
			return new PropertyDescriptorCollection(sorted);
		}

		public void Dispose()
		{
			if (!isDisposed)
			{
				ResetProperties();
				WorkItem = null;
				isDisposed = true;
			}
		}

		private Settings GetSettings(string propertyName)
		{
			Guard.ArgumentNotNull(propertyName, "propertyName");
			if (TypeDescriptor.GetProperties(itemType)[propertyName] == null
				&& !addedProperties.Exists(added => added.Name == propertyName))
			{
				throw new ArgumentException(
					string.Format(CultureInfo.CurrentCulture, Resources.PropertyNotExists, propertyName), "propertyName");
			}

			Settings propertySettings;
			if (!settings.TryGetValue(propertyName, out propertySettings))
			{
				propertySettings = new Settings();
				settings.Add(propertyName, propertySettings);
			}
			return propertySettings;
		}

		private static PropertyDescriptor Customize(PropertyDescriptor property, Settings propertySettings)
		{
			PropertyDescriptor basis = propertySettings.PropertyDescriptor ?? property;
			var attributes = new List<Attribute>();
			if (propertySettings.DisplayName != null)
			{
				attributes.Add(new DisplayNameAttribute(propertySettings.DisplayName));
			}
			if (propertySettings.IsReadOnly.HasValue)
			{
				attributes.Add(new ReadOnlyAttribute(propertySettings.IsReadOnly.Value));
			}

			var customized = new CustomizedPropertyDescriptor(basis, attributes.ToArray(), propertySettings.IsReadOnly, propertySettings.PropertyType);
			customized.SetConverter(propertySettings.Converter);
			return customized;
		}

		/// <summary>
		/// A property with a changed read-only state or shown type.
		/// </summary>
		private sealed class CustomizedPropertyDescriptor : DataPropertyDescriptor
		{
			private readonly bool? isReadOnly;
			private readonly Type propertyType;
			private readonly PropertyDescriptor inner;

			public CustomizedPropertyDescriptor(PropertyDescriptor inner, Attribute[] attributes, bool? isReadOnly, Type propertyType)
				: base(inner, MergeAttributes(inner, attributes))
			{
				this.inner = inner;
				this.isReadOnly = isReadOnly;
				this.propertyType = propertyType;
			}

			public override bool IsReadOnly
			{
				get { return isReadOnly ?? inner.IsReadOnly; }
			}

			public override Type PropertyType
			{
				get { return propertyType ?? inner.PropertyType; }
			}

			public override object GetValue(object component)
			{
				object value = inner.GetValue(component);
				if (propertyType == null || value == null || propertyType.IsInstanceOfType(value))
				{
					return value;
				}
				return Convert.ChangeType(value, Nullable.GetUnderlyingType(propertyType) ?? propertyType, CultureInfo.CurrentCulture);
			}

			public override void SetValue(object component, object value)
			{
				if (propertyType != null && value != null && !inner.PropertyType.IsInstanceOfType(value))
				{
					value = Convert.ChangeType(value, Nullable.GetUnderlyingType(inner.PropertyType) ?? inner.PropertyType, CultureInfo.CurrentCulture);
				}
				inner.SetValue(component, value);
			}

			private static Attribute[] MergeAttributes(PropertyDescriptor inner, Attribute[] attributes)
			{
				var merged = new List<Attribute>();
				foreach (Attribute attribute in inner.Attributes)
				{
					merged.Add(attribute);
				}
				// Attributes given later replace those of the same type.
				merged.AddRange(attributes);
				return merged.ToArray();
			}
		}
	}
}
