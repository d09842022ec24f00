/*
 * Holds the settings that describe how a sheet is drawn: a color scheme, a font scheme and a grid
 * scheme, bundled into a DisplayScheme. Each part can be missing, and SupportedParts reports a
 * null part as unsupported. The color and font classes carry flags that ask for system or standard
 * values instead of the stored ones. Each class's Copy method gives a new instance, and
 * DisplayScheme can copy just a chosen subset of parts from a template.
 */
using System.Drawing;

namespace Pelranix.Components.Sheet
{
  #region PrinterModels

  // with colors we mean color schemes (enhancement of DisplayScheme) here, a continuation would mean new print scheme features, that alter the displayScheme

  public class ColorScheme {
    /// <summary>
    /// When true, the data colors below are set aside in favour of system colors; the header flag
    /// does the same for the header colors.
    /// </summary>
    internal bool m_bDataUseSysColors;
    internal bool m_bHeaderUseSysColors;
    internal Color m_clrDataBackground;
    internal Color m_clrDataText;
    internal Color m_clrHorizontalGrid;
    internal Color m_clrVerticalGrid;
    internal Color m_clrHeaderTopLeft;
    internal Color m_clrHeaderBottomRight;
    internal Color m_clrHeaderBackground;
    internal Color m_clrHeaderText;

    public ColorScheme(bool dataUseSys, bool hdUseSys, Color dataBkgr, Color dataText, Color horizGrid, Color vertGrid, Color hdTopLeft, Color hdBottomRight, Color hdBkgr, Color hdText) {
      m_bDataUseSysColors         = dataUseSys;
      m_bHeaderUseSysColors       = hdUseSys;
      m_clrDataBackground         = dataBkgr;
      m_clrDataText               = dataText;
      m_clrHorizontalGrid         = horizGrid;
      m_clrVerticalGrid           = vertGrid;
      m_clrHeaderTopLeft          = hdTopLeft;
      m_clrHeaderBottomRight      = hdBottomRight;
      m_clrHeaderBackground       = hdBkgr;
      m_clrHeaderText             = hdText;
    }

    /// <summary>
    /// Both flags are set, and every color stays Color.Empty, the default of the Color struct.
    /// </summary>
    public ColorScheme() {
      m_bDataUseSysColors        = true;
      m_bHeaderUseSysColors      = true;
    }

    /// <summary>
    /// Explicit colors always come with both system flags cleared.
    /// </summary>
    public ColorScheme(Color dataBkgr, Color dataText, Color horizGrid, Color vertGrid, Color hdTopLeft, Color hdBottomRight, Color hdBkgr, Color hdText) : this(false, false, dataBkgr, dataText, horizGrid, vertGrid, hdTopLeft, hdBottomRight, hdBkgr, hdText) {
    }

    /// <summary>
    /// Color is a value type, so the copy shares nothing with this instance.
    /// </summary>
    public ColorScheme Copy() {
      return new ColorScheme(
        m_bDataUseSysColors, m_bHeaderUseSysColors,
        m_clrDataBackground, m_clrDataText,
        m_clrHorizontalGrid, m_clrVerticalGrid,
        m_clrHeaderTopLeft, m_clrHeaderBottomRight,
        m_clrHeaderBackground, m_clrHeaderText);
    }

    public bool DataUseSystemColors {
      get { return m_bDataUseSysColors;}
      set { m_bDataUseSysColors = value;}
    }
    
    public bool HeaderUseSystemColors {
      get { return m_bHeaderUseSysColors;}
      set { m_bHeaderUseSysColors = value;}
    }

    public Color DataBackground {
      get { return m_clrDataBackground;}
      set { m_clrDataBackground = value;}
    }

    public Color DataText {
      get { return m_clrDataText;}
      set { m_clrDataText = value;}
    }

    public Color HorizontalGrid {
      get { return m_clrHorizontalGrid;}
      set { m_clrHorizontalGrid = value;}
    
    }
    public Color VerticalGrid {
      get { return m_clrVerticalGrid;}
      set { m_clrVerticalGrid = value;}
    }

    public Color HeaderTopLeft {
      get { return m_clrHeaderTopLeft;}
      set { m_clrHeaderTopLeft = value;}
    }

    public Color HeaderBottomRight {
      get { return m_clrHeaderBottomRight;}
      set { m_clrHeaderBottomRight = value;}
    }

    public Color HeaderBackground {
      get { return m_clrHeaderBackground;}
      set { m_clrHeaderBackground = value;}
    }

    public Color HeaderText {
      get { return m_clrHeaderText;}
      set { m_clrHeaderText = value;}
    }
  }

  public class FontScheme {
    /// <summary>
    /// When a flag is true the standard font is meant, and the matching Font field may be null, as
    /// the parameterless constructor leaves it.
    /// </summary>
    internal bool m_DataUseStandard;
    internal bool m_HeaderUseStandard;
    internal Font m_DataFont;
    internal Font m_HeaderFont;


    public FontScheme(bool dataStd, bool headerStd, Font data, Font header) {
      m_DataUseStandard = dataStd;
      m_HeaderUseStandard = headerStd;
      m_DataFont = data;
      m_HeaderFont = header;
    }

    public FontScheme(Font data, Font header) : this(false, false, data, header) {
    }

