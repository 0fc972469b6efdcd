using Torderel.Framework.Windows.Controls;
using Torderel.Framework.PresentationModel;

namespace Torderel.Ixrenex.VVpro.Interface
{
    public interface IContextMenuBuilder
    {
        /// <summary>
        /// Must be called before the Add methods, so the menu is bound to a grid and to its owning
        /// work item.
        /// </summary>
        void AttachToGrid(ExtendedGrid extendedGrid, UIWorkItem ownerWorkItem);
        /// <summary>
        /// Does the same as AddMenuItem with beginGroup set to true.
        /// </summary>
        void AddMenuItemWithBeginGroup(string menuItemKey);
        void AddMenuItem(string menuItemKey, bool beginGroup);
        void AddPopupMenu(string popupMenuKey, bool beginGroup);
        /// <summary>
        /// The popup menu must be added with AddPopupMenu before items can be added to it.
        /// </summary>
        void AddMenuItemToPopupMenu(string popupMenuKey, string menuItemKey, bool beginGroup);
        void AddDefaultGridMenuEntries();
    }
}
