using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Media;
using Control = System.Windows.Controls.Control;
using DataFormats = System.Windows.DataFormats;
using TextBox = System.Windows.Controls.TextBox;
using UserControl = System.Windows.Controls.UserControl;
using Torderel.VGS.BusinessCore.MainController;
using Torderel.VGS.BusinessCore.MainController.Business;
using Torderel.VGS.BusinessCore.MainController.Data;
using Torderel.VGS.BusinessCore.MainController.Interfaces;
using Torderel.VGS.ClientPlugIn.Presentation.Interface;
using Torderel.VGS.ClientPlugIn.Presentation.Wpf.GuiParts.Converter;
using Torderel.VGS.ClientPlugIn.Presentation.Wpf.GuiParts.Interfaces;
using Torderel.VGS.ClientPlugIn.Presentation.Wpf.GuiParts.Win32;
using Torderel.VGS.Core;
using User = Torderel.VGS.DataContracts.User;

namespace Torderel.VGS.ClientPlugIn.Presentation.Wpf.GuiParts.Presentation
{
	/// <summary>
	/// Interaction logic for RichTextboxEditor.xaml
	/// </summary>
	public partial class RichTextboxEditor : IUiElementEdit, IExpandable
	{
		#region Constants

		public static readonly DependencyProperty DocumentProperty =
			DependencyProperty.Register("Document", typeof(FlowDocument), typeof(RichTextboxEditor));

		private static readonly DependencyProperty DocumentGuidProperty =
			DependencyProperty.Register("DocumentGuid", typeof(string), typeof(RichTextboxEditor));

		private static readonly DependencyProperty EnableHistoryProperty =
			DependencyProperty.Register("EnableHistory", typeof(bool), typeof(RichTextboxEditor));

		private static readonly DependencyProperty ReadOnlyProperty =
			DependencyProperty.Register("ReadOnly", typeof(bool), typeof(RichTextboxEditor));

		private static readonly DependencyProperty WpfControllerProperty =
			DependencyProperty.Register("WpfController", typeof(IWpfController), typeof(RichTextboxEditor));

		#endregion

		#region Fields

		/// <summary>
		/// Remembers the checklist dirty state after the last keystroke. When it goes from dirty to
		/// clean, a new history line is allowed.
		/// </summary>
		private bool checklistDirtyBefore;

		/// <summary>
		/// Holds the DocumentGuid values that already have a history line in the current dirty
		/// phase.
		/// </summary>
		private readonly HashSet<string> historyInserted = new HashSet<string>();

		#endregion

		#region Constructors

		public RichTextboxEditor()
        {
            InitializeComponent();
        }

		#endregion

		#region Properties

		public bool Dirty => _richTextBox.Dirty;

	    public FlowDocument Document
	    {
		    get => (FlowDocument) GetValue(DocumentProperty);
		    set => SetValue(DocumentProperty, value);
	    }

	    public string DocumentGuid
	    {
		    get => (string) GetValue(DocumentGuidProperty);
		    set => SetValue(DocumentGuidProperty, value);
	    }

	    public bool EnableHistory
	    {
		    get => (bool) GetValue(EnableHistoryProperty);
		    set => SetValue(EnableHistoryProperty, value);
	    }

	    public bool ReadOnly
	    {
		    get => (bool) GetValue(ReadOnlyProperty);
		    set => SetValue(ReadOnlyProperty, value);
	    }

	    public IWpfController WpfController
	    {
		    get => (IWpfController) GetValue(WpfControllerProperty);
		    set => SetValue(WpfControllerProperty, value);
	    }

	    /// <summary>
	    /// False whenever no controller or no TabDataInstance tab is available. In that case
	    /// history lines are never reset.
	    /// </summary>
	    private bool ChecklistDirty
	    {
		    get
		    {
			    if (!(WpfController?.GetWpfController() is WpfController wpfController))
			    {
				    return false;
			    }

			    if (!(wpfController.BusinessController.ActualSelectedTabDataBase is TabDataInstance actualTabData))
			    {
				    return false;
			    }

			    return BusinessController.IsDirty(actualTabData.Instance);
		    }
	    }

	    #endregion

		#region Methods

		public bool CanExecuteEditFunction(Edit edit)
		{
			switch (edit)
			{
				case Edit.Copy:
					return _buttonCopy.IsEnabled;
				case Edit.Paste:
					return _buttonPaste.IsEnabled;
				// Cut does not check whether a selection or a command target exists. It depends
				// only on ReadOnly.
				case Edit.Cut:
					return (!ReadOnly);
				default:
					return false;
			}
		}

