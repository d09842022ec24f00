/*
 * Wraps a list of SheetColumn objects supplied by its creator and offers read access by position,
 * by ColumnId or by name. It holds no copy, so it reflects later changes to that list. Lookups by
 * id or name scan the list and return null when nothing matches.
 */
using System;
using System.Collections;

namespace Pelranix.Components.Sheet
{
    public class ColumnsPropertyCollection : IEnumerable
    {
        private readonly IList m_list;

        internal ColumnsPropertyCollection(IList list)
        {
            this.m_list = list;
        }

        public SheetColumn this[int index]
        {
            get
            {
                return (SheetColumn)this.m_list[index];
            }
        }

        /// <summary>
        /// Returns the first column whose ColumnId equals the key, or null.
        /// </summary>
        public SheetColumn this[ColumnId index]
        {
            get
            {
                foreach (SheetColumn sheetColumn in this.m_list)
                {
                    if (sheetColumn.ColumnId.Equals(index))
                    {
                        return sheetColumn;
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// Wraps the string in a ColumnId and delegates to the ColumnId indexer.
        /// </summary>
        public SheetColumn this[string index]
        {
            get
            {
                return this[new ColumnId(index)];
            }
        }

        public IEnumerator GetEnumerator()
        {
            return this.m_list.GetEnumerator();
        }
    }
}
