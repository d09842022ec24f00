/*
 * Shows a standard WinForms ContextMenu built from a tree of ContextMenuElement objects and
 * reports the chosen element through the Action event. ShowContextMenu clears the previous menu
 * and rebuilds it with AddElements. That method recurses into SubItems and records every element
 * and its MenuItem at the same index in two flat lists. When an item is clicked, ContextMenu_Click
 * finds the item's index in the item list. It reads the element at that index and passes it on in
 * the event args saved by the last ShowContextMenu call.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace Pelranix.Components.Sheet
{
    public class DefaultContextMenu : ISheetContextMenu
    {
        /// <summary>
        /// m_Elements and m_MenuItems are parallel: entry i of one belongs to entry i of the other,
        /// across all submenu levels.
        /// </summary>
        private ArrayList m_Elements = new ArrayList();

        private ArrayList m_MenuItems = new ArrayList();

        private ContextMenuEventArgs m_EventArgs;

        private ContextMenu m_Menu = new ContextMenu();

        public event ContextMenuEventHandler Action;

        /// <summary>
        /// A separator is added only when dest already holds items, so a group start at the top of
        /// a menu or submenu gets none. The default element is marked bold-default at whatever
        /// depth it sits.
        /// </summary>
        private void AddElements(ContextMenuElementCollection source, Menu.MenuItemCollection dest, ContextMenuElement defaultelement)
        {
            foreach (ContextMenuElement contextMenuElement in source)
            {
                MenuItem menuItem = new MenuItem(contextMenuElement.Caption, new EventHandler(this.ContextMenu_Click));
                if (contextMenuElement == defaultelement)
                {
                    menuItem.DefaultItem = true;
                }
                menuItem.Enabled = contextMenuElement.Enabled;
                menuItem.Checked = contextMenuElement.Checked;
                this.m_Elements.Add(contextMenuElement);
                this.m_MenuItems.Add(menuItem);
                if (contextMenuElement.NewGroup && dest.Count > 0)
                {
                    dest.Add("-");
                }
                dest.Add(menuItem);
                if (contextMenuElement.SubItems.Count > 0)
                {
                    this.AddElements(contextMenuElement.SubItems, menuItem.MenuItems, defaultelement);
                }
            }
        }

        /// <summary>
        /// The lists are cleared before the rebuild, so indexes from an earlier menu can't match
        /// items of the new one.
        /// </summary>
        public void ShowContextMenu(SheetControl sheet, Point pos, ContextMenuOrigin origin, SheetColumn column, SheetRecord record, ContextMenuElementCollection elements, ContextMenuElement defaultelement)
        {
            this.m_EventArgs = new ContextMenuEventArgs(sheet, pos, origin, column, record, null);
            this.m_Menu.MenuItems.Clear();
            this.m_Elements.Clear();
            this.m_MenuItems.Clear();
            this.AddElements(elements, this.m_Menu.MenuItems, defaultelement);
            this.m_Menu.Show(sheet, pos);
        }

        public void ContextMenu_Click(object sender, EventArgs e)
        {
            // IndexOf yields -1 for a sender not built by this menu, and then no event is raised.
            int num = this.m_MenuItems.IndexOf(sender as MenuItem);
            if (this.Action != null && num >= 0)
            {
                this.m_EventArgs.Element = (ContextMenuElement)this.m_Elements[num];
                this.Action(this, this.m_EventArgs);
            }
        }
    }
}