		public void ExecuteEditFunction(Edit edit)
		{
			if (!CanExecuteEditFunction(edit))
			{
				return;
			}

			switch (edit)
			{
				case Edit.Copy:
					_richTextBox.Copy();
					break;
				case Edit.Paste:
					_richTextBox.Paste();
					break;
				case Edit.Cut:
					_richTextBox.Cut();
					break;
			}
		}

		public bool DisableSelecting
		{
			set => _richTextBox.DisableSelecting = value;
		}

		public void SetCursorPosition(Point position)
		{
			try
			{
				Focus();
				_richTextBox.CaretPosition = _richTextBox.GetPositionFromPoint(position, true);
			}
			catch (InvalidOperationException)
			{
				// Ignore this error and do nothing
			}
		}

		#endregion

		#region EventHandling

		private void ButtonColorClick(object sender, RoutedEventArgs e)
		{
			var dialogHandler = DialogHandler.GetSingleton();
			// The counter is raised for the whole time the modal native dialog is open and lowered
			// after it closes. An exception in between would leave it raised.
			dialogHandler.OpenDialogCount++;

			int hWindow;
			if (VisualTree.FindParentElement(this, typeof(Window)) is Window window)
			{
				hWindow = new System.Windows.Interop.WindowInteropHelper(window).Handle.ToInt32();
			}
			else
			{
				hWindow = NativeMethods.GetForegroundWindow().ToInt32();
			}

			var cc = new NativeMethods.Choosecolor();
			cc.HwndOwner = hWindow;
			// This is the initial colour shown in the dialog, as a COLORREF in 0x00BBGGRR layout.
			cc.RgbResult = 8421504;
			// This buffer holds the 16 custom colours at 4 bytes each. It is released after the
			// dialog, whatever the result.
			cc.LpCustColors = Marshal.AllocCoTaskMem(64);
			// These two flags make the dialog use RgbResult as its starting colour and open in
			// full mode.
			cc.Flags = 0x1 | 0x2;
			cc.LStructSize = Marshal.SizeOf(cc);

			if (NativeMethods.ChooseColor(ref cc) == 1)
			{
				// http://msdn.microsoft.com/en-us/library/office/system.windows.media.color.aspx
				var rgba = BitConverter.GetBytes(cc.RgbResult); // RGBA
				var color = new SolidColorBrush(Color.FromRgb(rgba[0], rgba[1], rgba[2]));
				// The brush is frozen so it can be shared in the document without change tracking.
				color.Freeze();
				_richTextBox.Selection.ApplyPropertyValue(TextElement.ForegroundProperty, color);
			}

			Marshal.FreeCoTaskMem(cc.LpCustColors);

			dialogHandler.OpenDialogCount--;
		}

		public new void Focus()
		{
			_richTextBox.Focus();
		}

		private string GetHistoryLine()
		{
			var now = DateTime.Now;
			var user = new User();

			if (WpfController?.GetWpfController() is WpfController wpfController)
			{
				user = wpfController.BusinessController.User;
			}

			// If no controller is found, this falls back to an empty User, so number and name may
			// be blank.
			return $"[{now.ToShortDateString()} - {now.ToLongTimeString()}  {user.Number} {user.Name}]";
		}

		private void InsertHistory()
		{
			var color = new SolidColorBrush((ColorConverter.ConvertFromString("#a3a2a2") as Color? ?? default(Color)));
		    color.Freeze();
			var para = new Paragraph { Foreground = color };
			para.Inlines.Add(GetHistoryLine());

			// The history line always goes at the top of the document, above any existing text.
			if (_richTextBox.Document.Blocks.Count > 0)
			{
				var first = _richTextBox.Document.Blocks.FirstBlock;
				_richTextBox.Document.Blocks.InsertBefore(first, para);
			}
			else
			{
				_richTextBox.Document.Blocks.Add(para);
			}

			// Two blank paragraphs are inserted directly after the history line, each placed right
			// after it. The caret lands in the one nearest the history line, leaving a spacer
			// before the old text.
			var emptyPara = new Paragraph();
			_richTextBox.Document.Blocks.InsertAfter(para, emptyPara);
			emptyPara = new Paragraph();
			_richTextBox.Document.Blocks.InsertAfter(para, emptyPara);

			_richTextBox.CaretPosition = emptyPara.ContentStart;
		}

		/// <summary>
		/// Pushes the document to the source only when the editor reports changes, because the
		/// binding uses UpdateSourceTrigger=Explicit.
		/// </summary>
		public void UpdateDocumentBinding()
		{
			if (!Dirty)
			{
				return;
			}

			GetBindingExpression(DocumentProperty)?.UpdateSource();
		}

		#endregion
		
		#region EventHandling

