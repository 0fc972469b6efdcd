using System;
using System.ComponentModel;
using Torderel.Framework.Diagnostics;

namespace Torderel.Framework.Data
{
    /// <summary>
    /// Dynamically provides parameters for the Custom PropertyGrid
    /// <para>Offers following code for getting a custom <c>CustomPropertyDescriptor</c> instance:</para>
    /// <code language="cs">
    /// var properties = TypeDescriptor.GetProperties(this, Attributes, true);
    /// if (dataConnection is ICustomProperties &amp;&amp; !ReferenceEquals(Instance, unBoxedValue))
    /// {
    /// properties = ((ICustomProperties)Instance).GetProperties();
    /// }
    /// return properties;
    /// </code>
    /// </summary>
    public interface ICustomProperties
    {
        /// <summary>
        /// Sets the display name to a property.
        /// </summary>
        /// <param name="propertyName">The name the display name will be added.</param>
        /// <param name="displayName">The display name for that property.</param>
        void SetDisplayName([NotNull] string propertyName, string displayName);

        /// <summary>
        /// Sets the indicator that a property is browsable.
        /// </summary>
        /// <param name="propertyName">The name the indicator is set for.</param>
        /// <param name="isBrowsable">The indicator.</param>
        void SetIsBrowsable([NotNull] string propertyName, bool isBrowsable);

        /// <summary>
        /// Sets the indicator that a property is read only.
        /// </summary>
        /// <param name="propertyName">The name the indicator is set for.</param>
        /// <param name="isReadOnly">The indicator.</param>
        void SetIsReadOnly([NotNull] string propertyName, bool isReadOnly);

        /// <summary>
        /// Sets a type converter for a property.
        /// </summary>
        /// <param name="propertyName">The name the type converter will be set for.</param>
        /// <param name="typeConverter">The type converter.</param>
        void SetConverter([NotNull] string propertyName, TypeConverter typeConverter);

        /// <summary>
        /// Sets a property descriptor for a property.
        /// </summary>
        /// <param name="propertyName">The name the property descriptor will be set for.</param>
        /// <param name="propertyDescriptor">The property descriptor.</param>
        void SetPropertyDescriptor([NotNull] string propertyName, PropertyDescriptor propertyDescriptor);

        /// <summary>
        /// Sets the type of the property.
        /// </summary>
        /// <param name="propertyName">The name the type will be set for.</param>
        /// <param name="propertyType">The property.</param>
        void SetPropertyType([NotNull] string propertyName, Type propertyType);

        /// <summary>
        /// Sets the display index for a property.
        /// </summary>
        /// <param name="propertyName">The name the display index will be set for.</param>
        /// <param name="displayIndex">The display index.</param>
        void SetDisplayIndex([NotNull] string propertyName, int displayIndex);

        /// <summary>
        /// Resets (clear) all the properties of this instance.
        /// </summary>
        void ResetProperties();

        /// <summary>
        /// Returns a collection of property descriptors for this instance.
        /// </summary>
        /// <returns>Returns the properties</returns> 
        PropertyDescriptorCollection GetProperties();
    }
}
