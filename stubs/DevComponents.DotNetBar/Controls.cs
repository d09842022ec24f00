// Stand-in for the forms and single controls of DevComponents DotNetBar (commercial control
// suite, not available here): Office2007Form, Office2007RibbonForm, ButtonX, LabelX, the
// DotNetBar.Controls (CheckBoxX, TextBoxX, ComboBoxEx, ProgressBarX, ReflectionLabel, GroupPanel),
// MessageBoxEx, SuperTooltip with SuperTooltipInfo, and DevComponents.Editors' DateTimeInput.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public class Office2007Form : Form
    {
    }

    public class Office2007RibbonForm : Office2007Form
    {
        /// <summary>
        /// The four corner sizes are only stored in this stub and the form keeps its normal Windows
        /// Forms frame, whereas DotNetBar's Office2007RibbonForm uses them to round the form's
        /// corners.
        /// </summary>
        public int TopLeftCornerSize { get; set; }
        public int TopRightCornerSize { get; set; }
        public int BottomLeftCornerSize { get; set; }
        public int BottomRightCornerSize { get; set; }
    }

    /// <summary>A button; while Checked it is drawn pressed.</summary>
    public class ButtonX : Button
    {
        private bool m_Checked;

        public object CommandParameter { get; set; }
        public Image PressedImage { get; set; }
        /// <summary>
        /// ColorTable is stored but never read here; this stub paints a standard Button with an
        /// orange overlay when Checked, unlike DotNetBar's ButtonX, which colors itself from this
        /// color table.
        /// </summary>
        public eButtonColor ColorTable { get; set; }

        public bool Checked
        {
            get { return m_Checked; }
            set { m_Checked = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (!m_Checked)
                return;
            using (SolidBrush shade = new SolidBrush(Color.FromArgb(60, 255, 160, 0)))
                e.Graphics.FillRectangle(shade, ClientRectangle);
            if (PressedImage != null)
                e.Graphics.DrawImage(PressedImage, (Width - PressedImage.Width) / 2, (Height - PressedImage.Height) / 2);
            ControlPaint.DrawBorder3D(e.Graphics, ClientRectangle, Border3DStyle.Sunken);
        }
    }

    /// <summary>A label; DotNetBar text markup (&lt;b&gt;, &lt;font&gt; ...) shows as plain text.</summary>
    public class LabelX : Label
    {
        public LabelX()
        {
            TextLineAlignment = StringAlignment.Center;
        }

        public bool WordWrap { get; set; }
        public object CommandParameter { get; set; }
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public StringAlignment TextAlignment { get; set; }
        public StringAlignment TextLineAlignment { get; set; }

        public static string PlainText(string text)
        {
            return text == null ? "" : Regex.Replace(text.Replace("<br/>", "\n"), "<[^>]*>", "").Replace("&nbsp;", " ");
        }

        internal static void DrawText(Control control, Graphics graphics, StringAlignment horizontal, StringAlignment vertical, bool wrap)
        {
            Font font = control.Text != null && control.Text.Contains("<b>") ? new Font(control.Font, FontStyle.Bold) : control.Font;
            TextFormatFlags flags = (horizontal == StringAlignment.Center ? TextFormatFlags.HorizontalCenter : horizontal == StringAlignment.Far ? TextFormatFlags.Right : TextFormatFlags.Left)
                | (vertical == StringAlignment.Center ? TextFormatFlags.VerticalCenter : vertical == StringAlignment.Far ? TextFormatFlags.Bottom : TextFormatFlags.Top)
                | (wrap ? TextFormatFlags.WordBreak : TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis);
            Color color = control.Enabled ? control.ForeColor : SystemColors.GrayText;
            TextRenderer.DrawText(graphics, PlainText(control.Text), font, control.ClientRectangle, color, flags);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            DrawText(this, e.Graphics, TextAlignment, TextLineAlignment, WordWrap);
        }
    }

    /// <summary>Message boxes in DotNetBar style.</summary>
    public static class MessageBoxEx
    {
        /// <summary>
        /// Shows the standard Windows Forms message box in this stub, whereas DotNetBar's
        /// MessageBoxEx draws its own dialog in the DotNetBar style.
        /// </summary>
        public static DialogResult Show(IWin32Window owner, string text)
        {
            return MessageBox.Show(owner, text);
        }
    }

    /// <summary>What a super tooltip shows; serializable, so that a .resx can hold one.</summary>
    [Serializable]
    public class SuperTooltipInfo
    {
        public SuperTooltipInfo()
        {
        }

        public SuperTooltipInfo(string headerText, string footerText, string bodyText, Image bodyImage, Image footerImage, eTooltipColor color)
        {
            HeaderText = headerText;
            FooterText = footerText;
            BodyText = bodyText;
            BodyImage = bodyImage;
            FooterImage = footerImage;
            Color = color;
        }

        public string HeaderText { get; set; }
        public string FooterText { get; set; }
        public string BodyText { get; set; }
        public Image BodyImage { get; set; }
        public Image FooterImage { get; set; }
        public eTooltipColor Color { get; set; }

        /// <summary>Header, body and footer, one block each.</summary>
        public override string ToString()
        {
            return string.Join("\n\n", new[] { HeaderText, LabelX.PlainText(BodyText), FooterText }.Where(s => !string.IsNullOrEmpty(s)));
        }
    }

    /// <summary>Shows SuperTooltipInfos as tooltips of controls and items.</summary>
    public class SuperTooltip : Component
    {
        /// <summary>
        /// This stub shows each SuperTooltipInfo as one plain-text Windows Forms tooltip built by
        /// ToString, so images, Color, DefaultFont and MinimumTooltipSize have no effect, whereas
        /// DotNetBar's SuperTooltip draws a formatted popup with separate header, body and footer
        /// and their images.
        /// </summary>
        private readonly ToolTip m_ToolTip = new ToolTip { AutoPopDelay = 15000, ShowAlways = true };
        private readonly Dictionary<Control, SuperTooltipInfo> m_Infos = new Dictionary<Control, SuperTooltipInfo>();

        public SuperTooltip()
        {
        }

        public SuperTooltip(IContainer container)
        {
            if (container != null)
                container.Add(this);
        }

        public string LicenseKey { get; set; }
        public Font DefaultFont { get; set; }
        public Size MinimumTooltipSize { get; set; }

        public void SetSuperTooltip(Control control, SuperTooltipInfo info)
        {
            if (info == null)
                m_Infos.Remove(control);
            else
                m_Infos[control] = info;
            m_ToolTip.SetToolTip(control, info == null ? null : info.ToString());
        }

        /// <summary>
        /// Items get only the plain text in their Tooltip property here and are not tracked in
        /// m_Infos, so ShowTooltip cannot show them.
        /// </summary>
        public void SetSuperTooltip(BaseItem item, SuperTooltipInfo info)
        {
            item.Tooltip = info == null ? null : info.ToString();
        }

        public void ShowTooltip(object control)
        {
            Control shown = control as Control;
            SuperTooltipInfo info;
            if (shown != null && m_Infos.TryGetValue(shown, out info))
                m_ToolTip.Show(info.ToString(), shown, 0, shown.Height, m_ToolTip.AutoPopDelay);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                m_ToolTip.Dispose();
            base.Dispose(disposing);
        }
    }
}

