/*
 * Wraps the native library's current item as a link item. The constructor keeps the type, index,
 * ID and subject it is given, then asks the library to build a link from its current item. Target
 * is read from the library on each access. Dispose releases the library's current item.
 */
using System;
using Pelranix.Components.Tobit.Item;

namespace Pelranix.Components.Tobit.Tobit66.Item
{
    /// <summary>
    /// A link item, read from the native current item.
    /// </summary>
    public class LinkItem : ILinkItem
    {
        private readonly DvItemTypes m_ItemType;
        private readonly int m_Index;
        private readonly string m_TobitId;
        private readonly string m_Subject;

        public event EventHandler<AccessProblemEventArgs> AccessProblemEvent;

        internal LinkItem(DvItemTypes itemType, int index, string tobitId, string subject)
        {
            m_ItemType = itemType; m_Index = index; m_TobitId = tobitId; m_Subject = subject;
            // SetLinkItem takes no argument, so it acts on whatever item the library currently
            // holds. A false result throws, so no half-built LinkItem is returned.
            if (!Tobit66Libary.LinkItem.SetLinkItem())
                throw new Tobit66Libary.Tobit66Exception("LinkItem konnte in Delphi nicht aus dem MessageItem erzeugt werden.", -1, null);
        }

        public string Id { get { return m_TobitId; } }
        public string Subject { get { return m_Subject; } }
        public DvItemTypes ItemType { get { return m_ItemType; } }
        /// <summary>
        /// Always tmNone; it is not read from the library.
        /// </summary>
        public DvMessagePriority MessageOptionsPriority { get { return DvMessagePriority.tmNone; } }

        public string Target
        {
            get
            {
                // User breaks are rethrown. Any other failure raises AccessProblemEvent with the
                // property name and returns an empty string.
                try { return Tobit66Libary.LinkItem.Target(); }
                catch (Tools.UserBreak.UserBreakException) { throw; }
                catch (Exception ex)
                {
                    if (AccessProblemEvent != null) AccessProblemEvent(this, new AccessProblemEventArgs("Target", ex.ToString()));
                    return string.Empty;
                }
            }
        }

        /// <summary>
        /// Releases the library's current item, not state held here, so Id and Subject stay
        /// readable afterwards.
        /// </summary>
        void IDisposable.Dispose() { Tobit66Libary.CommonItem.DisposeCurrentItem(); }
    }
}
