using Torderel.Framework.PresentationModel.SmartParts;

namespace Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares
{
    /// <summary>
    /// Settings page of the ABC analysis: its three limits in percent. Edits the work item's copy
    /// of the settings (State "...AnseSettingsKbAbc") in place; the work item compares and commits.
    /// </summary>
    [SmartPart("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.AbcSmartPart")]
    public class AbcSmartPart : AnseSettingsLimitsSmartPart
    {
        private const string SettingsKey = "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.AnseSettingsKbAbc";

        public AbcSmartPart()
            : base(SettingsKey, new[] { "Grenze A (%)", "Grenze B (%)", "Grenze C (%)" }, "numGrenze")
        {
            Name = "AbcSmartPart";
            Width = 300;
            Height = 110;
        }
    }
}
