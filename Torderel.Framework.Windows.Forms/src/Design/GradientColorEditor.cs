namespace Torderel.Framework.Windows.Forms.Design
{
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Design;
    using System.Drawing.Drawing2D;

    using Torderel.Framework.Windows.Forms;
    using Torderel.Framework.Diagnostics;

    /// <summary>
    /// Editor for <see cref="GradientColor"/>.
    /// </summary>
    internal class GradientColorEditor : UITypeEditor
    {
        public GradientColorEditor()
        {
        }

        /// <summary>
        /// Gets whether painting a representation of the value is supported.
        /// </summary>
        /// <param name="context">
        /// Specifies the context information of the GradientColorEditor.
        /// </param>
        /// <returns>
        /// True on support.
        /// </returns>
        public override bool GetPaintValueSupported(ITypeDescriptorContext context)
        {
            // Returning true makes the property grid call PaintValue to draw a small gradient
            // swatch next to the value.
            return true;
        }

        /// <summary>
        /// Draw color gradients.
        /// </summary>
        /// <param name="e">
        /// Specifies the event parameters.
        /// </param>
        public override void PaintValue(PaintValueEventArgs e)
        {
            Guard.ArgumentNotNull(e, "e");

            // The cast throws if the value is null or not a GradientColor; only values of that
            // type are expected here.
            GradientColor gradientColor = (GradientColor)e.Value;
            // Vertical mode blends Start at the top edge of the swatch into End at the bottom
            // edge.
            using (LinearGradientBrush gradientBrush = new LinearGradientBrush(e.Bounds, gradientColor.Start, gradientColor.End, LinearGradientMode.Vertical))
            {
                e.Graphics.FillRectangle(gradientBrush, e.Bounds);
            }
        }
    }
}
