using System.Windows.Forms;
using Torderel.Framework.PresentationModel.SmartParts;

namespace Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares
{
    /// <summary>The empty page of the wizards' trailing (hidden or back-only) node.</summary>
    [SmartPart("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.WizardDummySmartPart")]
    public class WizardDummySmartPart : UserControl
    {
        public WizardDummySmartPart()
        {
            Name = "WizardDummySmartPart";
        }
    }
}
