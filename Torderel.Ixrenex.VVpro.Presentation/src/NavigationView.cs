using System.Windows.Forms;
using Torderel.Framework.EventModel;
using Torderel.Framework.ObjectBuilder;
using Torderel.Framework.PresentationModel;
using Torderel.Framework.PresentationModel.SmartParts;
using Torderel.Framework.ServiceModel;
using Torderel.Framework.Windows.Controls;
using Torderel.Ixrenex.VVpro.Globals;

namespace Torderel.Ixrenex.VVpro.Presentation
{
    /// <summary>
    /// The navigation's view: a tree of the overviews' filter entries (<see cref="ActionKeys"/> Filter_*), under the
    /// menu bar entry of their overview. Choosing an entry (a click, the arrow keys, Enter) publishes the filter topic
    /// its overview subscribes to, with the filter key the overview takes.
    /// </summary>
    [SmartPart(Globals.View.NavigationView)]
    public class NavigationView : UserControl
    {
        /// <summary>The overviews (menu bar entry, text, filter topic) with their entries (action key, filter key).</summary>
        private static readonly (string Key, string Text, string Topic, (string Action, string Filter)[] Entries)[] Overviews =
        {
            (ActionKeys.Filter_Antraege_MenuBar, "Anträge", Globals.EventTopics.FilterAntraegeEvent, new[]
            {
                (ActionKeys.Filter_Antraege_Alle, "Antraege.Alle"),
                (ActionKeys.Filter_Antraege_nichtUebermittelt, "Antraege.NichtUebermittelt"),
                (ActionKeys.Filter_Antraege_Uebermittelt, "Antraege.Uebermittelt"),
            }),
            (ActionKeys.Filter_Antragspakete_MenuBar, "Antragspakete", Globals.EventTopics.FilterPaketeEvent, new[]
            {
                (ActionKeys.Filter_Antragspakete_Alle, "Antragspaket.Alle"),
                (ActionKeys.Filter_Antragspakete_nichtUebermittelt, "Antragspaket.NichtUebermittelt"),
                (ActionKeys.Filter_Antragspakete_Uebermittelt, "Antragspaket.Uebermittelt"),
            }),
            (ActionKeys.Filter_Belege_MenuBar, "Belege", Globals.EventTopics.FilterBelegeEvent, new[]
            {
                (ActionKeys.Filter_Belege_Alle, "Belege.Alle"),
                (ActionKeys.Filter_Belege_nichtUebermittelt, "Belege.NichtUebermittelt"),
                (ActionKeys.Filter_Belege_Uebermittelt, "Belege.Uebermittelt"),
            }),
            (ActionKeys.Filter_Protokoll_MenuBar, "Protokolle", Globals.EventTopics.FilterProtokolleButtonAusfuehren, new[]
            {
                (ActionKeys.Filter_Protokoll_Alle, "Protokolle.Alle"),
                (ActionKeys.Filter_Protokoll_NichtAbgerufen, "Protokolle.NichtAbgerufen"),
                (ActionKeys.Filter_Protokoll_Abgerufen, "Protokolle.Abgerufen"),
            }),
        };

        private readonly ExtendedTree treeNavigation = new ExtendedTree { Name = "treeNavigation", Dock = DockStyle.Fill };

        private readonly UIWorkItem workItem;

        /// <summary>True while the entry chosen by the mouse button held down is published (its click then publishes nothing more).</summary>
        private bool chosenByMouse;

        [InjectionConstructor]
        public NavigationView([ServiceDependency] UIWorkItem workItem)
        {
            this.workItem = workItem;
            this.Name = "NavigationView";
            foreach (var overview in Overviews)
            {
                var group = this.treeNavigation.Nodes.Add(overview.Key, overview.Text);
                foreach (var entry in overview.Entries)
                {
                    new ExtendedTreeNodesCollection(group).Add(entry.Action, VVproPresentations.Texts[entry.Action]).Tag = new[] { overview.Topic, entry.Filter };
                }
            }

            this.treeNavigation.ExpandAll();
            this.treeNavigation.AfterSelect += (sender, e) =>
            {
                this.chosenByMouse = Control.MouseButtons != MouseButtons.None;
                this.Publish(e.Data);
            };

            // A click on the entry already chosen shows its overview again.
            this.treeNavigation.MouseClick += (sender, e) =>
            {
                var node = this.treeNavigation.GetNodeFromPoint(e.Location);
                if (node != null && node == this.treeNavigation.ActiveNode && !this.chosenByMouse)
                {
                    this.Publish(node);
                }

                this.chosenByMouse = false;
            };
            this.treeNavigation.KeyDown += (sender, e) =>
            {
                if (e.KeyCode == Keys.Enter)
                {
                    this.Publish(this.treeNavigation.ActiveNode);
                }
            };
            this.Controls.Add(this.treeNavigation);
        }

        /// <summary>An entry's filter topic, published with its filter key (a group's node publishes nothing).</summary>
        private void Publish(ExtendedTreeNode node)
        {
            if (node?.Tag is string[] topicAndFilter)
            {
                this.workItem.EventTopics[topicAndFilter[0]].Fire(this, new DataEventArgs<string>(topicAndFilter[1]), this.workItem, PublicationScope.Global);
            }
        }
    }
}
