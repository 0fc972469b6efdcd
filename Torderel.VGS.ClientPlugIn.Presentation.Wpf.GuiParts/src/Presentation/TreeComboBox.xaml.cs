using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Markup;
using Torderel.VGS.ClientPlugIn.Presentation.Data;

namespace Torderel.VGS.ClientPlugIn.Presentation.Wpf.GuiParts.Presentation {
	public partial class TreeComboBox : IComponentConnector, IStyleConnector {
		private static readonly DependencyProperty TreeProperty = DependencyProperty.Register("Tree", typeof(Tree), typeof(TreeComboBox));
		private static readonly DependencyProperty TextProperty = DependencyProperty.Register("Text", typeof(string), typeof(TreeComboBox));

		private string standardText;

		#region public properties
		public Tree Tree {
			get { return (Tree) GetValue(TreeProperty); }
			set { SetValue(TreeProperty, value); }
		}

		public string Text {
			get { return (string) GetValue(TextProperty); }
			set { SetValue(TextProperty, value); }
		}

		/// <summary>
		/// Takes effect only while Text is null or empty; otherwise the value is discarded and the
		/// previous fallback stays.
		/// </summary>
		public string StandardText {
			get { return standardText; }
			set {
				if (string.IsNullOrEmpty(Text)) {
					Text = value;
					standardText = value;
				}
			}
		}
		#endregion

		#region constructor
		public TreeComboBox() { InitializeComponent(); }
		#endregion

		#region events

		private void CheckBoxClick(object sender, RoutedEventArgs e) { UpdateDisplayText(); }
		#endregion


		/// <summary>
		/// Builds the text from the checked entries, joined by "; ", or falls back to the standard
		/// text when nothing is checked.
		/// </summary>
		public void UpdateDisplayText() {
			IList<KeyValuePair<TreeElement, string>> displayMembers = new List<KeyValuePair<TreeElement, string>>();
			foreach (TreeElement treeElement in Tree.CheckedElements) {
				KeyValuePair<TreeElement, string> parentPair = new KeyValuePair<TreeElement, string>();
				// Climbs while ancestors are checked, so the topmost ancestor of an unbroken
				// checked chain names the entry. With A and its child A1 both checked, A1 shows as
				// "A".
				TreeElement parent = treeElement.ParentTreeElement;
				while (parent != null && parent.IsChecked == true) {
					parentPair = new KeyValuePair<TreeElement, string>(parent, parent.Name);
					parent = parent.ParentTreeElement;
				}

				// Checked siblings under one checked parent all resolve to that parent, so repeats
				// are dropped by key.
				AddDisplayMemberOnce(displayMembers, parentPair.Key == null ? new KeyValuePair<TreeElement, string>(treeElement, treeElement.Name) : parentPair);
			}

			var stringBuilder = new System.Text.StringBuilder();
			for (int i = 0; i < displayMembers.Count; i++) {
				stringBuilder.Append(displayMembers[i].Value);
				if (i < displayMembers.Count - 1) {
					stringBuilder.Append("; ");
				}
			}

			Text = stringBuilder.Length == 0 ? standardText : stringBuilder.ToString();
		}

		private static void AddDisplayMemberOnce(IList<KeyValuePair<TreeElement, string>> displayMembers, KeyValuePair<TreeElement, string> keyValuePair) {
			if (displayMembers.Any(displayMember => displayMember.Key == keyValuePair.Key)) {
				return;
			}

			displayMembers.Add(keyValuePair);
		}

		/// <summary>
		/// Handled in the preview phase so the inner TreeView does not scroll as well. One notch
		/// (Delta 120) moves the view 120 units.
		/// </summary>
		private void DropDownScrollViewer_PreviewMouseWheel(object sender, MouseWheelEventArgs e) {
			var scrollViewer = (ScrollViewer) sender;
			scrollViewer.ScrollToVerticalOffset(scrollViewer.VerticalOffset - e.Delta);
			e.Handled = true;
		}

		private void Thumb_OnMouseEnter(object sender, MouseEventArgs e) { ((Thumb) sender).Cursor = Cursors.SizeNS; }

		private void Thumb_OnDragDelta(object sender, DragDeltaEventArgs e) {
			const double minHeight = 55;

			// The border lives in the combo box template, so it must be looked up in that
			// template's namescope.
			var dropDownBorder = (Border) treeComboBox.Template.FindName("DropDownBorder", treeComboBox);
			double newHeight = dropDownBorder.Height + e.VerticalChange;
			// A drag that would go below the minimum is ignored, not clamped: at height 60, a
			// change of -10 leaves 60.
			if (newHeight >= minHeight) {
				dropDownBorder.Height = newHeight;
			}
		}

		private void Thumb_OnMouseLeave(object sender, MouseEventArgs e) { ((Thumb) sender).Cursor = null; }
	}
}
