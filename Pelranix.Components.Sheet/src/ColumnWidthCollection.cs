/*
 * Gives index access to the widths of the sheet's visible columns. It reads and writes straight
 * through to the sheet's visible-column list, so positions count visible columns only. Writes go
 * through the column's Width setter, which applies the minimum width and may raise Resize.
 */
using System;

namespace Pelranix.Components.Sheet
{
    public class ColumnWidthCollection
    {
        private readonly SheetControl m_sheet;

        internal ColumnWidthCollection(SheetControl sheet)
        {
            this.m_sheet = sheet;
        }

        public int this[int index]
        {
            get
            {
                // Any index outside the visible-column list throws IndexOutOfRangeException.
                if (index >= 0 && index < this.m_sheet.m_ColsVisible.Count)
                {
                    return this.m_sheet.m_ColsVisible[index].Width;
                }
                else
                {
                    throw new IndexOutOfRangeException();
                }
            }
            set
            {
                if (index >= 0 && index < this.m_sheet.m_ColsVisible.Count)
                {
                    this.m_sheet.m_ColsVisible[index].Width = value;
                }
                else
                {
                    throw new IndexOutOfRangeException();
                }
            }
        }
    }
}
