using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Torderel.Framework.Diagnostics;

namespace Torderel.Framework.Windows.Forms
{
    /// <summary>
    /// This class helps to validate the size and location of forms, controls and dockables.
    /// </summary>
    public static class SizeCheckUtil
    {
        /// <summary>
        /// This method validates the size and location of a control
        /// </summary>
        /// <param name="control">Control for which the size and location will be checked</param>
        [ContractAnnotation("control:null => halt")]
        public static void EnsureIsOnScreen([NotNull] Control control)
        {
            // Guards
            Guard.ArgumentNotNull(control, nameof(control));
            if (control == null)
            {
                return;
            }

            // Error fixing
            Point newLocationUpperLeftCorner;
            Size  newSize;
            // The control's Location is passed in its parent's coordinates and is compared against
            // screen coordinates.
            EnsureIsOnScreen(control.Location, control.Size, out newLocationUpperLeftCorner, out newSize);

            // Adjust Size first because the control might be snapped on the boundries of the screen
            if (newSize != control.Size)
            {
                control.Size = newSize;
            }

            if (newLocationUpperLeftCorner != control.Location)
            {
                control.Location = newLocationUpperLeftCorner;
            }
        }

        /// <summary>
        /// This method validates the size and location of a form
        /// </summary>
        /// <param name="form">Form for which the size and location will be checked</param>
        [ContractAnnotation("form:null => halt")]
        public static void EnsureIsOnScreen([NotNull] Form form)
        {
            // Guards
            Guard.ArgumentNotNull(form, nameof(form));
            if (form == null)
            {
                return;
            }

            // Get normal coordinates
            // We should use RestoreBounds if the form is Minimized or Maximized, otherwise Location
            // and Size are from our minimized window, which is not interesting for us.
            Point currentLocation;
            Size  currentSize;
            // When minimized or maximized, Location and Size describe that state. RestoreBounds
            // holds the normal-state rectangle to be validated.
            if (form.WindowState != FormWindowState.Normal)
            {
                currentLocation = form.RestoreBounds.Location;
                currentSize     = form.RestoreBounds.Size;
            }
            else
            {
                currentLocation = form.Location;
                currentSize     = form.Size;
            }

            // Error fixing
            Point newLocation;
            Size  newSize;
            EnsureIsOnScreen(currentLocation, currentSize, out newLocation, out newSize);

            // Adjust Location first, then Size
            if (newLocation != currentLocation)
            {
                // The location is set before the size here.
                form.Location = newLocation;
            }

            // The comparison uses the size before any caption height is added.
            if (newSize != currentSize)
            {
                // The MdiForm2012 additionally needs the height of the window caption
                if (form.GetType().FullName.Contains("Torderel.Framework.PresentationModel.Workspaces.MdiForm2012"))
                {
                    // The caption height is added after the clamp, so the final height of this
                    // form type can exceed the usable area by that amount.
                    int captionHeight = NativeMethods.GetCaptionHeight();
                    newSize.Height += captionHeight;
                }

                form.Size = newSize;
            }
        }

