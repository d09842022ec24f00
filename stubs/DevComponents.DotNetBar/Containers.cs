// Stand-in for the bars and containers of DevComponents DotNetBar (commercial control suite, not
// available here): RibbonControl, RibbonPanel, RibbonBar, ItemPanel, Bar, ContextMenuBar,
// NavigationPane(Panel), PanelEx, ExpandablePanel, ExpandableSplitter, TabControl(Panel).
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    /// <summary>A panel that shows items in a row or column (base of RibbonBar, ItemPanel and Bar).</summary>
    public class ItemHostPanel : Panel
    {
        /// <summary>
        /// Items are laid out here as child controls of a FlowLayoutPanel, whereas DotNetBar
        /// measures and paints the items itself inside the container.
        /// </summary>
        private readonly FlowLayoutPanel m_Flow = new FlowLayoutPanel { Dock = DockStyle.Fill, WrapContents = false, BackColor = Color.Transparent };
        private bool m_Filled;
        private eOrientation m_LayoutOrientation;

        public ItemHostPanel()
        {
            Items = new SubItemsCollection(null, this, Refill);
            Controls.Add(m_Flow);
        }

        public SubItemsCollection Items { get; }
        /// <summary>
        /// Kept but never read: this stub paints no background, border or colors from the
        /// ElementStyle, which in DotNetBar styles the control.
        /// </summary>
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public string LicenseKey { get; set; }
        public bool ContainerControlProcessDialogKey { get; set; }
        public int ItemSpacing { get; set; }
        public eHorizontalItemsAlignment HorizontalItemAlignment { get; set; }

        public eOrientation LayoutOrientation
        {
            get { return m_LayoutOrientation; }
            set { m_LayoutOrientation = value; Refill(); }
        }

        public bool MultiLine
        {
            get { return m_Flow.WrapContents; }
            set { m_Flow.WrapContents = value; }
        }

        internal FlowLayoutPanel Flow { get { return m_Flow; } }

        private void Refill()
        {
            if (m_Filled)
                EnsureFilled(true);
        }

        /// <summary>Puts the item views in; done once the control is made, so that all items are set up.</summary>
        internal void EnsureFilled(bool again = false)
        {
            if (m_Filled && !again)
                return;
            m_Filled = true;
            bool vertical = m_LayoutOrientation == eOrientation.Vertical;
            m_Flow.FlowDirection = vertical ? FlowDirection.TopDown : FlowDirection.LeftToRight;
            m_Flow.AutoScroll = vertical;
            BaseItem.Fill(m_Flow, Items, vertical);
        }

        protected override void OnCreateControl()
        {
            EnsureFilled();
            base.OnCreateControl();
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            EnsureFilled();
            base.OnLayout(levent);
        }
    }

    /// <summary>A titled group of ribbon items.</summary>
    public class RibbonBar : ItemHostPanel
    {
        private const int TitleHeight = 16;

        public RibbonBar()
        {
            Padding = new Padding(1, 1, 1, TitleHeight);
            Width = 100;
        }

        /// <summary>
        /// Stored only, so bars never collapse. In DotNetBar, a RibbonBar that does not fit
        /// collapses into a single drop-down button; here RibbonPanel scrolls sideways instead.
        /// </summary>
        public bool AutoOverflowEnabled { get; set; }
        public ElementStyle BackgroundMouseOverStyle { get; } = new ElementStyle();
        public ElementStyle TitleStyle { get; } = new ElementStyle();
        public ElementStyle TitleStyleMouseOver { get; } = new ElementStyle();
        public eDotNetBarStyle Style { get; set; }
        public int ResizeOrderIndex { get; set; }
        public eVerticalItemsAlignment VerticalItemAlignment { get; set; }

        /// <summary>Visible as set, whatever the parent's state.</summary>
        internal bool Wanted { get; private set; } = true;

        /// <summary>The Left last given from outside the panel's packing: it orders the bars.</summary>
        internal int Order { get; private set; }

        internal bool Packing { get; set; }

        protected override void SetVisibleCore(bool value)
        {
            Wanted = value;
            base.SetVisibleCore(value);
        }

        protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified)
        {
            if (!Packing && (specified & BoundsSpecified.X) != 0)
                Order = x;
            base.SetBoundsCore(x, y, width, height, specified);
        }

        /// <summary>The width that shows all items and the title.</summary>
        internal int FitWidth()
        {
            EnsureFilled();
            int items = Flow.GetPreferredSize(new Size(0, Height)).Width;
            int title = TextRenderer.MeasureText(Text ?? "", Font).Width;
            return Math.Max(items, title) + 8;
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle title = new Rectangle(0, Height - TitleHeight, Width, TitleHeight);
            TextRenderer.DrawText(e.Graphics, Text, Font, title, SystemColors.ControlDarkDark, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            e.Graphics.DrawLine(SystemPens.ControlDark, Width - 1, 2, Width - 1, Height - 3);
        }
    }

    public class ItemPanel : ItemHostPanel
    {
    }

    /// <summary>A bar of items, e.g. the status bar.</summary>
    public class Bar : ItemHostPanel, ISupportInitialize
    {
        private eBarType m_BarType;

        public Bar()
        {
            Height = 26;
        }

        public eGrabHandleStyle GrabHandleStyle { get; set; }
        public bool Stretch { get; set; }
        public eDotNetBarStyle Style { get; set; }

        public eBarType BarType
        {
            get { return m_BarType; }
            set
            {
                m_BarType = value;
                if (value == eBarType.StatusBar && Dock == DockStyle.None)
                    Dock = DockStyle.Bottom;
            }
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>Holds context menus (ButtonItems whose sub-items are the entries); never shown itself.</summary>
    public class ContextMenuBar : Control, ISupportInitialize
    {
        public ContextMenuBar()
        {
            Items = new SubItemsCollection(null, this, null);
        }

        public SubItemsCollection Items { get; }
        public bool Stretch { get; set; }
        public eDotNetBarStyle Style { get; set; }

        protected override void SetVisibleCore(bool value)
        {
            base.SetVisibleCore(false);
        }

        /// <summary>Opens the item's sub-items as the control's context menu, after its PopupOpen.</summary>
        public void SetContextMenuEx(Control control, BaseItem menu)
        {
            ContextMenuStrip strip = new ContextMenuStrip();
            strip.Opening += delegate (object sender, CancelEventArgs e)
            {
                ButtonItem button = menu as ButtonItem;
                if (button != null)
                    button.FillMenu(strip.Items);
                else
                {
                    strip.Items.Clear();
                    BaseItem.AddMenuItems(strip.Items, menu.SubItems);
                }
                e.Cancel = strip.Items.Count == 0;
            };
            strip.Items.Add(new ToolStripSeparator());
            control.ContextMenuStrip = strip;
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>The ribbon: quick access items and tabs on top, the checked tab's panel below.</summary>
    public class RibbonControl : Control
    {
        private readonly FlowLayoutPanel m_Header = new FlowLayoutPanel { WrapContents = false, BackColor = Color.FromArgb(191, 219, 255) };
        private bool m_Updating;

        public RibbonControl()
        {
            Items = new SubItemsCollection(null, this, FillHeader);
            QuickToolbarItems = new SubItemsCollection(null, this, FillHeader);
            Controls.Add(m_Header);
            Dock = DockStyle.Top;
            Height = 150;
            BackColor = Color.FromArgb(219, 234, 255);
        }

        public SubItemsCollection Items { get; }
        public SubItemsCollection QuickToolbarItems { get; }
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public bool CanCustomize { get; set; }
        /// <summary>
        /// Stored only: this stub draws no caption in the ribbon, unlike DotNetBar, where the
        /// ribbon can show the form's caption inside itself.
        /// </summary>
        public bool CaptionVisible { get; set; }
        public Font KeyTipsFont { get; set; }
        public eDotNetBarStyle Style { get; set; }
        /// <summary>
        /// TabGroupHeight is ignored; the header here is always 30 pixels high, as set in OnLayout.
        /// </summary>
        public int TabGroupHeight { get; set; }

        private void FillHeader()
        {
            BaseItem.Fill(m_Header, QuickToolbarItems.Concat(Items), false);
            UpdateTabs();
        }

        /// <summary>Lays the ribbon out again, e.g. after its bars were shown, hidden or moved.</summary>
        public void RecalcLayout()
        {
            PerformLayout();
            foreach (Control panel in Controls)
                panel.PerformLayout();
        }

        /// <summary>Shows the panel of the checked visible tab (the first visible tab if none is checked).</summary>
        internal void UpdateTabs()
        {
            if (m_Updating)
                return;
            m_Updating = true;
            RibbonTabItem[] tabs = Items.OfType<RibbonTabItem>().ToArray();
            RibbonTabItem selected = tabs.FirstOrDefault(t => t.Checked && t.Visible) ?? tabs.FirstOrDefault(t => t.Visible);
            if (selected != null)
                selected.Checked = true;
            foreach (Control control in Controls)
                if (control is RibbonPanel)
                    control.Visible = selected != null && selected.Panel == control;
            m_Updating = false;
            PerformLayout();
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (e.Control is RibbonPanel)
                UpdateTabs();
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            int top = 30;
            m_Header.SetBounds(0, 0, Width, top);
            foreach (Control control in Controls)
                if (control is RibbonPanel)
                    control.SetBounds(0, top, Width, Math.Max(0, Height - top));
        }
    }

    /// <summary>The body of a ribbon tab: its visible RibbonBars side by side, in the order of their Left;
    /// it scrolls sideways when they are wider than the ribbon.</summary>
    public class RibbonPanel : Panel
    {
        private bool m_Arranging;

        public RibbonPanel()
        {
            AutoScroll = true;
        }

        public eDotNetBarStyle ColorSchemeStyle { get; set; }
        public ElementStyle Style { get; } = new ElementStyle();
        public ElementStyle StyleMouseDown { get; } = new ElementStyle();
        public ElementStyle StyleMouseOver { get; } = new ElementStyle();

        protected override void OnLayout(LayoutEventArgs levent)
        {
            if (m_Arranging)
                return;
            m_Arranging = true;
            int x = 3;
            RibbonBar[] bars = Controls.OfType<RibbonBar>().Where(b => b.Wanted).OrderBy(b => b.Order).ToArray();
            // Bars wider than the panel leave room for the scroll bar below them.
            int height = ClientSize.Height - 4 - (bars.Sum(b => b.FitWidth() + 2) + x > ClientSize.Width ? SystemInformation.HorizontalScrollBarHeight : 0);
            foreach (RibbonBar bar in bars)
            {
                int width = bar.FitWidth();
                bar.Packing = true;
                bar.SetBounds(x + AutoScrollPosition.X, 2, width, Math.Max(0, height));
                bar.Packing = false;
                x += width + 2;
            }
            base.OnLayout(levent);
            m_Arranging = false;
        }
    }

    /// <summary>A panel with a style, that shows its Text.</summary>
    public class PanelEx : Panel
    {
        public ItemStyle Style { get; } = new ItemStyle();
        public Color CanvasColor { get; set; }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            TextFormatFlags align = Style.Alignment == StringAlignment.Center ? TextFormatFlags.HorizontalCenter
                : Style.Alignment == StringAlignment.Far ? TextFormatFlags.Right : TextFormatFlags.Left;
            TextRenderer.DrawText(e.Graphics, Text, Font, new Rectangle(Style.MarginLeft, 0, Width - Style.MarginLeft, Height), ForeColor,
                align | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak);
        }
    }

    public class NavigationPanePanel : PanelEx
    {
        public ButtonItem ParentItem { get; set; }
    }

    /// <summary>Outlook-style navigation: the buttons at the bottom switch the panel shown above them.</summary>
    public class NavigationPane : Panel
    {
        private const int ButtonHeight = 30;
        private readonly FlowLayoutPanel m_Buttons = new FlowLayoutPanel { FlowDirection = FlowDirection.TopDown, WrapContents = false };

        public NavigationPane()
        {
            TitlePanel = new PanelEx { Height = 26, Font = new Font(SystemFonts.DefaultFont, FontStyle.Bold) };
            Items = new SubItemsCollection(null, this, FillButtons);
            Controls.Add(TitlePanel);
            Controls.Add(m_Buttons);
        }

        public PanelEx TitlePanel { get; }
        public SubItemsCollection Items { get; }
        public bool ConfigureItemVisible { get; set; }
        public int ItemPaddingTop { get; set; }
        public int ItemPaddingBottom { get; set; }
        /// <summary>
        /// NavigationBarHeight is stored only. The button area here grows with the number of
        /// visible buttons instead: 32 pixels per button plus 2, so 3 buttons take 98 pixels.
        /// </summary>
        public int NavigationBarHeight { get; set; }

        private void FillButtons()
        {
            foreach (ButtonItem button in Items.OfType<ButtonItem>())
            {
                button.CheckedChanged -= ButtonCheckedChanged;
                button.CheckedChanged += ButtonCheckedChanged;
                button.Click -= ButtonClick;
                button.Click += ButtonClick;
            }
            BaseItem.Fill(m_Buttons, Items, true);
            PerformLayout();
        }

        private void ButtonClick(object sender, EventArgs e)
        {
            ((ButtonItem)sender).Checked = true;
            foreach (ButtonItem other in Items.OfType<ButtonItem>())
                if (other != sender)
                    other.Checked = false;
        }

        private void ButtonCheckedChanged(object sender, EventArgs e)
        {
            PerformLayout();
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            PerformLayout();
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            ButtonItem[] shown = Items.OfType<ButtonItem>().Where(b => b.Visible).ToArray();
            ButtonItem selected = shown.FirstOrDefault(b => b.Checked);
            int title = TitlePanel.Height;
            int buttons = shown.Length * (ButtonHeight + 2) + 2;
            TitlePanel.SetBounds(0, 0, Width, title);
            if (selected != null)
                TitlePanel.Text = selected.Text;
            m_Buttons.SetBounds(0, Math.Max(title, Height - buttons), Width, buttons);
            foreach (ButtonItem button in shown)
            {
                button.View.AutoSize = false;
                button.View.Size = new Size(Width - 6, ButtonHeight);
            }
            foreach (NavigationPanePanel panel in Controls.OfType<NavigationPanePanel>())
            {
                panel.Visible = panel.ParentItem != null && panel.ParentItem == selected;
                panel.SetBounds(0, title, Width, Math.Max(0, Height - title - buttons));
            }
        }
    }

    /// <summary>A panel with a title bar; a click on the title collapses it to the bar or expands it.</summary>
    public class ExpandablePanel : PanelEx
    {
        private const int TitleHeight = 26;
        private bool m_Expanded = true;
        private int m_ExpandedHeight;
        private string m_TitleText;

        public ExpandablePanel()
        {
            Padding = new Padding(0, TitleHeight, 0, 0);
        }

        public ItemStyle TitleStyle { get; } = new ItemStyle();
        public ColorScheme ColorScheme { get; } = new ColorScheme();
        public eDotNetBarStyle ColorSchemeStyle { get; set; }
        public Image ButtonImageCollapse { get; set; }
        public Image ButtonImageExpand { get; set; }

        public string TitleText
        {
            get { return m_TitleText; }
            set { m_TitleText = value; Invalidate(); }
        }

        public bool Expanded
        {
            get { return m_Expanded; }
            set
            {
                if (m_Expanded == value)
                    return;
                m_Expanded = value;
                foreach (Control child in Controls)
                    child.Visible = value;
                if (!value)
                {
                    m_ExpandedHeight = Height;
                    if (Dock != DockStyle.Fill)
                        Height = TitleHeight;
                }
                else if (m_ExpandedHeight > 0 && Dock != DockStyle.Fill)
                    Height = m_ExpandedHeight;
                Invalidate();
            }
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (e.Y < TitleHeight)
                Expanded = !Expanded;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Rectangle title = new Rectangle(0, 0, Width, TitleHeight);
            Color back = TitleStyle.BackColor1.Color.IsEmpty ? Color.FromArgb(89, 135, 214) : TitleStyle.BackColor1.Color;
            using (SolidBrush brush = new SolidBrush(back))
                e.Graphics.FillRectangle(brush, title);
            Image button = m_Expanded ? ButtonImageCollapse : ButtonImageExpand;
            int left = 4;
            if (button != null)
            {
                e.Graphics.DrawImage(button, 4, (TitleHeight - button.Height) / 2);
                left += button.Width + 4;
            }
            TextRenderer.DrawText(e.Graphics, (m_TitleText ?? "") + (m_Expanded ? "" : "  \u25B8"), Font,
                new Rectangle(left, 0, Width - left, TitleHeight), Color.White, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
        }
    }

    /// <summary>A splitter; a click without dragging hides or shows the ExpandableControl.</summary>
    public class ExpandableSplitter : Splitter
    {
        private Point m_Down;

        public ExpandableSplitter()
        {
            ExpandActionClick = true;
            BackColor = Color.FromArgb(101, 147, 207);
        }

        public Control ExpandableControl { get; set; }
        public bool ExpandActionClick { get; set; }
        /// <summary>
        /// Style and all the color and color-scheme properties below are stored only. The splitter
        /// paints as a plain WinForms Splitter in its BackColor, without the gradient, grip and
        /// expand arrow that DotNetBar draws from these properties.
        /// </summary>
        public eSplitterStyle Style { get; set; }
        public Color BackColor2 { get; set; }
        public eColorSchemePart BackColorSchemePart { get; set; }
        public eColorSchemePart BackColor2SchemePart { get; set; }
        public Color ExpandFillColor { get; set; }
        public eColorSchemePart ExpandFillColorSchemePart { get; set; }
        public Color ExpandLineColor { get; set; }
        public eColorSchemePart ExpandLineColorSchemePart { get; set; }
        public Color GripDarkColor { get; set; }
        public eColorSchemePart GripDarkColorSchemePart { get; set; }
        public Color GripLightColor { get; set; }
        public eColorSchemePart GripLightColorSchemePart { get; set; }
        public Color HotBackColor { get; set; }
        public Color HotBackColor2 { get; set; }
        public eColorSchemePart HotBackColorSchemePart { get; set; }
        public eColorSchemePart HotBackColor2SchemePart { get; set; }
        public Color HotExpandFillColor { get; set; }
        public eColorSchemePart HotExpandFillColorSchemePart { get; set; }
        public Color HotExpandLineColor { get; set; }
        public eColorSchemePart HotExpandLineColorSchemePart { get; set; }
        public Color HotGripDarkColor { get; set; }
        public eColorSchemePart HotGripDarkColorSchemePart { get; set; }
        public Color HotGripLightColor { get; set; }
        public eColorSchemePart HotGripLightColorSchemePart { get; set; }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            m_Down = e.Location;
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (ExpandActionClick && ExpandableControl != null && Math.Abs(e.X - m_Down.X) + Math.Abs(e.Y - m_Down.Y) < 3)
                ExpandableControl.Visible = !ExpandableControl.Visible;
        }
    }

    /// <summary>Tabs (TabItem) that switch their panels (TabControlPanel).</summary>
    public class TabControl : Control, ISupportInitialize
    {
        private const int HeaderHeight = 26;

        public void BeginInit() { }
        public void EndInit() { }
        private readonly FlowLayoutPanel m_Header = new FlowLayoutPanel { WrapContents = false };
        private bool m_TabsVisible = true;
        private TabItem m_Selected;

        public TabControl()
        {
            Tabs = new SubItemsCollection(null, this, FillHeader);
            Controls.Add(m_Header);
        }

        public SubItemsCollection Tabs { get; }
        /// <summary>
        /// Stored only, so tabs cannot be dragged to a new place, as DotNetBar allows.
        /// </summary>
        public bool CanReorderTabs { get; set; }
        public Font SelectedTabFont { get; set; }
        public eTabStripStyle Style { get; set; }
        /// <summary>
        /// TabAlignment is ignored and the tab header always sits at the top, whereas DotNetBar can
        /// put it at the bottom, left or right.
        /// </summary>
        public eTabStripAlignment TabAlignment { get; set; }
        public eTabLayoutType TabLayoutType { get; set; }

        public bool TabsVisible
        {
            get { return m_TabsVisible; }
            set { m_TabsVisible = value; PerformLayout(); }
        }

        public TabItem SelectedTab
        {
            get { return m_Selected ?? Tabs.OfType<TabItem>().FirstOrDefault(); }
            set { m_Selected = value; PerformLayout(); }
        }

        public int SelectedTabIndex
        {
            get { return Tabs.IndexOf(SelectedTab); }
            set { SelectedTab = value >= 0 && value < Tabs.Count ? (TabItem)Tabs[value] : null; }
        }

        public TabControlPanel SelectedPanel
        {
            get { return SelectedTab != null ? SelectedTab.AttachedControl as TabControlPanel : null; }
            set { SelectedTab = Tabs.OfType<TabItem>().FirstOrDefault(t => t.AttachedControl == value); }
        }

        private void FillHeader()
        {
            BaseItem.Fill(m_Header, Tabs, false);
            PerformLayout();
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            PerformLayout();
        }

        /// <summary>Shows the selected tab's panel once the tabs and panels are set up (the designer sets them up with layout suspended).</summary>
        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            PerformLayout();
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            int top = m_TabsVisible ? HeaderHeight : 0;
            m_Header.Visible = m_TabsVisible;
            m_Header.SetBounds(0, 0, Width, HeaderHeight);
            TabItem selected = SelectedTab;
            foreach (TabItem tab in Tabs.OfType<TabItem>())
                if (tab.HasView)
                    ((ItemButton)tab.View).SetChecked(tab == selected, Color.White);
            foreach (TabControlPanel panel in Controls.OfType<TabControlPanel>())
            {
                panel.Visible = selected != null && selected.AttachedControl == panel;
                panel.SetBounds(0, top, Width, Math.Max(0, Height - top));
            }
        }
    }

    public class TabControlPanel : PanelEx
    {
        private TabItem m_TabItem;

        public TabItem TabItem
        {
            get { return m_TabItem; }
            set
            {
                m_TabItem = value;
                if (value != null)
                    value.AttachedControl = this;
            }
        }
    }
}
