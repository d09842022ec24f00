/*
 * Carries the context of one context-menu interaction: the sheet, the point where the menu opened,
 * the origin of the request, and the column and record involved. It also carries the element the
 * user picked. DefaultContextMenu creates one instance when it shows a menu, with Element set to
 * null. It fills in Element only when an item is clicked and then passes the same object to its
 * Action handlers. All fields are settable, so handlers share and can change that one instance.
 */
using System;
using System.Drawing;

namespace Pelranix.Components.Sheet
{
    public class ContextMenuEventArgs : EventArgs
    {
        private SheetControl m_Sheet;

        /// <summary>
        /// The point passed with the request; DefaultContextMenu shows its menu at this point
        /// relative to the sheet control.
        /// </summary>
        private Point m_Position;

        private ContextMenuOrigin m_Origin;

        /// <summary>
        /// Column and Record hold whatever the caller passed, which may be null.
        /// </summary>
        private SheetColumn m_Column;

        private SheetRecord m_Record;

        /// <summary>
        /// Null until a menu item is chosen; then it is the element that item was built from.
        /// </summary>
        private ContextMenuElement m_Element;

        public SheetControl Sheet
        {
            get
            {
                return this.m_Sheet;
            }
            set
            {
                this.m_Sheet = value;
            }
        }

        public Point Position
        {
            get
            {
                return this.m_Position;
            }
            set
            {
                this.m_Position = value;
            }
        }

        public ContextMenuOrigin Origin
        {
            get
            {
                return this.m_Origin;
            }
            set
            {
                this.m_Origin = value;
            }
        }

        public SheetColumn Column
        {
            get
            {
                return this.m_Column;
            }
            set
            {
                this.m_Column = value;
            }
        }

        public SheetRecord Record
        {
            get
            {
                return this.m_Record;
            }
            set
            {
                this.m_Record = value;
            }
        }

        public ContextMenuElement Element
        {
            get
            {
                return this.m_Element;
            }
            set
            {
                this.m_Element = value;
            }
        }

        public ContextMenuEventArgs(SheetControl sheet, Point pos, ContextMenuOrigin origin, SheetColumn column, SheetRecord record, ContextMenuElement element)
        {
            this.m_Sheet = sheet;
            this.m_Position = pos;
            this.m_Origin = origin;
            this.m_Column = column;
            this.m_Record = record;
            this.m_Element = element;
        }
    }
}
