/*
 * Holds the values of an item that failed to load, so a collection can return it in that entry's
 * place. Every member returns what the constructor was given or a constant, and nothing is read
 * from the server.
 */
using System;
using Pelranix.Components.Tobit.Item;

namespace Pelranix.Components.Tobit
{
    /// <summary>
    /// An item that could not be loaded; ErrorText says why.
    /// </summary>
    public class ErrorItem : IBaseItem
    {
        readonly DvItemTypes m_ItemType;
        readonly int m_Index;
        readonly string m_Id, m_Subject, m_ErrorText;

        public ErrorItem(DvItemTypes itemType, int index, string id, string subject, string errorText)
        {
            m_ItemType = itemType; m_Index = index; m_Id = id; m_Subject = subject; m_ErrorText = errorText;
        }

        public string ErrorText { get { return m_ErrorText; } }
        public int Index { get { return m_Index; } }

        public event EventHandler<AccessProblemEventArgs> AccessProblemEvent;
        public string Id { get { return m_Id; } }
        public string Subject { get { return m_Subject; } }
        public DvItemTypes ItemType { get { return m_ItemType; } }
        public DvMessagePriority MessageOptionsPriority { get { return DvMessagePriority.None; } }
        /// <summary>
        /// No native object is held, so there is nothing to release.
        /// </summary>
        public void Dispose() { }
    }
}
