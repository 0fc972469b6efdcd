using System;
using System.ComponentModel;
using System.Drawing;

using Torderel.Framework.Windows.Forms.Design;

namespace Torderel.Framework.Windows.Forms
{
    /// <summary>
    /// Defines a class that stores the linear gradient end points, and provides convenient
    /// change notification
    /// </summary>
    [Editor(typeof (GradientColorEditor), typeof (System.Drawing.Design.UITypeEditor))]
    [TypeConverterAttribute(typeof (GradientColorConverter))]
    public class GradientColor
    {
        private Color end;
        private string name;
        private Color start;

        /// <summary>
        /// Raised when a property on the GradientColor class changes
        /// </summary>
        [Category("GradientColor Events")]
        [Description("Raised when a property on the GradientColor class changes")]
        public event EventHandler<GradientColorPropertyChangedEventArgs> PropertyChanged;

        /// <summary>
        ///   Initializes a new instance of the <see cref="GradientColor"/> class. THIS IS REQUIRED FOR THE DESIGNER
        /// </summary>
        public GradientColor()
        {
            this.start = Color.Empty;
            this.end = Color.Empty;
            this.name = String.Empty;
        }

        /// <summary>
        ///   Initializes a new instance of the <see cref="GradientColor"/> class.
        /// </summary>
        /// <param name="start">The start color.</param>
        /// <param name="end">The end color.</param>
        public GradientColor(Color start, Color end)
        {
            this.start = Color.Empty;
            this.end = Color.Empty;
            this.name = String.Empty;

            this.start = start;
            this.end = end;
        }

        /// <summary>
        /// Called when [property changed].
        /// </summary>
        /// <param name="changedProperty">The changed property.</param>
        protected virtual void OnPropertyChanged(GradientColorProperty changedProperty)
        {
            // The handler is copied first, so a handler removed between the null check and the
            // call cannot cause a null invocation.
            EventHandler<GradientColorPropertyChangedEventArgs> handler = this.PropertyChanged;
            if (handler != null)
            {
                handler(this, new GradientColorPropertyChangedEventArgs(this, changedProperty));
            }
        }

        /// <summary>
        /// The designer finds the Reset/ShouldSerialize pairs by name. Resetting through the
        /// property raises PropertyChanged when the value actually changes.
        /// </summary>
        private void ResetEnd()
        {
            this.End = Color.Empty;
        }

        private void ResetName()
        {
            // This writes the field directly, so resetting Name never raises PropertyChanged.
            this.name = String.Empty;
        }

        private void ResetStart()
        {
            this.Start = Color.Empty;
        }

        private bool ShouldSerializeEnd()
        {
            // Color.Empty is the unset state; only non-empty colors are written by the designer.
            return this.end != Color.Empty;
        }

        private bool ShouldSerializeName()
        {
            // Both null and empty count as unset here.
            return !String.IsNullOrEmpty(this.name);
        }

        private bool ShouldSerializeStart()
        {
            return this.start != Color.Empty;
        }

        /// <summary>
        /// Stringrepresentation of the gradient color
        /// </summary>
        /// <returns>String of start and end color</returns>
        public override String ToString()
        {
            return "Start Color: " + this.start.ToString() + " End Color: " + this.end.ToString();
        }

        /// <summary>
        /// The end color of the linear gradient
        /// </summary>
        [Description("The end color of the linear gradient")]
        [Category("GradientColor Properties")]
        [Localizable(true)]
        public Color End
        {
            set
            {
                // The event fires only on a real change. Color equality also compares names, so
                // named Red replacing FromArgb(255, 255, 0, 0) counts as a change.
                if (this.end != value)
                {
                    this.end = value;
                    this.OnPropertyChanged(GradientColorProperty.End);
                }
            }

            get
            {
                return this.end;
            }
        }

        /// <summary>
        /// The name of the gradient color
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        [Description("The end color of the linear gradient")]
        [Category("GradientColor Properties")]
        [Localizable(true)]
        public string Name
        {
            set
            {
                // Null and empty are distinct, so switching between them raises PropertyChanged.
                if (this.name != value)
                {
                    this.name = value;
                    this.OnPropertyChanged(GradientColorProperty.Name);
                }
            }

            get
            {
                return this.name;
            }
        }

        /// <summary>
        /// The start color of the linear gradient
        /// </summary>
        [Category("GradientColor Properties")]
        [Description("The start color of the linear gradient")]
        [Localizable(true)]
        public Color Start
        {
            set
            {
                if (this.start != value)
                {
                    this.start = value;
                    this.OnPropertyChanged(GradientColorProperty.Start);
                }
            }

            get
            {
                return this.start;
            }
        }
    }

    /// <summary>
    /// implementation ot the GradientColorPropertyChangedEventArgs class
    /// </summary>
    public class GradientColorPropertyChangedEventArgs : EventArgs
    {
        private GradientColor gradientColor;

        private GradientColorProperty gradientProperty;

        /// <summary>
        /// This keeps event args from being built without a color and property.
        /// </summary>
        private GradientColorPropertyChangedEventArgs()
        {
        }

        /// <summary>
        /// Creates a new GradientColorPropertyChangedEventArgs with a GradientColor Object and
        /// a GradientColorType that contains the changed Property
        /// </summary>
        /// <param name="gradientColor">The Gradientcolorobject with changed properties</param>
        /// <param name="gradientProperty">GradientColorType that contains the changed Property
        /// </param>
        public GradientColorPropertyChangedEventArgs(GradientColor gradientColor, GradientColorProperty gradientProperty)
        {
            this.gradientColor = gradientColor;
            this.gradientProperty = gradientProperty;
        }

        /// <value>
        /// The Gradientcolorobject with changed properties
        /// </value>
        public GradientColor GradientColor
        {
            set { this.gradientColor = (GradientColor)value; }
            get { return (GradientColor)this.gradientColor; }
        }

        /// <value>
        /// GradientColorType that contains the changed Property
        /// </value>
        public GradientColorProperty GradientProperty
        {
            set { this.gradientProperty = value; }
            get { return this.gradientProperty; }
        }
    }
}