        /// <summary>
        /// This method should be called if something has moved to ensure the content of the
        /// specified rectangle is visible on the users screen(s).
        /// </summary>
        /// <param name="currentLocationUpperLeftCorner">Current location</param>
        /// <param name="currentSize">Current size</param>
        /// <param name="newLocationUpperLeftCorner">Location updated to make sure the element is visble</param>
        /// <param name="newSize">Size maybe adjusted to make sure the element is visble</param>
        public static void EnsureIsOnScreen(
            Point currentLocationUpperLeftCorner,
            Size  currentSize,
            out Point newLocationUpperLeftCorner,
            out Size  newSize)
        {
            // The threshold is 0, so any overlap with a positive width and height makes a screen
            // relevant.
            Rectangle biggestVisibleRectange =
                GetBiggestVisibleRectangeOfAllWorkingAreas(
                    GetRelevantScreens(currentLocationUpperLeftCorner, currentSize, 0));

            newSize = new Size(currentSize.Width, currentSize.Height);
            newLocationUpperLeftCorner = new Point(
                currentLocationUpperLeftCorner.X, currentLocationUpperLeftCorner.Y);

            // working area should be a thumblable (with the mouse) big pocket
            if (biggestVisibleRectange.Width < 20 || biggestVisibleRectange.Height < 20)
            {
                // The position and size are returned unchanged when the usable area is smaller
                // than 20 pixels on either axis.
                return;
            }

            // don't allow to screw up size
            newSize.Width  = Math.Min(newSize.Width, biggestVisibleRectange.Width);
            // Size is clamped before location because the location bounds below depend on the new
            // size.
            newSize.Height = Math.Min(newSize.Height, biggestVisibleRectange.Height);

            // make sure that at least the upper left corner is still available for movement
            // (important check as only in this position clicking will bring window up)
            newLocationUpperLeftCorner.X = Math.Max(
                newLocationUpperLeftCorner.X,
                biggestVisibleRectange.Left);
            // Size was already clamped to the area, so Right - Width is never left of Left and
            // this Min cannot undo the Max above. Example: Left 0, Right 1920, width 800, X 1500
            // gives min(1500, 1120) = 1120.
            newLocationUpperLeftCorner.X = Math.Min(
                newLocationUpperLeftCorner.X,
                biggestVisibleRectange.Right - newSize.Width);
            newLocationUpperLeftCorner.Y = Math.Max(
                newLocationUpperLeftCorner.Y,
                biggestVisibleRectange.Top);
            // The same clamp applies vertically, so the whole clamped rectangle ends up inside the
            // area, not just its corner.
            newLocationUpperLeftCorner.Y = Math.Min(
                newLocationUpperLeftCorner.Y,
                biggestVisibleRectange.Bottom - newSize.Height);
        }

        /// <summary>
        /// Calculate the virtual screen size
        /// </summary>
        /// <param name="screens">Current screens</param>
        /// <returns>Virtual screen size</returns>
        private static Rectangle GetVirtualScreen(IList<Screen> screens)
        {
            // Using Screen.PrimaryScreen.Bounds doesnt work  if the window is on a secondary screen
            int x1 = screens[0].Bounds.Left;
            int x2 = screens[0].Bounds.Right;
            int y1 = screens[0].Bounds.Top;
            int y2 = screens[0].Bounds.Bottom;

            for (int i = 1; i < screens.Count; i++)
            {
                x1 = Math.Min(x1, screens[i].Bounds.Left);
                x2 = Math.Max(x2, screens[i].Bounds.Right);
                y1 = Math.Min(y1, screens[i].Bounds.Top);
                y2 = Math.Max(y2, screens[i].Bounds.Bottom);
            }

            // Example: screens spanning X 0..1920 and 1920..3840 give x1 0 and x2 3840, so the
            // width is 3840. Gaps between screens of different heights are included, and the
            // Adjust methods trim them later.
            return new Rectangle(x1, y1, x2 - x1, y2 - y1);
        }

