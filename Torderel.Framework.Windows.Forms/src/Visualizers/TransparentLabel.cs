using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Security.Permissions;
using System.Windows.Forms;

using Torderel.Framework.Diagnostics;
using Torderel.Framework.Properties;

namespace Torderel.Framework.Windows.Forms.Visualizers {
  /// <summary>
  /// Wraps a Label to provide a transparent backcolor.
  /// </summary>

  [ToolboxBitmap(typeof(Label))]
  public sealed class TransparentLabel : Label {
    private TextRenderingHint renderingHint;
    /// <summary>
    /// Initializes a new instance of the <see cref="TransparentLabel"/> class.
    /// </summary>
    public TransparentLabel() {
      // The transparent back colour lets the parent's background, such as the splash image, show
      // through. AutoSize is off so the size set in the designer is kept.
      this.BackColor = Color.Transparent;
      this.AutoSize = false;
    }

    #region Graphics

    /// <summary>
    /// Applies the <see cref="RenderingHint"/> and paints the control.
    /// </summary>
    /// <param name="e">The <see cref="T:System.Windows.Forms.PaintEventArgs" /> instance containing the event data.</param>
    protected override void OnPaint(PaintEventArgs e) {
      if(null != e && null != e.Graphics) {
        // Set on every paint, because each paint gets its own Graphics. If RenderingHint is never
        // set, the enum's zero value, SystemDefault, is used.
        e.Graphics.TextRenderingHint = this.renderingHint;
      }
      base.OnPaint(e);
    }

    /// <summary>
    /// Gets or sets the <see cref="TextRenderingHint"/> to use in 
    /// <see cref="OnPaint"/>.
    /// </summary>
    /// <value>The rendering hint.</value>
    public TextRenderingHint RenderingHint {
      get { return this.renderingHint; }
      set { this.renderingHint = value; }
    }

    #endregion

    #region Colors

    /// <summary>
    /// Gets or sets the fore color as RGB value.
    /// </summary>
    [DesignOnly(true)]
    public RGB ForeColorRgb {
      // Alpha is not carried: the getter drops it and the setter always gives an opaque colour. A
      // null value is ignored.
      get { return new RGB(this.ForeColor.R, this.ForeColor.G, this.ForeColor.B); }
      set {
        if(value != null) {
          this.ForeColor = Color.FromArgb(value.Red, value.Green, value.Blue);
        }
      }
    }

    #endregion
  }
}
