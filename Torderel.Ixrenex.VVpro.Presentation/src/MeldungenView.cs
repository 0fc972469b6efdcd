/*
 * Shows the message service's tool-window messages in a read-only, one-column grid that fills the
 * control, and rebuilds the whole grid whenever that message list reports a change.
 */
using System.Windows.Forms;
using Torderel.Framework.ObjectBuilder;
using Torderel.Framework.PresentationModel;
using Torderel.Framework.PresentationModel.SmartParts;
using Torderel.Framework.ServiceModel;
using Torderel.Ixrenex.VVpro.Business;

namespace Torderel.Ixrenex.VVpro.Presentation
{
    /// <summary>
    /// The tool window's messages (<see cref="IMessageService.ShowInToolwindow(string)"/>, e.g. a check's findings), listed
    /// as the message service keeps them: a new one added, all gone with <see cref="IMessageService.ClearToolWindow"/>.
    /// </summary>
    [SmartPart(Globals.View.MeldungenView)]
    public class MeldungenView : UserControl
    {
        private readonly DataGridView gridMeldungen = new DataGridView
        {
            Name = "gridMeldungen", Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false,
            RowHeadersVisible = false, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill
        };

        [InjectionConstructor]
        public MeldungenView([ServiceDependency] UIWorkItem workItem)
        {
            this.Name = "MeldungenView";
            this.gridMeldungen.Columns.Add("Meldung", "Meldungen");
            // The service is cast to the concrete MessageService to reach ToolWindowMessages, so
            // any other IMessageService implementation registered here makes this cast throw.
            var meldungen = ((MessageService)workItem.Services.Get<IMessageService>(true)).ToolWindowMessages;
            System.ComponentModel.ListChangedEventHandler fill = (sender, e) =>
            {
                // Every change, whatever its kind, clears all rows and re-adds each message in
                // list order, so the grid mirrors the full list rather than applying just the
                // single change.
                this.gridMeldungen.Rows.Clear();
                foreach (var meldung in meldungen)
                {
                    this.gridMeldungen.Rows.Add(meldung);
                }
            };
            // Called once directly so messages already in the list show before the first change
            // event arrives.
            fill(meldungen, null);
            meldungen.ListChanged += fill;
            this.Controls.Add(this.gridMeldungen);
        }
    }
}