        /// <summary>
        /// This calculates the biggest rectangle of the given screens that does not reach
        /// into an area which is not view-able by the user.
        /// </summary>
        /// <param name="relevantScreens">Screens to consider</param>
        /// <returns>Rectangle that will not overlap a screen edge</returns>
        private static Rectangle GetBiggestVisibleRectangeOfAllWorkingAreas(IList<Screen> relevantScreens)
        {
            // The search starts from the bounding box of the relevant screens' bounds and shrinks
            // it edge by edge.
            Rectangle virtualScreenSize = GetVirtualScreen(relevantScreens);

            int biggestVisibleRectangeTop    = virtualScreenSize.Top;
            int biggestVisibleRectangleBottom = virtualScreenSize.Bottom;
            int biggestVisibleRectangleLeft   = virtualScreenSize.Left;
            int biggestVisibleRectangleRight  = virtualScreenSize.Right;

            foreach (Screen currentScreen in relevantScreens)
            {
                // Each edge is narrowed independently per screen. Because the value is carried
                // across iterations, later screens test their strips against a boundary that
                // earlier screens may already have moved.
                biggestVisibleRectangeTop = AdjustBiggestVisibleRectangleTop(
                    relevantScreens, currentScreen, biggestVisibleRectangeTop);
                biggestVisibleRectangleBottom = AdjustBiggestVisibleRectangleBottom(
                    relevantScreens, currentScreen, biggestVisibleRectangleBottom);
                biggestVisibleRectangleLeft = AdjustBiggestVisibleRectangleLeft(
                    relevantScreens, currentScreen, biggestVisibleRectangleLeft);
                biggestVisibleRectangleRight = AdjustBiggestVisibleRectangleRight(
                    relevantScreens, currentScreen, biggestVisibleRectangleRight);
            }

            return new Rectangle(
                biggestVisibleRectangleLeft,
                biggestVisibleRectangeTop,
                biggestVisibleRectangleRight - biggestVisibleRectangleLeft,
                biggestVisibleRectangleBottom - biggestVisibleRectangeTop);
        }

        /// <summary>
        /// Return screens from Screen.AllScreens which have more aeral than threshold
        /// </summary>
        /// <param name="currentLocationUpperLeftCorner">Current location</param>
        /// <param name="currentSize">Current size</param>
        /// <param name="threshold">Threshold in pixel</param>
        /// <returns>Screens which have at least the size threshold overlapped with the given rectangle</returns>
        private static List<Screen> GetRelevantScreens(
            Point currentLocationUpperLeftCorner,
            Size  currentSize,
            int   threshold)
        {
            var returnList = new List<Screen>();
            // This is the element's own rectangle, compared against each screen's working area.
            var virtualScreen = new Rectangle(currentLocationUpperLeftCorner, currentSize);

            foreach (Screen screen in Screen.AllScreens)
            {
                // calculate visible area on this screen
                Rectangle visibleArea = Rectangle.Intersect(virtualScreen, screen.WorkingArea);
                // Rectangle.Intersect yields an empty rectangle when there is no overlap, so it
                // fails this test with any threshold of 0 or more.
                if (visibleArea.Width > threshold && visibleArea.Height > threshold)
                {
                    returnList.Add(screen);
                }
            }

            // general fallback option (why recracting the wheel?)
            // goal is to have the widest possible window area, which cannot have overlaps with
            // off-screen areas
            if (returnList.Count == 0)
            {
                // When the element overlaps no working area at all, every screen is used, so it is
                // pulled back into the combined area.
                returnList.AddRange(Screen.AllScreens);
            }

            return returnList;
        }

        /// <summary>
        /// Adjust biggestVisibleRectangeTop:
        /// If the area between biggestVisibleRectangeTop and the upper edge of the currentScreen
        /// (with the width of the currentScreen) is not covered by any of the relevant screens,
        /// it is off-screen and biggestVisibleRectangeTop becomes the top of the working area
        /// of the currentScreen.
        /// </summary>
        /// <param name="relevantScreens">Screens which should be taken into account</param>
        /// <param name="currentScreen">The Screen for which the largest off-screen edge should be calculated</param>
        /// <param name="biggestVisibleRectangeTop">The boundary for which the largest off-screen edge should be calculated</param>
        /// <returns> the new border of the off-screen area</returns>
        private static int AdjustBiggestVisibleRectangleTop(
            IEnumerable<Screen> relevantScreens,
            Screen              currentScreen,
            int                 biggestVisibleRectangeTop)
        {
            // Only a screen lying at or below the boundary can leave a gap above itself. The strip
            // checked is as wide as that screen and reaches from the boundary down to its top
            // edge.
            if (currentScreen.Bounds.Y >= biggestVisibleRectangeTop)
            {
                var rectange = new Rectangle(
                    currentScreen.Bounds.X,
                    biggestVisibleRectangeTop,
                    currentScreen.Bounds.Width,
                    currentScreen.Bounds.Y - biggestVisibleRectangeTop);

                // A strip of zero height never intersects anything, so a screen whose top edge
                // sits exactly on the current boundary always snaps the boundary down to its own
                // working area top.
                if (!relevantScreens.Any(screen => screen.Bounds.IntersectsWith(rectange)))
                {
                    // No relevant screen covers the strip, so it is off-screen. The boundary moves
                    // to the working area, not to the bounds, so taskbars are excluded too.
                    biggestVisibleRectangeTop = currentScreen.WorkingArea.Y;
                }
            }

            return biggestVisibleRectangeTop;
        }

