/*
 * Keeps an ordered list of sheet columns in an ArrayList and lets callers add, remove, swap and
 * look them up. Lookup works by object, by ColumnId, or by a name that is first wrapped in a
 * ColumnId. Id lookups scan linearly and return the first match.
 */
using System;
using System.Collections;

namespace Pelranix.Components.Sheet
{
    public class ColumnCollection : IEnumerable
    {
        internal const int DefaultCapacity = 128;

        private ArrayList m_List = new ArrayList(128);

        public IEnumerator GetEnumerator()
        {
            return this.m_List.GetEnumerator();
        }

        /// <summary>
        /// Returns the backing list itself rather than a copy, so anything changed through it
        /// changes this collection too.
        /// </summary>
        internal IList GetList()
        {
            return this.m_List;
        }

        public int Count
        {
            get
            {
                return this.m_List.Count;
            }
        }

        public SheetColumn this[int index]
        {
            get
            {
                return (SheetColumn)this.m_List[index];
            }
        }

        public void Clear()
        {
            this.m_List.Clear();
        }

        public int Add(SheetColumn col)
        {
            return this.m_List.Add(col);
        }

        public void Remove(SheetColumn col)
        {
            this.m_List.Remove(col);
        }

        /// <summary>
        /// Swaps the columns at positions a and b; for example, Exchange(0, 2) on [A, B, C] gives
        /// [C, B, A].
        /// </summary>
        public void Exchange(int a, int b)
        {
            object value = this.m_List[a];
            this.m_List[a] = this.m_List[b];
            this.m_List[b] = value;
        }

        public int IndexOf(SheetColumn col)
        {
            return this.m_List.IndexOf(col);
        }

        /// <summary>
        /// Returns the position of the first column whose ColumnId equals id, or -1 when none
        /// matches.
        /// </summary>
        public int IndexOf(ColumnId id)
        {
            for (int i = 0; i < this.m_List.Count; i++)
            {
                if (((SheetColumn)this.m_List[i]).ColumnId.Equals(id))
                {
                    return i;
                }
            }
            return -1;
        }

        public int IndexOf(string name)
        {
            return this.IndexOf(new ColumnId(name));
        }

        /// <summary>
        /// Does the same scan as IndexOf(ColumnId) but returns the column itself, or null when
        /// nothing matches.
        /// </summary>
        public SheetColumn GetFromId(ColumnId id)
        {
            for (int i = 0; i < this.m_List.Count; i++)
            {
                if (((SheetColumn)this.m_List[i]).ColumnId.Equals(id))
                {
                    return this[i];
                }
            }
            return null;
        }
    }
}
