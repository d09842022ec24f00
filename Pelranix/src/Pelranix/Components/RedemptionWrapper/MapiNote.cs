using System;
using Redemption;

namespace Pelranix.Components.RedemptionWrapper
{
    public class MapiNote: MapiMail
    {
        /// <summary>
        /// Member-Variable, die das RDONote-Objekt enthält
        /// </summary>
        private RDONoteItem m_RDONote;

        /// <summary>
        /// liefert das COM-Objekt zurück
        /// </summary>
        internal RDONoteItem ComObject
        {
            get
            {
                return m_RDONote;
            }
        }

        /// <summary>
        /// Farbe der Notiz
        /// </summary>
        public RdoNoteColor Color
        {
            get
            {
                return (RdoNoteColor)m_RDONote.Color;
            }
            set
            {
                if (value != (RdoNoteColor)m_RDONote.Color)
                {
                    m_RDONote.Color = (rdoNoteColor)value;
                }
             }
        }
        /// <summary>
        /// Fester Wert, der die Höhe der Notiz darstellt – in Pixeln
        /// </summary>
        public int Height
        {
            get
            {
                return m_RDONote.Height;
            }
            set
            {
                if (value != m_RDONote.Height)
                {
                    m_RDONote.Height = value;
                }
            }
        }
        /// <summary>
        /// Fester Wert, der den horizontalen Koordinaten des	Ausgangspunkts der Notiz darstellt – in Pixeln
        /// </summary>
        public int Left
        {
            get
            {
                return m_RDONote.Left;
            }
            set
            {
                if (value != m_RDONote.Left)
                {
                    m_RDONote.Left = value;
                }
            }
        }
        /// <summary>
        /// Fester Wert, der den vertikalen Koordinaten des	Ausgangspunkts der Notiz darstellt – in Pixeln
        /// </summary>
        public int Top
        {
            get
            {
                return m_RDONote.Top;
            }
            set
            {
                if (value != m_RDONote.Top)
                {
                    m_RDONote.Top = value;
                }
            }
        }
        /// <summary>
        /// Fester Wert, der die Breite der Notiz darstellt – in Pixeln
        /// </summary>
        public int Width
        {
            get
            {
                return m_RDONote.Width;
            }
            set
            {
                if (value != m_RDONote.Width)
                {
                    m_RDONote.Width = value;
                }
            }
        }

        public MapiNote(RDOMail mail)
            : base(mail)
        {
            // The same COM object is held by both fields. The mail must support RDONoteItem, or
            // construction fails after the base has already stored it.
            m_RDONote = mail as RDONoteItem;
            if (m_RDONote == null)
            {
                throw new ArgumentException("MapiNote can not be created, because RDOMail casted to RDONoteItem");
            }
        }

        /// <summary>
        /// schließt die Verbindung zum Outlook (für ressourcenschonertes Arbeiten...)
        /// </summary>
        public override void Dispose()
        {
            // The note reference is released first. The base then finds its count already at zero,
            // or releases whatever remains.
            while (m_RDONote != null && Pelranix.GlobalInterfaces.ComRelease.Release(m_RDONote) > 0) { }
            m_RDONote = null;
            base.Dispose();
        }
    }
}
