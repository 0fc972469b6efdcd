/*
 * A WinForms link label that keeps separate normal and hover fonts and maps its text colours onto
 * the base link colours. It shows a tool tip hint and can place an image to the left of the text.
 * Setting the image, the default-image flag or the default-image type all go through UpdateImage,
 * which picks the image and pads the text past it. Mouse enter and leave switch a hovered flag
 * that TextContentFont also reads. The hiding LinkClicked event is raised after the base handlers
 * have run.
 */
namespace Torderel.Framework.Windows.Controls
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// The framework's link: a text content with its own fonts and colours (normal, hover,
    /// activated), an image in front and a hint shown as tool tip.
    /// </summary>
    public class ExtendedLinkLabel : LinkLabel
    {
        /// <summary>
        /// One ToolTip for this label; HintContent reads and writes its text for this control only.
        /// </summary>
        private readonly ToolTip hint = new ToolTip();

        private Image imageContent;

        private bool useDefaultImageContent;

        private DefaultImageType defaultImageType = DefaultImageType.Link;

        private Font textContentFont;

        private Font textContentHoverFont;

        /// <summary>
        /// True between mouse enter and mouse leave. TextContentFont checks it, so setting the
        /// normal font while hovered keeps the hover font on screen until the mouse leaves.
        /// </summary>
        private bool hovered;

        public ExtendedLinkLabel()
        {
            this.LinkBehavior = LinkBehavior.HoverUnderline;
            this.TextAlign = ContentAlignment.MiddleLeft;
        }

        /// <summary>Raised when the link is clicked.</summary>
        public new event EventHandler LinkClicked;

        /// <summary>The link's text.</summary>
        public string TextContent
        {
            get => this.Text;
            set => this.Text = value;
        }

        /// <summary>A hint shown as tool tip.</summary>
        public string HintContent
        {
            get => this.hint.GetToolTip(this);
            set => this.hint.SetToolTip(this, value);
        }

        public Image ImageContent
        {
            get => this.imageContent;
            set
            {
                this.imageContent = value;
                this.UpdateImage();
            }
        }

        [DefaultValue(false)]
        public bool UseDefaultImageContent
        {
            get => this.useDefaultImageContent;
            set
            {
                this.useDefaultImageContent = value;
                this.UpdateImage();
            }
        }

        public DefaultImageType DefaultImageType
        {
            get => this.defaultImageType;
            set
            {
                this.defaultImageType = value;
                this.UpdateImage();
            }
        }

        public Font TextContentFont
        {
            // Falls back to the control's current Font, which is the hover font while the mouse is
            // over the label.
            get => this.textContentFont ?? this.Font;
            set
            {
                this.textContentFont = value;
                // A null value only clears the stored font; the shown Font stays as it was.
                if (value != null && !this.hovered)
                {
                    this.Font = value;
                }
            }
        }

        public Font TextContentHoverFont
        {
            get => this.textContentHoverFont ?? this.TextContentFont;
            set => this.textContentHoverFont = value;
        }

        public Font TextContentActivatedFont { get; set; }

        public Font TextContentActivatedHoverFont { get; set; }

        public Color TextContentForeColor
        {
            get => this.LinkColor;
            set => this.LinkColor = value;
        }

        public Color TextContentHoverForeColor
        {
            get => this.ActiveLinkColor;
            set => this.ActiveLinkColor = value;
        }

        /// <summary>False: the link takes no focus.</summary>
        public bool Selectable
        {
            get => this.TabStop;
            set
            {
                this.TabStop = value;
                // TabStop alone only controls tabbing; clearing the Selectable style also keeps
                // the control from taking focus.
                this.SetStyle(ControlStyles.Selectable, value);
            }
        }

        protected override void OnLinkClicked(LinkLabelLinkClickedEventArgs e)
        {
            base.OnLinkClicked(e);
            // The base handlers run first. The LinkLabelLinkClickedEventArgs is then passed on as
            // plain EventArgs.
            this.LinkClicked?.Invoke(this, e);
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            this.hovered = true;
            // Only the stored field is checked, so with no hover font set the Font stays unchanged
            // on enter. OnMouseLeave does the same with the normal font.
            if (this.textContentHoverFont != null)
            {
                this.Font = this.textContentHoverFont;
            }

            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            this.hovered = false;
            if (this.textContentFont != null)
            {
                this.Font = this.textContentFont;
            }

            base.OnMouseLeave(e);
        }

        private void UpdateImage()
        {
            var image = this.imageContent;
            // An explicit image always wins. With the flag set and DefaultImageType.None, the
            // label gets no image.
            if (image == null && this.useDefaultImageContent && this.defaultImageType != DefaultImageType.None)
            {
                image = DefaultImage(this.defaultImageType);
            }

            this.Image = image;
            this.ImageAlign = ContentAlignment.MiddleLeft;
            // The left padding moves the text past the image: a 16-pixel default image gives 18
            // pixels. With no image the padding is 0, which replaces any padding set before.
            this.Padding = new Padding(image == null ? 0 : image.Width + 2, 0, 0, 0);
        }

        /// <summary>The built-in images: a small arrow (link) or a paper clip (attach), drawn.</summary>
        private static Image DefaultImage(DefaultImageType type)
        {
            // Each call draws a new 16x16 bitmap, which UpdateImage assigns to Image.
            var bitmap = new Bitmap(16, 16);
            using (var graphics = Graphics.FromImage(bitmap))
            using (var pen = new Pen(Color.FromArgb(0, 102, 204), 2))
            {
                // Any type other than Attach draws the arrow.
                if (type == DefaultImageType.Attach)
                {
                    graphics.DrawArc(pen, 5, 2, 6, 12, 180, 180);
                    graphics.DrawLine(pen, 5, 8, 5, 12);
                }
                else
                {
                    graphics.DrawLine(pen, 4, 3, 10, 8);
                    graphics.DrawLine(pen, 10, 8, 4, 13);
                }
            }

            return bitmap;
        }
    }
}
