/*
 * Hosts a modal view chooser: a tree of views on the left, the chosen view filling the right pane,
 * and OK, Cancel and Close buttons at the bottom. Callers add views with AddView and may preselect
 * one with SelectView. They also set the window properties, which GetSmartPartInfo turns into the
 * hosting window's settings. Every tree selection goes through Show, whether it comes from the
 * user, from SelectView or from the first-node default in OnLoad. OK and Cancel raise their events
 * before closing the form; Close only closes it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Torderel.Framework.EventModel;
using Torderel.Framework.ObjectBuilder;
using Torderel.Framework.PresentationModel.SmartParts;
using Torderel.Framework.ServiceModel;
using Torderel.Framework.Windows.Forms;
using Torderel.Framework.WorkItemModel;
using Torderel.Raltevan.BusinessComponents.Common.StandardUI.Interface;

namespace Torderel.Raltevan.BusinessComponents.Common.StandardUI
{
    /// <summary>
    /// The view selection window: a tree of the added views on the left, the chosen view on the right under its task
    /// text. Choosing a view first publishes "...TreeSelectionChangedBeforeLoading" (the key) so its work item can load
    /// the view's data, then shows it and publishes "...TreeSelectionChanged". The first view is shown at the start.
    /// The window is a modal dialog with the title, size and taskbar entry set here.
    /// </summary>
    [SmartPart("Torderel.Raltevan.BusinessComponents.Common.StandardUI.Interface.IViewSelectSmartPart")]
    public class ViewSelectSmartPart : UserControl, IViewSelectSmartPart, ISmartPartInfoProvider
    {
        /// <summary>
        /// Holds each non-null view passed to AddView, in the order added.
        /// </summary>
        private readonly List<ViewSelectData> views = new List<ViewSelectData>();
        private readonly TreeView tvViews;
        private readonly Label lblTask;
        private readonly Panel pnlView;
        private readonly Button btnOk;
        private readonly Button btnCancel;
        private readonly Button btnClose;

        [InjectionConstructor]
        public ViewSelectSmartPart()
        {
            Name = "ViewSelectSmartPart";
            Width = 750;
            Height = 400;
            tvViews = new TreeView { Name = "tvViews", Dock = DockStyle.Left, Width = 200, HideSelection = false };
            lblTask = new Label { Name = "lblTask", Dock = DockStyle.Top, Height = 24 };
            pnlView = new Panel { Name = "pnlView", Dock = DockStyle.Fill };
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 34, FlowDirection = FlowDirection.RightToLeft };
            btnClose = new Button { Name = "btnClose", Text = "Schließen", Visible = false };
            btnCancel = new Button { Name = "btnCancel", Text = "Abbrechen" };
            btnOk = new Button { Name = "btnOk", Text = "OK" };
            // With right-to-left flow, the first control added, Close, sits at the far right,
            // followed by Cancel and then OK.
            buttons.Controls.AddRange(new Control[] { btnClose, btnCancel, btnOk });
            var right = new Panel { Dock = DockStyle.Fill };
            right.Controls.Add(pnlView);
            right.Controls.Add(lblTask);
            // Docking works from the last added control backwards: the buttons take the bottom,
            // the tree takes the left, and the right panel, added first, fills what remains.
            // Inside that panel, the label docks at the top before the view panel fills the rest.
            Controls.Add(right);
            Controls.Add(tvViews);
            Controls.Add(buttons);
            // A node without a ViewSelectData tag reaches Show as null and is ignored.
            tvViews.AfterSelect += (s, e) => Show(e.Node?.Tag as ViewSelectData);
            // FindForm returns null while the part is not inside a form, and then only the event
            // is raised.
            btnOk.Click += (s, e) => { OkClicked?.Invoke(this, EventArgs.Empty); FindForm()?.Close(); };
            btnCancel.Click += (s, e) => { CancelClicked?.Invoke(this, EventArgs.Empty); FindForm()?.Close(); };
            // Close raises no event.
            btnClose.Click += (s, e) => FindForm()?.Close();
        }

        [EventPublication("topic://Torderel.Irw.Raltevan/Common.StandardUI.IViewSelectSmartPart.TreeSelectionChangedBeforeLoading", PublicationScope.WorkItem)]
        public event EventHandler<DataEventArgs<string>> TreeSelectionChangedBeforeLoading;

        [EventPublication("topic://Torderel.Irw.Raltevan/Common.StandardUI.IViewSelectSmartPart.TreeSelectionChanged", PublicationScope.WorkItem)]
        public event EventHandler<DataEventArgs<string>> TreeSelectionChanged;

        [EventPublication("topic://Torderel.Irw.Raltevan/Common.StandardUI.IViewSelectSmartPart.OkClicked", PublicationScope.WorkItem)]
        public event EventHandler OkClicked;

        [EventPublication("topic://Torderel.Irw.Raltevan/Common.StandardUI.IViewSelectSmartPart.CancelClicked", PublicationScope.WorkItem)]
        public event EventHandler CancelClicked;

        [ServiceDependency]
        public ISmartPartManager SmartPartManager { get; set; }

        /// <summary>
        /// The smart part key is the control name.
        /// </summary>
        public string Key => Name;
        public object PlatformObject => this;
        public bool IsAdapter => false;

        public bool ShowCancelButton { get => btnCancel.Visible; set => btnCancel.Visible = value; }
        public bool ShowOkButton { get => btnOk.Visible; set => btnOk.Visible = value; }
        public bool ShowCloseButton { get => btnClose.Visible; set => btnClose.Visible = value; }
        public string WindowTitle { get => Text; set => Text = value; }
        public int TreeWidth { get => tvViews.Width; set => tvViews.Width = value; }
        /// <summary>
        /// Read only by GetSmartPartInfo, which makes a fixed dialog without a maximize box when
        /// this is true.
        /// </summary>
        public bool FixedSize { get; set; }
        public bool ShowInTaskbar { get; set; }
        public bool ShowViewBorder { get => pnlView.BorderStyle != System.Windows.Forms.BorderStyle.None; set => pnlView.BorderStyle = value ? System.Windows.Forms.BorderStyle.FixedSingle : System.Windows.Forms.BorderStyle.None; }
        public WorkItem OwnerWorkItem { get; set; }

        /// <summary>The help file and topic the window's help opens.</summary>
        public string HelpFile { get; private set; }
        public string HelpTopic { get; private set; }

        public event EventHandler RefreshSmartPartInfo;

        /// <summary>
        /// Ignores the requested type and always describes a modal window from the current title,
        /// sizes and flags; the minimize box is always off.
        /// </summary>
        public ISmartPartInfo GetSmartPartInfo(Type smartPartInfoType)
        {
            return new WindowSmartPartInfo
            {
                Title = WindowTitle,
                Modal = true,
                ShowInTaskbar = ShowInTaskbar,
                MinimumSize = MinimumSize,
                Size = Size,
                BorderStyle = FixedSize ? FormBorderStyle.FixedDialog : FormBorderStyle.Sizable,
                MaximizeBox = !FixedSize,
                MinimizeBox = false
            };
        }

        /// <summary>
        /// Also grows the current size up to the minimum. Example: at 750 x 400, a minimum of 800 x
        /// 300 gives 800 x 400.
        /// </summary>
        public void SetMinimumSize(int width, int height)
        {
            MinimumSize = new Size(width, height);
            Size = new Size(Math.Max(Width, width), Math.Max(Height, height));
        }

        /// <summary>
        /// Only stores the two values in HelpFile and HelpTopic.
        /// </summary>
        public void ChangeMainHelpForModUiProgram(string helpFile, string helpTopic)
        {
            HelpFile = helpFile;
            HelpTopic = helpTopic;
        }

        public void AddView(ViewSelectData viewSelectData)
        {
            if (viewSelectData == null)
            {
                return;
            }
            views.Add(viewSelectData);
            // The node's name is the key so that Find can locate it; the text falls back to the
            // key when TreeEntry is null.
            var node = new TreeNode(viewSelectData.TreeEntry ?? viewSelectData.Key) { Name = viewSelectData.Key, Tag = viewSelectData };
            // The parent is searched by key through the whole tree, so it must be added first; a
            // child whose parent is missing lands at the root. With duplicate keys, the first
            // match wins.
            TreeNode parent = string.IsNullOrEmpty(viewSelectData.Parent) ? null : tvViews.Nodes.Find(viewSelectData.Parent, true).FirstOrDefault();
            (parent?.Nodes ?? tvViews.Nodes).Add(node);
        }

        public void SelectView(string key)
        {
            // A null key searches for the empty name, and an unknown key leaves the selection as
            // it is. Setting SelectedNode raises AfterSelect, which shows the view.
            TreeNode node = tvViews.Nodes.Find(key ?? string.Empty, true).FirstOrDefault();
            if (node != null)
            {
                tvViews.SelectedNode = node;
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Shows the first root view when nothing was selected before loading; the tree stays
            // empty if no view was added.
            if (tvViews.SelectedNode == null && tvViews.Nodes.Count > 0)
            {
                tvViews.SelectedNode = tvViews.Nodes[0];
            }
        }

        private void Show(ViewSelectData data)
        {
            if (data == null)
            {
                return;
            }
            // Raised before the view is placed, so subscribers can load its data first.
            TreeSelectionChangedBeforeLoading?.Invoke(this, new DataEventArgs<string>(data.Key));
            // Removes the previous view from the pane; Controls.Clear does not dispose it.
            pnlView.Controls.Clear();
            // Uses the smart part's platform object when it has one, otherwise the smart part
            // itself. Anything that is not a Control leaves the pane empty, while the task text
            // and the second event still follow.
            if ((data.SmartPart?.PlatformObject ?? data.SmartPart) is Control view)
            {
                view.Dock = DockStyle.Fill;
                pnlView.Controls.Add(view);
            }
            lblTask.Text = data.TaskDescription ?? string.Empty;
            // Raised last, once the new view and its task text are in place.
            TreeSelectionChanged?.Invoke(this, new DataEventArgs<string>(data.Key));
        }
    }
}