		private void OnPaste(object sender, DataObjectPastingEventArgs e)
		{
			// RTF is converted and inserted as XamlPackage into the selection, and the built-in
			// paste is cancelled. If conversion fails, nothing is pasted.
			if (e.SourceDataObject.GetDataPresent(DataFormats.Rtf))
			{
				var rtfMessage = e.SourceDataObject.GetData(DataFormats.Rtf) as string;
				if (new RtfToFlowDocumentConverter().Convert(rtfMessage, typeof(FlowDocument), null, null) is FlowDocument
				    data)
				{
					using (var stream = new MemoryStream())
					{
						var srcTextRange = new TextRange(data.ContentStart, data.ContentEnd);
						srcTextRange.Save(stream, DataFormats.XamlPackage);
						stream.Seek(0, SeekOrigin.Begin);
						var textRange = new TextRange(_richTextBox.Selection.Start, _richTextBox.Selection.End);
						textRange.Load(stream, DataFormats.XamlPackage);
					}
				}

				e.CancelCommand();
			}
			else if (!e.SourceDataObject.GetDataPresent(DataFormats.Text))
			{
				e.CancelCommand();
			}
		}

		private void RichTextBoxGotFocus(object sender, RoutedEventArgs e)
		{
			if (WpfController?.GetWpfController() is WpfController wpfController)
			{
				wpfController.EditController.ActiveEditElement = this;
			}
		}

		private void RichTextBoxPreviewTextInput(object sender, System.Windows.Input.TextCompositionEventArgs e)
		{
			if (!EnableHistory)
			{
				return;
			}

			// A checklist that was dirty and has been saved now allows a fresh history line for
			// each document.
			if (checklistDirtyBefore && !ChecklistDirty)
			{
				historyInserted.Clear();
			}

			// Only the first keystroke per document and dirty phase inserts a history line. A null
			// DocumentGuid also counts as a key.
			if (!historyInserted.Contains(DocumentGuid))
			{
				InsertHistory();
				historyInserted.Add(DocumentGuid);
			}

			checklistDirtyBefore = ChecklistDirty;
		}

		private void RichTextBoxSelectionChanged(object sender, RoutedEventArgs e)
		{
			var selection = _richTextBox.Selection;

			// FontWeight
			if (selection.GetPropertyValue(Control.FontWeightProperty) is FontWeight fontWeight)
				_buttonBold.IsChecked = (fontWeight == FontWeights.Bold);

			// FontStyle
			if (selection.GetPropertyValue(Control.FontStyleProperty) is FontStyle fontStyle)
				_buttonItalic.IsChecked = (fontStyle == FontStyles.Italic);

			// Underline
			_buttonUnderline.IsChecked = Equals(selection.GetPropertyValue(Inline.TextDecorationsProperty), TextDecorations.Underline);

			// Alignment
			if (selection.GetPropertyValue(Block.TextAlignmentProperty) is TextAlignment textAlignment)
			{
				_buttonLeft.IsChecked = (textAlignment == TextAlignment.Left);
				_buttonCenter.IsChecked = (textAlignment == TextAlignment.Center);
				_buttonRight.IsChecked = (textAlignment == TextAlignment.Right);
			}

			// Paragraph
			var paraStart = _richTextBox.Selection.Start.Paragraph;
			var paraEnd = _richTextBox.Selection.End.Paragraph;

			if (paraStart == null || paraEnd == null)
			{
				return;
			}

			if (!(paraStart.Parent is ListItem listItem) || !(paraEnd.Parent is ListItem) || listItem.List == null)
			{
				return;
			}

			// List

			_buttonBullet.IsChecked = (listItem.List.MarkerStyle == TextMarkerStyle.Disc);
			_buttonNumber.IsChecked = (listItem.List.MarkerStyle == TextMarkerStyle.Decimal);
		}

		private void RichTextBoxLostFocus(object sender, RoutedEventArgs e)
		{
			if (!Equals(sender, _richTextBox))
			{
				return;
			}

			// The inner binding is pushed to the source on focus loss, because it is not otherwise
			// updated by typing.
			_richTextBox.GetBindingExpression(BindableRichTextbox.DocumentProperty)?.UpdateSource();
		}

		private void UserControlEditorLoaded(object sender, RoutedEventArgs e)
		{
			// The pasting handler is added on load and removed on unload, so repeated load and
			// unload cycles do not stack handlers.
			DataObject.AddPastingHandler(_richTextBox, OnPaste);
		}

		private void UserControlEditorUnloaded(object sender, RoutedEventArgs e)
		{
			DataObject.RemovePastingHandler(_richTextBox, OnPaste);
		}

		#endregion
    }
}
