namespace Torderel.Ixrenex.VVpro.Business
{
    using System;
    using Torderel.Framework.ObjectBuilder;
    using Torderel.Framework.PlugInModel;
    using Torderel.Framework.PresentationModel.Workspaces;
    using Torderel.Framework.ServiceModel;
    using Torderel.Framework.WorkItemModel;
    using Torderel.Ixrenex.VVpro.Globals;
    using Torderel.Ixrenex.VVpro.Interface;

    /// <summary>
    /// The limit of the screens open at once: the screens shown in the shell's content workspace, counted against the
    /// global setting <see cref="Einstellungen.MaxNumberOfTabs"/> (<see cref="Limits.MaxOpenTabs_Default"/> while none is
    /// stored; a limit set is kept within <see cref="Limits.MaxOpenTabs_Minimum"/> and <see cref="Limits.MaxOpenTabs_Maximum"/>).
    /// </summary>
    [Service(typeof(IMaxOpenTabsService))]
    public class MaxOpenTabsService : IMaxOpenTabsService
    {
        private readonly WorkItem workItem;

        [InjectionConstructor]
        public MaxOpenTabsService([ServiceDependency] WorkItem workItem)
        {
            this.workItem = workItem;
        }

        private IVVproEinstellungenManager Settings => this.workItem.Services.Get<IVVproEinstellungenManager>(true);

        public int GetCurrentTabCount() => this.workItem.Services.Get<IShellWorkspace>()?.SmartParts.Count ?? 0;

        public int GetMaxTabCount() => int.TryParse(this.Settings.ReadEinstellung(EinstellungenScope.Global, Einstellungen.MaxNumberOfTabs), out int max) ? max : Limits.MaxOpenTabs_Default;

        public void SetMaxTabCount(int maxNumber)
        {
            int max = Math.Min(Math.Max(maxNumber, Limits.MaxOpenTabs_Minimum), Limits.MaxOpenTabs_Maximum);
            this.Settings.WriteEinstellung(EinstellungenScope.Global, Einstellungen.MaxNumberOfTabs, max.ToString());
        }

        public int GetNumberOfTabsBeforeLimit() => Math.Max(0, this.GetMaxTabCount() - this.GetCurrentTabCount());

        public bool PossibleToOpenNumberOfTabs(int numberOfTabsToOpen) => numberOfTabsToOpen <= this.GetNumberOfTabsBeforeLimit();
    }
}
