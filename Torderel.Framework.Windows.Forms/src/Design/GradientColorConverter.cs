using System;
using System.Globalization;
using System.Windows.Forms;
using Torderel.Framework.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.ComponentModel;
using System.Collections;
using System.Drawing;
using System.Security.Permissions;
namespace Torderel.Framework.Windows.Forms.Design
{
    /// <summary>
    ///     Type converter for the gradient color class.
    /// </summary>
    internal class GradientColorConverter : ExpandableObjectConverter
    {
        /// <summary>
        ///     Converts the specified object to another type. The most common types to convert are to a string or an instance
        ///     member when the string is formatted appropriately.
        /// </summary>
        /// <param name="context">Where the conversion is taking place.</param>
        /// <param name="culture">The TypeDescriptor.CultureInfo for the conversion.</param>
        /// <param name="value">Object being adapted.</param>
        /// <param name="destinationType">Type to which it needs to be converted.</param>
        /// <returns>Object representing the conversion.</returns>
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value,
            Type destinationType)
        {
            // The Properties window shows this fixed label rather than the two colour values; the
            // values stay reachable by expanding the entry.
            if ((destinationType == typeof(string)) && (value is GradientColor))
            {
                return "Gradient Color";
            }

            return base.ConvertTo(context, culture, value, destinationType);
        }

        /// <summary>
        ///     Returns whether or not CreateInstance may be used to change the value of an object.
        /// </summary>
        /// <param name="context">Where the conversion is taking place.</param>
        /// <returns>Flag indicating whether the object has to be recreated to change values.</returns>
        public override bool GetCreateInstanceSupported(ITypeDescriptorContext context)
        {
            // True tells the designer to rebuild the whole GradientColor through CreateInstance
            // whenever Start or End is edited, instead of setting the property on the existing
            // object.
            return true;
        }

        /// <summary>
        ///     Creates an instance of the type that uses this converter with the specified property values. CreateInstance is
        ///     called when an object has this type converter, but does not support changing individual properties on the object.
        /// </summary>
        /// <param name="context">Where the conversion is taking place.</param>
        /// <param name="propertyValues">Dictionary with property values.</param>
        /// <returns>Object representing the conversion.</returns>
        public override object CreateInstance(ITypeDescriptorContext context,
            IDictionary propertyValues)
        {
            Guard.ArgumentNotNull(propertyValues, "propertyValues");

            // Both "Start" and "End" must be present and boxed Colors. A missing key gives null,
            // and the cast then throws, as does a value of another type.
            return new GradientColor
            {
                Start = (Color)propertyValues["Start"],
                End = (Color)propertyValues["End"]
            };
        }
    }
}
