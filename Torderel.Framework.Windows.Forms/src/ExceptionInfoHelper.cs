using System;
using Torderel.Framework.Windows.Forms.Properties;
using System.Drawing;
using System.Windows.Forms;

namespace Torderel.Framework.Windows.Forms
{
    internal class ExceptionInfoHelper
    {
        /// <summary>
        /// Replaces any context menu already set on rtb. If adding the items fails, it returns null
        /// and leaves rtb unchanged.
        /// </summary>
        internal static ContextMenuStrip AddContextMenu(RichTextBox rtb)
        {
            ContextMenuStrip contextMenuStrip = new ContextMenuStrip();
            ToolStripMenuItem miCopy = new ToolStripMenuItem(LocalizableResources.ExceptionContexMenuCopy, null, (sender, e) => rtb.Copy());
            ToolStripMenuItem miCopyAll = new ToolStripMenuItem(LocalizableResources.ExceptionContexMenuMarkAll, null, (sender, e) => SelectAll(rtb));

            try
            {
                contextMenuStrip.Items.Add(miCopy);
                contextMenuStrip.Items.Add(miCopyAll);
            }
            catch (Exception)
            {
                return null;
            }

            rtb.ContextMenuStrip = contextMenuStrip;
            // Checked each time the menu opens: copy is enabled only while text is selected, and
            // select-all always stays enabled.
            contextMenuStrip.Opening += (sender, e) =>
            {
                bool contextMenuItemsDisabled = string.IsNullOrEmpty(rtb.SelectedText);

                miCopy.Enabled = !contextMenuItemsDisabled;
            };

            return contextMenuStrip;
        }

        /// <summary>
        /// Ratio of the message-box font to the small caption font. For example, 9 over 7.5 gives
        /// 1.2.
        /// </summary>
        internal static float GetFactorFont()
        {
            float captionFontSize = SystemFonts.SmallCaptionFont.Size;

            return SystemFonts.MessageBoxFont.SizeInPoints / captionFontSize;
        }

        private static void SelectAll(RichTextBox rtb)
        {
            // Focus comes first so the selection is shown, because by default a RichTextBox hides
            // its selection while unfocused.
            rtb.Focus();
            rtb.SelectAll();
        }
    }
}
