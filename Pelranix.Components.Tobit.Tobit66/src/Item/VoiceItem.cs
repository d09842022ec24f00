/*
 * Wraps a voice message held as the native library's current item. The constructor turns that
 * current item into a voice item, and each later read calls the library's static voice-item
 * functions, so the object keeps no native handle of its own. Id, subject, type and index come
 * from the caller. The other fields are fetched on every access through Read, and Dispose releases
 * the library's current item.
 */
using System;
using Pelranix.Components.Tobit.Item;

namespace Pelranix.Components.Tobit.Tobit66.Item
{
    /// <summary>
    /// A voice message, read from the native current item. Besides To, its fields are read with
    /// the field numbers of the fax item (67 pages, 68 status time, 118 from, 119 file name).
    /// </summary>
    public class VoiceItem : IVoiceItem
    {
        private readonly DvItemTypes m_ItemType;
        private readonly int m_Index;
        private readonly string m_TobitId;
        private readonly string m_Subject;

        public event EventHandler<AccessProblemEventArgs> AccessProblemEvent;

        internal VoiceItem(DvItemTypes itemType, int index, string tobitId, string subject)
        {
            m_ItemType = itemType; m_Index = index; m_TobitId = tobitId; m_Subject = subject;
            // If the library cannot make the voice item, construction fails, so no wrapper exists
            // whose reads would reach a different item.
            if (!Tobit66Libary.VoiceItem.SetVoiceItem())
                throw new Tobit66Libary.Tobit66Exception("VoiceItem konnte in Delphi nicht aus dem MessageItem erzeugt werden.", -1, null);
        }

        private string Read(string memberName, Func<string> read)
        {
            try { return read(); }
            catch (Tools.UserBreak.UserBreakException) { throw; }
            catch (Exception ex)
            {
                if (AccessProblemEvent != null) AccessProblemEvent(this, new AccessProblemEventArgs(memberName, ex.ToString()));
                return string.Empty;
            }
        }

        public string Id { get { return m_TobitId; } }
        public string Subject { get { return m_Subject; } }
        public DvItemTypes ItemType { get { return m_ItemType; } }
        public DvMessagePriority MessageOptionsPriority { get { return DvMessagePriority.prLow; } }
        /// <summary>
        /// The field arrives as text: "3" gives 3, while a non-number or the empty string of a
        /// failed read gives -1.
        /// </summary>
        public int PageCount { get { int pages; return int.TryParse(Read("PageCount", () => Tobit66Libary.VoiceItem.GetField(67)), out pages) ? pages : -1; } }
        /// <summary>
        /// A failed read gives an empty string, which ConvertDateTime maps to
        /// Const.CalendarDateMinValue; the time is not converted to UTC.
        /// </summary>
        public DateTime StatusTime { get { return Helper.ConvertDateTime(Read("StatusTime", () => Tobit66Libary.VoiceItem.GetField(68))); } }
        public string To { get { return Read("To", Tobit66Libary.VoiceItem.To); } }
        public string From { get { return Read("From", () => Tobit66Libary.VoiceItem.GetField(118)); } }
        public string FileName { get { return Read("FileName", () => Tobit66Libary.VoiceItem.GetField(119)); } }

        void IDisposable.Dispose() { Tobit66Libary.CommonItem.DisposeCurrentItem(); }
    }
}