        /// <summary>
        /// See explanation about adjust top variant. 
        /// </summary>
        private static int AdjustBiggestVisibleRectangleBottom(
            IEnumerable<Screen> relevantScreens,
            Screen              currentScreen,
            int                 biggestVisibleRectangleBottom)
        {
            if (currentScreen.Bounds.Y + currentScreen.Bounds.Height <= biggestVisibleRectangleBottom)
            {
                var rectange = new Rectangle(
                    currentScreen.Bounds.X,
                    currentScreen.Bounds.Y + currentScreen.Bounds.Height,
                    currentScreen.Bounds.Width,
                    biggestVisibleRectangleBottom - currentScreen.Bounds.Y - currentScreen.Bounds.Height);

                if (!relevantScreens.Any(screen => screen.Bounds.IntersectsWith(rectange)))
                {
                    // This is the mirror of the top case. It uses the working area bottom (Y +
                    // Height) of the screen whose lower strip is uncovered.
                    biggestVisibleRectangleBottom = currentScreen.WorkingArea.Y + currentScreen.WorkingArea.Height;
                }
            }

            return biggestVisibleRectangleBottom;
        }

        /// <summary>
        /// See explanation about adjust top variant. 
        /// </summary>
        private static int AdjustBiggestVisibleRectangleLeft(
            IEnumerable<Screen> relevantScreens,
            Screen              currentScreen,
            int                 biggestVisibleRectangleLeft)
        {
            if (currentScreen.Bounds.X >= biggestVisibleRectangleLeft)
            {
                var rectange = new Rectangle(
                    biggestVisibleRectangleLeft,
                    currentScreen.Bounds.Y,
                    currentScreen.Bounds.X - biggestVisibleRectangleLeft,
                    currentScreen.Bounds.Height);

                if (!relevantScreens.Any(screen => screen.Bounds.IntersectsWith(rectange)))
                {
                    // This is the mirror of the top case on the horizontal axis, taking the
                    // working area left edge.
                    biggestVisibleRectangleLeft = currentScreen.WorkingArea.X;
                }
            }

            return biggestVisibleRectangleLeft;
        }

        /// <summary>
        /// See explanation about adjust top variant. 
        /// </summary>
        private static int AdjustBiggestVisibleRectangleRight(
            IEnumerable<Screen> relevantScreens,
            Screen              currentScreen,
            int                 biggestVisibleRectangleRight)
        {
            if (currentScreen.Bounds.X + currentScreen.Bounds.Width <= biggestVisibleRectangleRight)
            {
                var rectange = new Rectangle(
                    currentScreen.Bounds.X + currentScreen.Bounds.Width,
                    currentScreen.Bounds.Y,
                    biggestVisibleRectangleRight - currentScreen.Bounds.X - currentScreen.Bounds.Width,
                    currentScreen.Bounds.Height);

                if (!relevantScreens.Any(screen => screen.Bounds.IntersectsWith(rectange)))
                {
                    // This is the mirror of the top case, taking the working area right edge (X +
                    // Width).
                    biggestVisibleRectangleRight = currentScreen.WorkingArea.X + currentScreen.WorkingArea.Width;
                }
            }

            return biggestVisibleRectangleRight;
        }
    } // class SizeCheckUtil
} // Torderel.Framework.Windows.Forms
