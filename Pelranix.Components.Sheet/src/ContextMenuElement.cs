/*
 * Describes one context-menu entry: its caption, description, image, state flags, an arbitrary
 * reference object and a collection of child entries for submenus. Custom entries are built with
 * the public constructors, which always set the type to Custom and create an empty SubItems
 * collection. Built-in entries come from BuiltinElement. That method takes the caption, the
 * description and the group-start flag from three parallel static arrays. All three arrays are
 * read at the element type's offset from SortAscending. DefaultContextMenu later turns these
 * elements into menu items, adding separators where NewGroup is set and recursing into SubItems.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Pelranix.Components.Sheet
{
    public class ContextMenuElement
    {
        /// <summary>
        /// Set to Custom by the constructors and overwritten only by BuiltinElement or the Type
        /// setter.
        /// </summary>
        private ContextMenuElementType m_Type;

        private string m_Caption;

        private string m_Description;

        /// <summary>
        /// A caller-defined object that travels with the entry; built-in entries leave it null.
        /// </summary>
        private object m_Reference;

        private Image m_Image;

        private bool m_NewGroup;

        /// <summary>
        /// Entries start out enabled; Checked, NewGroup and AfterBuiltin start out false.
        /// </summary>
        private bool m_Enabled = true;

        private bool m_Checked;

        private bool m_AfterBuiltin;

        private ContextMenuElementCollection m_SubItems;

        /// <summary>
        /// These three tables are parallel: entry i of each belongs to the same built-in type.
        /// Adding, removing or reordering a type therefore needs matching edits in all three.
        /// </summary>
        private static readonly string[] BuiltinCaptions = new string[]
        {
            "Aufsteigend sortieren",
            "Absteigend sortieren",
            "Nach diesem Feld gruppieren",
            "Spalte ausblenden",
            "Spalten einblenden ...",
            "Breite automatisch anpassen",
            "AutoFilter",
            "Tabellenansicht",
            "Karteikartenansicht",
            "Ansicht anpassen ..."
        };

        private static readonly string[] BuiltinDescriptions = new string[]
        {
            "Sortiert die Daten nach dieser Spalte aufsteigend",
            "Sortiert die Daten nach dieser Spalte absteigend",
            "Gruppiert die Daten nach dieser Spalte",
            "Blendet die Spalte aus",
            "Ermöglicht weitere Spalten einzublenden",
            "Passt die Anzeigebreite automatisch an die dargestellten Daten an",
            "Blendet in der Titelleiste ein Symbol ein, mit dem auf einfache Weise Filter gesetzt werden können",
            "Schaltet die Darstellung in die Tabellenansicht um",
            "Schaltet die Darstellung in die Karteikartenansicht um",
            "Blendet einen Dialog ein, in dem sie Einstellungen zur Ansicht ändern können"
        };

        /// <summary>
        /// A true value places a separator before the entry when the menu is built, unless the
        /// entry would come first in its menu.
        /// </summary>
        private static readonly bool[] BuiltinNewGroup = new bool[]
        {
            true,
            false,
            false,
            true,
            false,
            false,
            true,
            true,
            false,
            true
        };

        public ContextMenuElementType Type
        {
            get
            {
                return this.m_Type;
            }
            set
            {
                this.m_Type = value;
            }
        }

        public string Caption
        {
            get
            {
                return this.m_Caption;
            }
            set
            {
                this.m_Caption = value;
            }
        }

        public string Description
        {
            get
            {
                return this.m_Description;
            }
            set
            {
                this.m_Description = value;
            }
        }

        public object Reference
        {
            get
            {
                return this.m_Reference;
            }
            set
            {
                this.m_Reference = value;
            }
        }

        public Image Image
        {
            get
            {
                return this.m_Image;
            }
            set
            {
                this.m_Image = value;
            }
        }

        public bool NewGroup
        {
            get
            {
                return this.m_NewGroup;
            }
            set
            {
                this.m_NewGroup = value;
            }
        }

        public bool Enabled
        {
            get
            {
                return this.m_Enabled;
            }
            set
            {
                this.m_Enabled = value;
            }
        }

        public bool Checked
        {
            get
            {
                return this.m_Checked;
            }
            set
            {
                this.m_Checked = value;
            }
        }

        public bool AfterBuiltin
        {
            get
            {
                return this.m_AfterBuiltin;
            }
            set
            {
                this.m_AfterBuiltin = value;
            }
        }

        /// <summary>
        /// There is no setter; callers fill the collection created in the constructor.
        /// </summary>
        public ContextMenuElementCollection SubItems
        {
            get
            {
                return this.m_SubItems;
            }
        }

        /// <summary>
        /// Each of the other constructors chains to this one, so every element gets a non-null
        /// SubItems collection.
        /// </summary>
        public ContextMenuElement(string caption, object reference)
        {
            this.m_SubItems = new ContextMenuElementCollection();
            this.m_Type = ContextMenuElementType.Custom;
            this.m_Caption = caption;
            this.m_Reference = reference;
        }

        public ContextMenuElement(string caption, string description, object reference) : this(caption, reference)
        {
            this.m_Description = description;
        }

        public ContextMenuElement(string caption, string description, object reference, Image image) : this(caption, description, reference)
        {
            this.m_Image = image;
        }

        /// <summary>
        /// Index example: for type SortAscending the offset is 0, so the first caption, the first
        /// description and NewGroup true are used. Passing Custom throws, because Custom has no
        /// table entry.
        /// </summary>
        public static ContextMenuElement BuiltinElement(ContextMenuElementType type)
        {
            if (type == ContextMenuElementType.Custom)
            {
                throw new System.Exception();
            }
            ContextMenuElement contextMenuElement = new ContextMenuElement(ContextMenuElement.BuiltinCaptions[(int)(type - ContextMenuElementType.SortAscending)], ContextMenuElement.BuiltinDescriptions[(int)(type - ContextMenuElementType.SortAscending)], null);
            // Set after construction because the constructor always marks new elements as Custom.
            contextMenuElement.m_Type = type;
            contextMenuElement.NewGroup = ContextMenuElement.BuiltinNewGroup[(int)(type - ContextMenuElementType.SortAscending)];
            return contextMenuElement;
        }
    }
}
