/*
 * Builds and shows a modal WinForms settings window from a tree of items that callers put together
 * with CreateRootItem and then AddItem. Each item's page is a smart part that the work item's
 * ISmartPartManager creates when the item is added. Selecting a node puts that item's control into
 * the page panel and shows its description. After the window closes, the panel is emptied and one
 * global topic is fired with SettingsKey: the save topic on OK, the discard topic otherwise. Items
 * pass SaveEntries and DiscardEntries on to their own page and then, recursively, to their
 * children.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Torderel.Framework.EventModel;
using Torderel.Framework.PresentationModel;
using Torderel.Framework.PresentationModel.SmartParts;
using Torderel.Framework.WorkItemModel;
using Torderel.Framework.Windows.Controls.SettingsDialog;

namespace Torderel.Framework.MicroParts.SettingsDialog
{
    /// <summary>
    /// The settings dialog MicroPart: a modal window with the tree of pages on the left (an item's smart part shows
    /// when it is chosen, its description above it) and OK / Cancel. OK fires the topic
    /// "topic://Torderel.Framework.MicroParts.SettingsDialog.SaveSettings", Cancel (or closing) the topic
    /// "...DiscardSettings"; the caller saves or drops its pages' entries (<see cref="ISettingsDialogItem.SaveEntries"/>).
    /// </summary>
    [WorkItem("Torderel.Framework.MicroParts.SettingsDialog.ISettingsDialogWorkItem")]
    public class SettingsDialogWorkItem : UIWorkItem, ISettingsDialogWorkItem
    {
        /// <summary>
        /// Published with PublicationScope.Global once per ShowDialog call, and only when the
        /// result is OK; any other result fires DiscardSettingsTopic instead.
        /// </summary>
        public const string SaveSettingsTopic = "topic://Torderel.Framework.MicroParts.SettingsDialog.SaveSettings";
        public const string DiscardSettingsTopic = "topic://Torderel.Framework.MicroParts.SettingsDialog.DiscardSettings";

        /// <summary>
        /// Set only by CreateRootItem, so calling it again replaces the whole tree. While it is
        /// null, ShowDialog shows an empty tree and an empty title.
        /// </summary>
        private SettingsDialogItem root;

        public string MainViewName { get; set; }

        public OptionsDialogStyleProperties StyleProperties { get; set; }

        /// <summary>
        /// Sent inside SettingsDialogEventArgs with either topic, so subscribers can tell whose
        /// settings to save or drop.
        /// </summary>
        public string SettingsKey { get; set; }

        public ISettingsDialogItem CreateRootItem(string key, string text)
        {
            this.root = new SettingsDialogItem(this, key, text, null);
            return this.root;
        }

        public DialogResult ShowDialog()
        {
            // When StyleProperties is null, a default-constructed style supplies the dialog size,
            // the tree width, the reset button's visibility and the image mode.
            OptionsDialogStyleProperties style = StyleProperties ?? new OptionsDialogStyleProperties();
            using (var form = new Form
            {
                Name = string.IsNullOrEmpty(MainViewName) ? "SettingsDialogForm" : MainViewName,
                Text = this.root?.Text ?? string.Empty,
                Size = new Size(style.DialogSize.Width, style.DialogSize.Height),
                StartPosition = FormStartPosition.CenterScreen,
                ShowInTaskbar = false,
            })
            {
                // The list is always filled by Node for items that have an image, but it is
                // attached to the tree only in WithImages mode.
                var images = new ImageList();
                var tree = new TreeView { Name = "tvSeiten", Dock = DockStyle.Left, Width = style.MaximumTreeWidth, HideSelection = false };
                var description = new Label { Name = "lblBeschreibung", Dock = DockStyle.Top, Height = 36 };
                var page = new Panel { Name = "pnlSeite", Dock = DockStyle.Fill };
                var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
                var cancel = new Button { Name = "btnCancel", Text = "Abbrechen", DialogResult = DialogResult.Cancel };
                var ok = new Button { Name = "btnOk", Text = "OK", DialogResult = DialogResult.OK };
                var reset = new Button { Name = "btnReset", Text = "Zurücksetzen", Visible = style.ShowResetButton };
                // The panel lays out right to left, so Cancel, added first, ends up rightmost,
                // with OK and then Reset to its left.
                buttons.Controls.AddRange(new Control[] { cancel, ok, reset });
                // Docked controls added later claim their edge first. So the buttons span the full
                // width at the bottom, the tree takes the left of what remains, the description
                // sits above the page only, and the Fill panel, added first, takes the rest.
                form.Controls.Add(page);
                form.Controls.Add(description);
                form.Controls.Add(tree);
                form.Controls.Add(buttons);
                // Enter presses OK and Esc presses Cancel. Because both buttons carry a
                // DialogResult, clicking either one ends the modal loop with that result.
                form.AcceptButton = ok;
                form.CancelButton = cancel;
                if (style.OptionsStyleType == OptionsDialogStyleType.WithImages)
                {
                    tree.ImageList = images;
                }

                // Only the root's children become top-level nodes; the root itself appears only as
                // the form's title. The cast holds because AddItem stores nothing but
                // SettingsDialogItem instances.
                foreach (SettingsDialogItem item in this.root?.Items ?? Enumerable.Empty<SettingsDialogItem>())
                {
                    tree.Nodes.Add(Node(item, images));
                }

                tree.AfterSelect += (s, e) =>
                {
                    // The Tag was set by Node. The panel is cleared before every switch, so it
                    // hosts at most one page at a time.
                    var item = e.Node?.Tag as SettingsDialogItem;
                    page.Controls.Clear();
                    description.Text = item?.Description ?? string.Empty;
                    // A smart part may wrap its control in PlatformObject, and when that is null
                    // the smart part itself is tried as a Control. Items without a control page,
                    // such as grouping items, leave the panel empty but still show their
                    // description.
                    if ((item?.Page?.PlatformObject ?? item?.Page) is Control control)
                    {
                        control.Dock = DockStyle.Fill;
                        page.Controls.Add(control);
                    }
                };
                // Reset drops the entries of the whole tree, root first and then depth first,
                // without closing the dialog. The root's own page is null, so its call reaches
                // only the children.
                reset.Click += (s, e) => this.root?.DiscardEntries();
                // Setting SelectedNode raises AfterSelect, so the dialog opens with the first page
                // already in place. With no nodes, nothing is selected and the panel stays empty.
                tree.SelectedNode = tree.Nodes.Count > 0 ? tree.Nodes[0] : null;

                DialogResult result = form.ShowDialog();
                // the pages stay with this work item; the dialog's window goes
                page.Controls.Clear();
                // Any result other than OK, including closing the window by its title bar, counts
                // as a discard.
                Fire(result == DialogResult.OK ? SaveSettingsTopic : DiscardSettingsTopic);
                return result;
            }
        }

        private void Fire(string topic)
        {
            // Looks the topic up in this work item's EventTopics and publishes it globally, with
            // this work item as the sender.
            EventTopics[topic].Fire(this, new SettingsDialogEventArgs(SettingsKey), this, PublicationScope.Global);
        }

        /// <summary>
        /// Builds a node's whole subtree recursively. The item's key names both the node and its
        /// image in the shared list, and that image is used for the normal and the selected state
        /// alike.
        /// </summary>
        private static TreeNode Node(SettingsDialogItem item, ImageList images)
        {
            var node = new TreeNode(item.Text) { Name = item.Key, Tag = item };
            if (item.ItemImage != null)
            {
                images.Images.Add(item.Key, item.ItemImage);
                node.ImageKey = node.SelectedImageKey = item.Key;
            }
            foreach (SettingsDialogItem child in item.Items)
            {
                node.Nodes.Add(Node(child, images));
            }
            return node;
        }

        /// <summary>An entry of the tree: its page is the smart part of the id, made for the dialog's work item when added.</summary>
        private sealed class SettingsDialogItem : ISettingsDialogItem
        {
            /// <summary>
            /// The dialog's work item, whose services create every child page, so all pages belong
            /// to it.
            /// </summary>
            private readonly SettingsDialogWorkItem owner;

            public SettingsDialogItem(SettingsDialogWorkItem owner, string key, string text, ISmartPart page)
            {
                this.owner = owner;
                Key = key;
                Text = text;
                Page = page;
            }

            public string Key { get; }

            public string Text { get; }

            public ISmartPart Page { get; }

            public List<SettingsDialogItem> Items { get; } = new List<SettingsDialogItem>();

            public string Description { get; set; }

            public Image ItemImage { get; set; }

            /// <summary>
            /// With a null or empty smartPartId, or when no ISmartPartManager service is found, the
            /// item gets no page and serves only to group its children. Children are appended, so
            /// the tree shows them in the order of the AddItem calls.
            /// </summary>
            public ISettingsDialogItem AddItem(string key, string text, string smartPartId)
            {
                ISmartPart page = string.IsNullOrEmpty(smartPartId) ? null
                    : this.owner.Services.Get<ISmartPartManager>()?.AddNewSmartPart(key, smartPartId, this.owner);
                var item = new SettingsDialogItem(this.owner, key, text, page);
                Items.Add(item);
                return item;
            }

            /// <summary>
            /// Saves this item's page if it implements ISettingsDialogPage, then recurses into the
            /// children in order, so one call on the root covers the whole tree.
            /// </summary>
            public void SaveEntries()
            {
                ((Page?.PlatformObject ?? Page) as ISettingsDialogPage)?.SaveEntries();
                Items.ForEach(item => item.SaveEntries());
            }

            /// <summary>
            /// Mirrors SaveEntries: this item's page first, then each child's subtree in insertion
            /// order.
            /// </summary>
            public void DiscardEntries()
            {
                ((Page?.PlatformObject ?? Page) as ISettingsDialogPage)?.DiscardEntries();
                Items.ForEach(item => item.DiscardEntries());
            }
        }
    }
}
