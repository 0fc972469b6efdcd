/*
 * Makes the editor's document bindable both ways through a dependency property, and copies each
 * new value into the base RichTextBox.Document, with an empty FlowDocument in place of null. A
 * flag raised around that copy keeps the text changes of the swap from setting Dirty. Dirty is
 * then cleared, so it reports only edits made after the document was set. While DisableSelecting
 * is on, any selection collapses to the caret.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace Torderel.VGS.ClientPlugIn.Presentation.Wpf.GuiParts.Presentation
{
    /// <summary>
    /// A RichTextBox whose document can be bound (Document is no dependency property of the RichTextBox).
    /// Dirty tells whether the text changed since the document was set.
    /// </summary>
    public class BindableRichTextbox : RichTextBox
    {
        public static readonly DependencyProperty DocumentProperty = DependencyProperty.Register(
            "Document", typeof(FlowDocument), typeof(BindableRichTextbox),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnDocumentChanged));

        private bool settingDocument;

        public new FlowDocument Document
        {
            get { return (FlowDocument) GetValue(DocumentProperty); }
            set { SetValue(DocumentProperty, value); }
        }

        public bool Dirty { get; private set; }

        /// <summary>While set, a selection collapses to the caret.</summary>
        public bool DisableSelecting { get; set; }

        private static void OnDocumentChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var richTextbox = (BindableRichTextbox) d;
            // Raised before the base assignment so that text changes caused by the swap do not
            // count as edits.
            richTextbox.settingDocument = true;
            ((RichTextBox) richTextbox).Document = (FlowDocument) e.NewValue ?? new FlowDocument();
            richTextbox.settingDocument = false;
            // Cleared after the swap, so a newly bound document starts clean even if the old one
            // was edited.
            richTextbox.Dirty = false;
        }

        protected override void OnTextChanged(TextChangedEventArgs e)
        {
            base.OnTextChanged(e);
            if (!settingDocument)
                Dirty = true;
        }

        protected override void OnSelectionChanged(RoutedEventArgs e)
        {
            base.OnSelectionChanged(e);
            // Collapsing the selection raises another selection change, which finds an empty
            // selection and stops there.
            if (DisableSelecting && !Selection.IsEmpty)
                Selection.Select(CaretPosition, CaretPosition);
        }
    }
}
