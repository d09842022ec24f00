// Stand-in for DevComponents.DotNetBar.BaseItem (commercial control suite, not available here):
// the base of every DotNetBar item, with the members that the program calls. An item shows as a
// WinForms control (its view) in panels and ribbon bars, or as entries of a drop-down menu.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public class BaseItem : Component
    {
        private static readonly ToolTip s_ToolTip = new ToolTip { ShowAlways = true };
        private bool m_Enabled = true;
        private bool m_Visible = true;
        private string m_Text;
        private string m_Tooltip;
        private Control m_View;

        public BaseItem()
        {
            SubItems = new SubItemsCollection(this, null, OnSubItemsChanged);
        }

        public string Name { get; set; }

        public virtual string Text
        {
            get { return m_Text; }
            set { m_Text = value; UpdateView(); }
        }

        public virtual bool Enabled
        {
            get { return m_Enabled; }
            set { m_Enabled = value; UpdateView(); }
        }

        public bool Visible
        {
            get { return m_Visible; }
            set { m_Visible = value; UpdateView(); }
        }

        public string Tooltip
        {
            get { return m_Tooltip; }
            set { m_Tooltip = value; UpdateView(); }
        }

        public bool BeginGroup { get; set; }
        public bool CanCustomize { get; set; }
        public bool GlobalItem { get; set; }
        public string GlobalName { get; set; }
        /// <summary>
        /// Stored only, so no key tips are ever shown, unlike DotNetBar, where the letters appear
        /// over the item when Alt is pressed in a ribbon.
        /// </summary>
        public string KeyTips { get; set; }
        public bool Stretch { get; set; }
        public SubItemsCollection SubItems { get; }

        /// <summary>The collection that holds this item (its siblings).</summary>
        internal SubItemsCollection Collection { get; set; }

        public event EventHandler Click;

        /// <summary>Raises Click, as a user's click on the item does.</summary>
        public virtual void RaiseClick()
        {
            if (m_Enabled)
                OnClick();
        }

        protected void OnClick()
        {
            if (Click != null)
                Click(this, EventArgs.Empty);
        }

        /// <summary>The control that shows the item, made on first use.</summary>
        internal Control View
        {
            get
            {
                if (m_View == null)
                {
                    m_View = CreateView();
                    UpdateView();
                }
                return m_View;
            }
        }

        internal bool HasView { get { return m_View != null; } }

        /// <summary>
        /// Each item here becomes a WinForms Label of its own; in DotNetBar an item is not a
        /// control but is drawn by the bar or container that holds it.
        /// </summary>
        protected virtual Control CreateView()
        {
            return new Label { AutoSize = true };
        }

        protected virtual void UpdateView()
        {
            if (m_View == null)
                return;
            ApplyText();
            m_View.Enabled = m_Enabled;
            m_View.Visible = m_Visible;
            s_ToolTip.SetToolTip(m_View, m_Tooltip);
        }

        protected virtual void ApplyText()
        {
            m_View.Text = m_Text ?? "";
        }

        protected virtual void OnSubItemsChanged()
        {
            UpdateView();
        }

        /// <summary>Adds the item's menu entries: by default its view, hosted in the menu.</summary>
        internal virtual void AddMenuItems(ToolStripItemCollection target)
        {
            AddSeparator(target);
            target.Add(new ToolStripControlHost(View) { Available = m_Visible });
        }

        internal void AddSeparator(ToolStripItemCollection target)
        {
            if (BeginGroup && target.Count > 0)
                target.Add(new ToolStripSeparator());
        }

        internal static void AddMenuItems(ToolStripItemCollection target, IEnumerable<BaseItem> items)
        {
            foreach (BaseItem item in items)
                item.AddMenuItems(target);
        }

        /// <summary>Puts the views of the items into a panel; sub-items of plain items follow them.</summary>
        internal static void Fill(Control panel, IEnumerable<BaseItem> items, bool vertical)
        {
            panel.SuspendLayout();
            panel.Controls.Clear();
            AddViews(panel, items, vertical);
            panel.ResumeLayout();
        }

        private static void AddViews(Control panel, IEnumerable<BaseItem> items, bool vertical)
        {
            foreach (BaseItem item in items)
            {
                Control view = item.View;
                int gap = item.BeginGroup && panel.Controls.Count > 0 ? 10 : 2;
                view.Margin = vertical ? new Padding(2, gap, 2, 1) : new Padding(gap, 2, 1, 2);
                panel.Controls.Add(view);
                if (!(item is ButtonItem) && !(item is ItemContainer))
                    AddViews(panel, item.SubItems, vertical);
            }
        }
    }

    /// <summary>The sub-items of an item, or the items of a bar or panel.</summary>
    public class SubItemsCollection : Collection<BaseItem>
    {
        private readonly Action m_Changed;

        internal SubItemsCollection(BaseItem parentItem, Control host, Action changed)
        {
            ParentItem = parentItem;
            Host = host;
            m_Changed = changed;
        }

        internal BaseItem ParentItem { get; }
        internal Control Host { get; }

        public void AddRange(BaseItem[] items)
        {
            foreach (BaseItem item in items)
                Items.Add(Adopt(item));
            m_Changed?.Invoke();
        }

        private BaseItem Adopt(BaseItem item)
        {
            item.Collection = this;
            return item;
        }

        protected override void InsertItem(int index, BaseItem item)
        {
            base.InsertItem(index, Adopt(item));
            m_Changed?.Invoke();
        }

        protected override void SetItem(int index, BaseItem item)
        {
            base.SetItem(index, Adopt(item));
            m_Changed?.Invoke();
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            m_Changed?.Invoke();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            m_Changed?.Invoke();
        }
    }
}
