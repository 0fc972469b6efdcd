using System.Windows.Forms;
using Torderel.Framework.PresentationModel.SmartParts;
using Torderel.Framework.Windows.Forms;

namespace Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares
{
    /// <summary>
    /// The view of the KPI cockpit (Analysecockpit): the deck workspace "anseCockpitdeckWorkspace1" in which the
    /// cockpit (the work item "Torderel.Raltevan.SystemComponents.CockPit.AnseCockPitWorkItem") shows its values.
    /// </summary>
    [SmartPart("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.AnseCockPitSmartPart")]
    public class AnseCockPitSmartPart : UserControl
    {
        public AnseCockPitSmartPart()
        {
            Name = "AnseCockPitSmartPart";
            Text = "Analysecockpit";
            Width = 720;
            Height = 420;
            Controls.Add(new DeckWorkspace { Name = "anseCockpitdeckWorkspace1", Dock = DockStyle.Fill });
        }
    }
}
