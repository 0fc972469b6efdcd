namespace Torderel.Ixrenex.VVpro.Interface
{
    public interface IMaxOpenTabsService
    {
        int GetCurrentTabCount();

        int GetMaxTabCount();
        /// <summary>
        /// Sets the tab limit that GetNumberOfTabsBeforeLimit and PossibleToOpenNumberOfTabs are
        /// checked against.
        /// </summary>
        void SetMaxTabCount(int maxNumber);

        int GetNumberOfTabsBeforeLimit();
        bool PossibleToOpenNumberOfTabs(int numberOfTabsToOpen);
    }
}
