using System;
using System.ComponentModel;

using Torderel.Framework.Diagnostics;


namespace Torderel.Framework.Collections
{
	/// <summary>
	/// A specialized <see cref="PropertyDescriptor"/> to be used for data binding. 
	/// This property descriptor has a virtual <see cref="Name"/> and allows for hierarchical property paths
	/// to bind to a distinct property like "Title.Salutation", while purporting this path only to be "Salutation" 
	/// to the user of this data binding property.
	/// </summary>
	public class MappingPropertyDescriptor : PropertyDescriptor
	{
		private readonly string virtualName;
		private readonly PropertyDescriptor mappedDescriptor;
		/// <summary>
		/// These path segments, not the mapped descriptor, drive GetValue and SetValue, so the
		/// wrapped descriptor only supplies type and metadata.
		/// </summary>
		private readonly string[] propertyNameParts;
		private bool isReadOnly;
		private string displayName;


		/// <summary>
		/// Gets the mapped property which is mapped by this virtual property.
		/// </summary>
		/// <value>
		/// The mapped property.
		/// </value>
		public PropertyDescriptor MappedProperty
		{
			get
			{
				return mappedDescriptor;
			}
		}


		/// <summary>
		/// Initializes a new instance of the <see cref="MappingPropertyDescriptor"/> class.
		/// </summary>
		/// <param name="propertyDescriptor">The property descriptor.</param>
		/// <param name="displayName">The displayname.</param>
		/// <param name="propertyNameParts">The property name parts.</param>
		/// <param name="attributes">The attributes.</param>
		public MappingPropertyDescriptor(PropertyDescriptor propertyDescriptor, string displayName, string[] propertyNameParts, Attribute[] attributes)
			: base(propertyDescriptor, attributes)
		{
			Guard.ArgumentNotNull(propertyDescriptor, "propertyDescriptor");
			Guard.ArgumentNotNull(propertyNameParts, "propertyNameParts");

			mappedDescriptor = propertyDescriptor;

			// Name is taken from the mapped descriptor, so a nested path still binds under the
			// leaf property's own name.
			virtualName = propertyDescriptor.Name;
			this.displayName = displayName;

			// This is the default only; a ReadOnlyAttribute in attributes overrides it in
			// ProcessAttributes.
			isReadOnly = mappedDescriptor.IsReadOnly;
			this.propertyNameParts = propertyNameParts;

			// This runs last so attribute values win over the mapped descriptor and over the
			// displayName argument.
			ProcessAttributes(attributes);
		}


		private void ProcessAttributes(Attribute[] attributes)
		{
			// With null attributes, the read-only flag and display name stay as the mapped
			// descriptor and constructor gave them.
			if (attributes == null)
			{
				return;
			}

			foreach (Attribute attribute in attributes)
			{
				if (attribute is ReadOnlyAttribute)
				{
					// When more than one attribute of a kind is present, the last one in the array
					// wins.
					isReadOnly = ((ReadOnlyAttribute)attribute).IsReadOnly;
				}
				else if (attribute is DisplayNameAttribute)
				{
					displayName = ((DisplayNameAttribute)attribute).DisplayName;
				}
			}
		}

		/// <summary>
		/// Gets whether resetting an object changes its value. (Wraps all calls to target.)
		/// </summary>
		/// <param name="component">The component to test for reset capability.</param>
		/// <returns>
		/// True if resetting the component changes its value; otherwise, false.
		/// </returns>
		public override bool CanResetValue(object component)
		{
			// Reset questions go to the mapped descriptor with the nested object the path reaches;
			// serialization questions go with the outer component.
			object target = GetOwner(component);
			return target != null && mappedDescriptor.CanResetValue(target);
		}

		/// <summary>
		/// Gets the type of the component this property is bound to. (Wraps all calls to target.)
		/// </summary>
		/// <returns>
		/// A <see cref="T:System.Type"/> that represents the type of component this property is bound to. When the <see cref="M:System.ComponentModel.PropertyDescriptor.GetValue(System.Object)"/> or <see cref="M:System.ComponentModel.PropertyDescriptor.SetValue(System.Object,System.Object)"/> methods are invoked, the object specified might be an instance of this type.
		/// </returns>
		public override Type ComponentType
		{
			get
			{
				return mappedDescriptor.ComponentType;
			}
		}

		/// <summary>
		/// Gets the current value of the property on a component, splitting all delimited paths.
		/// </summary>
		/// <param name="component">The component with the property for which to retrieve the value.</param>
		/// <returns>
		/// The value of a property for a given component.
		/// </returns>
		public override object GetValue(object component)
		{
			// Resolution starts at path segment 0 on the bound row object and walks the whole
			// path.
			return PropertyAccessor.GetValue(component, propertyNameParts, 0);
		}


		/// <summary>
		/// Gets a value indicating whether this property is read-only. (Wraps all calls to target.)
		/// </summary>
		/// <returns>
		/// True if the property is read-only; otherwise, false.
		/// </returns>
		public override bool IsReadOnly
		{
			get
			{
				return isReadOnly;
			}
		}

		/// <summary>
		/// Gets the type of the property. (Wraps all calls to target.)
		/// </summary>
		/// <returns>
		/// A <see cref="T:System.Type"/> that represents the type of the property.
		/// </returns>
		public override Type PropertyType
		{
			get
			{
				return mappedDescriptor.PropertyType;
			}
		}

		/// <summary>
		/// Resets the value for the property on the component. (Wraps all calls to target.)
		/// </summary>
		/// <param name="component">The component with the property value that is to be reset to the default value.</param>
		public override void ResetValue(object component)
		{
			object target = GetOwner(component);
			if (target != null)
			{
				mappedDescriptor.ResetValue(target);
			}
		}

		/// <summary>
		/// The object that holds the mapped property: the component itself for a one-part path,
		/// otherwise the value the path reaches one step before its end.
		/// </summary>
		private object GetOwner(object component)
		{
			if (propertyNameParts.Length <= 1)
			{
				return component;
			}

			string[] ownerParts = new string[propertyNameParts.Length - 1];
			Array.Copy(propertyNameParts, ownerParts, ownerParts.Length);
			return PropertyAccessor.GetValue(component, ownerParts, 0);
		}

		/// <summary>
		/// Sets the value of the component to a different value, splitting all delimited paths.
		/// </summary>
		/// <param name="component">The component with the property value that is to be set.</param>
		/// <param name="value">The new value.</param>
		public override void SetValue(object component, object value)
		{
			PropertyAccessor.SetValue(component, propertyNameParts, 0, value);
		}

		/// <summary>
		/// Gets whether the value of this property needs to be persisted. (Wraps all calls to target.)
		/// </summary>
		/// <param name="component">The component with the property to be examined for persistence.</param>
		/// <returns>
		/// true if the property should be persisted; otherwise, false.
		/// </returns>
		public override bool ShouldSerializeValue(object component)
		{
			return mappedDescriptor.ShouldSerializeValue(component);
		}

		/// <summary>
		/// Gets the name of the member.
		/// </summary>
		/// <returns>
		/// The name of the member.
		/// </returns>
		public override string Name
		{
			get
			{
				return virtualName;
			}
		}

		/// <summary>
		/// Gets the name that can be displayed in a window, such as a Properties window.
		/// </summary>
		/// <returns>
		/// The name to display for the member.
		/// </returns>
		public override string DisplayName
		{
			get
			{
				return displayName;
			}
		}
	}
}