    public FontScheme() : this(true, true, null, null) {
    }

    /// <summary>
    /// Font is a reference type, so the copy refers to the same Font objects; disposing a font
    /// through one scheme affects the other.
    /// </summary>
    public FontScheme Copy() {
      return new FontScheme(m_DataUseStandard, m_HeaderUseStandard, m_DataFont, m_HeaderFont);
    }

    public bool DataUseStandard {
      get { return m_DataUseStandard;}
      set { m_DataUseStandard = value;}
    }
    
    public bool HeaderUseStandard {
      get { return m_HeaderUseStandard;}
      set { m_HeaderUseStandard = value;}
    }

    public Font Data {
      get { return m_DataFont;}
      set { m_DataFont = value;}
    }

    public Font Header {
      get { return m_HeaderFont;}
      set { m_HeaderFont = value;}
    }

  }

  public class GridScheme {
    /// <summary>
    /// Built from the GridStyle.Horizontal and GridStyle.Vertical bits, starting from
    /// GridStyle.None.
    /// </summary>
    internal GridStyle m_GridStyle;


    public GridScheme(GridStyle gridstyle) {
      m_GridStyle = gridstyle;
    }

    /// <summary>
    /// Starts from None and adds one bit per true argument. Example: (true, false) gives Horizontal
    /// only, and (false, false) stays None.
    /// </summary>
    public GridScheme(bool horizontal, bool vertical) {
      m_GridStyle = GridStyle.None;
      if (horizontal) m_GridStyle |= GridStyle.Horizontal;
      if (vertical) m_GridStyle |= GridStyle.Vertical;
    }

    public GridScheme(bool grid) : this(grid, grid){
    }

    public GridScheme() : this(true, true) {
    }

    public GridScheme Copy() {
      return new GridScheme(m_GridStyle);
    }

    public bool Horizontal {
      // Reads one bit; the setter sets or clears only that bit and leaves the other untouched.
      get{ return (m_GridStyle & GridStyle.Horizontal) > 0;}
      set{ if (value) m_GridStyle |= GridStyle.Horizontal; else m_GridStyle &= ~GridStyle.Horizontal;}
    }

    public bool Vertical {
      get{ return (m_GridStyle & GridStyle.Vertical) > 0;}
      set{ if (value) m_GridStyle |= GridStyle.Vertical; else m_GridStyle &= ~GridStyle.Vertical;}
    }
  }

  public class DisplayScheme { 
    /// <summary>
    /// A null part means the scheme does not supply it; SupportedParts turns the non-null parts
    /// into flags.
    /// </summary>
    internal ColorScheme m_ColorScheme;
    internal FontScheme m_FontScheme;
    internal GridScheme m_GridScheme;

    //constructors

    public DisplayScheme() {
      m_ColorScheme = null;
      m_FontScheme = null;
      m_GridScheme = null;
    }

    public DisplayScheme(ColorScheme colors, FontScheme fonts, GridScheme grid) {
      m_ColorScheme = colors;
      m_FontScheme = fonts;
      m_GridScheme = grid;
    }

    /// <summary>
    /// Copies only the parts named in parts that the template actually has, and any other part
    /// stays null. Example: asking for ColorScheme and GridScheme from a template without a grid
    /// yields a scheme with colors only.
    /// </summary>
    public DisplayScheme(DisplayScheme template, DisplaySchemeParts parts) {

      if((parts & DisplaySchemeParts.ColorScheme) != 0 && template.m_ColorScheme != null) this.m_ColorScheme = template.m_ColorScheme.Copy();
      if((parts & DisplaySchemeParts.FontScheme) != 0 && template.m_FontScheme != null) this.m_FontScheme = template.m_FontScheme.Copy();
      if((parts & DisplaySchemeParts.GridScheme) != 0 && template.m_GridScheme != null) this.m_GridScheme = template.m_GridScheme.Copy();
    }

   
    //static creators
    public static DisplayScheme UseSystem() {
      // Uses system colors and standard fonts with no grid part, so SupportedParts reports only
      // ColorScheme and FontScheme.
      return new DisplayScheme(new ColorScheme(), new FontScheme(), null);
    }

    //methods
    public DisplayScheme Copy() {
      // Passes All, so every non-null part is copied and null parts stay null.
      return new DisplayScheme(this, DisplaySchemeParts.All);
    }

    public DisplaySchemeParts SupportedParts {
      get {
        // Example: colors and fonts set with a null grid gives ColorScheme | FontScheme.
        DisplaySchemeParts parts = DisplaySchemeParts.None;

        if (m_ColorScheme != null) {
          parts |= DisplaySchemeParts.ColorScheme;
        }
        if (m_FontScheme != null) {
          parts |= DisplaySchemeParts.FontScheme;
        }
        if (m_GridScheme != null) {
          parts |= DisplaySchemeParts.GridScheme;
        }

        return parts;
      }
    }

    public ColorScheme ColorScheme {
      get { return m_ColorScheme;}
      set { m_ColorScheme = value;}
    }

    public FontScheme FontScheme {
      get { return m_FontScheme;}
      set { m_FontScheme = value;}
    }

    public GridScheme GridScheme {
      get { return m_GridScheme;}
      set { m_GridScheme = value;}
    }

  }

  #endregion
}
