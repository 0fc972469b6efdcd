using System;
using System.ComponentModel;
using System.Reflection;
using Torderel.Framework.Properties;

namespace Torderel.Framework.ComponentModel
{
	/// <summary>
	/// A PropertyDescriptor for a virtual interface's property
	/// </summary>
	public class InterfacePropertyDescriptor : PropertyDescriptor
	{
		// fields
		private readonly Type componentType;
		private readonly Type propertyType;
		private readonly bool isReadOnly;
		private readonly string name = string.Empty;
		private readonly string displayName = string.Empty;
		/// <summary>
		/// On by default, so GetValue returns text whenever a string-capable converter is present.
		/// </summary>
		private bool uiConversion = true;
		private readonly string interfaceName = string.Empty;
		private readonly TypeConverter converter;

		/// <summary>
		/// Do an UI conversion on Get/Set
		/// </summary>
		public bool UIConversion
		{
			get
			{
				return uiConversion;
			}
			set
			{
				uiConversion = value;
			}
		}

		/// <summary>
		/// Gets the name of the interface.
		/// </summary>
		public string InterfaceName => interfaceName;

		/// <summary>
		/// The type of the component this PropertyDescriptor is bound to.
		/// </summary>
		public override Type ComponentType => componentType;

		/// <summary>
		/// The type of the property.
		/// </summary>
		public override Type PropertyType => propertyType;

		/// <summary>
		/// Gets the readOnly mode
		/// </summary>
		public override bool IsReadOnly => isReadOnly;

		/// <summary>
		/// A value indicating the DisplayName of this PropertyDescriptor.
		/// </summary>
		public override string DisplayName => displayName;

		/// <summary>
		/// A value indicating the Name of this PropertyDescriptor.
		/// </summary>
		public override string Name => name;

		/// <summary>
		/// Gets the collection of attributes for this property.
		/// </summary>
		public override AttributeCollection Attributes => base.Attributes;

		/// <summary>
		/// Gets the name of the category to which the member belongs, as specified in the System.ComponentModel.CategoryAttribute.
		/// </summary>
		public override string Category => base.Category;

		/// <summary>
		/// Gets the type converter for this property.
		/// </summary>
		public override TypeConverter Converter
		{
			get
			{
				// With no converter supplied, the base converter for the property type is used
				// here, but GetValue and SetValue apply only the supplied converter.
				if (converter == null)
					// no converter defined -> use base converter
					return base.Converter;
				else
					return converter;
			}
		}

		/// <summary>
		/// Gets the description of the member, as specified in the System.ComponentModel.DescriptionAttribute.
		/// </summary>
		public override string Description => base.Description;

		/// <summary>
		/// Returns whether this member should be hidden in a property browser, as specified in the System.ComponentModel.DesignOnlyAttribute.
		/// </summary>
		public override bool DesignTimeOnly => base.DesignTimeOnly;

		/// <summary>
		/// Returns whether this member should be visible in a property browser, as specified in the System.ComponentModel.BrowsableAttribute.
		/// </summary>
		public override bool IsBrowsable => base.IsBrowsable;

		/// <summary>
		/// Returns whether this member is localizable, as specified in the System.ComponentModel.LocalizableAttribute.
		/// </summary>
		public override bool IsLocalizable => base.IsLocalizable;

		/// <summary>
		/// Hides the ctor.
		/// </summary>
		private InterfacePropertyDescriptor()
			: base("", null)
		{
		}

		/// <summary>
		/// Constructs a new PropertyDescriptor.This constructor does not have a type converter.
		/// </summary>
		/// <param name="componentType">Type of the component.</param>
		/// <param name="propertyType">Type of the property.</param>
		/// <param name="interfaceName">Interfacename.</param>
		/// <param name="name">The name. The name cannot be null (Nothing in Visual Basic) or a zero-length string ("")</param>
		/// <param name="displayName">The display name.</param>
		/// <param name="isReadOnly">if set to <c>true</c> [is read only].</param>
		/// <param name="attributes">The attributes. The array cannot be empty. </param>
		public InterfacePropertyDescriptor(Type componentType, Type propertyType, string interfaceName, string name, string displayName, bool isReadOnly, Attribute[] attributes)
			: base(name, attributes)
		{
			this.componentType = componentType;
			this.propertyType = propertyType;
			this.interfaceName = interfaceName;
			this.name = name;
			this.displayName = displayName;
			this.isReadOnly = isReadOnly;
		}

