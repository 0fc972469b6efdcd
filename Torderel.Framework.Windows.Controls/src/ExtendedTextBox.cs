namespace Torderel.Framework.Windows.Controls
{
    using System;
    using System.ComponentModel;
    using System.Globalization;
    using System.Windows.Forms;
    using Torderel.Framework.WorkItemModel;

    /// <summary>
    /// The framework's text box: a caption, a data-element id for the field help, a format type with
    /// format string (applied when the user leaves the box) and a date mode.
    /// </summary>
    public class ExtendedTextBox : TextBox
    {
        private Alignment textAlign = Alignment.Left;

        private TextBoxTypes textBoxType = TextBoxTypes.Text;

        /// <summary>The box may take its container's (transparent) background.</summary>
        public ExtendedTextBox()
        {
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            this.DataBindings.CollectionChanged += (sender, e) => { if (e.Action == CollectionChangeAction.Add) ((Binding)e.Element).Parse += this.ParseFormattedNumber; };
        }

        /// <summary>The kinds of value the box takes.</summary>
        public enum TextBoxTypes
        {
            Text,
            Date,
            Number
        }

        public string Caption { get; set; }

        public CaptionAlignment CaptionAlign { get; set; }

        public long DataElementId { get; set; }

        public string DEProjectInventoryKey { get; set; }

        public WorkItem OwnerWorkItem { get; set; }

        /// <summary>.NET format string used when <see cref="TorderelFormatType"/> is Custom.</summary>
        public string FormatString { get; set; }

        /// <summary>The text; one set (a bound value, also one read back while the box is left) in the box's format.</summary>
        public override string Text
        {
            get => base.Text;
            set => base.Text = this.FormatText(value);
        }

        /// <summary>Input mask ('#' digit); only its length limits the input.</summary>
        public string InputMask { get; set; }

        public FormatType TorderelFormatType { get; set; }

        [DefaultValue(Alignment.Left)]
        public new Alignment TextAlign
        {
            get => this.textAlign;
            set
            {
                this.textAlign = value;
                base.TextAlign = AlignmentConverter.ToHorizontal(value);
            }
        }

        public TextBoxTypes TextBoxType
        {
            get => this.textBoxType;
            set
            {
                this.textBoxType = value;
                if (value == TextBoxTypes.Date && this.MaxLength > 10)
                {
                    this.MaxLength = 10;
                }
            }
        }

        [DefaultValue(false)]
        public bool UsePasswordChar
        {
            get => this.UseSystemPasswordChar;
            set => this.UseSystemPasswordChar = value;
        }

        /// <summary>The text in the box's format (custom number format or date).</summary>
        public string FormatText(string text)
        {
            if (string.IsNullOrWhiteSpace(text))
            {
                return text;
            }

            if (this.textBoxType == TextBoxTypes.Date)
            {
                DateTime date;
                return DateTime.TryParse(text, CultureInfo.CurrentCulture, DateTimeStyles.None, out date)
                    ? date.ToString("dd.MM.yyyy", CultureInfo.CurrentCulture)
                    : text;
            }

            if (this.TorderelFormatType == FormatType.Custom && !string.IsNullOrEmpty(this.FormatString))
            {
                decimal number;
                return decimal.TryParse(text, NumberStyles.Number, CultureInfo.CurrentCulture, out number)
                    ? number.ToString(this.FormatString, CultureInfo.CurrentCulture)
                    : text;
            }

            return text;
        }

        /// <summary>A bound number shown in the box's custom format (e.g. with thousands separators) is read back as that number.</summary>
        private void ParseFormattedNumber(object sender, ConvertEventArgs e)
        {
            decimal number;
            if (this.TorderelFormatType == FormatType.Custom && e.Value is string text && e.DesiredType != typeof(string)
                && decimal.TryParse(text, NumberStyles.Number, CultureInfo.CurrentCulture, out number))
            {
                e.Value = Convert.ChangeType(number, Nullable.GetUnderlyingType(e.DesiredType) ?? e.DesiredType, CultureInfo.CurrentCulture);
            }
        }

        protected override void OnValidating(CancelEventArgs e)
        {
            var formatted = this.FormatText(this.Text);
            if (formatted != this.Text)
            {
                this.Text = formatted;
            }

            base.OnValidating(e);
        }
    }
}
