/*
 * Holds an ordered list of ContextMenuElement objects for a menu level or a submenu. Add appends,
 * while Insert places an element at the front or at a given position. Both return the element so
 * calls can be chained. Enumeration walks the elements in their list order.
 */
using System.Collections;

namespace Pelranix.Components.Sheet
{
    public class ContextMenuElementCollection : IEnumerable
    {
        private ArrayList m_List = new ArrayList();

        public int Count
        {
            get
            {
                return this.m_List.Count;
            }
        }

        public ContextMenuElement this[int index]
        {
            get
            {
                return (ContextMenuElement)this.m_List[index];
            }
        }

        /// <summary>
        /// Reads the final element; on an empty collection ArrayList throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public ContextMenuElement Last
        {
            get
            {
                return (ContextMenuElement)this.m_List[this.m_List.Count - 1];
            }
        }

        public IEnumerator GetEnumerator()
        {
            return this.m_List.GetEnumerator();
        }

        /// <summary>
        /// With no index the element goes to the front, so inserting X into [A, B] gives [X, A, B].
        /// </summary>
        public ContextMenuElement Insert(ContextMenuElement element)
        {
            this.m_List.Insert(0, element);
            return element;
        }

        public ContextMenuElement Insert(int index, ContextMenuElement element)
        {
            this.m_List.Insert(index, element);
            return element;
        }

        public ContextMenuElement Add(ContextMenuElement element)
        {
            this.m_List.Add(element);
            return element;
        }

        public void Clear()
        {
            this.m_List.Clear();
        }
    }
}
