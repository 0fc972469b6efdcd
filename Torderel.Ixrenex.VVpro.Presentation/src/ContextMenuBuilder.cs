using System;
using Torderel.Ixrenex.VVpro.Interface;
using Torderel.Framework.PresentationModel.CommandBars;
using Torderel.Framework.Windows.Controls;
using Torderel.Framework.WorkItemModel;
using Torderel.Framework.PresentationModel;
using Torderel.Framework.PlugInModel;
using System.Drawing;

namespace Torderel.Ixrenex.VVpro.Presentation
{   /// <summary>
    /// Allows to build Context Menus for the EU-Vorsteuervergütung
    /// </summary>
    [Service(typeof(IContextMenuBuilder))]
    public class ContextMenuBuilder : IContextMenuBuilder
    {
        /// <summary>
        /// our body context menu key
        /// </summary>
        const string BodyContextMenuKey = "bodyContextMenu";

        /// <summary>
        /// These fields are filled by AttachToGrid and belong to the last grid attached; every Add
        /// method needs AttachToGrid to have run first.
        /// </summary>
        private IPresentationManager presentationManager;
        private ICommandBarHost gridCommandBarHost;
        private ICommandBarControlTemplate contextMenuBody;
        private UIWorkItem ownerWI;

        #region IContextMenuBuilder Members

        /// <summary>
        /// Attachs the ContextMenu to the specified grid
        /// </summary>
        /// <param name="extendedGrid">the grid</param>
        /// <param name="ownerWorkItem">the WorkItem that owns the grid</param>
        public void AttachToGrid(ExtendedGrid extendedGrid, UIWorkItem ownerWorkItem)
        {
            ownerWI = ownerWorkItem;
            presentationManager = ownerWI.Services.Get<IPresentationManager>();
            gridCommandBarHost = extendedGrid.CommandBarHost;
            // Reuse an existing body menu so that attaching to the same grid again does not add
            // the key a second time.
            contextMenuBody = gridCommandBarHost.GetControlTemplate(BodyContextMenuKey);
            if (contextMenuBody == null)
            {
                contextMenuBody = gridCommandBarHost.AddNewControlTemplate(BodyContextMenuKey, BodyContextMenuKey, CommandBarControlTemplateStyle.PopupMenu);
            }

            // The grid runs a menu entry's action in the work item that owns it.
            extendedGrid.OwnerWorkItem = ownerWorkItem;

            // Makes the grid open the template built here on a right-click in its body.
            extendedGrid.BodyContextMenuKey = BodyContextMenuKey;
        }

        /// <summary>
        /// adds a Command as a menu entry
        /// </summary>
        /// <param name="menuItemKey">the command key</param>
        /// <param name="beginGroup">true, if a group should begin with this command, false otherwise</param>
        public void AddMenuItem(string menuItemKey, bool beginGroup)
        {
            ICommandBarControlTemplate template = CommandBarControlTemplate(menuItemKey, beginGroup, CommandBarControlTemplateStyle.MenuItem);
            contextMenuBody.AddControlTemplate(template);
        }
        /// <summary>
        /// adds a command as a menu entry that starts a group
        /// </summary>
        /// <param name="menuItemKey">the command key</param>
        public void AddMenuItemWithBeginGroup(string menuItemKey)
        {
            AddMenuItem(menuItemKey, true);
        }

        /// <summary>
        /// Adds a new PopupMenu to the Context Menu
        /// </summary>
        /// <param name="popupMenuKey">the PopupMenu key</param>
        /// <param name="beginGroup">true, if a group should begin with this command, false otherwise</param>
        public void AddPopupMenu(string popupMenuKey, bool beginGroup)
        {
            ICommandBarControlTemplate template = CommandBarControlTemplate(popupMenuKey, beginGroup, CommandBarControlTemplateStyle.PopupMenu);
            contextMenuBody.AddControlTemplate(template);
        }

        /// <summary>
        /// Adds a command as a meu entry to a PopupMenu
        /// </summary>
        /// <param name="popupMenuKey">the PopupMenu key</param>
        /// <param name="menuItemKey">the command key</param>
        /// <param name="beginGroup">true, if a group should begin with this command, false otherwise</param>
        public void AddMenuItemToPopupMenu(string popupMenuKey, string menuItemKey, bool beginGroup)
        {
            // The popup is looked up on the grid host, so it must have been added with
            // AddPopupMenu first.
            ICommandBarControlTemplate popupMenu = gridCommandBarHost.GetControlTemplate(popupMenuKey);
            if (popupMenu == null)
            {
                throw new ArgumentException("No PopupMenu with this key exists!", "popupMenuKey");
            }
            ICommandBarControlTemplate template = CommandBarControlTemplate(menuItemKey, beginGroup, CommandBarControlTemplateStyle.MenuItem);
            popupMenu.AddControlTemplate(template);
        }

        private ICommandBarControlTemplate CommandBarControlTemplate(string menuItemKey, bool beginGroup, CommandBarControlTemplateStyle controlTemplateStyle)
        {
            // The presentation registered for the key supplies the default text and image.
            IPresentation presentation = presentationManager.GetPresentation(menuItemKey, ownerWI);
            ICommandBarControlTemplate template = gridCommandBarHost.GetControlTemplate(menuItemKey);
            if (template == null)
            {
                template = gridCommandBarHost.AddNewControlTemplate(menuItemKey, menuItemKey, controlTemplateStyle);
            }
            // Text and image are only filled when not yet set (a new template of the host shows
            // its name), so values already set on the host's template are kept.
            if (template.Text == null || template.Text == template.Name)
            {
                template.Text = presentation.Text;
            }
            if (template.Image == null)
            {
                template.Image = presentation.Image;
            }
            // Always overwritten, so the last call for a key decides whether that entry starts a
            // group.
            template.BeginGroup = beginGroup;
            return template;
        }

        /// <summary>
        /// adds default Grid menu entries
        /// </summary>
        public void AddDefaultGridMenuEntries()
        {
            // The popup must be created before its items, because AddMenuItemToPopupMenu throws
            // for an unknown key.
            this.AddPopupMenu("VVpro.CopyPopupMenu", true);
            this.AddMenuItemToPopupMenu("VVpro.CopyPopupMenu", "Torderel.Ixrenex.VVpro.CopyAll", false);
            this.AddMenuItemToPopupMenu("VVpro.CopyPopupMenu", "VVpro.CopySelection", false);
            this.AddMenuItem("Torderel.Framework.Windows.Controls.GridSettings", true);
        }

        #endregion
    }
}
