using System;
using System.Drawing;
using System.Windows.Forms;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.Interop.WinApi.Graphics;

namespace Torderel.Framework.Windows.Forms
{
    public sealed class ControlUtilities
    {
        private ControlUtilities() {}

        /// <summary>
        /// These are the Win32 GetClipBox return values. An error result of 0 falls to the default
        /// case.
        /// </summary>
        private const int NULLREGION = 1;
        private const int SIMPLEREGION = 2;
        private const int COMPLEXEREGION = 3;

        [ContractAnnotation("control:null => halt")]
        public static ControlCoverage GetControlCoverage([NotNull] Control control)
        {
            Guard.ArgumentNotNull(control, nameof(control));

            // The clip box is in the control's client coordinates, so the client area is compared
            // against it directly.
            Point pt = Point.Empty;
            Size size = control.ClientSize;

            IntPtr hDc = Gdi.GetDC(control.Handle);

            Gdi.RECT rtBox = new Gdi.RECT();

            var region = Gdi.GetClipBox(hDc, ref rtBox);
            Gdi.ReleaseDC(control.Handle, hDc);

            switch (region)
            {
                case NULLREGION:
                    return ControlCoverage.FullyCovered;
                case SIMPLEREGION:
                    // NotCovered requires all four edges to match exactly. Being one pixel off
                    // gives PartiallyCovered.
                    if (pt.X == rtBox.left && (pt.X + size.Width) == rtBox.right
                        && pt.Y == rtBox.top && (pt.Y + size.Height) == rtBox.bottom)
                    {
                        return ControlCoverage.NotCovered;
                    }

                    return ControlCoverage.PartiallyCovered;
                case COMPLEXEREGION:
                    return ControlCoverage.PartiallyCovered;
                default:
                    return ControlCoverage.Error;
            }
        }
    }
}
