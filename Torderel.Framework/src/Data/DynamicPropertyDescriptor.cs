using System;
using System.ComponentModel;

namespace Torderel.Framework.Data
{
    /// <summary>
    /// DynamicPropertyDescriptor. 
    /// </summary>
    /// <seealso cref="IDynamicPropertyObject"/>
    public class DynamicPropertyDescriptor: DataPropertyDescriptor
	{
		private readonly bool isReadOnly;

        /// <summary>
        /// Initializes a new instance of the <see cref="DynamicPropertyDescriptor"/> class.
        /// </summary>
        /// <param name="propertyDescriptor">The property descriptor.</param>
        /// <param name="attributes">The attributes.</param>
        /// <param name="isReadOnly">Indicates if property hould be read only.</param>
        /// <seealso cref="PropertyDescriptor"/>
        public DynamicPropertyDescriptor(PropertyDescriptor propertyDescriptor, Attribute[] attributes, bool isReadOnly)
			: base(propertyDescriptor, attributes)
		{
			this.isReadOnly = isReadOnly;
		}

        /// <summary>
        /// Gets the value of component.
        /// </summary>
        /// <param name="component">The component.</param>
        /// <returns>the value of component.</returns>
        public override Object GetValue(object component)
		{
			var propertyObject = component as IDynamicPropertyObject;

			if (propertyObject != null)
			{
				return propertyObject[Name];
			}

			return base.GetValue(component);
		}

        /// <summary>
        /// Gets a value indicating whether this instance is read only.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is read only; otherwise, <c>false</c>.
        /// </value>
        public override bool IsReadOnly
		{
			// Reports the flag given to the constructor, not the wrapped descriptor's own
			// read-only state.
			get { return isReadOnly; }
		}

        /// <summary>
        /// Sets the value.
        /// </summary>
        /// <param name="component">The component.</param>
        /// <param name="value">The value.</param>
        public override void SetValue(object component, Object value)
		{
			var propertyObject = component as IDynamicPropertyObject;

			if (propertyObject != null)
			{
				propertyObject[Name] = value;
			}
			else
			{
				base.SetValue(component, value);
			}
		}
	}
}
