using System;
using System.Collections;
using System.Collections.Generic;
using Pelranix.Components.Tobit.Item;

namespace Pelranix.Components.Tobit.Tobit66.Item
{
    /// <summary>
    /// The attachments of the native current mail item. The names are read when the list is
    /// built; the library has no path getter, so Path is empty and CopyOut asks the library.
    /// </summary>
    public class Attachments : IAttachments
    {
        private readonly List<IAttachment> m_List = new List<IAttachment>();

        internal Attachments()
        {
            int count = Tobit66Libary.MailItem.AttachsmentsCount();
            for (int i = 0; i < count; i++)
            {
                string fileName = Tobit66Libary.MailItem.AttachmentItem(i);
                m_List.Add(new Attachment(i, fileName, Tobit66Libary.MailItem.AttachmentDescription(), Tobit66Libary.MailItem.AttachmentDisplayName()));
            }
        }

        public int Count { get { return m_List.Count; } }
        public IAttachment this[int index] { get { return m_List[index]; } }
        public IEnumerator<IAttachment> GetEnumerator() { return m_List.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return m_List.GetEnumerator(); }
        public void Dispose() { }

        private class Attachment : IAttachment
        {
            private readonly int m_Index;
            internal Attachment(int index, string fileName, string description, string displayName)
            {
                m_Index = index; FileName = fileName; Description = description; DisplayName = displayName;
            }
            public string FileName { get; private set; }
            public string Path { get { return string.Empty; } }
            public string Description { get; private set; }
            public string DisplayName { get; private set; }

            public void CopyOut(string path, string fileName)
            {
                // Selects the attachment as the library's current one before copying it.
                Tobit66Libary.MailItem.AttachmentItem(m_Index);
                Tobit66Libary.MailItem.AttachmentCopyOut(path, fileName);
            }

            public void Dispose() { }
        }
    }
}