namespace DevComponents.DotNetBar.Controls
{
    /// <summary>A check box; with CheckBoxStyle RadioButton it is drawn and acts as a radio button
    /// among the radio-style CheckBoxX of its parent.</summary>
    public class CheckBoxX : CheckBox
    {
        public eCheckBoxStyle CheckBoxStyle { get; set; }
        public object CheckValue { get; set; }
        public object CommandParameter { get; set; }
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();

        private bool IsRadio { get { return CheckBoxStyle == eCheckBoxStyle.RadioButton; } }

        protected override void OnClick(EventArgs e)
        {
            if (!IsRadio)
            {
                base.OnClick(e);
                return;
            }
            bool autoCheck = AutoCheck;
            if (autoCheck)
                Checked = true;
            AutoCheck = false;
            base.OnClick(e);
            AutoCheck = autoCheck;
        }

        protected override void OnCheckedChanged(EventArgs e)
        {
            if (IsRadio && Checked && Parent != null)
                foreach (CheckBoxX other in Parent.Controls.OfType<CheckBoxX>())
                    if (other != this && other.IsRadio)
                        other.Checked = false;
            base.OnCheckedChanged(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (!IsRadio)
            {
                base.OnPaint(e);
                return;
            }
            int size = 13, top = (Height - size) / 2;
            ControlPaint.DrawRadioButton(e.Graphics, 0, top, size, size, (Checked ? ButtonState.Checked : ButtonState.Normal) | (Enabled ? 0 : ButtonState.Inactive));
            Rectangle text = new Rectangle(size + 4, 0, Width - size - 4, Height);
            TextRenderer.DrawText(e.Graphics, Text, Font, text, Enabled ? ForeColor : SystemColors.GrayText, TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak);
        }
    }

    public class TextBoxX : TextBox
    {
        public ElementStyle Border { get; } = new ElementStyle();
        public InputButtonSettings ButtonCustom { get; } = new InputButtonSettings();
        public InputButtonSettings ButtonCustom2 { get; } = new InputButtonSettings();
    }

    /// <summary>A combo box; owner-drawn items are drawn with their display text.</summary>
    public class ComboBoxEx : ComboBox
    {
        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index >= 0)
                TextRenderer.DrawText(e.Graphics, GetItemText(Items[e.Index]), Font, e.Bounds, e.ForeColor, TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
            e.DrawFocusRectangle();
            base.OnDrawItem(e);
        }
    }

