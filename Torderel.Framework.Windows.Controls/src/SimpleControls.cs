/*
 * Simple WinForms controls of the framework and their helpers. AlignmentConverter maps the
 * framework's Alignment and VerticalAlignment values to WinForms ContentAlignment and
 * HorizontalAlignment. ExtendedLabel and GridColumn use it to keep separate alignment settings in
 * step with one base property. The other classes add small behaviours to standard controls: a
 * combo box that disables itself when read-only, a drop-down button that attaches and shows its
 * template's menu on click, a collapsible panel that paints its caption bar and toggles its height
 * on a click in that bar, a business card text box, and a progress bar view with a clamped value
 * and a marquee mode.
 */
namespace Torderel.Framework.Windows.Controls
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using Torderel.Framework.PresentationModel.CommandBars;
    using Torderel.Framework.PresentationModel.Help;
    using Torderel.Framework.WorkItemModel;

    internal static class AlignmentConverter
    {
        /// <summary>
        /// Picks a cell in a 3x3 table. The column comes from the horizontal value (0 left, 1
        /// centre, 2 right) and the row from the vertical value (0 top, 1 middle, 2 bottom).
        /// </summary>
        public static ContentAlignment ToContentAlignment(Alignment horizontal, VerticalAlignment vertical)
        {
            int column;
            switch (horizontal)
            {
                case Alignment.Center:
                case Alignment.NearCenter:
                    column = 1;
                    break;
                case Alignment.Right:
                case Alignment.Far:
                    column = 2;
                    break;
                // Left and any other value fall into the left column.
                default:
                    column = 0;
                    break;
            }

            int row;
            switch (vertical)
            {
                case VerticalAlignment.Top:
                    row = 0;
                    break;
                case VerticalAlignment.Bottom:
                    row = 2;
                    break;
                // Middle and any other value fall into the middle row.
                default:
                    row = 1;
                    break;
            }

            // The entries are in row order, matching the index row * 3 + column.
            var all = new[]
            {
                ContentAlignment.TopLeft, ContentAlignment.TopCenter, ContentAlignment.TopRight,
                ContentAlignment.MiddleLeft, ContentAlignment.MiddleCenter, ContentAlignment.MiddleRight,
                ContentAlignment.BottomLeft, ContentAlignment.BottomCenter, ContentAlignment.BottomRight
            };
            // For example, Right with Bottom gives row 2, column 2, index 8, which is BottomRight;
            // Center with Top gives index 1, which is TopCenter.
            return all[(row * 3) + column];
        }

        public static HorizontalAlignment ToHorizontal(Alignment alignment)
        {
            switch (alignment)
            {
                case Alignment.Center:
                case Alignment.NearCenter:
                    return HorizontalAlignment.Center;
                case Alignment.Right:
                case Alignment.Far:
                    return HorizontalAlignment.Right;
                default:
                    return HorizontalAlignment.Left;
            }
        }
    }

    /// <summary>The framework's label: horizontal and vertical alignment set apart.</summary>
    public class ExtendedLabel : Label
    {
        /// <summary>
        /// Kept beside base.TextAlign, which holds the combined ContentAlignment.
        /// </summary>
        private Alignment textAlign = Alignment.Left;

        private VerticalAlignment verticalAlign = VerticalAlignment.Middle;

        public ExtendedLabel()
        {
            // The defaults Left and Middle give index 3, so the base starts as MiddleLeft,
            // matching the DefaultValue attributes.
            base.TextAlign = AlignmentConverter.ToContentAlignment(this.textAlign, this.verticalAlign);
        }

        /// <summary>
        /// new hides Label.TextAlign. Code that holds the control as a Label reads and sets the
        /// ContentAlignment directly, past these fields.
        /// </summary>
        [DefaultValue(Alignment.Left)]
        public new Alignment TextAlign
        {
            get => this.textAlign;
            set
            {
                this.textAlign = value;
                // Recombined with the current vertical alignment, so setting one alignment keeps
                // the other.
                base.TextAlign = AlignmentConverter.ToContentAlignment(this.textAlign, this.verticalAlign);
            }
        }

        [DefaultValue(VerticalAlignment.Middle)]
        public VerticalAlignment VerticalAlign
        {
            get => this.verticalAlign;
            set
            {
                this.verticalAlign = value;
                base.TextAlign = AlignmentConverter.ToContentAlignment(this.textAlign, this.verticalAlign);
            }
        }
    }

    /// <summary>A second-level headline: a bold label.</summary>
    public class Headline2 : Label
    {
        public Headline2()
        {
            // The font is set explicitly as 9.75 point bold in the system default family, so later
            // Font changes on the parent do not reach this label.
            this.Font = new Font(SystemFonts.DefaultFont.FontFamily, 9.75F, FontStyle.Bold);
        }

        public WorkItem OwnerWorkItem { get; set; }
    }

    /// <summary>The framework's check box.</summary>
    public class ExtendedCheckBox : CheckBox
    {
    }

    /// <summary>The framework's group box.</summary>
    public class ExtendedGroupBox : GroupBox
    {
    }

    /// <summary>The framework's table layout panel.</summary>
    public class ExtendedTableLayoutPanel : TableLayoutPanel
    {
    }

    /// <summary>The framework's rich text box.</summary>
    public class ExtendedRichTextBox : RichTextBox
    {
    }

    /// <summary>A combo box with a caption and a read-only mode.</summary>
    public class ExtendedComboBox : ComboBox
    {
        private bool readOnly;

        public CaptionAlignment CaptionAlign { get; set; }

        [DefaultValue(false)]
        public bool ReadOnly
        {
            get => this.readOnly;
            set
            {
                this.readOnly = value;
                // Read-only is done by disabling the control, so it also greys out and cannot take
                // focus.
                this.Enabled = !value;
            }
        }
    }

    /// <summary>A date picker that may hold no date (shown as <see cref="NullValue"/>).</summary>
    public class ExtendedDateTimePicker : DateTimePicker
    {
        private string nullValue = string.Empty;

        public bool SupportsNull { get; set; }

        public string NullValue
        {
            get => this.nullValue;
            // Null becomes empty, so the getter never returns null.
            set => this.nullValue = value ?? string.Empty;
        }
    }

    /// <summary>A button that opens its popup item (a command bar template of its host) as drop-down menu.</summary>
    public class ExtendedDropDownButton : Button
    {
        private ICommandBarHost commandBarHost;

        /// <summary>The host of the button's menu templates; created for the button on first use.</summary>
        public ICommandBarHost CommandBarHost
        {
            // Created on first use with a name made unique by a new GUID, so buttons do not share
            // a host by name.
            get => this.commandBarHost ?? (this.commandBarHost = new Torderel.Framework.Windows.Forms.CommandBars.CommandBarHost("ExtendedDropDownButton_" + Guid.NewGuid().ToString("N")));
            set => this.commandBarHost = value;
        }

        public WorkItem OwnerWorkItem { get; set; }

        /// <summary>The button itself, for callers that attach menus to the inner control.</summary>
        public Control InnerControl => this;

        /// <summary>The menu template (or its platform object) shown when the button is clicked.</summary>
        public object PopupItem { get; set; }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            // Only an ICommandBarControlTemplate opens a menu. Any other PopupItem, or null,
            // leaves the click as a plain click.
            var template = this.PopupItem as ICommandBarControlTemplate;
            if (template != null)
            {
                // The menu is attached by the template's key on every click, before it is shown.
                this.CommandBarHost.AttachContextMenu(this, template.Key);
                // Shown at the button's lower-left corner. If no ContextMenuStrip is set after
                // attaching, nothing is shown.
                this.ContextMenuStrip?.Show(this, new Point(0, this.Height));
            }
        }
    }

    /// <summary>A button that opens the help topic of its form through the help manager.</summary>
    public class HelpButton : Button
    {
        public IHelpManager HelpManager { get; set; }
    }

    /// <summary>Start and end colour of a gradient.</summary>
    public class GradientColors
    {
        public Color Start { get; set; }

        public Color End { get; set; }
    }

    /// <summary>Fore- and background colour of a text.</summary>
    public class TextColorPair
    {
        public Color Foreground { get; set; }

        public Color Background { get; set; }
    }

    /// <summary>The images of a panel's caption (expand/collapse).</summary>
    public class ImageItemSet
    {
        public ImageList ExtendedImageSet { get; set; }
    }

    /// <summary>A panel with a caption bar that can be collapsed to the bar and expanded again.</summary>
    public class ExtendedCollapsiblePanel : Panel
    {
        /// <summary>
        /// Height in pixels of the caption bar; it is also the top padding and the collapsed
        /// height.
        /// </summary>
        private const int CaptionHeight = 20;

        private string caption = string.Empty;

        /// <summary>
        /// The height to restore on expand; it is replaced by the current height each time the
        /// panel collapses.
        /// </summary>
        private int expandedHeight;

        private bool collapsed;

        public ExtendedCollapsiblePanel()
            : this(0)
        {
        }

        /// <summary>Creates the panel with the height it has when expanded.</summary>
        public ExtendedCollapsiblePanel(int expandedHeight)
        {
            this.expandedHeight = expandedHeight;
            // The top padding keeps docked children below the caption bar.
            this.Padding = new Padding(0, CaptionHeight, 0, 0);
            // Double buffering avoids flicker when the gradient bar is repainted.
            this.DoubleBuffered = true;
        }

        public GradientColors CaptionGradient { get; } = new GradientColors { Start = SystemColors.Control, End = SystemColors.Control };

        public GradientColors PanelGradient { get; } = new GradientColors { Start = SystemColors.Window, End = SystemColors.Window };

        public TextColorPair TextColors { get; } = new TextColorPair { Foreground = SystemColors.ControlText, Background = SystemColors.Control };

        public TextColorPair TextHighlightColors { get; } = new TextColorPair { Foreground = SystemColors.ControlText, Background = SystemColors.Control };

        public ImageItemSet ImageItems { get; } = new ImageItemSet();

        /// <summary>True: only the caption bar is shown.</summary>
        public bool Collapsed
        {
            get => this.collapsed;
            set
            {
                // Setting the same value changes nothing, and a fixed-height panel ignores both
                // collapsing and expanding.
                if (value == this.collapsed || this.IsFixedHeight)
                {
                    return;
                }

                this.collapsed = value;
                if (value)
                {
                    // Saves the height just before collapsing, so expanding returns to it; for
                    // example, 150 goes to 20 and back to 150.
                    this.expandedHeight = this.Height;
                    this.Height = CaptionHeight;
                }
                else
                {
                    // Only a saved height above the bar height is used. For example, a panel 15
                    // high collapses to 20 and stays 20 on expand.
                    this.Height = this.expandedHeight > CaptionHeight ? this.expandedHeight : this.Height;
                }
            }
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            // A click in the caption band toggles the panel; clicks in the body do nothing.
            if (e.Y < CaptionHeight)
            {
                this.Collapsed = !this.Collapsed;
            }
        }

        public string Caption
        {
            get => this.caption;
            set
            {
                this.caption = value ?? string.Empty;
                this.Invalidate();
            }
        }

        public int CurveRadius { get; set; }

        public bool IsFixedHeight { get; set; }

        public bool Selectable { get; set; }

        public ExtendedCollapsiblePanelStyle PanelStyle { get; set; }

        public StringAlignment VertAlignment { get; set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var bar = new Rectangle(0, 0, this.Width, CaptionHeight);
            // LinearGradientBrush throws for an empty rectangle, so a 1x1 rectangle is used for
            // the brush when the width is zero; filling the empty bar then draws nothing.
            using (var background = new System.Drawing.Drawing2D.LinearGradientBrush(bar.Width > 0 ? bar : new Rectangle(0, 0, 1, 1), this.CaptionGradient.Start, this.CaptionGradient.End, 0f))
            {
                e.Graphics.FillRectangle(background, bar);
            }

            // The caption is drawn in the bold form of the panel font and in
            // TextColors.Foreground, inset 2 pixels inside the bar.
            using (var brush = new SolidBrush(this.TextColors.Foreground))
            using (var font = new Font(this.Font, FontStyle.Bold))
            {
                e.Graphics.DrawString(this.caption, font, brush, new RectangleF(2, 2, this.Width - 4, 16));
            }
        }
    }

    /// <summary>A small business card: a read-only text area.</summary>
    public class ExtendedBusinessCard : UserControl
    {
        private readonly BusinessCardTextArea textArea = new BusinessCardTextArea { Multiline = true, ReadOnly = true, Dock = DockStyle.Fill };

        public ExtendedBusinessCard()
        {
            this.Controls.Add(this.textArea);

            // The text area covers the card: a double-click on it is the card's.
            this.textArea.DoubleClick += (sender, e) => this.OnDoubleClick(e);
        }

        public BusinessCardTextArea TextArea => this.textArea;
    }

    /// <summary>The text area of a business card; its data source is shown as text.</summary>
    public class BusinessCardTextArea : TextBox
    {
        private object dataSource;

        public object DataSource
        {
            get => this.dataSource;
            set
            {
                this.dataSource = value;
                // The text is the data source's string form (null gives empty text). Later changes
                // inside the object are not shown until the property is set again.
                this.Text = Convert.ToString(value);
            }
        }
    }

    /// <summary>A progress bar with an optional cancel button.</summary>
    public class ProgressBarView : UserControl
    {
        private readonly ProgressBar progressBar = new ProgressBar { Dock = DockStyle.Fill };

        private readonly ToolTip toolTip = new ToolTip();

        private bool continuously;

        public ProgressBarView()
        {
            this.Controls.Add(this.progressBar);
        }

        public event EventHandler Canceled;

        public int Maximum { get => this.progressBar.Maximum; set => this.progressBar.Maximum = value; }

        public int Minimum { get => this.progressBar.Minimum; set => this.progressBar.Minimum = value; }

        /// <summary>
        /// Clamped to the range Minimum to Maximum, so out-of-range values do not throw; for
        /// example, 150 with a range of 0 to 100 gives 100.
        /// </summary>
        public int Value { get => this.progressBar.Value; set => this.progressBar.Value = Math.Max(this.progressBar.Minimum, Math.Min(this.progressBar.Maximum, value)); }

        public int Step { get => this.progressBar.Step; set => this.progressBar.Step = value; }

        public bool Cancelable { get; set; }

        public string CancelToolTip { get; set; }

        public string ProgressBarToolTip
        {
            get => this.toolTip.GetToolTip(this.progressBar);
            set => this.toolTip.SetToolTip(this.progressBar, value);
        }

        /// <summary>True: the bar runs as a marquee (no known end).</summary>
        public bool Continuously
        {
            get => this.continuously;
            set
            {
                this.continuously = value;
                // Marquee shows motion without a value; switching back to Blocks shows Value
                // again.
                this.progressBar.Style = value ? ProgressBarStyle.Marquee : ProgressBarStyle.Blocks;
            }
        }

        public object SmartPartManager { get; set; }

        public void PerformStep() => this.progressBar.PerformStep();

        /// <summary>
        /// Raises Canceled for subscribers and leaves the progress as it is.
        /// </summary>
        public void Cancel() => this.Canceled?.Invoke(this, EventArgs.Empty);
    }
}
