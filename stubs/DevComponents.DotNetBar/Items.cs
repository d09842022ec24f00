// Stand-in for the items of DevComponents DotNetBar (commercial control suite, not available
// here): ButtonItem, Office2007StartButton, RibbonTabItem, LabelItem, CheckBoxItem, TextBoxItem,
// ComboBoxItem, ItemContainer and TabItem, each shown through a WinForms control.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    /// <summary>The button that shows a ButtonItem: flat, highlighted while checked.</summary>
    internal class ItemButton : Button
    {
        internal int LastMouseX = -1;

        public ItemButton()
        {
            FlatStyle = FlatStyle.Flat;
            FlatAppearance.BorderSize = 0;
            BackColor = Color.Transparent;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            MinimumSize = new Size(24, 24);
            Padding = new Padding(2);
            TextImageRelation = TextImageRelation.ImageBeforeText;
        }

        internal void SetChecked(bool value, Color checkedColor)
        {
            BackColor = value ? checkedColor : Color.Transparent;
            FlatAppearance.BorderSize = value ? 1 : 0;
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            LastMouseX = e.X;
            base.OnMouseUp(e);
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            LastMouseX = -1;
        }
    }

    /// <summary>The label that shows a LabelItem; in a bar it is no wider than the other items leave
    /// free, and a longer text ends in an ellipsis.</summary>
    internal class ItemLabel : Label
    {
        public ItemLabel()
        {
            AutoSize = true;
            AutoEllipsis = true;
        }

        public override Size GetPreferredSize(Size proposedSize)
        {
            Size size = base.GetPreferredSize(proposedSize);
            if (Parent != null && Parent.Parent is Bar)
                size.Width = Math.Max(0, Math.Min(size.Width, Parent.ClientSize.Width - Margin.Horizontal
                    - Parent.Controls.Cast<Control>().Where(c => c != this && c.Visible).Sum(c => c.Width + c.Margin.Horizontal)));
            return size;
        }
    }

    public class ButtonItem : BaseItem
    {
        private bool m_Checked;
        private Image m_Image;
        private Icon m_Icon;
        private Size m_ImageFixedSize;
        private ContextMenuStrip m_Menu;

        public ButtonItem()
        {
            ShowSubItems = true;
        }

        public Image Image { get { return m_Image; } set { m_Image = value; UpdateView(); } }
        public Icon Icon { get { return m_Icon; } set { m_Icon = value; UpdateView(); } }
        /// <summary>
        /// The stub only stores this image and never shows it, whereas DotNetBar shows it while the
        /// button is pressed.
        /// </summary>
        public Image PressedImage { get; set; }
        public Size ImageFixedSize { get { return m_ImageFixedSize; } set { m_ImageFixedSize = value; UpdateView(); } }
        public Size FixedSize { get; set; }
        public eImagePosition ImagePosition { get; set; }
        /// <summary>
        /// The stub never reads ButtonStyle, ColorTable, HotTrackingStyle or the two image
        /// paddings, while DotNetBar draws the button according to them.
        /// </summary>
        public eButtonStyle ButtonStyle { get; set; }
        public eButtonColor ColorTable { get; set; }
        public eHotTrackingStyle HotTrackingStyle { get; set; }
        public int ImagePaddingHorizontal { get; set; }
        public int ImagePaddingVertical { get; set; }
        public int SubItemsExpandWidth { get; set; }
        public bool AutoCheckOnClick { get; set; }
        public bool AutoExpandOnClick { get; set; }
        public bool SplitButton { get; set; }
        public bool ShowSubItems { get; set; }

        /// <summary>Buttons of one option group among the same siblings are checked one at a time.</summary>
        public string OptionGroup { get; set; }

        public event EventHandler CheckedChanged;
        public event DotNetBarManager.PopupOpenEventHandler PopupOpen;

        public bool Checked
        {
            get { return m_Checked; }
            set
            {
                if (m_Checked == value)
                    return;
                m_Checked = value;
                if (value)
                    foreach (ButtonItem other in Siblings())
                        other.Checked = false;
                UpdateView();
                OnCheckedChanged();
            }
        }

        /// <summary>The siblings that are unchecked when this item is checked.</summary>
        internal virtual ButtonItem[] Siblings()
        {
            if (string.IsNullOrEmpty(OptionGroup) || Collection == null)
                return new ButtonItem[0];
            return Collection.OfType<ButtonItem>().Where(b => b != this && b.OptionGroup == OptionGroup).ToArray();
        }

        protected virtual void OnCheckedChanged()
        {
            if (CheckedChanged != null)
                CheckedChanged(this, EventArgs.Empty);
        }

        public override void RaiseClick()
        {
            if (!Enabled)
                return;
            if (AutoCheckOnClick)
                Checked = !Checked;
            else if (!string.IsNullOrEmpty(OptionGroup))
                Checked = true;
            OnClick();
        }

        /// <summary>Raises PopupOpen and fills the menu with the sub-items as they are now.</summary>
        internal void FillMenu(ToolStripItemCollection target)
        {
            if (PopupOpen != null)
                PopupOpen(this, new PopupOpenEventArgs());
            target.Clear();
            AddMenuItems(target, SubItems);
        }

        /// <summary>Opens the sub-items as a drop-down menu below the control.</summary>
        internal void ShowDropDown(Control owner)
        {
            if (m_Menu == null)
                m_Menu = new ContextMenuStrip();
            FillMenu(m_Menu.Items);
            if (m_Menu.Items.Count > 0)
                m_Menu.Show(owner, new Point(0, owner.Height));
        }

        protected override Control CreateView()
        {
            ItemButton button = new ItemButton();
            button.Click += delegate
            {
                int arrow = Math.Max(SubItemsExpandWidth, 14);
                bool onArrow = SplitButton && button.LastMouseX >= button.Width - arrow;
                if (SubItems.Count > 0 && (!SplitButton || AutoExpandOnClick || onArrow))
                {
                    if (Enabled)
                        ShowDropDown(button);
                }
                else
                    RaiseClick();
            };
            return button;
        }

        internal Image ShownImage
        {
            get
            {
                Image image = m_Image ?? (m_Icon != null ? m_Icon.ToBitmap() : null);
                if (image != null && !m_ImageFixedSize.IsEmpty && image.Size != m_ImageFixedSize)
                    image = new Bitmap(image, m_ImageFixedSize);
                return image;
            }
        }

        protected override void UpdateView()
        {
            base.UpdateView();
            ItemButton button = HasView ? View as ItemButton : null;
            if (button == null)
                return;
            button.Image = ShownImage;
            button.TextImageRelation = ImagePosition == eImagePosition.Top ? TextImageRelation.ImageAboveText : TextImageRelation.ImageBeforeText;
            if (FixedSize.Width > 0)
                button.MinimumSize = new Size(FixedSize.Width, button.MinimumSize.Height);
            button.SetChecked(m_Checked, Color.FromArgb(255, 213, 140));
        }

        protected override void ApplyText()
        {
            View.Text = (Text ?? "") + (SubItems.Count > 0 && ShowSubItems ? " \u25BE" : "");
        }

        internal override void AddMenuItems(ToolStripItemCollection target)
        {
            AddSeparator(target);
            ToolStripMenuItem entry = new ToolStripMenuItem(Text ?? "", ShownImage);
            entry.Enabled = Enabled;
            entry.Available = Visible;
            entry.Checked = m_Checked;
            entry.ToolTipText = Tooltip;
            entry.Name = Name;
            if (SubItems.Count > 0)
                AddMenuItems(entry.DropDownItems, SubItems);
            else
                entry.Click += delegate { RaiseClick(); };
            target.Add(entry);
        }
    }

    /// <summary>The application button at the ribbon's top left; its sub-items are its menu.</summary>
    public class Office2007StartButton : ButtonItem
    {
    }

    /// <summary>A ribbon tab: checking it shows its panel.</summary>
    public class RibbonTabItem : ButtonItem
    {
        private RibbonPanel m_Panel;

        public RibbonPanel Panel
        {
            get { return m_Panel; }
            set { m_Panel = value; Ribbon?.UpdateTabs(); }
        }

        internal RibbonControl Ribbon { get { return Collection != null ? Collection.Host as RibbonControl : null; } }

        internal override ButtonItem[] Siblings()
        {
            return Collection == null ? new ButtonItem[0] : Collection.OfType<RibbonTabItem>().Where(t => t != this).ToArray();
        }

        public override void RaiseClick()
        {
            if (!Enabled)
                return;
            Checked = true;
            OnClick();
        }

        protected override void OnCheckedChanged()
        {
            base.OnCheckedChanged();
            Ribbon?.UpdateTabs();
        }

        protected override void UpdateView()
        {
            base.UpdateView();
            if (HasView)
            {
                ((ItemButton)View).SetChecked(Checked, Color.White);
                Ribbon?.UpdateTabs();
            }
        }
    }

    public class LabelItem : BaseItem
    {
        public int PaddingLeft { get; set; }
        public int PaddingTop { get; set; }
        public int PaddingRight { get; set; }
        public int PaddingBottom { get; set; }
        /// <summary>
        /// The stub never reads SingleLineColor or BorderSide, whereas DotNetBar draws the label's
        /// line in that colour on the chosen sides only.
        /// </summary>
        public Color BackColor { get; set; }
        public Color SingleLineColor { get; set; }
        public eBorderSide BorderSide { get; set; }
        public eBorderType BorderType { get; set; }
        public int Width { get; set; }
        public int Height { get; set; }
        public Font Font { get; set; }
        public bool WordWrap { get; set; }
        public Image Image { get; set; }
        public StringAlignment TextAlignment { get; set; }

        protected override Control CreateView()
        {
            return new ItemLabel();
        }

        internal override void AddMenuItems(ToolStripItemCollection target)
        {
            AddSeparator(target);
            target.Add(new ToolStripLabel(Text ?? "", Image) { Available = Visible, Enabled = Enabled, Font = Font ?? new Font(SystemFonts.MenuFont, FontStyle.Bold) });
        }

        protected override void UpdateView()
        {
            base.UpdateView();
            Label label = HasView ? View as Label : null;
            if (label == null)
                return;
            label.Padding = new Padding(PaddingLeft, PaddingTop, PaddingRight, PaddingBottom);
            label.BackColor = BackColor.IsEmpty ? Color.Transparent : BackColor;
            if (Font != null)
                label.Font = Font;
            label.Image = Image;
            label.ImageAlign = ContentAlignment.MiddleLeft;
            label.TextAlign = TextAlignment == StringAlignment.Center ? ContentAlignment.MiddleCenter
                : TextAlignment == StringAlignment.Far ? ContentAlignment.MiddleRight : ContentAlignment.MiddleLeft;
            // Any border type other than None gives a full single-line frame here, unlike
            // DotNetBar, which limits the border to BorderSide.
            label.BorderStyle = BorderType == eBorderType.None ? BorderStyle.None : BorderStyle.FixedSingle;
            label.MaximumSize = new Size(Width > 0 ? Width : WordWrap ? 500 : 0, 0);
            label.MinimumSize = new Size(Width, Height);
        }
    }

    public class CheckBoxItem : BaseItem
    {
        private bool m_Checked;

        /// <summary>
        /// The stub reads the style only once, when the view is created, so a later change keeps
        /// the old control type; DotNetBar redraws the item in the new style.
        /// </summary>
        public eCheckBoxStyle CheckBoxStyle { get; set; }
        public event CheckBoxChangeEventHandler CheckedChanged;

        public bool Checked
        {
            get { return m_Checked; }
            set
            {
                if (m_Checked == value)
                    return;
                m_Checked = value;
                if (value && CheckBoxStyle == eCheckBoxStyle.RadioButton && Collection != null)
                    foreach (CheckBoxItem other in Collection.OfType<CheckBoxItem>())
                        if (other != this && other.CheckBoxStyle == eCheckBoxStyle.RadioButton)
                            other.Checked = false;
                UpdateView();
                if (CheckedChanged != null)
                    CheckedChanged(this, new CheckBoxChangeEventArgs());
            }
        }

        public override void RaiseClick()
        {
            if (!Enabled)
                return;
            Checked = CheckBoxStyle == eCheckBoxStyle.RadioButton || !Checked;
            OnClick();
        }

        protected override Control CreateView()
        {
            ButtonBase box = CheckBoxStyle == eCheckBoxStyle.RadioButton
                ? (ButtonBase)new RadioButton { AutoCheck = false }
                : new CheckBox { AutoCheck = false };
            box.AutoSize = true;
            box.Click += delegate { RaiseClick(); };
            return box;
        }

        protected override void UpdateView()
        {
            base.UpdateView();
            if (!HasView)
                return;
            if (View is CheckBox)
                ((CheckBox)View).Checked = m_Checked;
            else
                ((RadioButton)View).Checked = m_Checked;
        }
    }

    public class TextBoxItem : BaseItem
    {
        private int m_TextBoxWidth = 120;

        public delegate void TextChangedEventHandler(object sender);

        public event TextChangedEventHandler InputTextChanged;
        public event EventHandler TextChanged;

        /// <summary>
        /// The stub stores this colour but draws no watermark, unlike DotNetBar's text box item,
        /// which uses it for its watermark text.
        /// </summary>
        public Color WatermarkColor { get; set; }

        public int TextBoxWidth
        {
            get { return m_TextBoxWidth; }
            set { m_TextBoxWidth = value; UpdateView(); }
        }

        public override string Text
        {
            get { return base.Text ?? ""; }
            set
            {
                if (Text == (value ?? ""))
                    return;
                base.Text = value;
                if (TextChanged != null)
                    TextChanged(this, EventArgs.Empty);
                if (InputTextChanged != null)
                    InputTextChanged(this);
            }
        }

        protected override Control CreateView()
        {
            TextBox box = new TextBox();
            box.TextChanged += delegate { Text = box.Text; };
            return box;
        }

        protected override void UpdateView()
        {
            base.UpdateView();
            if (HasView)
                View.Width = m_TextBoxWidth;
        }
    }

    public class ComboBoxItem : BaseItem
    {
        private readonly ComboBox m_Combo = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 120 };

        public ComboBox.ObjectCollection Items { get { return m_Combo.Items; } }
        public object SelectedItem { get { return m_Combo.SelectedItem; } set { m_Combo.SelectedItem = value; } }
        public int ComboWidth { get { return m_Combo.Width; } set { m_Combo.Width = value; } }
        public int DropDownHeight { get { return m_Combo.DropDownHeight; } set { m_Combo.DropDownHeight = value; } }

        protected override Control CreateView()
        {
            return m_Combo;
        }

        protected override void ApplyText()
        {
        }
    }

    /// <summary>Lays its sub-items out in a row or a column.</summary>
    public class ItemContainer : BaseItem
    {
        private eOrientation m_LayoutOrientation;

        /// <summary>
        /// The stub never reads BackgroundStyle, ItemSpacing or HorizontalItemAlignment, whereas
        /// DotNetBar uses them to paint the container and space and align its items.
        /// </summary>
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public int ItemSpacing { get; set; }
        public Size MinimumSize { get; set; }
        public eHorizontalItemsAlignment HorizontalItemAlignment { get; set; }

        public eOrientation LayoutOrientation
        {
            get { return m_LayoutOrientation; }
            set { m_LayoutOrientation = value; OnSubItemsChanged(); }
        }

        protected override Control CreateView()
        {
            return new FlowLayoutPanel { AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, WrapContents = false, Margin = Padding.Empty };
        }

        protected override void ApplyText()
        {
        }

        protected override void OnSubItemsChanged()
        {
            FlowLayoutPanel panel = HasView ? (FlowLayoutPanel)View : null;
            if (panel == null)
                return;
            bool vertical = m_LayoutOrientation == eOrientation.Vertical;
            panel.FlowDirection = vertical ? FlowDirection.TopDown : FlowDirection.LeftToRight;
            panel.MinimumSize = MinimumSize;
            Fill(panel, SubItems, vertical);
        }

        protected override void UpdateView()
        {
            base.UpdateView();
            if (HasView && View.Controls.Count == 0 && SubItems.Count > 0)
                OnSubItemsChanged();
        }

        internal override void AddMenuItems(ToolStripItemCollection target)
        {
            AddSeparator(target);
            AddMenuItems(target, SubItems);
        }
    }

    /// <summary>A tab of the DotNetBar TabControl; AttachedControl is its panel.</summary>
    public class TabItem : BaseItem
    {
        private Control m_AttachedControl;

        public TabItem()
        {
        }

        public TabItem(IContainer container)
        {
            if (container != null)
                container.Add(this);
        }

        /// <summary>
        /// The stub stores the icon but never shows it on the tab button, unlike DotNetBar, which
        /// draws it on the tab.
        /// </summary>
        public Icon Icon { get; set; }

        public Control AttachedControl
        {
            get { return m_AttachedControl; }
            set { m_AttachedControl = value; (Collection?.Host as TabControl)?.PerformLayout(); }
        }

        protected override Control CreateView()
        {
            ItemButton button = new ItemButton();
            button.Click += delegate
            {
                TabControl tabs = Collection?.Host as TabControl;
                if (tabs != null && Enabled)
                    tabs.SelectedTab = this;
                RaiseClick();
            };
            return button;
        }
    }
}