		/// <summary>
		/// Constructs a new PropertyDescriptor.
		/// This constructor provides a TypeConverter.
		/// </summary>
		/// <param name="componentType">Type of the component.</param>
		/// <param name="propertyType">Type of the property.</param>
		/// <param name="interfaceName">Interfacename.</param>
		/// <param name="name">The name. The name cannot be null (Nothing in Visual Basic) or a zero-length string ("")</param>
		/// <param name="displayName">The display name.</param>
		/// <param name="isReadOnly">if set to <c>true</c> [is read only].</param>
		/// <param name="attributes">The attributes. The array cannot be empty. </param>
		/// <param name="converter">The converter.</param>
		public InterfacePropertyDescriptor(Type componentType, Type propertyType, string interfaceName, string name, string displayName, bool isReadOnly, Attribute[] attributes, TypeConverter converter)
			: base(name, attributes)
		{
			this.componentType = componentType;
			this.propertyType = propertyType;
			this.interfaceName = interfaceName;
			this.name = name;
			this.displayName = displayName;
			this.isReadOnly = isReadOnly;
			this.converter = converter;
		}

		/// <summary>
		/// When overridden in a derived class, returns whether resetting an object changes its value.
		/// </summary>
		/// <param name="component">The component to test for reset capability.</param>
		/// <returns>
		/// true if resetting the component changes its value; otherwise, false.
		/// </returns>
		public override bool CanResetValue(object component)
		{
			if (component != null)
			{
				// The property is looked up by name on the runtime type of the component, not on
				// the interface, so the component must expose a public non-indexed property with
				// this name.
				var props = component.GetType().GetProperty(Name, new Type[0]);
				// Only a DBNull value counts as resettable; ResetValue itself does nothing.
				return props.GetValue(component, null) == DBNull.Value;
			}

			throw new ArgumentNullException(nameof(component), Properties.Resources.ArgumentNull);
		}

		/// <summary>
		/// When overridden in a derived class, gets the current value of the property on a component.
		/// </summary>
		/// <param name="component">The component with the property for which to retrieve the value.</param>
		/// <returns>
		/// The value of a property for a given component.
		/// </returns>
		public override object GetValue(object component)
		{
			if (component != null)
			{
				object result;
				PropertyInfo prop = component.GetType().GetProperty(Name, new Type[0]);
				// When conversion applies, the value comes back as a string, not as PropertyType;
				// turn UIConversion off to get the raw value.
				if (uiConversion && converter != null && converter.CanConvertTo(typeof(String)))
				{
					result = converter.ConvertToString(prop.GetValue(component, null));
				}
				else
				{
					result = prop.GetValue(component, null);
				}
				return result;
			}

			throw new ArgumentNullException(nameof(component), Properties.Resources.ArgumentNull);
		}

		/// <summary>
		/// When overridden in a derived class, resets the value for this property of the component to the default value.
		/// </summary>
		/// <param name="component">The component with the property value that is to be reset to the default value.</param>
		public override void ResetValue(object component)
		{
		}

		/// <summary>
		/// When overridden in a derived class, sets the value of the component to a different value.
		/// </summary>
		/// <param name="component">The component with the property value that is to be set.</param>
		/// <param name="value">The new value.</param>
		public override void SetValue(object component, object value)
		{
			if (component == null)
			{
				throw new ArgumentNullException(nameof(component), Properties.Resources.ArgumentNull);
			}

			// Null cannot be set through this descriptor, even for a nullable property type.
			if (value == null)
			{
				throw new ArgumentNullException(nameof(value), Properties.Resources.ArgumentNull);
			}

			PropertyInfo prop = component.GetType().GetProperty(Name, new Type[0]);
			object setValue = value;
			// A string is parsed with the converter first; other values are converted only when
			// their type differs from PropertyType exactly, so a subtype also goes through the
			// converter.
			if (uiConversion && converter != null && converter.CanConvertFrom(typeof(String)) && value.GetType() == typeof(string))
			{
				setValue = converter.ConvertFromString((string)value);
			}
			else
				if (converter != null && value.GetType() != propertyType)
			{
				if (converter.CanConvertFrom(value.GetType()))
				{
					setValue = converter.ConvertFrom(value);
				}
				else
				{
					// Thrown when a value of another type cannot be converted; with no converter
					// the value is passed to reflection unchanged.
					throw new InvalidOperationException(Properties.Resources.WrongPropertytype);
				}
			}
			prop.SetValue(component, setValue, null);
		}

		/// <summary>
		/// When overridden in a derived class, determines a value indicating whether the value of this property needs
		/// to be persisted.
		/// </summary>
		public override bool ShouldSerializeValue(object component)
		{
			// Always false, so designers never persist these values.
			return false;
		}
	}
}
