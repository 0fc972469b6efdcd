using System.ComponentModel;

namespace Torderel.Framework.Windows.Forms
{
    /// <summary>
    /// Defines the properties that raise a PropertyChange event for the GradientColor class when changed.
    /// </summary>
    [Description("Defines the properties that raise a PropertyChange event for the GradientColor class when changed")]
    public enum GradientColorProperty
    {
        /// <summary>
        /// Specifies the start of the gradient.
        /// </summary>
        Start,

        /// <summary>
        /// Specifies the end of the gradient.
        /// </summary>
        End,

        /// <summary>
        /// Specifies the name property.
        /// </summary>
        Name,
    }
}
