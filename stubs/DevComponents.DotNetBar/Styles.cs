// Stand-in for the enums, delegates, event arguments and style objects of DevComponents DotNetBar
// (commercial control suite, not available here). Styles only hold what the designer code sets.
using System;
using System.Drawing;

namespace DevComponents.DotNetBar
{
    public enum eColorSchemePart { None, PanelBorder, PanelText, PanelBackground, PanelBackground2, ItemText, BarBackground, BarBackground2, BarDockedBorder, ItemPressedBackground, ItemPressedBackground2 }
    /// <summary>
    /// DotNetBar's own enum has many more styles than these three.
    /// </summary>
    public enum eDotNetBarStyle { Office2007, Office2003, StyleManagerControlled }
    public enum eBorderType { None, SingleLine, Etched }
    [Flags] public enum eBorderSide { None = 0, Left = 1, Right = 2, Top = 4, Bottom = 8 }
    public enum eStyleBorderType { None, Solid }
    public enum eCornerType { Square, Rounded }
    public enum eStyleTextAlignment { Near, Center, Far }
    public enum eOrientation { Horizontal, Vertical }
    public enum eImagePosition { Left, Top }
    public enum eButtonStyle { Default, ImageAndText }
    public enum eButtonColor { Default, OrangeWithBackground, Flat }
    public enum eCheckBoxStyle { CheckBox, RadioButton }
    public enum eVerticalItemsAlignment { Top, Middle }
    public enum eHorizontalItemsAlignment { Left, Center, Right }
    public enum eHotTrackingStyle { Default, Image }
    public enum eBarType { Toolbar, StatusBar }
    public enum eGrabHandleStyle { None, ResizeHandle }
    public enum eSplitterStyle { Default, Office2007 }
    public enum eTabStripStyle { Default, Metro }
    public enum eTabStripAlignment { Top, Right }
    public enum eTabLayoutType { FitContainer, FixedWithNavigationBox }
    public enum eShortcut { None, AltDown }
    public enum eTooltipColor { Default, Lemon }

    public delegate void CheckBoxChangeEventHandler(object sender, CheckBoxChangeEventArgs e);
    public class CheckBoxChangeEventArgs : EventArgs { }
    public class PopupOpenEventArgs : EventArgs { }

    /// <summary>Holds the delegate of the items' PopupOpen event.</summary>
    public static class DotNetBarManager
    {
        public delegate void PopupOpenEventHandler(object sender, PopupOpenEventArgs e);
    }

    /// <summary>Background, border and text style of a control or item; stored only.</summary>
    public class ElementStyle
    {
        public string Class { get; set; }
        public Color BackColor { get; set; }
        public Color BackColor2 { get; set; }
        public Color BorderColor { get; set; }
        public int BackColorGradientAngle { get; set; }
        public eColorSchemePart BackColorSchemePart { get; set; }
        public eColorSchemePart BackColor2SchemePart { get; set; }
        public eColorSchemePart BorderColorSchemePart { get; set; }
        public eColorSchemePart BorderTopColorSchemePart { get; set; }
        public eColorSchemePart TextColorSchemePart { get; set; }
        public eStyleBorderType BorderTop { get; set; }
        public eStyleBorderType BorderBottom { get; set; }
        public eStyleBorderType BorderLeft { get; set; }
        public eStyleBorderType BorderRight { get; set; }
        public int BorderTopWidth { get; set; }
        public int BorderBottomWidth { get; set; }
        public int BorderLeftWidth { get; set; }
        public int BorderRightWidth { get; set; }
        public int CornerDiameter { get; set; }
        public eCornerType CornerType { get; set; }
        public eStyleTextAlignment TextAlignment { get; set; }
        public eStyleTextAlignment TextLineAlignment { get; set; }
        public int PaddingTop { get; set; }
        public int PaddingBottom { get; set; }
        public int PaddingLeft { get; set; }
        public int PaddingRight { get; set; }
        public bool WordWrap { get; set; }
    }

    /// <summary>A colour given directly or through a part of the colour scheme.</summary>
    public class ColorEx
    {
        public Color Color { get; set; }
        public eColorSchemePart ColorSchemePart { get; set; }
    }

    /// <summary>Style of panels; stored only.</summary>
    public class ItemStyle
    {
        public ColorEx BackColor1 { get; } = new ColorEx();
        public ColorEx BackColor2 { get; } = new ColorEx();
        public ColorEx BorderColor { get; } = new ColorEx();
        public ColorEx ForeColor { get; } = new ColorEx();
        public int GradientAngle { get; set; }
        public eBorderType Border { get; set; }
        public StringAlignment Alignment { get; set; }
        public eBorderSide BorderSide { get; set; }
        public int MarginLeft { get; set; }
    }

    public class ColorScheme
    {
        /// <summary>
        /// DotNetBar's ColorScheme holds many more colours, but the stub keeps only this one.
        /// </summary>
        public Color ItemDesignTimeBorder { get; set; }
    }

    /// <summary>An extra button of an input control; stored only.</summary>
    public class InputButtonSettings
    {
        public int DisplayPosition { get; set; }
        public Image Image { get; set; }
        public string Text { get; set; }
        public eShortcut Shortcut { get; set; }
        public bool Visible { get; set; }
    }
}