    public class ProgressBarX : ProgressBar
    {
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
    }

    /// <summary>A headline label (the reflection is not drawn); markup shows as plain text.</summary>
    public class ReflectionLabel : Label
    {
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();

        protected override void OnPaint(PaintEventArgs e)
        {
            StringAlignment align = BackgroundStyle.TextAlignment == eStyleTextAlignment.Center ? StringAlignment.Center
                : BackgroundStyle.TextAlignment == eStyleTextAlignment.Far ? StringAlignment.Far : StringAlignment.Near;
            LabelX.DrawText(this, e.Graphics, align, StringAlignment.Center, true);
        }
    }

    /// <summary>A framed panel with its Text as title; added controls go into the area below the title.</summary>
    public class GroupPanel : Panel
    {
        private const int TitleHeight = 18;
        private Panel m_Inner;

        public GroupPanel()
        {
            m_Inner = new Panel { Dock = DockStyle.Fill, BackColor = Color.Transparent };
            Controls.Add(m_Inner);
            Padding = new Padding(3, TitleHeight, 3, 3);
        }

        /// <summary>
        /// Style, StyleMouseDown and StyleMouseOver are stored but never read in this stub, which
        /// draws a plain gray frame and title, unlike DotNetBar's GroupPanel, which paints itself
        /// from these styles.
        /// </summary>
        public ElementStyle Style { get; } = new ElementStyle();
        public ElementStyle StyleMouseDown { get; } = new ElementStyle();
        public ElementStyle StyleMouseOver { get; } = new ElementStyle();
        public Color CanvasColor { get; set; }
        public eDotNetBarStyle ColorSchemeStyle { get; set; }
        public bool DrawTitleBox { get; set; }

        protected override ControlCollection CreateControlsInstance()
        {
            return new InnerCollection(this);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle frame = new Rectangle(0, TitleHeight / 2, Width - 1, Height - TitleHeight / 2 - 1);
            e.Graphics.DrawRectangle(SystemPens.ControlDark, frame);
            string title = LabelX.PlainText(Text);
            if (title.Length == 0)
                return;
            Size size = TextRenderer.MeasureText(title, Font);
            Rectangle bounds = new Rectangle(8, 0, size.Width + 4, TitleHeight);
            using (SolidBrush back = new SolidBrush(BackColor))
                e.Graphics.FillRectangle(back, bounds);
            TextRenderer.DrawText(e.Graphics, title, Font, bounds, ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }

        private class InnerCollection : ControlCollection
        {
            private readonly GroupPanel m_Owner;

            public InnerCollection(GroupPanel owner) : base(owner)
            {
                m_Owner = owner;
            }

            public override void Add(Control value)
            {
                if (m_Owner.m_Inner == null || value == m_Owner.m_Inner)
                    base.Add(value);
                else
                    m_Owner.m_Inner.Controls.Add(value);
            }
        }
    }
}

namespace DevComponents.Editors.DateTimeAdv
{
    using DevComponents.DotNetBar;

    /// <summary>The month calendar of a DateTimeInput's drop-down; stored only.</summary>
    public class MonthCalendarItem
    {
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public ElementStyle CommandsBackgroundStyle { get; } = new ElementStyle();
        public ElementStyle NavigationBackgroundStyle { get; } = new ElementStyle();
        public DateTime[] AnnuallyMarkedDates { get; set; }
        public DateTime[] MarkedDates { get; set; }
        public DateTime[] MonthlyMarkedDates { get; set; }
        public DayOfWeek[] WeeklyMarkedDays { get; set; }
        public bool ClearButtonVisible { get; set; }
        public bool TodayButtonVisible { get; set; }
        public DateTime DisplayMonth { get; set; }
        public DayOfWeek FirstDayOfWeek { get; set; }
        public string Category { get; set; }
        public string Description { get; set; }
        public string Text { get; set; }
        public string Tooltip { get; set; }
        public string[] DayNames { get; set; }
        public object CommandParameter { get; set; }
        public object Tag { get; set; }
    }

    /// <summary>A date picker (Value is the date).</summary>
    public class DateTimeInput : DateTimePicker, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
        public MonthCalendarItem MonthCalendar { get; } = new MonthCalendarItem();
        public InputButtonSettings ButtonDropDown { get; } = new InputButtonSettings();
        public InputButtonSettings ButtonClear { get; } = new InputButtonSettings();
        public InputButtonSettings ButtonCustom { get; } = new InputButtonSettings();
        public InputButtonSettings ButtonCustom2 { get; } = new InputButtonSettings();
        public InputButtonSettings ButtonFreeText { get; } = new InputButtonSettings();
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public eDotNetBarStyle Style { get; set; }
    }
}
