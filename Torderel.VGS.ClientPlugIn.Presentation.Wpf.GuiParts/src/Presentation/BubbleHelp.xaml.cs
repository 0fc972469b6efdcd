using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Markup;

namespace Torderel.VGS.ClientPlugIn.Presentation.Wpf.GuiParts.Presentation {
	public partial class BubbleHelp : IComponentConnector, IStyleConnector {
		private static readonly DependencyProperty TextProperty = DependencyProperty.Register("Text", typeof(string), typeof(BubbleHelp), new PropertyMetadata("1111"));
		private static readonly DependencyProperty BubblePositionProperty = DependencyProperty.Register("BubblePosition", typeof(BubblePosition), typeof(BubbleHelp));

		public string Text {
			get { return (string) GetValue(TextProperty); }
			set { SetValue(TextProperty, value); }
		}

		public BubblePosition BubblePosition {
			get { return (BubblePosition) GetValue(BubblePositionProperty); }
			set { SetValue(BubblePositionProperty, value); }
		}

		public bool ClosedByUser { get; private set; }

		public BubbleHelp() { InitializeComponent(); }

		/// <summary>
		/// Position and template are chosen before showing, so the window first appears in its
		/// final place.
		/// </summary>
		public void Show(Point point) {
			BubblePosition = GetBubblePosition(ref point);

			Left = point.X;
			Top = point.Y;

			base.Show();
		}

		/// <summary>
		/// Tries above-right, above-left, below-left, then below-right, and takes the first layout
		/// that lies fully inside the monitor containing the point. Point becomes the window's
		/// top-left: (100,500) with size 200x80 gives top-right at (100,420).
		/// </summary>
		private BubblePosition GetBubblePosition(ref Point point) {
			var display = new Display();
			Rect workingArea = System.Windows.Rect.Empty;

			Point pointTemp = new Point(point.X, point.Y);
			Display.DisplayInfo monitor = display.GetDisplays().FirstOrDefault(x => x.MonitorArea.Contains(pointTemp));
			// With no monitor found, workingArea stays Rect.Empty, which contains nothing, so the
			// primary work area's corner is used.
			if (monitor != null) {
				workingArea = monitor.MonitorArea;
			}

			// An unconstrained measure yields the natural size the window takes under
			// SizeToContent.
			_contentControl.Measure(new Size(double.PositiveInfinity, double.PositiveInfinity));
			var desiredSize = _contentControl.DesiredSize;


			if (workingArea.Contains(new Rect(new Point(point.X, point.Y - desiredSize.Height), desiredSize))) {
				point.Y -= desiredSize.Height;

				return Presentation.BubblePosition.TopRight;
			}

			if (workingArea.Contains(new Rect(new Point(point.X - desiredSize.Width, point.Y - desiredSize.Height), desiredSize))) {
				point.X -= desiredSize.Width;
				point.Y -= desiredSize.Height;

				return Presentation.BubblePosition.TopLeft;
			}

			if (workingArea.Contains(new Rect(new Point(point.X - desiredSize.Width, point.Y), desiredSize))) {
				point.X -= desiredSize.Width;

				return Presentation.BubblePosition.BottomLeft;
			}

			if (workingArea.Contains(new Rect(new Point(point.X, point.Y), desiredSize))) {
				return Presentation.BubblePosition.BottomRight;
			}

			point.X = SystemParameters.WorkArea.Left;
			point.Y = SystemParameters.WorkArea.Top;

			return Presentation.BubblePosition.BottomRight;
		}

		private void CloseMouseLeftButtonDown(object sender, MouseButtonEventArgs e) {
			// Set before Close so it already holds while the closing events run.
			ClosedByUser = true;
			Close();
		}

		private void WindowLoaded(object sender, RoutedEventArgs e) { HwndSource.FromHwnd(new WindowInteropHelper(this).Handle)?.AddHook(WndProc); }

		/// <summary>
		/// Answering WM_MOUSEACTIVATE with MA_NOACTIVATE lets clicks reach the bubble without
		/// activating it, so focus stays in the user's window, alongside ShowActivated being false.
		/// </summary>
		private static System.IntPtr WndProc(System.IntPtr hwnd, int msg, System.IntPtr wParam, System.IntPtr lParam, ref bool handled) {
			const int WM_MOUSEACTIVATE = 0x0021;
			const int MA_NOACTIVATE = 3;
			if (msg == WM_MOUSEACTIVATE) {
				handled = true;
				return new System.IntPtr(MA_NOACTIVATE);
			}

			return System.IntPtr.Zero;
		}
	}
}
